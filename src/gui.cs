using UnityEngine;

/// <summary>
/// Stretches the 1024x768 design space to the screen, as Lap_count and Menu_GUI do inline.
/// </summary>
public class gui {

	public static void setGUIScale()
	{
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(Screen.width / 1024f, Screen.height / 768f, 1));
	}
}
