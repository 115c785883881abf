using UnityEngine;

public class dangerControl : MonoBehaviour
{
    public bool inDanger;
    public bool outDanger;

    void Start()
    {
        inDanger = false;
        outDanger = false;
    }

    public void OnTriggerEnter(Collider other)
    {
        // The tags that can destroy the ship, as PlayerController lists them.
        if (other.transform.tag == "Ast" || other.transform.tag == "ExtraPoint" || other.transform.tag == "ExtraFuel" || other.transform.tag == "Missile" || other.transform.tag == "Planet")
        {
            inDanger = true;
            outDanger = false;
        }
    }

    public void OnTriggerExit(Collider other)
    {
        if (other.transform.tag == "Ast" || other.transform.tag == "ExtraPoint" || other.transform.tag == "ExtraFuel" || other.transform.tag == "Missile" || other.transform.tag == "Planet")
        {
            inDanger = false;
            outDanger = true;
        }
    }
}
