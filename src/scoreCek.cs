/*
 * Copies ScoreGeneral's score into the lastScore text every frame, below a "Score:" line.
 */
using UnityEngine;
using UnityEngine.UI;

public class scoreCek : MonoBehaviour
{
    ScoreGeneral sG;
    public Text lastScore;

    void Start()
    {
        sG = FindObjectOfType<ScoreGeneral>();
    }


    void Update()
    {
        lastScore.text = "Score: \n" + sG.score;

    }
}
