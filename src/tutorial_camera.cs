using UnityEngine;

public class tutorial_camera : MonoBehaviour {

	// Use this for initialization
	void Start () {
	// Turns this camera on at scene start.
	camera.enabled = true;
	
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
