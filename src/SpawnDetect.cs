/*
 * When this trigger touches an object tagged road, it sets the PlayerCar object's rotation to
 * fixed angles half a second later.
 */
using UnityEngine;
using System.Collections;

public class SpawnDetect : MonoBehaviour {
	
	GameObject car;
	
	void Start () {
	
		car = GameObject.Find("PlayerCar");
	
	}
	void Update () {
	
	}

	void OnTriggerEnter(Collider collider)
	{
		if ( collider.gameObject.tag == "road" )
		{
			StartCoroutine(WaitForSpawn(0.5f));
		}
	}

	
	void Spawn()
	{
		car.transform.rotation = Quaternion.Euler(0.01942444f,	52.92279f , 	0.01132202f );
	}


	IEnumerator WaitForSpawn(float wait)
	{
		yield return new WaitForSeconds(wait);
		Spawn();
	}
}
