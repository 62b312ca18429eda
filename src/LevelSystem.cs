/*
 * Keeps level unlock progress across scenes. The LevelNFinished methods raise a saved
 * highest-finished count in PlayerPrefs, and Start reloads that count and the lock objects after
 * each scene load. On the "MainMenu2" scene, Update hides the locks and sets the flags that the
 * LevelNClicked handlers check. A level button therefore loads its scene only after the menu has
 * run at least one frame with the loaded count.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LevelSystem : MonoBehaviour {

    /// <summary>
    /// Highest level number finished, read from PlayerPrefs only in Start. It is 0 when nothing has
    /// been saved, which leaves only level 1 open.
    /// </summary>
    private float levelFinishedCount;

    /// <summary>
    /// Set only by Update and never reset to false, so once a level is open it stays open for the
    /// lifetime of this object.
    /// </summary>
    private bool level2Possible = false;
    private bool level3Possible = false;
    private bool level4Possible = false;
    private bool level5Possible = false;
    private bool level6Possible = false;
    private bool level7Possible = false;
    private bool level8Possible = false;
    private bool level9Possible = false;
    private bool level10Possible = false;

    //this false value should let the level be only accessed in the order 
    //1,2,3,4 3 cannot be accessed before 2 is played

    public GameObject lockForLv2;
    public GameObject lockForLv3;
    public GameObject lockForLv4;
    public GameObject lockForLv5;
    public GameObject lockForLv6;
    public GameObject lockForLv7;
    public GameObject lockForLv8;
    public GameObject lockForLv9;
    public GameObject lockForLv10;


    public float alreadyCompleted;


    public void Awake()
    {

        // The object survives scene changes, so the same progress and flags follow the player from
        // level to level.
        DontDestroyOnLoad(this);
        // Start runs again after every scene load, because a freshly loaded menu has new lock
        // objects and the saved count may have changed since the last load.
        SceneManager.sceneLoaded += (scene, mode) => Start();
    }
    void Start() {

        alreadyCompleted = PlayerPrefs.GetFloat("Completed");

        // Tag lookups return null when the loaded scene has no object with that tag, as in a level
        // scene; Update only touches these objects inside the menu.
        lockForLv2 = GameObject.FindGameObjectWithTag("Lock2");
        lockForLv3 = GameObject.FindGameObjectWithTag("Lock3");
        lockForLv4 = GameObject.FindGameObjectWithTag("Lock4");
        lockForLv5 = GameObject.FindGameObjectWithTag("Lock5");
        lockForLv6 = GameObject.FindGameObjectWithTag("Lock6");
        lockForLv7 = GameObject.FindGameObjectWithTag("Lock7");
        lockForLv8 = GameObject.FindGameObjectWithTag("Lock8");
        lockForLv9 = GameObject.FindGameObjectWithTag("Lock9");
        lockForLv10 = GameObject.FindGameObjectWithTag("Lock10");

        // A count written by LevelNFinished during a level shows up here only on the next scene
        // load.
        levelFinishedCount = PlayerPrefs.GetFloat("levelFinishedCount");
    }

    // Update is called once per frame
    void Update() {

        // The checks cascade: a count of 3 passes the first three tests, which hides locks 2 to 4
        // and opens levels 2 to 4, while levels 5 to 10 stay locked.
        if (SceneManager.GetActiveScene().name == "MainMenu2")
        {
            if(levelFinishedCount>= 1)
            {
                lockForLv2.SetActive(false);
                level2Possible = true;
            }
            if (levelFinishedCount >= 2)
            {
                lockForLv3.SetActive(false);
                level3Possible = true;
            }
            if (levelFinishedCount >= 3)
            {
                lockForLv4.SetActive(false);
                level4Possible = true;
            }
            if (levelFinishedCount >= 4)
            {
                lockForLv5.SetActive(false);
                level5Possible = true;
            }
            if (levelFinishedCount >= 5)
            {
                lockForLv6.SetActive(false);
                level6Possible = true;
            }
            if (levelFinishedCount >= 6)
            {
                lockForLv7.SetActive(false);
                level7Possible = true;
            }
            if (levelFinishedCount >= 7)
            {
                lockForLv8.SetActive(false);
                level8Possible = true;
            }
            if (levelFinishedCount >= 8)
            {
                lockForLv9.SetActive(false);
                level9Possible = true;
            }
            if (levelFinishedCount >= 9)
            {
                lockForLv10.SetActive(false);
                level10Possible = true;
            }
        }

    }


    public void Level1Finished()
    {
       
        // Mathf.Max keeps progress from dropping when an earlier level is replayed: with 5 saved,
        // finishing level 3 writes max(5, 3) = 5.
        PlayerPrefs.SetFloat("levelFinishedCount", Mathf.Max(PlayerPrefs.GetFloat("levelFinishedCount"), 1));
    }
    public void Level2Finished()
    {
       
        PlayerPrefs.SetFloat("levelFinishedCount", Mathf.Max(PlayerPrefs.GetFloat("levelFinishedCount"), 2f));
    }
    public void Level3Finished()
    {
       
        PlayerPrefs.SetFloat("levelFinishedCount", Mathf.Max(PlayerPrefs.GetFloat("levelFinishedCount"), 3f));
    }
    public void Level4Finished()
    {
        
        PlayerPrefs.SetFloat("levelFinishedCount", Mathf.Max(PlayerPrefs.GetFloat("levelFinishedCount"), 4f));
    }
    public void Level5Finished()
    {
       
        PlayerPrefs.SetFloat("levelFinishedCount", Mathf.Max(PlayerPrefs.GetFloat("levelFinishedCount"), 5f));
    }
    public void Level6Finished()
    {
        PlayerPrefs.SetFloat("levelFinishedCount", Mathf.Max(PlayerPrefs.GetFloat("levelFinishedCount"), 6f));
    }
    public void Level7Finished()
    {
        PlayerPrefs.SetFloat("levelFinishedCount", Mathf.Max(PlayerPrefs.GetFloat("levelFinishedCount"), 7f));
    }
    public void Level8Finished()
    {
        PlayerPrefs.SetFloat("levelFinishedCount", Mathf.Max(PlayerPrefs.GetFloat("levelFinishedCount"), 8f));
    }
    public void Level9Finished()
    {
        PlayerPrefs.SetFloat("levelFinishedCount", Mathf.Max(PlayerPrefs.GetFloat("levelFinishedCount"), 9f));
    }
    public void Level10Finished()
    {
        PlayerPrefs.SetFloat("levelFinishedCount", Mathf.Max(PlayerPrefs.GetFloat("levelFinishedCount"), 10f));
    }


    /// <summary>
    /// Level 1 has no flag and always loads.
    /// </summary>
    public void Level1Clicked()
    {
        SceneManager.LoadScene("Level01");
    }

    public void Level2Clicked()
    {
        // Clicks before the count reaches 1 do nothing.
        if (level2Possible)
        {
            SceneManager.LoadScene("Level02");

        }
    }

    public void Level3Clicked()
    {
        if (level3Possible)
        {
            SceneManager.LoadScene("Level03");
        }
    }

    public void Level4Clicked()
    {
        if (level4Possible)
        {
            SceneManager.LoadScene("Level04");
        }
    }

    public void Level5Clicked()
    {
        if (level5Possible)
        {
            SceneManager.LoadScene("Level05");
        }
    }

    public void Level6Clicked()
    {
        if (level6Possible)
        {
            SceneManager.LoadScene("Level06");
        }
    }

    public void Level7Clicked()
    {
        print("Level7Clicked");
       
        if (level7Possible)
       
        {
           

            SceneManager.LoadScene("Level07");
        }
        
    }

    public void Level8Clicked()
    {
        if (level8Possible)
        {
            SceneManager.LoadScene("Level08");
        }
    }
    public void Level9Clicked()
    {
        if (level9Possible)
        {
            SceneManager.LoadScene("Level09");
        }
    }
    /// <summary>
    /// Level 10 opens once level 9 is finished, the last test in Update.
    /// </summary>
    public void Level10Clicked()
    {
        if (level10Possible)
        {
            SceneManager.LoadScene("Level10");
        }
    }


    
}
