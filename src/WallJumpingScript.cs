/*
 * Records whether a collider tagged Player is inside this object's 2D trigger, setting isOnWall on
 * enter and clearing it on exit.
 */
using UnityEngine;

public class WallJumpingScript : MonoBehaviour
{
    public PlayerController access;
    private bool isOnWall;
    // Start is called before the first frame update
    void Start()
    {
        access = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerController>();

    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void OnTriggerEnter2D(Collider2D other)
    {
        if (other.CompareTag("Player"))
        {
            // Only the Player tag sets the flag; other colliders leave it unchanged.
            isOnWall = true;
        }
    }
    public void OnTriggerExit2D(Collider2D other)
    {
        if(other.CompareTag("Player"))
        {
            isOnWall = false;
        }
    }
    
}
