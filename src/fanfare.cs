/*
 * Plays its audio once, on the first frame the stage is flagged complete.
 */
using UnityEngine;

public class fanfare : MonoBehaviour {
	public int clearFlag = 0;


	void Start () {
	
	}

	void Update () {
		
		if(player.StageComplate == 1 && clearFlag != 1) {
			Debug.Log("CLEARD!!");
			clearFlag = 1;
			audio.Play();}
		
	}
}
