/*
 * Runs a menu on Unity's immediate-mode GUI by holding one delegate, currentGUIMethod, which OnGUI
 * calls on every GUI event. Each page method draws its textures and buttons, and a click either
 * reassigns that delegate to switch pages or loads a race scene. Start picks the first page,
 * caches screen-size units and plays or pauses audio according to the static sound flag. Static
 * flags for the chosen track, race wins and environment unlocks are shared through the type name,
 * and they decide which button styles and scene loads the pages offer.
 */
using UnityEngine;
using System.Collections;

public class MenuGUI : MonoBehaviour {
	
	/// <summary>
	/// Shape of every page method: no arguments and no result, redrawn on each OnGUI call.
	/// </summary>
	private delegate void GUIMethod();
	public Texture2D Header;
	
	//----------------- Help Pages----------------
	public Texture2D TutorialBG;
	public GUIStyle play;
	public GUIStyle custbtn;
	public GUIStyle quickrace;
	public GUIStyle Sound_on;
	public GUIStyle Sound_off;
	public GUIStyle help;
	public GUIStyle trackbtn;
	public GUIStyle backbtn;
	/// <summary>
	/// Chooses which of the two sound toggle buttons MainMenu draws; being static, it keeps its
	/// value when this scene is loaded again.
	/// </summary>
	public static bool checkSound = true;

	//----------------- Setting Window -----------
	public Texture2D SettingWin;
	public Texture2D S_OFF;
	public Texture2D S_ON;
	/// <summary>
	/// Read by Start to decide whether music plays; MainMenu flips it together with checkSound.
	/// </summary>
	public static bool is_sound_on = true;
		
	public GUIStyle tutorialbtn;
	public GUIStyle slider;
	public GUIStyle thums;
	public GUIStyle sound;
	
	/// <summary>
	/// Set first in Start and afterwards only by page buttons, so a page switch takes effect on the
	/// next OnGUI call.
	/// </summary>
	GUIMethod currentGUIMethod;
	
	public Texture2D levelBG;
	public GUIStyle indian_track;
	public GUIStyle monaco_track;
	public GUIStyle australian_track; 
	public GUIStyle monaco_track_locked;
	public GUIStyle australian_track_locked;
	public GUIStyle continue_btn;
	
	public static int trackfval;
	
	private float horiSlider = 5;
	
	/// <summary>
	/// Screen width and height divided by 100, so sw * p is p percent of the width; on a
	/// 1024-pixel-wide screen sw is 10.24 and sw * 73.44f is about 752 before ScaleRect.scaledRect
	/// is applied.
	/// </summary>
	private float sw,sh;
	
	/// <summary>
	/// When true, clicking a locked environment on the quick race page still loads its scene; Start
	/// forces it back to false, overriding any Inspector value.
	/// </summary>
	public bool for_testing = false;
	
	AudioClip menuclick;
	System.IO.StreamReader sreader;
	/// <summary>
	/// Shows three extra buttons on MainMenu that load each track scene directly.
	/// </summary>
	public bool is_testing;
	public GUIStyle Inditrack;
	public GUIStyle aussietrack;
	public GUIStyle candtrack;
	public int TempX;
	public int TempY;
	public GUIStyle tracks;
	public GUIStyle start;
	public GUIStyle level;
	public Texture2D screentitle;
	public Texture2D tracktitle;
	public Texture2D board;
	public Texture2D dry_bg;
	public Texture2D wet_bg;
	public Texture2D drytitle;
	public Texture2D wettitle;
	public GUIStyle Leftarrow;
	public GUIStyle Rightarrow;
	public GUIStyle close_btn;
	/// <summary>
	/// Picks the wet or dry background and title on the Tracks page; only the two arrow buttons
	/// change it.
	/// </summary>
	bool wet_track_selected;
	
	/// <summary>
	/// Each track button that sets one of these to true also sets the other two to false.
	/// </summary>
	public static bool indian_track_selected;
	public static bool monaco_track_selected;
	public static bool australian_track_selected;
	
	/// <summary>
	/// win_race1 and win_race2 decide whether TrackGUI offers the playable or the locked style for
	/// its second and third buttons.
	/// </summary>
	public static bool win_race1;
	public static bool win_race2;
	public static bool win_race3;
	
	public GUIStyle sunny_day_locked;
	public GUIStyle sunny_day_unlocked;
	public GUIStyle rainy_day_locked;
	public GUIStyle rainy_day_unlocked;
	public GUIStyle snow_day_locked;
	public GUIStyle snow_day_unlocked;
	public GUIStyle mainmenu_btn;
	
