using UnityEngine;

public class key : MonoBehaviour {
	public bool key_check;	
	public AudioClip chime;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnTriggerEnter () 
	{
		// The key is lifted out of reach instead of destroyed, which keeps its key_check readable
		// by Find("key").
		gameObject.transform.position = new Vector3(transform.position.x,1000, transform.position.z);
		audio.PlayOneShot(chime);
		key_check = true;
	}
}
