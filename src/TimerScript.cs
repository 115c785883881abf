/*
 * Counts totalTime down by scaled time, shows it as minutes and seconds, and calls
 * PublicController.GameOver once it reaches zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimerScript : MonoBehaviour {

	private PublicController pC;

    public Text timer;
    
    public float totalTime = 300;

	void Start(){
		pC = FindObjectOfType<PublicController>();
	}

    void Update()
    {
        totalTime -= Time.deltaTime;
        UpdateLevelTimer(totalTime);
		if (totalTime <= 0f) {
			TimeOver();
		}
    }

    public void UpdateLevelTimer(float totalSeconds)
    {
        // Shown as minutes and seconds, for example 4:59.
        int minutes = Mathf.FloorToInt(totalSeconds / 60f);

        int seconds = Mathf.RoundToInt(totalSeconds % 60);

        // Rounding can turn 119.6 seconds into 1 minute and 60 seconds; this carries it to 2:00.
        if (seconds == 60)
        {
            seconds = 0;
            minutes += 1;
        }
        timer.text = minutes.ToString("0") + ":" + seconds.ToString("00");
    }

	public void TimeOver(){
		timer.text = "0";
		pC.GameOver();
	}
}
