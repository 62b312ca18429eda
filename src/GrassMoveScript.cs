/*
 * Drives a grass Animator from the player's presence: the trigger callbacks flip two opposing
 * flags, and Update copies both into the Animator every frame.
 */
using UnityEngine;

public class GrassMoveScript : MonoBehaviour {
    
    private bool EnteredGrass;
    private bool ExitedGrass;
    public Animator Grass1;


	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        Grass1.SetBool("enteredGrass", EnteredGrass);
        Grass1.SetBool("exitedGrass", ExitedGrass);
        
	}

    public void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.CompareTag("Player"))
        {
            // The two flags are always set as a pair, so exactly one of them is true after the
            // first player contact.
            EnteredGrass = true;
            ExitedGrass = false;
        }
    }

    public void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.CompareTag("Player"))
        {
            ExitedGrass = true;
            EnteredGrass = false;
        }
    }

}
