/*
 * Each frame, sets the GUI texture to match whichever finale camera is enabled. It reads camera
 * states that the finale camera scripts switch through CameraManager.
 */
using UnityEngine;

public class Finale_Backgroundswapper : MonoBehaviour {
	
	public Texture medium;
	public Texture far;
	public Texture epicfar;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		if (CameraManager.get.GetCamera("Camera_Medium").enabled) {
			guiTexture.texture = medium;
        }

        if (CameraManager.get.GetCamera("Camera_Far").enabled) {
            guiTexture.texture = far;
        }

        // This check runs last, so if several cameras are enabled at once, the epic-far texture
        // wins.
        if (CameraManager.get.GetCamera("Camera_EpicFar").enabled) {
            guiTexture.texture = epicfar;
        }
	}
}
