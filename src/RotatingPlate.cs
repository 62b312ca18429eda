using UnityEngine;

public class RotatingPlate : MonoBehaviour {

    public Animator rotatingPlatform;
    private bool entered;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    public void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.CompareTag("Player"))
        {
            entered = true;
            rotatingPlatform.SetBool("Entered", entered);
        }

    }
}
