/*
 * Shows timed captions in a GUIText, using windows of seconds since the level loaded. Blank
 * windows sit between the messages.
 */
using UnityEngine;

public class Finale_content : MonoBehaviour {
    public GUIText referencetotext;

	// Use this for initialization
	void Start () {
        // Clears the caption for the first 2 s, before any timed window applies.
        referencetotext.text = "";
	}
	
	// Update is called once per frame
	void Update () {
		if (Time.timeSinceLevelLoad > 2 && Time.timeSinceLevelLoad < 8) {
            referencetotext.text = "";
		}

		// Nothing matches between 8 and 9 s, so the blank from the previous window carries over.
		if (Time.timeSinceLevelLoad > 9 && Time.timeSinceLevelLoad < 15) {
            referencetotext.text = "Congratulations! You are the first to escape the circle.";
        }
		
		if (Time.timeSinceLevelLoad > 15 && Time.timeSinceLevelLoad < 16) {
			referencetotext.text = "";
		}
		

		if (Time.timeSinceLevelLoad > 16 && Time.timeSinceLevelLoad < 20) {
			referencetotext.text = "But you know what they say about circles...";
		}
		
		if (Time.timeSinceLevelLoad > 20 && Time.timeSinceLevelLoad < 22) {
			referencetotext.text = "";
		}
		
		if (Time.timeSinceLevelLoad > 22 && Time.timeSinceLevelLoad < 24) {
			referencetotext.text = "THEY NEVER END!";
		}
		
		// After 24 s the text stays blank for the rest of the level.
		if (Time.timeSinceLevelLoad > 24) {
			referencetotext.text = "";
		}
	}
}
