using UnityEngine;
using UnityEngine.SceneManagement;


public class MainMenuScript : MonoBehaviour {
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    public void OnStartButton()
    {
        SceneManager.LoadScene("MainMenu2");
    }

    public void OnOptionsButton()
    {

    }

    public void OnExitButton()
    {
        Application.Quit();
    }
}
