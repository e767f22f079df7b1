using UnityEngine;

public class last_door_opener : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		
		// The door is destroyed on the first frame after the key is taken.
		if (GameObject.Find("key").GetComponent<key>().key_check == true)
		
		{
		Destroy (gameObject);
		}
	
	}
}
