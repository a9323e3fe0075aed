/*
 * Awake finds the child objects named go, 1, 2 and 3 and hides them. It exposes them through
 * static fields, so other scripts can show them without a reference.
 */
using UnityEngine;

public class counter : MonoBehaviour 
{
	public static GameObject go;
	public static GameObject one;
	public static GameObject two;
	public static GameObject three;
	
	void Awake ()
	{
		go = transform.FindChild("go").gameObject;
		one = transform.FindChild("1").gameObject;
		two = transform.FindChild("2").gameObject;
		three = transform.FindChild("3").gameObject;
		
		go.SetActive(false);
		one.SetActive(false);
		two.SetActive(false);
		three.SetActive(false);
	}
}