	/// <summary>
	/// Each one decides whether quick_race_page draws the playable or the locked style for that
	/// environment's button.
	/// </summary>
	public static bool is_sunnyEnrnmnt_unlocked;
	public static bool is_rainyEnrnmnt_unlocked;
	public static bool is_snowEnrnmnt_unlocked;
	
	public Texture2D chg_race_text;
	
	void Start () {
		for_testing = false ;
		// Computed only once here, so a later change of screen size does not update the layout.
		sw = Screen.width / 100f;
		sh = Screen.height / 100f;
		/*uses resource folder*/
		menuclick = (AudioClip)Resources.Load("Sounds/MenuDown");
		
		trackfval = 1;
		
		// is_sound_on is static, so it carries the player's choice from an earlier visit to this
		// menu; when it is off, AudioListener.pause silences all audio, not just this source.
		if (is_sound_on) {
			audio.Play ();	
		} else {
			AudioListener.pause = true;
			audio.Stop();
		}
		// The menu opens on BGMainMenu, not on MainMenu.
		currentGUIMethod = this.BGMainMenu;
	}

	/// <summary>
	/// Unity can call OnGUI several times per frame, once per GUI event, and each call redraws the
	/// whole of the page that the delegate currently holds.
	/// </summary>
	void OnGUI () {
		gui.setGUIScale();
		currentGUIMethod();
	}
	
	/// <summary>
	/// Landing page laid out in fixed pixel rects rather than sw/sh units; of its buttons, the
	/// tracks button switches to the Tracks page.
	/// </summary>
	private void BGMainMenu(){
		GUI.DrawTexture(new Rect(0, 140, 1024, 84), screentitle);
		
		//Tracks
		if (GUI.Button(new Rect(100, 225, 925, 128),string.Empty, tracks))
        {
			currentGUIMethod = this.Tracks;
        }
		if (GUI.Button(new Rect(100, 350, 925, 128),string.Empty, level))
        {
        }
		if (GUI.Button(new Rect(220, 490, 651, 109),string.Empty, start))
        {
        }
	}
	
	/// <summary>
	/// The arrows only toggle wet_track_selected, and the back button returns to BGMainMenu.
	/// </summary>
	private void Tracks(){
		GUI.DrawTexture(new Rect(0, 140, 1024, 84), tracktitle);
		GUI.DrawTexture(new Rect(40, 240, 878, 363), board);
		// The conditional picks the texture on every call, so the preview changes as soon as an
		// arrow flips the flag.
		GUI.DrawTexture(new Rect(310, 280, 339, 229), wet_track_selected ? wet_bg : dry_bg);
		GUI.DrawTexture(new Rect(425, 525, 121, 62), wet_track_selected ? wettitle : drytitle);
		
		//Tracks
		if (GUI.Button(new Rect(720, 320, 108, 128),string.Empty, Leftarrow))
        {
			wet_track_selected = true;
        }
		if (GUI.Button(new Rect(120, 320, 108, 128),string.Empty, Rightarrow))
        {
			wet_track_selected = false;
        }
		if (GUI.Button(new Rect(11, 653, 96, 116),string.Empty, backbtn))
        {
			currentGUIMethod = this.BGMainMenu;
        }
	}
	
