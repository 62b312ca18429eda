/*
 * Start launches Countdown once; after its wait, loading MainMenu replaces this scene and destroys
 * this object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class FinishGameScript : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(Countdown());
    }

    IEnumerator Countdown()
    {
        // This wait uses scaled time, so it never ends while Time.timeScale is zero.
        yield return new WaitForSeconds(23);
        SceneManager.LoadScene("MainMenu");
    }
}
