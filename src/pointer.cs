/*
 * A click marker that is hidden at start. While the left button is held, it is shown and placed at
 * the cursor's point on a horizontal plane through its own height. When the button is released, it
 * is hidden again.
 */
using UnityEngine;

public class pointer : MonoBehaviour
{
	private Transform myTransform;
	private Vector3 destinationPosition;
	private float destinationDistance;
	public float moveSpeed = 1000.0f;
	
	// Use this for initialization
		void Start ()
		{
		renderer.enabled = false;
			myTransform = transform;
			destinationPosition = myTransform.position;
		}
		
		// Update is called once per frame
		void Update ()
		{
		
		destinationDistance = Vector3.Distance(destinationPosition, myTransform.position);
		// Both distance checks snap straight to the destination, so only a distance of exactly 0.5
		// leaves the marker in place this frame.
		if (destinationDistance < 0.5f)
		myTransform.position = destinationPosition;
		
		if(destinationDistance > 0.5f)
		myTransform.position = destinationPosition;
		
		
		// The press-frame branch and the held branch do the same work. The else branch hides the
		// marker only when the button is up.
		if(Input.GetMouseButtonDown(0) && GUIUtility.hotControl == 0)  
		{			renderer.enabled = true;

			Plane playerPlane = new Plane(Vector3.up, myTransform.position);
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			float hitdist = 0.0f;
			
			if (playerPlane.Raycast(ray, out hitdist)) {
				destinationPosition = ray.GetPoint(hitdist);
				
			}
		}
		else if(Input.GetMouseButton(0) && GUIUtility.hotControl == 0)	
		{
		
		renderer.enabled = true;

			Plane playerPlane = new Plane(Vector3.up, myTransform.position);
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			float hitdist = 0.0f;
			
			if (playerPlane.Raycast(ray, out hitdist)) {
				destinationPosition = ray.GetPoint(hitdist);
				
			}
		}
		else
		{
		renderer.enabled = false;
		}
		
		// Repeats the snap after the destination changes this frame, so the marker does not lag a
		// frame behind the cursor.
		if(destinationDistance > 0.5f)
		myTransform.position = destinationPosition; 
		}
}
