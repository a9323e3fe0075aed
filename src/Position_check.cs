using UnityEngine;

/// <summary>
/// Records where a car inside this trigger sits in this object's local space.
/// </summary>
public class Position_check : MonoBehaviour {

	private Vector3 relativePosition;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	
		void OnTriggerStay (Collider other) {
	
	
	
		// Local coordinates: positive z is in front of this object, positive x is to its right.
		relativePosition = transform.InverseTransformPoint(other.transform.position);
}
}
