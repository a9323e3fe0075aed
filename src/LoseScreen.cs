/*
 * Draws a 960x640 background and two styled buttons, main menu and reload, at fixed pixel
 * positions on every GUI event.
 */
using UnityEngine;

public class LoseScreen : MonoBehaviour {

	public Texture2D Bg_Win;
	public GUIStyle mainmenubtn;
	public GUIStyle reloadgame;

	
	void OnGUI () {
		
		
		GUI.DrawTexture (new Rect (0, 0, 960, 640), Bg_Win);
		
		//-------------------------- MainMenu Button ----------------------
		GUI.Button(new Rect (350, 440, 370, 57),string.Empty, mainmenubtn);
		GUI.Button(new Rect (220, 412, 100, 100),string.Empty, reloadgame);
	}
}
