/*
 * When something enters, a thunder clip plays. While something stays inside, the level is flagged
 * complete and reloads after 5 s.
 */
using UnityEngine;
using System.Collections;

public class circle_complete : MonoBehaviour {
	public bool circle_check;
	public AudioClip thunder;
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	IEnumerator Restart()
    {
		
        yield return new WaitForSeconds (5);

        Application.LoadLevel (Application.loadedLevel);
    }
	
		void OnTriggerStay ()
		{
		circle_check = true;
		// Runs on every physics step of the overlap and starts a new coroutine each time. The
		// first one to finish reloads the level.
		StartCoroutine(Restart()) ;
		Debug.Log ("Complete");
		}
		
		void OnTriggerEnter ()
	{
		audio.PlayOneShot(thunder);
	}
	
}
