/*
 * Copies dangerControl's inDanger and outDanger flags into the Animator's indanger and outdanger
 * bools. The parameters change only when exactly one flag is set; if both or neither are set, the
 * last values stay.
 */
using UnityEngine;

public class animatorDanger : MonoBehaviour
{
    Animator ar;
    dangerControl dC;
    void Start()
    {
        ar = GetComponent<Animator>();
        dC = FindObjectOfType<dangerControl>();
    }
    void Update()
    {
        if (dC.inDanger && !dC.outDanger)
        {
            ar.SetBool("indanger", true);
            ar.SetBool("outdanger", false);
        }

        if (dC.outDanger && !dC.inDanger)
        {
            ar.SetBool("indanger", false);
            ar.SetBool("outdanger", true);
        }

    }
}
