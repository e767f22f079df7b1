using UnityEngine;

public class highlight : MonoBehaviour {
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
		// This only logs; it has no gameplay effect.
		if(Input.GetMouseButtonDown(1))
		Debug.Log ("Go left!");
    }

	void OnMouseExit() 
	{
		renderer.material.mainTexture = original_texture;
	}
}
