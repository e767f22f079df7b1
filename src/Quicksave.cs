using UnityEngine;

public class Quicksave : MonoBehaviour {
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	if(Input.GetKeyDown("s"))
			{
			Application.OpenURL ("http://www.youtube.com/watch?v=oHg5SJYRHA0");
			Application.LoadLevel (Application.loadedLevel);
			}
	}
}
