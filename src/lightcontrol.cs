/*
 * Fades a light's intensity toward a target of 0.5 while R is held or 5 while T is held. Space
 * toggles the light on and off.
 */
using UnityEngine;

public class lightcontrol : MonoBehaviour {
	public Light mylight;
	private float newIntensity;

public float smooth = 5f;
	void Awake()
	{
		// Starting the target at the current intensity means nothing changes until R or T is
		// pressed.
		newIntensity = light.intensity;
	}

	// Use this for initialization
	void Start () 
	{
		mylight = GetComponent<Light>();
	}
	
	// Update is called once per frame
	void Update () 
	{
		IntensityChanging();
		if (Input.GetKeyUp(KeyCode.Space)) mylight.enabled = !mylight.enabled;
	}
	
	void IntensityChanging (){
		float dim = 0.5f;
		float bright = 5f;
		
		if (Input.GetKey(KeyCode.R)){
		newIntensity = dim;
	}
	
	if(Input.GetKey(KeyCode.T)){
		newIntensity = bright;
	}
		// Each frame closes a fixed fraction of the gap. With smooth 5 at 60 fps, that is about 8%
		// of the remaining difference per frame.
		light.intensity = Mathf.Lerp(light.intensity, newIntensity, Time.deltaTime * smooth);
		}
}
