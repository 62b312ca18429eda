using UnityEngine;

public class ElvatorGoingDown : MonoBehaviour {

    public bool entered;
    public Animator Elvator;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        Elvator.SetBool("Entered", entered);
    }

    public void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.CompareTag("Player"))
        {
            entered = true;
        }
    }
}