	/// <summary>
	/// Reached from help_pg and quick_race_page; every rect here is built from sw and sh
	/// percentages and passed to ScaleRect.scaledRect.
	/// </summary>
	private void MainMenu() {
		if (is_testing) {
			
			// These shortcuts load the scenes without setting any of the track selection flags.
			if (GUI.Button (ScaleRect.scaledRect (sw*23.44f, sh*40.78f, sw*21.88f, sh*7.8f),string.Empty, Inditrack)) {
                Application.LoadLevel("UltimateRace_india_track");
            }
            if (GUI.Button(ScaleRect.scaledRect(sw * 43.44f, sh * 40.78f, sw * 21.88f, sh * 7.8f), string.Empty, aussietrack))
            {
                Application.LoadLevel("UltimateRace_australia_track");
            }
            if (GUI.Button(ScaleRect.scaledRect(sw * 63.44f, sh * 40.78f, sw * 21.88f, sh * 7.8f), string.Empty, candtrack))
            {
                Application.LoadLevel("UltimateRace_canada_track");
            }
		}
		    // Play opens TrackGUI, and quick race opens quick_race_page.
		    if (GUI.Button(ScaleRect.scaledRect(sw * 73.44f, sh * 80.78f, sw * 21.88f, sh * 7.8f),string.Empty, play))
            {
			currentGUIMethod = this.TrackGUI;
            }

            if (GUI.Button(ScaleRect.scaledRect(sw * 73.44f, sh * 87.97f, sw * 21.88f, sh * 7.8f), string.Empty, quickrace))
            {
			currentGUIMethod = this.quick_race_page;
            	
			}

            // Only one sound button is drawn per call, chosen by checkSound, and clicking it flips
            // checkSound so the other button appears on the next call. Turning sound off pauses
            // AudioListener and stops this source; turning it on undoes both and plays the music
            // from the start. The stored soundON value is 1 after switching off and 0 after
            // switching on.
            if (checkSound)
            {
                if (GUI.Button(ScaleRect.scaledRect(sw * 1.563f, sh * 92.1875f, sw * 7.6042f, sh * 6.875f), string.Empty, Sound_on))
                {
                    is_sound_on = false;
                    checkSound = false;
                    AudioListener.pause = true;

                    audio.Stop();
                    PlayerPrefs.SetInt("soundON", 1);
                    GUI.Button(ScaleRect.scaledRect(sw * 1.563f, sh * 92.1875f, sw * 8.0208f, sh * 6.875f), string.Empty, Sound_off);
                }
            }
            else if (!checkSound)
            {
                if (GUI.Button(ScaleRect.scaledRect(sw * 1.563f, sh * 92.1875f, sw * 8.0208f, sh * 6.875f), string.Empty, Sound_off))
                {
                    is_sound_on = true;
                    AudioListener.pause = false;
                    checkSound = true;


                    audio.Play();
                    PlayerPrefs.SetInt("soundON", 0);
                    GUI.Button(ScaleRect.scaledRect(sw * 1.563f, sh * 92.1875f, sw * 7.6042f, sh * 6.875f), string.Empty, Sound_on);
                }
            }

            // Opens the tutorial page.
            if (GUI.Button(ScaleRect.scaledRect(sw * 10.4167f, sh * 92.1875f, sw * 4.2708f, sh * 6.875f), string.Empty, help))
            {
                currentGUIMethod = this.help_pg;
            }
			

	}

    /// <summary>
    /// Both the large back button and the small close button return to MainMenu.
    /// </summary>
    private void help_pg()
    {
		// Runs on every GUI call and overwrites the Header field, so the Inspector's Header
		// texture is replaced for the rest of this component's life.
		Header = (Texture2D)Resources.Load("F1 race_ui/tutorial/tutorial text");
		TutorialBG = (Texture2D)Resources.Load("F1 race_ui/tutorial/tutorial_BG");
		// Drawn first because later GUI calls paint over earlier ones, so the title appears on top
		// of the background.
		GUI.DrawTexture(new Rect(0, 0, 1024, 768), TutorialBG);
		GUI.DrawTexture(new Rect(0, 140, 1024, 84), Header);

        if (GUI.Button(ScaleRect.scaledRect(sw * 6.25f, sh * 10.9375f, sw * 46.0417f, sh * 32.9688f), string.Empty, backbtn))
        {
            currentGUIMethod = this.MainMenu;
        }
	
		if (GUI.Button(ScaleRect.scaledRect(sw * 48.9583f, sh * 6.25f, sw * 3.4375f, sh * 5f), string.Empty, close_btn))
        {
            currentGUIMethod = this.MainMenu;
        }
    }



    /// <summary>
    /// Coroutine that waits one second of scaled game time and then loads the India track scene; it
    /// runs only if started with StartCoroutine.
    /// </summary>
    IEnumerator GameStart()
    {
        yield return new WaitForSeconds(1f);
			Application.LoadLevel("UltimateRace_india_track");

	}

   
    /// <summary>
    /// Track picker: the first button is always playable, and the second and third show playable
    /// styles only after win_race1 and win_race2 respectively.
    /// </summary>
    private void TrackGUI()
    {
		Texture2D kf_splash_bg=(Texture2D)Resources.Load ("Melmelor/kingfisher splash screen_bg");

		   if (GUI.Button(ScaleRect.scaledRect(sw * 73.4375f, sh * 73.5938f, sw * 21.875f, sh * 7.8125f),string.Empty, indian_track))
			{
				indian_track_selected = true;
				australian_track_selected = false;
				monaco_track_selected = false;
				// The selection flags are static, so they outlive the scene change and the loaded
				// track can read them.
				Application.LoadLevel("UltimateRace_india_track");
			}
		
		// Both branches draw a button in the same rect, so only its style and click result depend
		// on the win.
		if(win_race1 == true){
		if (GUI.Button(ScaleRect.scaledRect(sw * 73.4375f, sh * 80.7813f, sw * 21.0875f, sh * 7.8125f),string.Empty, monaco_track))
        {
			Application.LoadLevel("UltimateRace_canada_track");
			monaco_track_selected = true;
			indian_track_selected = false;
			australian_track_selected = false;
        	}
		}
		else{
			if (GUI.Button(ScaleRect.scaledRect(sw * 73.4375f, sh * 80.7813f, sw * 21.0875f, sh * 7.8125f),string.Empty, monaco_track_locked))
        	{	
			}
		}

		if(win_race2 == true){
		if (GUI.Button(ScaleRect.scaledRect(sw * 73.4375f, sh * 87.9688f, sw * 21.0875f, sh * 7.8125f),string.Empty, australian_track))
			{
			australian_track_selected = true;
			indian_track_selected = false;
			monaco_track_selected = false;
				
				Application.LoadLevel("UltimateRace_australia_track");
        	}
		}
		else{
			if (GUI.Button(ScaleRect.scaledRect(sw * 73.4375f, sh * 87.97f, sw * 21.0875f, sh * 7.8125f),string.Empty, australian_track_locked))
			{	
			}
		}

    }
 

