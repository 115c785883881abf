/*
 * Sets geldimi while a Planet-tagged collider is inside this trigger; any Planet exit clears it,
 * even if another planet remains.
 */
using UnityEngine;

public class CheckComed : MonoBehaviour
{
    public bool geldimi;
    void Start()
    {
        geldimi = false;
    }

    public void OnTriggerEnter(Collider other)
    {
        if (other.transform.tag == "Planet")
        {
            geldimi = true;
        }
    }

    public void OnTriggerExit(Collider other)
    {
        if (other.transform.tag == "Planet")
        {
            geldimi = false;
        }
    }


}
