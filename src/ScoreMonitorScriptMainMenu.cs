/*
 * Shows saved per-level scores on the main menu: Start reads ten "scoreForLevelN" floats from
 * PlayerPrefs once, and Update writes each one into its Text every frame unless it is 800 or more.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreMonitorScriptMainMenu : MonoBehaviour {

    public Text level1;
    public Text level2;
    public Text level3;
    public Text level4;
    public Text level5;
    public Text level6;
    public Text level7;
    public Text level8;
    public Text level9;
    public Text level10;

    /// <summary>
    /// These values are read only in Start, so scores saved while this menu is open do not appear
    /// until it is reloaded.
    /// </summary>
    private float lv1;
    private float lv2;
    private float lv3;
    private float lv4;
    private float lv5;
    private float lv6;
    private float lv7;
    private float lv8;
    private float lv9;
    private float lv10;


    // Use this for initialization
    void Start () {
        // A level with no saved score reads as 0, which is under 800 and so is displayed.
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
	void Update () {

        // A score of 800 or more leaves the Text with whatever it already held, such as its scene
        // default; 799.5 is still shown.
        if (lv1 < 800)
        {
            // The "F" format gives fixed-point text: 12.5 becomes "12.50" under a culture that
            // uses two decimal digits.
            level1.text = lv1.ToString("F");
        }
        if (lv2 < 800)
        {
            level2.text = lv2.ToString("F");
        }
        if (lv3 < 800)
        {
            level3.text = lv3.ToString("F");
        }
        if (lv4 < 800)
        {
            level4.text = lv4.ToString("F");
        }
        if (lv5 < 800)
        {
            level5.text = lv5.ToString("F");
        }
        if (lv6 < 800)
        {
            level6.text = lv6.ToString("F");
        }
        if (lv7 < 800)
        {
            level7.text = lv7.ToString("F");
        }
        if (lv8 < 800)
        {
            level8.text = lv8.ToString("F");
        }
        if (lv9 < 800)
        {
            level9.text = lv9.ToString("F");
        }
        if (lv10 < 800)
        {
            level10.text = lv10.ToString("F");
        }
    }
}
