/*
 * Fades a GUI texture in from transparent once the circle trigger or the finish trigger reports
 * completion.
 */
using UnityEngine;

public class White_fadein : MonoBehaviour {
		
		
		// Use this for initialization
		void Start () 
		{
		Color color = guiTexture.color;
		color.a = 0f;
		guiTexture.color = color;
		}
		
		// Update is called once per frame
		void Update () 
		{

		// Both conditions are checked every frame. If both flags are set, the two increments add
		// up to 0.007 alpha per frame.
		if (GameObject.Find("Room_Posh3").GetComponent<circle_complete>().circle_check == true)
		{
		Color color = guiTexture.color;
		color.a += 0.005f;
		guiTexture.color = color;
		}		
		
		if (GameObject.Find ("Room_Finish").GetComponent<Finish_game>().finish_check == true) 
		{
		Color color = guiTexture.color;
		// Fading from 0 to 1 at this rate takes 500 frames.
		color.a += 0.002f;
		guiTexture.color = color;
		}
		}
}
