/*
 * Moves the character toward the point clicked on a horizontal plane while the left button is
 * held. It chooses wake, idle or run animations, with broken variants once Pink_checker is set. It
 * mutes footsteps when standing or falling.
 */
using UnityEngine;

public class mouse_movement : MonoBehaviour
{
	private Transform myTransform;
	private Vector3 destinationPosition;
	private float destinationDistance;
	public AudioClip walk;
	public float moveSpeed = 3.0f;
		
		// Use this for initialization
		void Start ()
		{
			myTransform = transform;
			destinationPosition = myTransform.position;
		}
		
		// Update is called once per frame
		void Update ()
		{
		// For the first 4 s the wake animation plays, and clicks are ignored by the
		// timeSinceLevelLoad > 4 guard below.
		if (Time.timeSinceLevelLoad < 4) {
		animation.Play ("wake");
		}
		
		destinationDistance = Vector3.Distance(destinationPosition, myTransform.position);

		// Within 3 units the speed equals the remaining distance, so the character slows down on
		// arrival. For example, 1.5 units away gives 1.5 units/s. At exactly 3.0 neither branch
		// runs and the previous speed is kept.
		if(destinationDistance < 3.0f)
		moveSpeed = destinationDistance;
		else if (destinationDistance > 3.0f)
		moveSpeed = 3.0f;
		
		// hotControl 0 means no GUI control owns the mouse, so clicks on GUI elements do not move
		// the character.
		if(Input.GetMouseButton(0) && GUIUtility.hotControl == 0 && Time.timeSinceLevelLoad > 4)
		{
			// The plane passes through the character's own height, so the target point and the
			// facing rotation stay level.
			Plane playerPlane = new Plane(Vector3.up, myTransform.position);
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			float hitdist = 0.0f;
			
			if (playerPlane.Raycast(ray, out hitdist)) {
				Vector3 targetPoint = ray.GetPoint(hitdist);
				destinationPosition = ray.GetPoint(hitdist);
				Quaternion targetRotation = Quaternion.LookRotation(targetPoint - transform.position);
				myTransform.rotation = targetRotation;
			}
		}
		
		else {
		// Releasing the button zeroes the speed, so the character stops where it is, even short of
		// the destination.
		moveSpeed = 0;
				
		}
		
		if (moveSpeed == 0 && Time.timeSinceLevelLoad > 4 && GameObject.Find("Room_Pink").GetComponent<Pink_checker>().pink_check == false)
			{
		animation.CrossFade("idle", 0.2f); 
		}
		
		if (moveSpeed > 0 && Time.timeSinceLevelLoad > 4 && GameObject.Find("Room_Pink").GetComponent<Pink_checker>().pink_check == false)
			{
		animation.CrossFade("run", 0.2f);
		}
		
		if (moveSpeed == 0 && Time.timeSinceLevelLoad > 4 && GameObject.Find("Room_Pink").GetComponent<Pink_checker>().pink_check)
			{
		animation.CrossFade("idlebroken", 0.2f); 
		}
		
		if (moveSpeed > 0 && Time.timeSinceLevelLoad > 4 && GameObject.Find("Room_Pink").GetComponent<Pink_checker>().pink_check)
			{
		animation.CrossFade("runbroken", 0.2f);
		}
		
		
		
		// Footstep audio changes only while not falling; moving unmutes it and standing still mutes it.
		if (moveSpeed == 0 && Time.timeSinceLevelLoad > 4 && GameObject.Find("Room_Pink").GetComponent<Pink_checker>().pink_check == false)
			{
			if (rigidbody.velocity.y >= 0)
			{
			audio.mute = true;
			}
		}
		
		if (moveSpeed > 0 && Time.timeSinceLevelLoad > 4 && GameObject.Find("Room_Pink").GetComponent<Pink_checker>().pink_check == false)
			{
			if (rigidbody.velocity.y >= 0)
			{
			audio.mute = false;
			}
		}
		
		if (moveSpeed == 0 && Time.timeSinceLevelLoad > 4 && GameObject.Find("Room_Pink").GetComponent<Pink_checker>().pink_check == true)
			{
			if (rigidbody.velocity.y >= 0)
			{
			
			audio.mute = true;
			}
		}
		
		if (moveSpeed > 0 && Time.timeSinceLevelLoad > 4 && GameObject.Find("Room_Pink").GetComponent<Pink_checker>().pink_check == true)
			{
			if (rigidbody.velocity.y >= 0)
			{
			audio.mute = false;
			}
		}
		// Runs after the four checks above, so any downward velocity forces mute regardless of the
		// movement state.
		if (rigidbody.velocity.y < 0) 
		{
			audio.mute = true;
		}

		
		// The 0.1 threshold leaves the character in place once it is close enough.
		if(destinationDistance > 0.1f)
		myTransform.position = Vector3.MoveTowards(myTransform.position, destinationPosition, moveSpeed * Time.deltaTime);
		
		}
}
