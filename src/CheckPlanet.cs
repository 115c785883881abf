/*
 * Shows PlanetSlider while a Planet-tagged collider is inside this trigger and hides it again on
 * exit; it starts hidden.
 */
using UnityEngine;

public class CheckPlanet : MonoBehaviour
{
    public GameObject PlanetSlider;
    void Start()
    {
        PlanetSlider.SetActive(false);
    }

    public void OnTriggerEnter(Collider other)
    {
        if (other.transform.tag=="Planet")
        {
            PlanetSlider.SetActive(true);
        }
    }

    public void OnTriggerExit(Collider other)
    {
        // Any single Planet exit hides it, even if another planet is still inside.
        if (other.transform.tag == "Planet")
        {
            PlanetSlider.SetActive(false);
        }
    }


  
}
