/*
 * Pause menu buttons: pausing shows the panel and sets the time scale to zero, which halts
 * time-scaled movement and physics.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PauseMenuScript : MonoBehaviour {

    public GameObject pauseMenuPanel;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    public void PauseButtonClicked()
    {
        pauseMenuPanel.SetActive(true);

        Time.timeScale = 0f;
    }

    public void ResumeGameClicked()
    {
        pauseMenuPanel.SetActive(false);
        Time.timeScale = 1f;
    }

    public void MainMenuClicked()
    {
        // The time scale persists across scene loads, so it is restored before leaving.
        Time.timeScale = 1f;
        SceneManager.LoadScene("MainMenu2");
    }

    
}
