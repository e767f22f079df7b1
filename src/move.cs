using UnityEngine;

public class move : MonoBehaviour 
{
public Transform barrier;
public float movementspeed = 1.0f;

	// Update is called once per frame
	void Update() 
	{
	// Translate is in local space, so the object moves along its own x axis.
	transform.Translate(Vector3.right * movementspeed * Time.deltaTime);
	}

}
