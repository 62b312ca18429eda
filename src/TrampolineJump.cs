/*
 * Bounces the player: on entry it pushes the player's Rigidbody2D upward once with a force of 4000
 * and sets the trampoline Animator's "OnT" bool, which exit clears again.
 */
using UnityEngine;

public class TrampolineJump : MonoBehaviour {

    public Animator trampoline;
    private bool onTrampoline;


    private float trampolinePower = 4000;
    public Rigidbody2D player;
    // Use this for initialization
    void Start () {
        // The body is taken from the "Player"-tagged object at start rather than from the entering
        // collider.
        player = GameObject.FindGameObjectWithTag("Player").GetComponent<Rigidbody2D>();
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    public void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.CompareTag("Player"))
        {
            player.AddForce(Vector2.up * trampolinePower);
            onTrampoline = true;
            trampoline.SetBool("OnT", onTrampoline);
        }
    }

    public void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.CompareTag("Player"))
        {
            onTrampoline = false;
            trampoline.SetBool("OnT", onTrampoline);

        }
    }
}
