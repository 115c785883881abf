/*
 * A falling gem. When it hits an Ast object, it credits ScoreGeneral through gemVe, spawns
 * afterGemExp and disappears. When it hits a Block, it simply disappears.
 */
using UnityEngine;

public class gemPub : MonoBehaviour
{
    ScoreGeneral sG;
    public GameObject afterGemExp;
    void Start()
    {
        sG = FindObjectOfType<ScoreGeneral>();
    }
    void Update()
    {
        // Falls 7 units and spins 480 degrees per scaled second.
        transform.position += Vector3.down * Time.deltaTime * 7;
        transform.Rotate(Vector3.up * 480f * Time.deltaTime);
    }

    private void OnCollisionEnter(Collision col)
    {
        // An object has only one tag, so at most one of these two branches runs per collision.
        if (col.gameObject.tag == "Ast")
        {
            sG.gemVe();
            DestroyAstGem();
            DestroyGem();
        }

        if (col.gameObject.tag == "Block")
        {
            DestroyGem();
        }
    }

    public void DestroyAstGem()
    {
        Instantiate(afterGemExp, transform.position, transform.rotation);
        Destroy(gameObject);
    }

    public void DestroyGem()
    {
        Destroy(gameObject);
    }

}
