/*
 * Starts and stops a platform animation by setting the Animator's "Entered" bool when the player
 * enters the trigger and clearing it when the player leaves, writing to the Animator only on those
 * events.
 */
using UnityEngine;

public class MovingGroundLvl6 : MonoBehaviour {

    public Animator movingPlatform;
    private bool entered;
    

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		

    }

    public void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.CompareTag("Player"))
        {
            entered = true;
            movingPlatform.SetBool("Entered", entered);
        }
    }

    public void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.CompareTag("Player"))
        {
            entered = false;
            movingPlatform.SetBool("Entered", entered);
        }
    }
}
