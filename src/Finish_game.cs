using UnityEngine;
using System.Collections;

public class Finish_game : MonoBehaviour {

public bool finish_check;

	// Use this for initialization
	
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	IEnumerator Finish ()
	{
	
	yield return new WaitForSeconds (8);
	
	// The level index is taken from the build settings order.
	Application.LoadLevel (3);
	
	}
	
	/// <summary>
	/// Any collider entering starts the timer, and every entry starts another coroutine.
	/// </summary>
	void OnTriggerEnter () 
	{
	finish_check = true;
	StartCoroutine(Finish());
	Debug.Log ("Complete");
	}
}
