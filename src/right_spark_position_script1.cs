/*
 * Shows the Sparks_Right effect while the player car is moving and this trigger touches an object
 * tagged side_collider, othercar or sand. The trigger callbacks set is_spark, and Update applies
 * it to the effect each frame.
 */
using UnityEngine;

public class right_spark_position_script1 : MonoBehaviour {
	public GameObject right_collider_spark;
	public GameObject playercar;
	bool is_spark;
	// Use this for initialization
	void Start () {	
		right_collider_spark = GameObject.Find("Sparks_Right");
		// Found by name and hidden at start, so no sparks show before the first contact.
		right_collider_spark.SetActiveRecursively(false);
	}
	
	// Update is called once per frame
	void Update () {
		if(is_spark)
			right_collider_spark.active = true;
		else
			right_collider_spark.active = false;
		
	}
	void OnTriggerEnter(Collider other){
		if((other.gameObject.tag == "side_collider") || (other.gameObject.tag == "othercar") || (other.gameObject.tag == "sand")){
			if(playercar.rigidbody.velocity.sqrMagnitude <0.01f){
				is_spark = false;
			}
			else{
				is_spark = true;
			}
		}
	}
	void OnTriggerStay(Collider other){
		if((other.gameObject.tag == "side_collider") || (other.gameObject.tag == "othercar") || (other.gameObject.tag == "sand")){
			if(playercar.rigidbody.velocity.sqrMagnitude <0.01f){
				is_spark = false;
			}
			else{
				is_spark = true;
			}
		}
	}
	void OnTriggerExit(Collider collisionInfo){
		// Leaving any one matching object clears the flag, even if another is still overlapped,
		// until the next OnTriggerStay sets it again.
		if((collisionInfo.tag =="side_collider") || (collisionInfo.gameObject.tag == "othercar")|| (collisionInfo.gameObject.tag == "sand") ){
			is_spark = false;
		}
	}
}
