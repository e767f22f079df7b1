/*
 * Holds one shared array of cameras and finds them by name through the static get property, for
 * CameraSwapper and BackgroundSwapper.
 */
using UnityEngine;

public class CameraManager : MonoBehaviour 
{
	// create a singleton
	private static CameraManager instance = null;
	public static CameraManager get
	{
		get
		{
			return instance;
		}
	}
	
	public Camera[] cameras;
	
	
	private void Awake()
	{
		// The first instance to wake becomes the shared one; any later instance only logs a
		// warning.
		if(instance == null)
		{
			instance = this;
		}
		else
		{
			Debug.LogWarning("You have more than one CaneraeManager in the scene.");
		}
	}

	public Camera GetCamera(string name)
	{
		foreach(Camera cam in cameras)
		{
			if(cam.name == name)
			{
				return cam;
			}
		}
		// Returns null when no camera has that name. Callers here read .enabled on the result at
		// once, so every name they pass must match a camera in the array.
		return null;
	}
}
