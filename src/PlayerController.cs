using UnityEngine;
using UnityEngine.UI;

using UnityStandardAssets.CrossPlatformInput;
using System;

public class PlayerController : MonoBehaviour {

    private float dashForce = 10000;
    private bool dashClicked = true;

    //Horizontal movment speed
    private float speed = 4000;
    
    //The force that will be an the Object in y direction to be able to Jump.
    private float jumpForce = 1160;
    //The Rigidbody 2d atached to the player object.
    public Rigidbody2D rb;

    private bool facingRight = true;
    public ManaInternal access2;

    
    public bool played = false;
    public bool runed;
    public AudioSource run;

    public AudioSource Jump;


    public AudioSource death;

    public AudioSource dash;


    public AudioSource shield2;


    private bool dashPossible;
    private bool shieldPossible;


    public GameObject blood;
    private bool bloodSplashed;
    public Transform torso;

    private bool shieldClicked;
    private float shieldCounter;
    public GameObject shield;

    public Text shieldCounterText;

    private bool playerProtected;

    private float dashCounter;
    public Text dashCounterText;
   
    //Stops Player apliing a jump while it is in the air when this is ture.
     public bool isGrounded;

    //Check if the jump button is clicked.
    private bool jumpButtonClicked;

    //Check if the Player character is in a falling state or a Jumping state.
    public bool jumping;

    //the trail atached to the player object
    public GameObject trail;

    //The player object animator
    public Animator playerAnim;

    //True, if the player is alive.
    //False, if the player is deed.
    private bool alive = true;

    //Used to acess the State of the character. Example: alive, death...
    public HealthManager access;

    //Some Private Values used.
    private float directionX;
    private bool movmentPossible;
    private float input;

    //Value to check if left button is pressed
    public bool movmentLeft;

    //Value to check if right button is pressed
    public bool movmentRight;

    //Value to check if player is facing left
    private bool facingLeft;


    void Start()
    {
        run = GameObject.FindGameObjectWithTag("RunAudio").GetComponent<AudioSource>();
        Jump = GameObject.FindGameObjectWithTag("Jump").GetComponent<AudioSource>();
        death = GameObject.FindGameObjectWithTag("Death2").GetComponent<AudioSource>();
        dash = GameObject.FindGameObjectWithTag("Dash").GetComponent<AudioSource>();
        shield2 = GameObject.FindGameObjectWithTag("Shield").GetComponent<AudioSource>();

        access2 = GameObject.FindGameObjectWithTag("HealthManager").GetComponent<ManaInternal>();
        access = GameObject.FindGameObjectWithTag("HealthManager").GetComponent<HealthManager>();
        //Fills the needed informations
        rb = GetComponent<Rigidbody2D>();
        isGrounded = true;
        jumpButtonClicked = false;
        alive = true;
        bloodSplashed = false;
        rb.gravityScale = 4;
        runed = false;
        played = false;
    }

