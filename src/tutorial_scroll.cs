using UnityEngine;

public class tutorial_scroll : MonoBehaviour {
public bool start_check = false;


	// Use this for initialization
	void Start () {
	
	
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	
	void OnMouseOver()
	{
	// Reading requires a right button release while the pointer is over this object.
	if (Input.GetMouseButtonUp(1))
		{
		start_check = true;
		}
	}
	
}
