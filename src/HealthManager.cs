/*
 * Decides whether the player dies: PlayerDeath sends PlayerController.DeathSignal unless the
 * shield protects the player, as PlayerController reports through PlayerProtected and
 * PlayerNotProtected.
 */
using UnityEngine;

public class HealthManager : MonoBehaviour
{
    public PlayerController access;
    private bool playerProtected;

    // Start is called before the first frame update
    void Start()
    {
        access = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerController>();
    }

    public void PlayerProtected()
    {
        playerProtected = true;
    }

    public void PlayerNotProtected()
    {
        playerProtected = false;
    }

    public void PlayerDeath()
    {
        if (!playerProtected)
        {
            access.DeathSignal();
        }
    }
}
