using UnityEngine;

public class laugh : MonoBehaviour {
public AudioClip laughter;
private bool triggered;

	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	
	void OnTriggerEnter ()
	{ 
	// triggered limits the laugh to the first entry by any collider.
	if (triggered == false) 
		{
			triggered = true;
			audio.PlayOneShot(laughter);
		}
	}
}
