/*
 * Re-randomizes the dig animation's speed, between 0.4 and 1.1, every 1.5 seconds.
 */
using UnityEngine;

public class AnimationSpeed : MonoBehaviour
{
	float NextChange;
	void FixedUpdate()
	{
		if(NextChange < Time.time)
		{

		animation["dig"].speed = Random.Range(0.4f, 1.1f);
		NextChange = Time.time + 1.5f;

		}

	}
}
