/*
 * Draws a header, a car selection window and a back button that loads the Custom scene, each
 * placed with ScaleRect.scaledRect; every frame it also casts a ray from the main camera through
 * the mouse position.
 */
using UnityEngine;


public class CarGUI : MonoBehaviour {

	public Texture2D Header;
	public Texture2D CarSelectionWin;
	public GUIStyle backbtn;
	GameObject temp_obj;

	void OnGUI (){

		//------------ Draw Header -----------
		GUI.DrawTexture (ScaleRect.scaledRect(430,159,101,27), Header);

		//------------ Draw Car Selection Window
		GUI.DrawTexture (ScaleRect.scaledRect(45,215,870,340), CarSelectionWin);
		
		//------------- Back Button -------------------
		if (GUI.Button (ScaleRect.scaledRect(20,535,82,82), string.Empty, backbtn) ) {
			Application.LoadLevel("Custom");
		}
	}

	public GameObject carselectionwin;

	// Update is called once per frame
	void Update () {
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		RaycastHit  hit;
		if (Physics.Raycast(ray, out hit)) 
		 {
		}
		
	}
}
