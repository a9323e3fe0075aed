/*
 * Sets the scene's sky, fog and lights once at start, first from the CurrentTrack preference and
 * then from Menu_GUI.trackfval.
 */
using UnityEngine;

public class In_game_track_sel : MonoBehaviour {

	public GameObject rain_drap,Rain_full;
	public Material skybox_wet,skybox_dry;
	public Material roadcolor;
	public Material Roadref;
	public GameObject Road;
	public GameObject Dry_light;
	public GameObject Wet_Light;
	public GameObject sunLight;
	// Use this for initialization
	
	public bool switch_environment;
	void Start () {

		string ct = PlayerPrefs.GetString("CurrentTrack");
		if(ct == "canada")
		{
			RenderSettings.skybox = skybox_dry;
			RenderSettings.fogColor = Color.grey;
			print("in canada");
		}

		
		
		
		
		// Runs after the track check, so it can replace the canada settings. 0 selects dry and 1
		// selects wet; any other value leaves the settings as they are.
		if(Menu_GUI.trackfval == 0 )
		{
			
			RenderSettings.skybox = skybox_dry;
			RenderSettings.fog = false;
			
			Dry_light.SetActiveRecursively(true);
			
			
		}
		
		else if(Menu_GUI.trackfval == 1 )
		{
			RenderSettings.skybox = skybox_wet;
			RenderSettings.fogColor = Color.grey;
			
			Dry_light.SetActiveRecursively(false);
			sunLight.SetActive(false);
		}
		
		
	}
}
