using UnityEngine;

public class moving_door : MonoBehaviour {
public AudioClip door_slam;
bool triggered;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
		if (CameraManager.get.GetCamera("Camera_Hallway2").enabled && triggered == false) 
			{
			triggered = true;
			audio.PlayOneShot(door_slam);
			}
			
		// The door slides for 0.3 seconds, after which this component, not the door, is destroyed.
		if(CameraManager.get.GetCamera("Camera_Hallway2").enabled)
			{
			transform.Translate (Vector3.right * Time.deltaTime * 4);
			Destroy (this, 0.3f);
			}
	}
}
