using UnityEngine;

/// <summary>
/// Empty behaviour; Start and Update do nothing when attached.
/// </summary>
public class Offset_Flag : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
