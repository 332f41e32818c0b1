using UnityEngine;

public class coin : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Spins five degrees per frame, so spin speed follows frame rate.
		transform.Rotate(5, 0, 0);
	
	}
}
