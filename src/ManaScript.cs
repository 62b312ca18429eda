/*
 * Mana pickup: when the player touches it, it adds 10 mana through the ManaInternal found on the
 * "HealthManager" object and then hides the assigned pickup object.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ManaScript : MonoBehaviour {

    public GameObject mana;
    public ManaInternal access;

    // Use this for initialization
    void Start () {
        access = GameObject.FindGameObjectWithTag("HealthManager").GetComponent<ManaInternal>();
    }
	
	// Update is called once per frame
	void Update () {
		
	}
    public void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.CompareTag("Player"))
        {
            access.ManaCollected();
            mana.SetActive(false);
        }
    }
}
