/*
 * Calls ScoreGeneral.PointsBlockTolere each time this object collides with a Block-tagged object.
 */
using UnityEngine;

public class blockacarpti : MonoBehaviour
{
    ScoreGeneral sG;

    void Start()
    {
        sG = FindObjectOfType<ScoreGeneral>();
    }

    private void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.tag == "Block")
        {
            sG.PointsBlockTolere();
        }
    }
}
