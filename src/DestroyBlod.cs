using UnityEngine;

public class DestroyBlod : MonoBehaviour {
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        Destroy(gameObject, 2f);

    }
}
