using UnityEngine;
using System.Collections;

public class tutorial_startmain : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	
	}
	IEnumerator Fadeout()

	{
	
	yield return new WaitForSeconds(5);
	
	Color guitextalpha1 = guiTexture.color;
			// Runs once after the wait, raising alpha by a single small step rather than a full
			// fade.
			guitextalpha1.a += 0.005f;
			guiTexture.color = guitextalpha1;
	
	}
	

	IEnumerator Start_main()
 	{
	
		yield return new WaitForSeconds(8);
		Application.LoadLevel(2);
	 }
	
	// Update is called once per frame
	void Update () {
	
		// Stays true once read, so both coroutines are started again every frame.
		if(GameObject.Find("note_01").GetComponent<tutorial_scroll>().start_check && Application.CanStreamedLevelBeLoaded(2))
		{
		StartCoroutine(Fadeout());
		StartCoroutine(Start_main());
		}
	
	}

}
