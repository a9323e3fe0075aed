/*
 * Ends the opening camera animation, through anim_complete or the on-screen skip buttons. Either
 * path sets start_animation_complete, enables the main camera and disables the animation camera.
 * Start_light polls start_animation_complete to begin its countdown.
 */
using UnityEngine;

public class animation_support_script : MonoBehaviour {
		public GUIStyle SkipBtn;
		public bool start_animation_complete;
		public GameObject main_cam;
		public GameObject animation_camera;
		float sw,sh;
		int animcount = 1;
		void Start () {
		sw=Screen.width/100f;
		sh=Screen.height/100f;
	}
		AnimationClip tempani;

	void AnimationNEW_2()
	{
		GameObject.Find("CamAnimation").GetComponent<Animation>().Play("NEW_2");
	}
	void AnimationNEW_3()
	{
		GameObject.Find("CamAnimation").GetComponent<Animation>().Play("NEW_3");
	}
	void AusAnimation2()
	{
		GameObject.Find("CamAnimation01").GetComponent<Animation>().Play("Car_Start_Animation");
	}
	
	void CandaAnimation2()
	{
		GameObject.Find("CamAnimation").GetComponent<Animation>().Play("New Anim Canda 01");
	}
	public int x,y,w,h;
	public static bool isGuishow=false;
	public static bool skipped;
	/// <summary>
	/// Sets the same state as the skip buttons in OnGUI, including the static skipped and isGuishow
	/// flags.
	/// </summary>
	void anim_complete()
	{
		start_animation_complete = true;
		main_cam.active = true;
		animation_camera.active = false;
		skipped = true;
		isGuishow = true;

	}
	
	void OnGUI()
	{
		gui.setGUIScale();
		if(!pauseMenu.is_paused){
		// Two buttons share one action: the styled skip button and a larger invisible area around
		// it. Neither responds while pauseMenu.is_paused is set.
		if (GUI.Button(ScaleRect.scaledRect(5f,720f,126f,38f), "", SkipBtn) || GUI.Button(ScaleRect.scaledRect(0f,693f,153f,81f), "", GUIStyle.none) )
		{
			Debug.Log("skip pressed");
			start_animation_complete = true;
			main_cam.active = true;
			animation_camera.active = false;
			skipped = true;
			isGuishow = true;
		}
		}
	}
	
}
