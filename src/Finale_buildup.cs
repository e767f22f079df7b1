using UnityEngine;

public class Finale_buildup : MonoBehaviour {
	
	public AudioClip build_up;
	public bool song_check;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// song_check makes the clip play only once, on the first frame after 14 seconds.
		if (Time.timeSinceLevelLoad > 14 && song_check == false) {
			song_check = true;
			audio.PlayOneShot(build_up);
		}
	}
}
