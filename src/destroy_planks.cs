/*
 * A plank that highlights under the cursor and breaks on a right-button release. Breaking gives it
 * physics and a push, plays a sound, and destroys it after one second.
 */
using UnityEngine;

public class destroy_planks : MonoBehaviour {
	public Texture highlight_texture;
	public Texture original_texture;
	public AudioClip wood;
	private bool broken;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	// Moving to the Ignore Raycast layer stops the cursor raycasts, so the plank stops receiving
	// mouse events while it falls.
	if (broken == true){
	gameObject.layer = LayerMask.NameToLayer("Ignore Raycast");
	}
	}

	void OnMouseEnter() 
	{
		renderer.material.mainTexture = highlight_texture;
	}
	
	void OnMouseOver()  
	{
		if(Input.GetMouseButtonUp(1))
        {
        gameObject.AddComponent<Rigidbody>();
        rigidbody.AddForce (Vector3.back * 5);
		audio.PlayOneShot(wood);
		broken = true;
        // The one-second delay lets the push and the sound play before the object disappears.
        Destroy(gameObject, 1.0f);
		}
    }

	void OnMouseExit() 
	{
		renderer.material.mainTexture = original_texture;
	}

}
