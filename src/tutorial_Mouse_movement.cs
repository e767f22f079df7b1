using UnityEngine;

public class tutorial_Mouse_movement : MonoBehaviour {
	
	Transform myTransform;
	Vector3 destinationPosition;
	float destinationDistance = 0.0f;
	public float moveSpeed = 3.0f;
	
	public AudioClip walk;
	
	void  Start (){
		myTransform = transform;
		destinationPosition = myTransform.position;
	}
	
	void  Update (){
		
		destinationDistance = Vector3.Distance(destinationPosition, myTransform.position);
		
		// Speed equals remaining distance under 3 units, so the character slows as it arrives;
		// exactly 3 keeps the previous speed.
		if(destinationDistance < 3.0f)
		{
			moveSpeed = destinationDistance;
		}
		else if(destinationDistance > 3.0f)
		{
			moveSpeed = 3.0f;
		}
		
		//Raycast the mouse's position into the scene while the left mouse button is held
		if (Input.GetMouseButton(0) && GUIUtility.hotControl==0)
		{
			// A horizontal plane through the player turns the mouse ray into a floor point at the
			// player's height.
			Plane playerPlane = new Plane(Vector3.up, myTransform.position);
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			float hitdist = 0.0f;
			
			//If our ray intersects with our imaginary plane...
			if (playerPlane.Raycast(ray, out hitdist)) 
			{
				//Get the point along the ray that hits the calculated distance.
				 Vector3 targetPoint = ray.GetPoint(hitdist);
				
				destinationPosition = ray.GetPoint(hitdist);
				
				Quaternion targetRotation = Quaternion.LookRotation(targetPoint - transform.position);
				myTransform.rotation = targetRotation;
				
			}
		}
		else
		{
			// Releasing the button stops movement at once; the destination is kept but not
			// approached.
			moveSpeed = 0;
		}
		
		if(moveSpeed == 0)
		{
			animation.CrossFade ("idle",0.2f);
			audio.mute = true;
		}
		else if(moveSpeed > 0)
		{
			animation.CrossFade ("run",0.2f);
			audio.mute = false;
		}
		
		
		// Within 0.1 units the player counts as arrived, which stops jitter around the target.
		if(destinationDistance > 0.1f)
		{
			myTransform.position = Vector3.MoveTowards (myTransform.position, destinationPosition, moveSpeed * Time.deltaTime);
			
		}
	}
}
