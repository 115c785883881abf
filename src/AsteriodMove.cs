using UnityEngine;

public class AsteriodMove : MonoBehaviour
{
    void Update()
    {
        // Falls 5 units per scaled second, slower than missiles and gems, and spins 300 degrees.
        transform.position += Vector3.down * Time.deltaTime * 5;
        transform.Rotate(Vector3.up * 300f * Time.deltaTime);
    }
}
