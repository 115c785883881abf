/*
 * Swaps this object for a destroyedVersionPlanet instance at the same position and rotation, then
 * destroys it.
 */
using UnityEngine;

public class afterPlanetExp : MonoBehaviour
{
    public GameObject destroyedVersionPlanet;
    public void Destroy()
    {
        Instantiate(destroyedVersionPlanet, transform.position, transform.rotation);
        Destroy(gameObject);
    }
}
