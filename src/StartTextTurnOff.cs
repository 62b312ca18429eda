using UnityEngine;

public class StartTextTurnOff : MonoBehaviour {

    public GameObject text;
    // Use this for initialization
    void Start () {
        text = GameObject.FindGameObjectWithTag("Text1");

    }
	
	// Update is called once per frame
	void Update () {
		
	}

    public void OnTriggerEnter2D(Collider2D other)
    {
        if(other.CompareTag("Player"))
        {
            text.SetActive(false);
        }
    }
}
