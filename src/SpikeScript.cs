/*
 * Kills the player through the tagged HealthManager when a collider tagged Player enters this
 * object's 2D trigger.
 */
using UnityEngine;

public class SpikeScript : MonoBehaviour
{
    public HealthManager access;

    // Start is called before the first frame update
    void Start()
    {
        access = GameObject.FindGameObjectWithTag("HealthManager").GetComponent<HealthManager>();
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void OnTriggerEnter2D (Collider2D other)
    {
        // Other colliders entering the trigger are ignored.
        if(other.CompareTag("Player"))
        {
            print("youDie");
            access.PlayerDeath();

        }
    }
}
