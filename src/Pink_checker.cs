using UnityEngine;

public class Pink_checker : MonoBehaviour {

public bool pink_check;
public AudioClip scream;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnTriggerEnter (Collider other) 
	{
		// The sound plays on every entry by any collider until the knight has entered.
		if (pink_check == false) {
			audio.PlayOneShot(scream);
		}
		if (other.gameObject.name == "orangeknight") 
		{
			pink_check = true;
			Debug.Log ("Pink");
		}
	}
}
