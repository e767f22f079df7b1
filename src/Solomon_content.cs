/*
 * Shows hint text when the player reaches trigger objects, and fades the text in. The host
 * object's name chooses the message, so one script serves every hint trigger. Start hides the text
 * with zero alpha. Update then raises alpha while hint is true, so each new message fades in
 * instead of popping up.
 */
using UnityEngine;

public class Solomon_content : MonoBehaviour 
{
public GUIText referencetotext;
/// <summary>
/// Starts true, so the fade-in runs from the first frame even though Start sets alpha to zero.
/// </summary>
public bool hint = true;
	
	// Use this for initialization
	void Start ()
	{
		referencetotext.text = "";
		Color color = referencetotext.color;
		color.a = 0f;
		referencetotext.color = color;
	}
	
	// Update is called once per frame
	void Update ()
	{
	if (hint)
	{
	Color color = referencetotext.color;
	// At 0.05 per frame, alpha goes from 0 to 1 in 20 frames.
	color.a += 0.05f;
	referencetotext.color = color;
	}
	}
	
	void OnTriggerStay ()
	{
	
	// The 3 s guard keeps the first hint from showing at level start. Moving the object to the
	// origin, instead of destroying it, ends this overlap.
	if (Time.timeSinceLevelLoad > 3 && gameObject.name == "Solomon - 01") 
	{
		hint = true;
		referencetotext.text = "Hint: Hold 'left click' anywhere on the floor to move the orange knight.";
		gameObject.transform.position = Vector3.zero;
        Debug.Log ("Destroyed");
	}
	}
	
	/// <summary>
	/// No collider check is made, so anything entering the trigger shows the hint.
	/// </summary>
	void OnTriggerEnter ()
	{	

	if (gameObject.name == "Solomon - 02") 
        {
		hint = true;
        referencetotext.text = "Hint: Follow the white arrow to get out.";
		// Destroying the trigger makes this hint appear only once. Triggers that are not destroyed
		// show their text again on every entry.
		Destroy (gameObject);
        Debug.Log ("Destroyed");
        }
		
	if (gameObject.name == "Solomon - 03") 
        {
		hint = true;
        referencetotext.text = "Hint: Keep following the white arrow to escape this place.";
        }
		
		// Triggers from here on do not set hint themselves, so they rely on this instance's hint
		// still being true for the fade.
		if (gameObject.name == "Solomon - 04") 
        {
        referencetotext.text = "Hint: You cannot get the key yet. Return later.";
		}

		if (gameObject.name == "Solomon - 05") 
		{
		referencetotext.text = "Hint: Press 'right click' on wooden planks to destroy them.";
		Destroy (gameObject);
        Debug.Log ("Destroyed");
		}
		
		if (gameObject.name == "Solomon - 06") 
		{
		referencetotext.text = "Hint: Follow the white arrow. Other room is a trap. ";
		} 
		
		if (gameObject.name == "Solomon - 07") 
		{
		referencetotext.text = "Hint: Seriously! Follow the white arrow!";
		}
		
		if (gameObject.name == "Solomon - 08") 
		{
		referencetotext.text = "Hint: Please follow the white arrow!";
		Destroy (gameObject);
        Debug.Log ("Destroyed");
		}
		
		if (gameObject.name == "Solomon - 09") 
		{
		referencetotext.text = "Hint: Ignore all the writings in blood, and follow the white arrow.";
		} 
		
		if (gameObject.name == "Solomon - 10") 
		{
		referencetotext.text = "Hint: Have faith...you can walk on air.";
		} 
		
		if (gameObject.name == "Solomon - 11") 
		{
		referencetotext.text = "YOU ARE NOT SUPPOSED TO BE HERE! TURN BACK!";
		}
		
		if (gameObject.name == "Solomon - 12") 
		{
		referencetotext.text = "Hint: Oops!";
		} 
		
		if (gameObject.name == "Solomon - 13") 
		{
		referencetotext.text = "Hint: Press 'S' to save your game in case you die.";
		} 
		
		if (gameObject.name == "Solomon - 14") 
		{
		referencetotext.text = "DON'T GO IN!";
		} 
		
		if (gameObject.name == "Solomon - 15") 
		{
		referencetotext.text = "HINT: IF YOU STEP INTO THE CIRCLE YOU WILL DIE!";
		} 
		
		// Fires only after the Pink_checker on Room_Pink has been set. It needs an object named
		// Room_Pink with that component in the scene.
		if (gameObject.name == "Solomon - 16" && GameObject.Find("Room_Pink").GetComponent<Pink_checker >().pink_check)
		{
		referencetotext.text = "Hint: I tried to warn you...";
		Destroy (gameObject);
		} 
		
		// Clears the text and stops this instance's fade, leaving alpha at its current value.
		if (gameObject.name == "Solomon - Blank") 
		{
		referencetotext.text = "";
		hint = false;
		}
	}
		
}
