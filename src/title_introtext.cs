/*
 * Runs a timed intro on this object's GUIText. Start hides it, then Update, timed from level load,
 * fades one caption in until 5 s and out until 7 s. It then fades a second caption in until 10 s
 * and out after that.
 */
using UnityEngine;

public class title_introtext : MonoBehaviour {

	// Use this for initialization
	void Start () {
	guiText.text = string.Empty;
	Color guitextalpha = guiText.color;
	guitextalpha.a = 0;
	guiText.color = guitextalpha;
	}
	
	// Update is called once per frame
	void Update () {
	
	if(Time.timeSinceLevelLoad < 5)
	{
		Color guitextalpha = guiText.color;
		guitextalpha.a += 0.005f;
		guiText.color = guitextalpha;
	
		guiText.text = "For those who defied the norm to chase their dreams. \n This game was made for you.";
	
	}
	
	// The bounds are strict, so a frame at exactly 5 s changes nothing. Alpha moves per frame, so
	// at 0.005 a frame a full fade-in takes 200 frames, whatever the frame rate.
	if(Time.timeSinceLevelLoad > 5 && Time.timeSinceLevelLoad <7)
	{
		Color guitextalpha = guiText.color;
		guitextalpha.a -= 0.009f;
		guiText.color = guitextalpha;
	}
	if(Time.timeSinceLevelLoad > 7 && Time.timeSinceLevelLoad < 10)
	{
		Color guitextalpha = guiText.color;
		guitextalpha.a += 0.008f;
		guiText.color = guitextalpha;
		
		guiText.text = "Dordevan Quaronor presents";
		
	}
	if(Time.timeSinceLevelLoad > 10)
	{
		Color guitextalpha = guiText.color;
		guitextalpha.a -= 0.008f;
		guiText.color = guitextalpha;
	}
	}
}
