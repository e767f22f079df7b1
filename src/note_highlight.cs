/*
 * Swaps the texture on the first SkinnedMeshRenderer in this object or its children while the
 * cursor is over the object, and restores it on exit.
 */
using UnityEngine;

public class note_highlight : MonoBehaviour
{
public Texture highlight_texture;
public Texture original_texture;

private SkinnedMeshRenderer skinnedMeshRenderer;


	// Use this for initialization
	void Start ()
	{	
	// Cached once here. The mouse handlers below assume a SkinnedMeshRenderer was found.
	skinnedMeshRenderer = GetComponentInChildren<SkinnedMeshRenderer>();
	}

	// Update is called once per frame
	void Update () 
	{
	}

	void OnMouseEnter() 
	{
		skinnedMeshRenderer.material.mainTexture = highlight_texture;
	}
	
	void OnMouseOver()  
	{
		if(Input.GetMouseButtonDown(1))
		Debug.Log ("Go left!");
    }

	void OnMouseExit() 
	{
		skinnedMeshRenderer.material.mainTexture = original_texture;
	}

}
