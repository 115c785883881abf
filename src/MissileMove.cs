using UnityEngine;

public class MissileMove : MonoBehaviour
{
    void Update()
    {
        // Falls 7 units and spins 300 degrees per scaled second.
        transform.position += Vector3.down * Time.deltaTime * 7;
        transform.Rotate(Vector3.up * 300f * Time.deltaTime);
    }
}
