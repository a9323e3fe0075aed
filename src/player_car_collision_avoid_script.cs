/*
 * Trigger callback gets the entering collider but does nothing with it.
 */
using UnityEngine;

public class player_car_collision_avoid_script : MonoBehaviour {



	void OnTriggerEnter(Collider other)
	{
	}


}
