/*
 * Replaces this object with a destroyedVersion instance at the same position and rotation, then
 * destroys itself.
 */
using UnityEngine;

public class AstExp : MonoBehaviour
{

    public GameObject destroyedVersion;


    public void Destroy()
    {
        

        Instantiate(destroyedVersion, transform.position, transform.rotation);

        Destroy(gameObject);
    }
}
