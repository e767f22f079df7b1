using UnityEngine;

public class Finale_endtext : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	


		// At 0.005 per frame, full alpha takes about 200 frames, so the fade speed depends on
		// frame rate.
		if (Time.timeSinceLevelLoad > 27) {
			Color color = guiText.color;
			color.a += 0.005f;
			guiText.color = color;
		}
				
	}
}
