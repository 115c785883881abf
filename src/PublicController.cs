/*
 * Switches the UI panels between menu, play, pause, last-chance and game-over states, and saves
 * progress in PlayerPrefs. Each state method turns its own panels on and the others off.
 * PlayerController calls BeforeGameOver after the first death and GameOver after a later one. Play
 * resets fuel, starts the ship's engine and shows the practice panel until offPratice stores
 * "First Fight" and starts the spawner through baslami. PlayAfterAd resumes play with full fuel
 * and a ship that comes back.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PublicController : MonoBehaviour
{
    public GameObject MainPanel;
    public GameObject beforeInGame;
    public GameObject InGamePanel;
    public GameObject PausePanel;
    public GameObject BeforeOverPanel;
    public GameObject GameOverPanel;
    public GameObject PraticePanel;


    public int FirstFight;
    public int FirstFightCount;

    private ScoreGeneral sG;
    private PlayerController pC;

    private int PauseCount;
    private SpawnerNew sN;
    public bool pausmu;


    void Start()
    {
        pC = FindObjectOfType<PlayerController>();
        sG = FindObjectOfType<ScoreGeneral>();
        sN = FindObjectOfType<SpawnerNew>();

        MainPanel.SetActive(true);
        InGamePanel.SetActive(false);
        PausePanel.SetActive(false);
        BeforeOverPanel.SetActive(false);
        GameOverPanel.SetActive(false);
        beforeInGame.SetActive(false);
        PraticePanel.SetActive(false);
        // Reads the key "First" with a default of 0; the practice checks below use "First Fight"
        // instead.
        FirstFight = PlayerPrefs.GetInt("First",0);


    }



    public void BeforeGameOver()
    {
        MainPanel.SetActive(false);
        InGamePanel.SetActive(false);
        PausePanel.SetActive(false);
        BeforeOverPanel.SetActive(true);
        GameOverPanel.SetActive(false);
        PraticePanel.SetActive(false);
    }

    public void GameOver()
    {
        MainPanel.SetActive(false);
        InGamePanel.SetActive(false);
        PausePanel.SetActive(false);
        BeforeOverPanel.SetActive(false);
        GameOverPanel.SetActive(true);
        beforeInGame.SetActive(false);
        PraticePanel.SetActive(false);


        // The stored "High Score" is replaced only by a strictly higher score; a missing key
        // counts as 0.
        int hiS = PlayerPrefs.GetInt("High Score", 0);

        if (sG.HiScore > hiS)
        {

            PlayerPrefs.SetInt("High Score", sG.HiScore);
        }
    }

    public void Pause()
    {
        PauseCount++;


        // PauseCount parity sets the state: an odd count pauses and freezes time, an even one
        // resumes at timeScale 1, so a third call pauses again.
        if (PauseCount % 2 != 0)
        {
            MainPanel.SetActive(false);
            InGamePanel.SetActive(false);
            PausePanel.SetActive(true);
            BeforeOverPanel.SetActive(false);
            GameOverPanel.SetActive(false);
            Time.timeScale = 0f;
            pausmu = true;


          }

        if (PauseCount % 2 == 0)
        {
            MainPanel.SetActive(false);
            PausePanel.SetActive(false);
            BeforeOverPanel.SetActive(false);
            GameOverPanel.SetActive(false);
            InGamePanel.SetActive(true);
            Time.timeScale = 1f;
            pausmu = false;
        }
    }

    public void Play()
    {
        MainPanel.SetActive(false);
        PausePanel.SetActive(false);
        BeforeOverPanel.SetActive(false);
        GameOverPanel.SetActive(false);
        InGamePanel.SetActive(true);
        beforeInGame.SetActive(true);
        sG.fuelSlider.value = 100f;
        PraticePanel.SetActive(false);
        pC.motor.SetActive(true);

        // The practice panel keeps appearing until "First Fight" is at least 1, which offPratice
        // writes.
        int fiF = PlayerPrefs.GetInt("First Fight", 0);

        if (fiF < 1)
        {
            PraticePanel.SetActive(true);
        }


    }

    public void baslami()
    {
        // GetInt without a default returns 0 for a missing key, so the spawner starts only after
        // practice has been dismissed.
        if (PlayerPrefs.GetInt("First Fight")>0)
        {
            sN.Basla();
        }
    }
    public void PlayAfterAd()
    {
        MainPanel.SetActive(false);
        InGamePanel.SetActive(true);
        PausePanel.SetActive(false);
        BeforeOverPanel.SetActive(false);
        GameOverPanel.SetActive(false);
        beforeInGame.SetActive(true);
        sG.fuelSlider.value = 100f;
        // Unlike Play, this brings back the ship that PlayerController hid before BeforeGameOver.
        pC.soyutlanMA();
        PraticePanel.SetActive(false);


    }

    public void MainMenu()
    {
        // Reloading the active scene rebuilds every object, so each Start runs again and the main
        // menu shows.
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }

    public void offPratice()
    {
        PraticePanel.SetActive(false);
        // Written before baslami is called, so its check passes and the spawner starts right away.
        PlayerPrefs.SetInt("First Fight", 1);
        baslami();
    }
}
