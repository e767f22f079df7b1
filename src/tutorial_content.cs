/*
 * Gives tutorial hints. Each trigger object runs this script and, chosen by its own name, writes a
 * hint into the shared GUIText when something enters or stays in it, from 2 s after load. Update
 * clears the text on every frame once the note_01 scroll has been read.
 */
using UnityEngine;
using System.Collections;

public class tutorial_content : MonoBehaviour {
	
public GUIText referencetotext;

public GUITexture blackscreen;

	// Use this for initialization
	void Start () {
	referencetotext.text = string.Empty;
	
	
	}
	
	// Update is called once per frame
	void Update () {
	
	if(GameObject.Find("note_01").GetComponent<tutorial_scroll>().start_check)
	{
	referencetotext.text = string.Empty;
	}
	
	
	
	}
	
	IEnumerator Start_main()
 	{
	
		yield return new WaitForSeconds(5);
		Application.LoadLevel(2);
	 }
	 

	


void OnTriggerStay()
{

	if(gameObject.name == "Tutorial - 01" && (Time.timeSinceLevelLoad > 2))
	{
	referencetotext.text = "Hold 'left click' anywhere on the floor to move there.";
	gameObject.transform.position = new Vector3(1000,1000,1000); // have to do this because ontriggerstay runs more than once
	}
	
	if(gameObject.name == "Tutorial - 02" && (Time.timeSinceLevelLoad > 2))
	{
	referencetotext.text = "Great! You can also 'right click' on scrolls to read them.";
	}
	
	if(gameObject.name == "Tutorial - 03" && (Time.timeSinceLevelLoad > 2))
	{
	referencetotext.text = "Where do you think you're running off to?";
	}
	
	// Clears the hint when reached, so text from earlier triggers lasts only until then.
	if(gameObject.name == "Tutorial - Blank" && (Time.timeSinceLevelLoad > 2))
	{
	referencetotext.text = string.Empty;
	}
	

}


void OnTriggerEnter()
{
	// Sets the same text as the stay branch for this name, so the hint shows on the frame of
	// contact.
	if(gameObject.name == "Tutorial - 02" && (Time.timeSinceLevelLoad > 2))
	{
	referencetotext.text = "Great! You can also 'right click' on scrolls to read them.";
	}

}

}
