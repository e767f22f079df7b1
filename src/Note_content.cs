using UnityEngine;

public class Note_content : MonoBehaviour {

public GameObject map;
public AudioClip paper;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () 
	{
        // Holding the left button hides the map, even when the cursor is not over the note.
        if (map.renderer.enabled == true && Input.GetMouseButton(0))

        {
        map.renderer.enabled = false;
        audio.PlayOneShot(paper);
        }
	
	}
	
	void OnMouseOver() 
	{
        // A right-click release over the note shows the map.
        if (Input.GetMouseButtonUp(1))
        {
        map.renderer.enabled = true;
        audio.PlayOneShot(paper);
        }
	}
	
}
