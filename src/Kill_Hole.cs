using UnityEngine;

public class Kill_Hole : MonoBehaviour {
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerStay (Collider other) {
		
		if (other.gameObject.name == "orangeknight") {
			// Reloading the current level resets all scene state, which makes this act as a death.
			Application.LoadLevel (Application.loadedLevel);
		}
		
	}
}
