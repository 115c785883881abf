/*
 * Destroys its own object one second after it starts; calling Destroy() again schedules the same.
 */
using UnityEngine;

public class clearDestroy : MonoBehaviour
{
    void Start()
    {
        Destroy();
    }

    public void Destroy()
    {
        Destroy(gameObject, 1f);
    }
}
