using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Sets the Slider on this object to 100 once, ten scaled seconds after it starts.
/// </summary>
public class checkSliderValue : MonoBehaviour
{
    Slider s;
    void Start()
    {
        s = GetComponent<Slider>();
        StartCoroutine(reBorn());
    }

    IEnumerator reBorn()
    {
        yield return new WaitForSeconds(10f);
        s.value = 100f;
    }

}
