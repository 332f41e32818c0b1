using UnityEngine;

public class kurakusyon : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// GetButton stays true while held, so Play restarts the clip each frame.
		if (Input.GetButton("Klaxon")) audio.Play();
	}
}
