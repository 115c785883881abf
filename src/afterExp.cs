/*
 * Swaps this object for a destroyedVersion instance at the same position and rotation, then
 * destroys it.
 */
using UnityEngine;

public class afterExp : MonoBehaviour
{

    public GameObject destroyedVersion;

    public void Destroy()
    {
        Instantiate(destroyedVersion,transform.position,transform.rotation);

        Destroy(gameObject);
    }




}
