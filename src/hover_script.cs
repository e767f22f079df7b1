using UnityEngine;

public class hover_script : MonoBehaviour {

	public float hoverforce = 12f;

	void OnTriggerStay (Collider anything) 
	{
	// This throws if the entering collider has no Rigidbody. Acceleration mode ignores mass.
	anything.rigidbody.AddForce (Vector3.up * hoverforce, ForceMode.Acceleration);
	Debug.Log ("And up we go!");
	}

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
}
