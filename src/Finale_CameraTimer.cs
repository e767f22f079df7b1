/*
 * Drives the finale cameras from a clock by rewriting all four enabled flags every frame. Before 8
 * s the near camera is on, from 8 to 16 s the medium camera, from 16 to 21 s the far camera, and
 * from 21 to 26 s the epic-far camera. After 26 s no branch runs, so the epic-far camera stays on.
 */
using UnityEngine;

public class Finale_CameraTimer : MonoBehaviour {
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		
		if (Time.timeSinceLevelLoad < 8) {
			CameraManager.get.GetCamera("Camera_Near").enabled = true;
			CameraManager.get.GetCamera("Camera_Medium").enabled = false;
			CameraManager.get.GetCamera("Camera_Far").enabled = false;
            CameraManager.get.GetCamera("Camera_EpicFar").enabled = false;
		}
		
		// The comparisons are strict, so at exactly 8 s (and likewise at 16 and 21 s) no branch
		// matches and the previous frame's camera stays on.
		if (Time.timeSinceLevelLoad > 8 && Time.timeSinceLevelLoad < 16) {
			CameraManager.get.GetCamera("Camera_Near").enabled = false;
			CameraManager.get.GetCamera("Camera_Medium").enabled = true;
            CameraManager.get.GetCamera("Camera_Far").enabled = false;
            CameraManager.get.GetCamera("Camera_EpicFar").enabled = false;
		}
		
		if (Time.timeSinceLevelLoad > 16 && Time.timeSinceLevelLoad < 21) {
            CameraManager.get.GetCamera("Camera_Near").enabled = false;
            CameraManager.get.GetCamera("Camera_Medium").enabled = false;
            CameraManager.get.GetCamera("Camera_Far").enabled = true;
            CameraManager.get.GetCamera("Camera_EpicFar").enabled = false;
		}
		
		if (Time.timeSinceLevelLoad > 21 && Time.timeSinceLevelLoad < 26) {
            CameraManager.get.GetCamera("Camera_Near").enabled = false;
            CameraManager.get.GetCamera("Camera_Medium").enabled = false;
            CameraManager.get.GetCamera("Camera_Far").enabled = false;
            CameraManager.get.GetCamera("Camera_EpicFar").enabled = true;
		}
		
		// This overlaps the epic-far window, so audio pauses from 24 s while that camera is still
		// being set.
		if (Time.timeSinceLevelLoad > 24) {
			audio.Pause();
		}
		
	}
}
