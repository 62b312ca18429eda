/*
 * Runs the per-level timer shown as score, kills the player through HealthManager when it reaches
 * 100, and keeps the lowest finishing time for each level in PlayerPrefs. Awake seeds every
 * level's best with 1000 on a first run, Start caches those bests, and Update advances and
 * displays the timer while neither paused nor finished. LevelFinished stops the timer and saves a
 * new best. The pause methods and LevelFinished are called from elsewhere and only flip the flags
 * that Update checks.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ScoreScript : MonoBehaviour
{
    public HealthManager access;

    public Text scoreDisplay;
    /// <summary>
    /// Timer value, where lower is better, capped at 100.
    /// </summary>
    public float score;
    public bool pauseMenu;

    public bool levelFinished;
    public float finalScore;

    /// <summary>
    /// Best times cached once in Start; LevelFinished compares against these cached values, not
    /// against PlayerPrefs.
    /// </summary>
    float lv1;
    float lv2;
    float lv3;
    float lv4;
    float lv5;
    float lv6;
    float lv7;
    float lv8;
    float lv9;
    float lv10;

    float runOnce;


    public void Awake()
    {
        // A missing key reads as 0, so a first run passes the check below; once RunOnce is stored
        // as 200, the seeding is skipped.
        runOnce = PlayerPrefs.GetFloat("RunOnce");

        if (runOnce <= 1)
        {
            //SETS EVERY LEVEL'S SCORE TO 1000
            PlayerPrefs.SetFloat("scoreForLevel1", 1000);
            PlayerPrefs.SetFloat("scoreForLevel2", 1000);
            PlayerPrefs.SetFloat("scoreForLevel3", 1000);
            PlayerPrefs.SetFloat("scoreForLevel4", 1000);
            PlayerPrefs.SetFloat("scoreForLevel5", 1000);
            PlayerPrefs.SetFloat("scoreForLevel6", 1000);
            PlayerPrefs.SetFloat("scoreForLevel7", 1000);
            PlayerPrefs.SetFloat("scoreForLevel8", 1000);
            PlayerPrefs.SetFloat("scoreForLevel9", 1000);
            PlayerPrefs.SetFloat("scoreForLevel10", 1000);

            PlayerPrefs.SetFloat("RunOnce", 200);
        }
    }
    // Start is called before the first frame update
    void Start()
    {  
        levelFinished = false;
        score = 0;

        access = GameObject.FindGameObjectWithTag("HealthManager").GetComponent<HealthManager>();

        // Awake on this object runs before Start, so on a first run these reads see the seeded
        // 1000.
        lv1 = PlayerPrefs.GetFloat("scoreForLevel1");
        lv2 = PlayerPrefs.GetFloat("scoreForLevel2");
        lv3 = PlayerPrefs.GetFloat("scoreForLevel3");
        lv4 = PlayerPrefs.GetFloat("scoreForLevel4");
        lv5 = PlayerPrefs.GetFloat("scoreForLevel5");
        lv6 = PlayerPrefs.GetFloat("scoreForLevel6");
        lv7 = PlayerPrefs.GetFloat("scoreForLevel7");
        lv8 = PlayerPrefs.GetFloat("scoreForLevel8");
        lv9 = PlayerPrefs.GetFloat("scoreForLevel9");
        lv10 = PlayerPrefs.GetFloat("scoreForLevel10");
    }

    // Update is called once per frame
    void Update()
    {
        if(pauseMenu == false && levelFinished == false)
        {
            // The timer grows per frame, not per second: 100 / 0.02 = 5000 frames, about 83
            // seconds at 60 frames per second.
            score = score + 0.02f;
        }

        // "F" formats as fixed-point text with the current culture's default number of decimals.
        scoreDisplay.text = score.ToString("F");

        if(score >= 100)
        {
            // Clamp so the shown value never exceeds the limit.
            score = 100;
            access.PlayerDeath();
        }

    }

    public void PauseMenuOn()
    {
        pauseMenu = true;
    }
    public void PauseMenuOff()
    {
        pauseMenu = false;
    }

    public void LevelFinished()
    {
        // Stops Update from advancing the timer, so the display keeps showing the frozen value.
        levelFinished = true;

        finalScore = score;

        //Store the level's score if it beats the lowest saved value
        if ("Level01" == SceneManager.GetActiveScene().name)
        {
            // Example: with the seeded 1000, finishing Level01 at 42.5 saves 42.5; a later finish
            // at 50 is not lower than 42.5, so it is not saved.
            if (score < lv1)
                PlayerPrefs.SetFloat("scoreForLevel1", finalScore);
        }

        // Each scene name maps to one key; a scene matching none of the ten names saves nothing.
        if ("Level02" == SceneManager.GetActiveScene().name)
        {
            if (score < lv2)
                PlayerPrefs.SetFloat("scoreForLevel2", finalScore);
        }
        if ("Level03" == SceneManager.GetActiveScene().name)
        {
            if (score < lv3)
                PlayerPrefs.SetFloat("scoreForLevel3", finalScore);
        }
        if ("Level04" == SceneManager.GetActiveScene().name)
        {
            if (score < lv4)
                PlayerPrefs.SetFloat("scoreForLevel4", finalScore);
        }
        if ("Level05" == SceneManager.GetActiveScene().name)
        {
            if (score < lv5)
                PlayerPrefs.SetFloat("scoreForLevel5", finalScore);
        }
        if ("Level06" == SceneManager.GetActiveScene().name)
        {
            if (score < lv6)
                PlayerPrefs.SetFloat("scoreForLevel6", finalScore);
        }
        if ("Level07" == SceneManager.GetActiveScene().name)
        {
            if (score < lv7)
                PlayerPrefs.SetFloat("scoreForLevel7", finalScore);
        }
        if ("Level08" == SceneManager.GetActiveScene().name)
        {
            if (score < lv8)
                PlayerPrefs.SetFloat("scoreForLevel8", finalScore);
        }
        if ("Level09" == SceneManager.GetActiveScene().name)
        {
            if (score < lv9)
                PlayerPrefs.SetFloat("scoreForLevel9", finalScore);
        }
        if ("Level10" == SceneManager.GetActiveScene().name)
        {
            if (score < lv10)
                PlayerPrefs.SetFloat("scoreForLevel10", finalScore);
        }

    }
}
