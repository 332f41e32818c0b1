/*
 * Costs the player one life when a Player-tagged collider touches it.
 */
using UnityEngine;

public class car : MonoBehaviour {

	public int zanki1 ;




	void OnTriggerEnter(Collider other) {
	
		if(other.gameObject.tag == "Player") player.zanki--;



		
	}
}
