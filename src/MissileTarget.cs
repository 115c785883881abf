/*
 * Blows this object up through its afterExp component when it hits anything tagged Block, ship,
 * Ast, ExtraPoint, ExtraFuel or Planet.
 */
using UnityEngine;

public class MissileTarget : MonoBehaviour
{
    afterExp aE;
    void Start()
    {
        aE = GetComponent<afterExp>();
    }

    private void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.tag == "Block" || col.gameObject.tag == "ship" || col.gameObject.tag == "Ast" || col.gameObject.tag == "ExtraPoint" || col.gameObject.tag == "ExtraFuel" || col.gameObject.tag == "Planet")
        {
            aE.Destroy();
        }
    }
}
