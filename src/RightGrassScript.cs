/*
 * Records in rightAnimStarted whether the player is inside this trigger, unless ColidedWithLeft
 * was called earlier.
 */
using UnityEngine;

public class RightGrassScript : MonoBehaviour {

    public GameObject rightGrass;

    private bool collidedWithLeft;
    private bool rightAnimStarted;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    public void ColidedWithLeft()
    {
        // Never reset here, so once this is set, later player entries no longer set
        // rightAnimStarted.
        collidedWithLeft = true;
    }
    
    public void OnTriggerEnter2D(Collider2D other)
    {
        if (other.CompareTag("Player"))
        {
            if(!collidedWithLeft)
            {
                rightAnimStarted = true;
            }

           
        }
    }

    public void OnTriggerExit2D(Collider2D other)
    {
        if (other.CompareTag("Player"))
        {
            // Exit clears the flag, so it is true only while the player stays inside.
            if(rightAnimStarted)
            {
                rightAnimStarted = false;
            }
        }
    }
}
