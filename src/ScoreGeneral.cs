using UnityEngine;
using UnityEngine.UI;

public class ScoreGeneral : MonoBehaviour {
	public int HiScore;
	public Text HiScoreText;
	public Text fuelText;
	public Text lowFuel;
	public Slider arrivalSlider;
	public Slider fuelSlider;

	public int score;
	public Text scoreText;
	public Text BeforeScore;
	
	private int CountBeforePanel;

	private PublicController pC;
	private SpawnerNew sN;

	public Text gemText;
	public int gemInt;
	public int countGem;


	// Use this for initialization
	void Awake () {
		// A missing key defaults to 0, so the first score above 0 becomes the best.
		HiScore = PlayerPrefs.GetInt ("High Score", 0);
		lowFuel.text = string.Empty;
	}

	void Start(){
		sN = FindObjectOfType<SpawnerNew>();
		pC = FindObjectOfType<PublicController>();
		HiScoreText.text = "Best:\n" + HiScore.ToString();
		score = 0;
		arrivalSlider.minValue = 0f;
		fuelSlider.minValue = 0f;
		fuelSlider.maxValue = 100f;
	}
	// Update is called once per frame
	void Update () {
		scoreText.text = score.ToString();
		BeforeScore.text = score.ToString();

		// gemInt stays at 100 or more once reached, so countGem keeps growing each frame; only its
		// first value of 1 grants the 10000 bonus.
		if (gemInt >= 100) {
			countGem++;
			if(countGem == 1){
				score += 10000;
				gemText.text = "+10000\npoints";
				gemText.color = Color.yellow;
			}
		}
		else{
			gemText.text = "GEM \n" + gemInt.ToString() + "/100";
		}

		if(score > HiScore){
			HiScore = score;
			HiScoreText.text = "Best: \n" + HiScore.ToString();
		}

		// Drain is 1.2 per scaled second, timeScale/50 a frame at 60 frames a second; at 1.5 the
		// slider loses 1.8 a second.
		fuelSlider.value -= Time.deltaTime * 1.2f;

		// While fuel is under 25, three pickups are spawned once, on the frame the warning turns on.
		if (fuelSlider.value < 25f) {
			if (lowFuel.text == string.Empty) {
				sN.bornF2();
				sN.bornC4();
				sN.bornC2();
			}
			lowFuel.text = "Low Fuel";
			fuelText.color = Color.red;
		}

		// At exactly 25 neither branch runs, so the previous warning state stays.
		if (fuelSlider.value > 25f) {			
			lowFuel.text = string.Empty;
			fuelText.color = Color.white;
		}

		// CountBeforePanel makes BeforeGameOver run only on the first frame fuel sits at 0; any fuel
		// resets it for the next time fuel runs out.
		if (fuelSlider.value == 0f) {
			CountBeforePanel++;
			if(CountBeforePanel == 1){
				pC.BeforeGameOver();
			}			
		}
		else {
			CountBeforePanel = 0;
		}
	}

	/// <summary>
	/// Score and the arrival slider always move by the same amount.
	/// </summary>
	public void Points25(){
		score += 25;
		arrivalSlider.value += 25;
	}
	public void Points100(){
		score += 100;
		arrivalSlider.value += 100;
	}
	public void PointsNegative(){
		score -= 10;
		arrivalSlider.value -= 10;
	}

	public void PointsBlockTolere(){
		score -= 100;
		arrivalSlider.value -= 100;
	}

	public void ExtraFuel(){
		fuelSlider.value += 30;
	}

	public void gemVe () {
		gemInt++;
	}
}
