/*
 * Shows the title on this object's GUIText. Update plays a sound once after 11 s, fades the title
 * in from 13 to 16 s and out after 17 s. After 20 s it loads level 1 once that level can be
 * streamed.
 */
using UnityEngine;

public class title_titletext : MonoBehaviour {
	
public AudioClip title_sound;
/// <summary>
/// Set on the first frame past 11 s, so the sound plays once rather than every frame.
/// </summary>
bool title_check = false;

	// Use this for initialization
	void Start () {
	guiText.text = string.Empty;
	Color guitextalpha = guiText.color;
	guitextalpha.a = 0;
	guiText.color = guitextalpha;
	}
	
	// Update is called once per frame
	void Update () {
	if(Time.timeSinceLevelLoad > 13 && Time.timeSinceLevelLoad < 16)
	{
		Color guitextalpha = guiText.color;
		guitextalpha.a += 0.005f;
		guiText.color = guitextalpha;
	
		guiText.text = "The Solomon Circle";
	
	}
	
	if(Time.timeSinceLevelLoad > 11 && title_check == false)
	{
		title_check = true;
		audio.PlayOneShot(title_sound);
	}
	
	if(Time.timeSinceLevelLoad > 17)
	{
		Color guitextalpha = guiText.color;
		guitextalpha.a -= 0.005f;
		guiText.color = guitextalpha;
		
		guiText.text = "The Solomon Circle";
	}
	if( Time.timeSinceLevelLoad > 20 && Application.CanStreamedLevelBeLoaded(1))
	{
		Application.LoadLevel(1);
	}
	}
}
