using UnityEngine;

/// <summary>
/// Empty behaviour; the Update check does nothing in editor or build.
/// </summary>
public class Test01 : MonoBehaviour
{
	public bool key_board;
	
	// Use this for initialization
	void Start () 
	{
	}

	// Update is called once per frame
	void Update()
	{
		if (Application.isEditor)
		{
		}
	}
}
