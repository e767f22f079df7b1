using UnityEngine;

public class Quit : MonoBehaviour {
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	// Application.Quit does nothing when running inside the editor.
	if(Input.GetKey("escape")) Application.Quit();
	}
}
