using UnityEngine;

public class MissileMove : MonoBehaviour
{
    void Update()
    {
        // Falls 7 units per scaled second and spins 5 degrees per frame.
        transform.position += Vector3.down * Time.deltaTime * 7;
        transform.Rotate(new Vector3(0, 1, 0) * 5f);
    }
}
