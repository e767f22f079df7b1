/*
 * Fades this GUITexture out: from half a second after level load, alpha drops by 0.005 per frame,
 * so it takes about 200 frames to go from 1 to 0.
 */
using UnityEngine;

public class Black_fadeout : MonoBehaviour 
{


	void Start () 
	{

	}

	void Update () 
	{


		if (Time.timeSinceLevelLoad > 0.5) {
			Color currentColor = guiTexture.color;
			currentColor.a -= 0.005f;
			guiTexture.color = currentColor;


		}
	}
}
