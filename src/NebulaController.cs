/*
 * Moves through arrival stages based on ScoreGeneral's arrival slider. Each frame it checks five
 * value bands. Inside a band it raises the slider's maximum to the band's upper bound, recolours
 * new particles, speeds up game time and shows the stage as n/6. Below 500 the stage-1 state set
 * in Start stays in place. The band's settings are applied again every frame, not only when the
 * stage changes.
 */
using UnityEngine;
using UnityEngine.UI;

public class NebulaController : MonoBehaviour
{
    private ParticleSystem pS;
    ScoreGeneral sG;

    /// <summary>
    /// Start colours for stages 2 to 6, given as RGBA in the 0–1 range; stage 1 has none, so the
    /// particle system keeps its own colour until 500.
    /// </summary>
    private float ValueR2 = 0.0551f;
    private float ValueG2 = 0.3867f;
    private float ValueB2 = 0.0383f;
    private float ValueA2 = 0.1803f;

    private float ValueR3 = 0.9795f;
    private float ValueG3 = 0.1f;
    private float ValueB3 = 0.559f;
    private float ValueA3 = 0.1882f;


    private float ValueR4 = 1f;
    private float ValueG4 = 0.5168f;
    /// <summary>
    /// Has no initializer, so stage 4 uses a blue value of 0.
    /// </summary>
    private float ValueB4;
    private float ValueA4 = 0.1529f;

    private float ValueR5 = 1f;
    private float ValueG5 = 0.2305f;
    private float ValueB5 = 0.1933f;
    private float ValueA5 = 0.2039f;

    private float ValueR6 = 0.8414f;
    private float ValueG6 = 0.8943f;
    private float ValueB6 = 0.9339f;
    private float ValueA6 = 0.4627f;

    public Text arrText;
    public int arrInt;



    void Start()
    {
        pS = GetComponent<ParticleSystem>();
        sG = FindObjectOfType<ScoreGeneral>();
        arrInt = 1;
        arrText.text = "arr\n" + arrInt.ToString() + "/6";
    }

    void Update()
    {
        // Bands are half-open, so a value of exactly 1500 falls only into stage 3; at 500 the
        // slider max rises to 1500, the next band's start.
        if (sG.arrivalSlider.value >= 500f && sG.arrivalSlider.value < 1500f)
        {
            arrInt = 2;
            sG.arrivalSlider.maxValue = 1500f;
            var main = pS.main;
            main.startColor = new Color(ValueR2, ValueG2, ValueB2, ValueA2);
            // timeScale rises from 1.6 to 2.0 across stages 2 to 6, speeding up every movement
            // that uses deltaTime.
            Time.timeScale = 1.6f;
            arrText.text = "arr\n" + arrInt.ToString() + "/6";

        }
        if (sG.arrivalSlider.value >= 1500f && sG.arrivalSlider.value < 2500f)
        {
            arrInt = 3;
            sG.arrivalSlider.maxValue = 2500f;
            var main = pS.main;
            main.startColor = new Color(ValueR3, ValueG3, ValueB3, ValueA3);
            Time.timeScale = 1.7f;
            arrText.text = "arr\n" + arrInt.ToString() + "/6";
        }
        if (sG.arrivalSlider.value >= 2500f && sG.arrivalSlider.value < 4000f)
        {
            arrInt = 4;
            sG.arrivalSlider.maxValue = 4000f;
            var main = pS.main;
            main.startColor = new Color(ValueR4, ValueG4, ValueB4, ValueA4);
            Time.timeScale = 1.8f;
            arrText.text = "arr\n" + arrInt.ToString() + "/6";
        }
        if (sG.arrivalSlider.value >= 4000f && sG.arrivalSlider.value < 7000f)
        {
            arrInt = 5;
            sG.arrivalSlider.maxValue = 7000f;
            var main = pS.main;
            main.startColor = new Color(ValueR5, ValueG5, ValueB5, ValueA5);
            Time.timeScale = 1.9f;
            arrText.text = "arr\n" + arrInt.ToString() + "/6";
        }
        // The last band's upper bound of 900000 also becomes the final slider maximum.
        if (sG.arrivalSlider.value >= 7000f && sG.arrivalSlider.value < 900000f)
        {
            arrInt = 6;
            sG.arrivalSlider.maxValue = 900000f;
            var main = pS.main;
            main.startColor = new Color(ValueR6, ValueG6, ValueB6, ValueA6);
            Time.timeScale = 2f;
            arrText.text = "arr\n" + arrInt.ToString() + "/6";
        }

    }
}
