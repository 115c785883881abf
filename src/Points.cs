/*
 * Spawns one of three popup prefabs, +25, +100 or extra fuel, at this object's position and
 * rotation, with one method for each.
 */
using UnityEngine;

public class Points : MonoBehaviour
{
    public GameObject pointPlus25;
    public GameObject pointPlus100;
    public GameObject extraFuel;

    public void pointShow25()
    {
        Instantiate(pointPlus25, transform.position, transform.rotation);
    }

    public void pointShow100()
    {
        Instantiate(pointPlus100, transform.position, transform.rotation);
    }

    public void extraFuelShow()
    {
        Instantiate(extraFuel, transform.position, transform.rotation);
    }
}
