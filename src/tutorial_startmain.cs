using UnityEngine;
using System.Collections;

public class tutorial_startmain : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	
	}
	IEnumerator Fadeout()

	{
	
	yield return new WaitForSeconds(5);
	
	while(guiTexture.color.a < 1)
	{
	Color color = guiTexture.color;
			// After the wait, alpha rises 0.005 a frame, so the fade takes about 200 frames.
			color.a += 0.005f;
			guiTexture.color = color;
	yield return null;
	}
	
	}
	

	IEnumerator Start_main()
 	{
	
		yield return new WaitForSeconds(8);
		Application.LoadLevel(2);
	 }
	
	// Update is called once per frame
	void Update () {
	
		// Stays true once read, so Update turns itself off once both coroutines are started; they run on.
		if(GameObject.Find("note_01").GetComponent<tutorial_scroll>().start_check && Application.CanStreamedLevelBeLoaded(2))
		{
		StartCoroutine(Fadeout());
		StartCoroutine(Start_main());
		enabled = false;
		}
	
	}

}
