/*
 * Waits on a one-second repeating timer and then loads scene index 1.
 */
using UnityEngine;
using System.Xml.Serialization;

public class SpalshTimer : MonoBehaviour {
	public int count= -1;
	public static bool easy_level_selected,medium_level_selected,difficult_level_selected;
	public static  int levelno_finished;
	public GUIStyle labelstyle;
	public GUIStyle btnStyle;

	public static string username = string.Empty;
	public static string mobileno = string.Empty;
	bool submit_error_flag = false;

	void Start() {
		// The first call, at 1 s, raises count from -1 to 0. The second, at 2 s, reaches 1 and
		// loads the scene.
		InvokeRepeating("lights", 1, 1);
	}
		
	void lights ()
	{
		count++;
		if (count==1)
			Application.LoadLevel(1);
		
		
	}
}
