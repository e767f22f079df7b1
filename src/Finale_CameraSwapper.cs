/*
 * Trigger volumes switch the finale's four cameras when the object named orangeknight stays inside
 * them. Each enables exactly one camera and disables the other three. The host object's own name
 * chooses which camera to enable, so one script serves all three room triggers.
 */
using UnityEngine;

public class Finale_CameraSwapper : MonoBehaviour {
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Runs on every physics step while the overlap lasts, so without the relocation below the same
	/// switch would repeat every step.
	/// </summary>
	void OnTriggerStay (Collider other) {
		if (gameObject.name == "Room_Medium" && other.gameObject.name == "orangeknight") {
            CameraManager.get.GetCamera("Camera_Near").enabled = false;
			CameraManager.get.GetCamera("Camera_Medium").enabled = true;
            CameraManager.get.GetCamera("Camera_Far").enabled = false;
            CameraManager.get.GetCamera("Camera_EpicFar").enabled = false;
			// Moving the trigger to (1000, 1000, 1000) takes it out of the knight's reach, so it
			// acts once. The epic-far trigger does not move itself.
			transform.position = new Vector3(1000, 1000, 1000);
		}
		if (gameObject.name == "Room_Far" && other.gameObject.name == "orangeknight") {
            CameraManager.get.GetCamera("Camera_Near").enabled = false;
            CameraManager.get.GetCamera("Camera_Medium").enabled = false;
            CameraManager.get.GetCamera("Camera_Far").enabled = true;
            CameraManager.get.GetCamera("Camera_EpicFar").enabled = false;
			transform.position = new Vector3(1000, 1000, 1000);
		}
		if (gameObject.name == "Room_EpicFar" && other.gameObject.name == "orangeknight") {
			CameraManager.get.GetCamera("Camera_Near").enabled = false;
            CameraManager.get.GetCamera("Camera_Medium").enabled = false;
            CameraManager.get.GetCamera("Camera_Far").enabled = false;
            CameraManager.get.GetCamera("Camera_EpicFar").enabled = true;
		}
	}
}
