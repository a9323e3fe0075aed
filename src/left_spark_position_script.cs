/*
 * Shows the Sparks_left effect while the player car is moving and this trigger touches an object
 * tagged side_collider or othercar. The trigger callbacks only set is_spark, and Update copies it
 * onto the effect's active state each frame.
 */
using UnityEngine;

public class left_spark_position_script : MonoBehaviour {
	public GameObject left_collider_spark;
	public GameObject playercar;
	bool is_spark;
	// Use this for initialization
	void Start () {
		left_collider_spark = GameObject.Find("Sparks_left");
		left_collider_spark.SetActiveRecursively(false);
	}
	
	// Update is called once per frame
	void Update () {
		if(is_spark)
			left_collider_spark.active = true;
		else
			left_collider_spark.active = false;
	}
	// for spark
	void OnTriggerEnter(Collider other){
		if((other.gameObject.tag == "side_collider") || (other.gameObject.tag == "othercar")){
			// A squared speed below 0.01 means under 0.1 units per second, so a car at rest
			// against a wall shows no sparks.
			if(playercar.rigidbody.velocity.sqrMagnitude <0.01f){
				is_spark = false;
			}
			else{
				is_spark = true;
			}
		}
	}
	void OnTriggerStay(Collider other){
		if((other.gameObject.tag == "side_collider") || (other.gameObject.tag == "othercar")){
			if(playercar.rigidbody.velocity.sqrMagnitude <0.01f){
				is_spark = false;
			}
			else{
				is_spark = true;
			}
		}
	}
	void OnTriggerExit(Collider collisionInfo){
		if((collisionInfo.tag =="side_collider") || (collisionInfo.gameObject.tag == "othercar")){
			is_spark = false;
		}
	}
}
