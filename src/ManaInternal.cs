/*
 * Holds the player's mana from 0 to 100 and shows it on a fill bar and a percentage text. Each
 * frame it tells the PlayerController whether dash (20 or more) or shield (50 or more) may be
 * used. Pickups add mana, and the player's dash and shield calls spend it.
 */
using UnityEngine;

using UnityEngine.UI;

public class ManaInternal : MonoBehaviour {

    public PlayerController access;

    private float maxManaCount = 100;

    public float manaCount;

    private bool dashPossible;
    private bool shieldPossible;

    public Image manaBar;
    public Text manaText;

    // Use this for initialization
    void Start () {

        access = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerController>();
       
        manaBar = GameObject.Find("ManaImage").GetComponent<Image>();
        manaText = GameObject.Find("ManaText").GetComponent<Text>();
    }
	
	// Update is called once per frame
	void Update () {
		// Ratio for the bar: 30 mana fills 30 / 100 = 0.3.
		manaBar.fillAmount = manaCount / maxManaCount;
        manaText.text = manaCount + "%";

        if(manaCount >= 20)
        {
            dashPossible = true;
            access.DashPossible();
        }
        if(manaCount < 20)
        {
            dashPossible = false;
            access.DashNotPossible();
        }
        if ( manaCount >=50)
        {
            shieldPossible = true;
            access.ShieldPossible();
        }
        if(manaCount <50)
        {
            dashPossible = false;
            access.ShieldNotPossible();
        }




    }

    public void ManaCollected()
    {
        // Capped at the maximum: 95 plus 10 gives 100, not 105.
        manaCount = Mathf.Min(manaCount + 10, maxManaCount);
    }

    public void ShieldClicked()
    {
        manaCount = manaCount - 50;
    }

    public void DashClicked()
    {
        manaCount = manaCount - 20;
    }
}
