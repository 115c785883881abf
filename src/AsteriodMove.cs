using UnityEngine;

public class AsteriodMove : MonoBehaviour
{
    void Update()
    {
        // Falls 5 units per scaled second, slower than missiles and gems.
        transform.position += Vector3.down * Time.deltaTime * 5;
        transform.Rotate(new Vector3(0, 1, 0) * 5f);
    }
}