    /// <summary>
    /// Environment picker: sunny loads the India scene, snow loads the Canada scene and rainy loads
    /// the Australia scene, each in its unlocked style when the matching is_*_unlocked flag is set.
    /// </summary>
    private void quick_race_page()
    {
		Texture2D kf_splash_bg=(Texture2D)Resources.Load ("Melmelor/kingfisher splash screen_bg");
		GUI.DrawTexture(ScaleRect.scaledRect(sw*20.833f, sh*26.56525f, sw*17.5f, sh*3.125f), chg_race_text);
		
        if (is_sunnyEnrnmnt_unlocked)
        {
			if (GUI.Button(ScaleRect.scaledRect(sw * 10.4167f, sh * 31.25f, sw * 25.5208f, sh * 22.0313f),string.Empty, sunny_day_unlocked))
			{
		        indian_track_selected = true;
				australian_track_selected = false;
				monaco_track_selected = false;
				Application.LoadLevel("UltimateRace_india_track");
			}		
        }
		else
		{
			if (GUI.Button(ScaleRect.scaledRect(sw * 10.4167f, sh * 31.25f, sw * 25.5208f, sh * 22.0313f),string.Empty, sunny_day_locked))
			{
        	// A locked environment loads its scene only while for_testing is true, and it sets
        	// none of the track selection flags.
        	if (for_testing)
			{
			Application.LoadLevel("UltimateRace_india_track");
			}
			}
        }
		
        if (is_snowEnrnmnt_unlocked)
        {
		if (GUI.Button(ScaleRect.scaledRect(sw * 36.4583f, sh * 31.25f, sw * 25.5208f, sh * 22.0313f),string.Empty, snow_day_unlocked))
			{
		        monaco_track_selected = true;
				indian_track_selected = false;
				australian_track_selected = false;
				Application.LoadLevel("UltimateRace_canada_track");
			}
				
        }
		else
		{
			if (GUI.Button(ScaleRect.scaledRect(sw * 36.4583f, sh * 31.25f, sw * 25.5208f, sh * 22.0313f),string.Empty, snow_day_locked))
			{
        	if (for_testing)
			{
			Application.LoadLevel("UltimateRace_canada_track");
			}
			}
		}
		
        if (is_rainyEnrnmnt_unlocked)
        {
			if (GUI.Button(ScaleRect.scaledRect(sw * 62.25f, sh * 31.25f, sw * 25.5208f, sh * 22.0313f),string.Empty, rainy_day_unlocked))
			{
		        australian_track_selected = true;
				indian_track_selected = false;
				monaco_track_selected = false;
				Application.LoadLevel("UltimateRace_australia_track");
			}
			
    		}
		else
		{
			if (GUI.Button(ScaleRect.scaledRect(sw * 62.25f, sh * 31.25f, sw * 25.5208f, sh * 22.0313f),string.Empty, rainy_day_locked))
			{
        	if (for_testing)
			{
			Application.LoadLevel("UltimateRace_australia_track");
			}
			}
        }


        // Sits in the same rect as TrackGUI's third track button and returns to MainMenu.
        if (GUI.Button(ScaleRect.scaledRect(sw * 73.4375f, sh * 87.9688f, sw * 21.875f, sh * 7.8125f),string.Empty, mainmenu_btn))
        {
					currentGUIMethod = this.MainMenu;
        }
		}
	}
