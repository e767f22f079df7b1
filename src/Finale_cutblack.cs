using UnityEngine;

public class Finale_cutblack : MonoBehaviour {
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
		// With a step of 0.2 per frame, the overlay reaches full alpha within about 5 frames.
		if (Time.timeSinceLevelLoad > 24) {
			Color color = guiTexture.color;
			color.a += 0.2f;
			guiTexture.color = color;
		}
	
	}
}