    void FixedUpdate()
    {
        if (alive)
        {

            input = CrossPlatformInputManager.GetAxisRaw("Horizontal");
            rb.velocity = new Vector2(input * speed * Time.fixedDeltaTime, rb.velocity.y);

            if (rb.velocity.x > 6 )
            {
                rb.velocity = new Vector2(6, rb.velocity.y);
            }
            if (rb.velocity.x < -6)
            {
                rb.velocity = new Vector2(-6, rb.velocity.y);
            }

        }
        else
        {
            //should stop the movment at the place of deed
            rb.velocity = Vector2.zero;
        }

        if (isGrounded)
        {
            if ((movmentLeft || movmentRight) && !runed)
            {
                
                run.Play();
                runed = true;
            }
            if (!movmentLeft && !movmentRight && runed)
            {
                run.Stop();
                runed = false;
            }
        }
        else
        {
            run.Stop();
            runed = false;
        }

        if (jumpButtonClicked)
        {
            Jump.Play();
        }

        if (!alive && !played)
        {
            death.Play();
            played = true;
        }

        if (shieldCounter < 5)
        {
            shield.SetActive(false);
            playerProtected = false;
            access.PlayerNotProtected();

        }

        if(playerProtected)
        {
            access.PlayerProtected();
        }

        if (shieldCounter > 0)
        {
            shieldCounter = shieldCounter - 1 * Time.fixedDeltaTime;
        }
        if (dashCounter > 0)
        {
            dashCounter = dashCounter - 1 * Time.fixedDeltaTime;
        }
        if(dashCounter <0)
        {
            dashCounter = 0;
        }

        playerAnim.SetBool("isMoving", movmentRight);
        playerAnim.SetBool("isMovingLeft", movmentLeft);
        if(movmentRight && jumpButtonClicked)
        {
            playerAnim.SetTrigger("JumpingRight");
        }
        if (movmentLeft && jumpButtonClicked)
        {
            playerAnim.SetTrigger("JumpingLeft");
        }
        if (isGrounded && (!movmentRight && !movmentLeft) && jumpButtonClicked)
        {
            playerAnim.SetTrigger("JumpingIdle");
        }


        //while player is on the ground
        if (isGrounded)
        {
            if (movmentRight)
            {
                playerAnim.SetBool("isMoving", true);
            }
            else
            {
                playerAnim.SetBool("isMoving", false);
            }


            jumping = false;

            if (!movmentLeft && !movmentRight && dashClicked)
            {
                rb.velocity = Vector2.zero;
                dashClicked = false;
            }
        }


        //While player is alive:
        if (alive && jumpButtonClicked && !jumping && isGrounded)
        {
           
            rb.velocity = Vector2.up * jumpForce * Time.fixedDeltaTime;
           
            jumpButtonClicked = false;
            jumping = true;
        }

        if (!alive && !bloodSplashed){
            Instantiate(blood, torso.position, Quaternion.identity);
            bloodSplashed = true;
        }

    }



    //Player collides whith the ground.
    //Allows the user to click on the jump Button again.
    public void IsGrounded()
    {
        isGrounded = true;

    }
    //Player leaves ground.
    //Player not able to jump.
    public void NotGrounded()
    {
        isGrounded = false;
        jumping = false;
    }


    public void LeftArrowClicked()
    {
        movmentLeft = true;

        if (facingRight)
        {
            Vector3 theScale = transform.localScale;
            theScale.x *= 1;
            transform.localScale = theScale;
            facingLeft = true;
            facingRight = false;
        }

    }

    public void LeftArrowReleased()
    {
        movmentLeft = false;
    }

    public void RightArrowClicked()
    {
        movmentRight = true;

        if (facingLeft)
        {
            Vector3 theScale = transform.localScale;
            theScale.x *= 1;
            transform.localScale = theScale;
            facingRight = true;
            facingLeft = false;
        }

    }

    public void RightArrowReleased()
    {
        movmentRight = false;
    }

    public void JumpButtonClicked()
    {
        jumpButtonClicked = true;
        jumping = true;
    }

    public void JumpButtonRealised()
    {
        jumpButtonClicked = false;
    }

    public void DashClicked()
    {
        if (dashPossible)
        {
            if(movmentRight || movmentLeft)
            {
                dashClicked = true;
                access2.DashClicked();
                dash.Play();
            }

            print("DashClicked");
           
            if(movmentRight)
            {
                rb.AddForce(Vector2.right * dashForce);
            }
            else if (movmentLeft)
            {
                rb.AddForce(Vector2.left * dashForce);
            }
      }
     

    }

    public void ShieldClicked()
    {
        if (shieldPossible)
        {
            access2.ShieldClicked();
            shieldCounter = 10;
            print("shield clicked");
            shieldClicked = true;
            shield.SetActive(true);
            playerProtected = true;
            shield2.Play();
        }
    }

    public void DeathSignal()
    {
        alive = false;
        
        

    }

    public void DashPossible()
    {
        dashPossible = true;
    }
    

    public void DashNotPossible()
    {
        dashPossible = false;
    }

    public void ShieldPossible()
    {
        shieldPossible = true;
    }

    public void ShieldNotPossible()
    {
        shieldPossible = false;
    }

}
