/*
 * A crate that highlights under the cursor and rises while the right button is held over it.
 */
using UnityEngine;

public class push_crate : MonoBehaviour {
public Texture highlight_texture;
public Texture original_texture;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnMouseEnter() 
	{
		renderer.material.mainTexture = highlight_texture;
	}
	
	void OnMouseOver()  
	{
		if(Input.GetMouseButton(1))
		{
		// Moves along its local up axis at one unit per second, only during frames when the cursor
		// is on the crate.
		transform.Translate (Vector3.up * Time.deltaTime);
		Debug.Log ("Pushed it");
		}
    }

	void OnMouseExit() 
	{
		renderer.material.mainTexture = original_texture;
	}
}
