/*
 * Handles the player's trigger hits. teki-tagged objects cost a life and coins raise the count.
 * Goal markers are consumed only in numbered order, each one raising goal_kausu and setting nextSE
 * for SE1.
 */
using UnityEngine;

public class atack : MonoBehaviour {
	

	public static int goal_kausu = 0;

	public static object  nextSE;

	void Start() {
		goal_kausu = 0;



	}

	public AudioClip coinSE;

	void OnTriggerEnter(Collider other) {
	
		
		if (other.gameObject.tag == "teki"){

			player.zanki--;
			audio.Play();
		} else 

		if (other.gameObject.tag == "goal"){







			// A marker whose number differs from goal_kausu is ignored and stays in the scene.
			if (((mejirushi)other.gameObject.GetComponent(typeof(mejirushi))).mejirushiNo == goal_kausu) {

				nextSE = 1;

				


				goal_kausu = goal_kausu + 1;

				
				Destroy(other.gameObject);}


			}
			else if (other.gameObject.tag == "coin"){
				gameObject.audio.PlayOneShot(coinSE);
				player.coins++;
				
				Destroy(other.gameObject);}
			



		
	}



}
