using UnityEngine;

public class LanternTurnOff : MonoBehaviour {

    public GameObject lanter;
    public bool inside = false;
    // Use this for initialization
    void Start () {
        lanter = GameObject.FindGameObjectWithTag("Lantern");
    }
	
	// Update is called once per frame
	void Update () {
        
    }

    public void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.CompareTag("Player"))
        {
            inside = true;
            lanter.SetActive(false);
        }
    }

}
