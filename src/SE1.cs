using UnityEngine;

public class SE1 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(object.Equals(atack.nextSE, 1)){



		Debug.Log("goal!!");
		
		audio.Play();
		// Cleared after playing, so one goal plays the sound only once.
		atack.nextSE = 0;



		}
	}
}
