/*
 * Opening scene handler: Clicked loads "MainMenu", while Start and Update keep writing run markers
 * into PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class OpeningSceneClicked : MonoBehaviour {


    private float runed;
    private float runedOnce;
    public void Start()
    {
        PlayerPrefs.SetFloat("RunOnce", 1);
        runed = PlayerPrefs.GetFloat("RunOnce");
    }

    public void Clicked()
    {
        SceneManager.LoadScene("MainMenu");
    }

    public void Update()
    {
        // runedOnce stays below 9 until the "RunedOnce" key holds 9 or more, so the first frame
        // always rewrites "RunOnce" as 1.
        if (runedOnce < 9)
        {
            runed = 1;
            PlayerPrefs.SetFloat("RunOnce", runed);
        }

        if (runed > 1)
        {
            PlayerPrefs.SetFloat("RunedOnce", 10);
        }

        runedOnce = PlayerPrefs.GetFloat("RunedOnce");

    }
            
	
}
