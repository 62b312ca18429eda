/*
 * Rotates this object after a lever is pressed. LeverIsPressed latches isPressed, and FixedUpdate
 * mirrors the press into the lever Animator and turns the object 0.1 degrees about z on each
 * physics step. StopRotating ends the turning for good.
 */
using UnityEngine;

public class RotatingWorld : MonoBehaviour {

    private bool isPressed;
    private bool isRotating;
    public Animator LeverAnimation;

    // Use this for initialization
    void Start () {

        isRotating = true;
        isPressed = false;
    }
	
	// Update is called once per frame
	void FixedUpdate () {

        LeverAnimation.SetBool("LeverClicked", isPressed);


        if (isRotating)
        {
            
            if (isPressed)
            {
                // At 50 physics steps a second this is 5 degrees a second.
                transform.Rotate(0f, 0f, 0.1f);
            }
            
            
        }

        else
        {
            transform.Rotate(0f, 0f, 0f);
        }
    }

    public void StopRotating()
    {
        isRotating = false;
    }

    public void LeverIsPressed()
    {
        isPressed = true;
    }
}
