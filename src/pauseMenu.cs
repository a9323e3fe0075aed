/*
 * Runs the race scene's HUD and menus on Unity's immediate-mode GUI. Start sizes the HUD images
 * and creates two countdown audio sources. Update reads the player's rank once and watches for
 * race completion. OnGUI draws the pause button, the pause menu, the help screen and, once any car
 * finishes, the win or lose screen. Pausing sets Time.timeScale to 0 together with the static
 * is_paused flag, which OnGUI, OnApplicationPause and the menu buttons all share. A countdown
 * coroutine holds all cars kinematic for about five seconds, and two chained web-request
 * coroutines fetch a player id and then submit the score.
 */
using UnityEngine;

using System.Text;
using System.Collections;
using System.Collections.Generic;

using System.Xml;
using System.IO;

public class pauseMenu : MonoBehaviour
{
	
	/// <summary>
	/// Static, so it keeps its value across scene loads; it starts true and the pause menu's
	/// restart button sets it to false.
	/// </summary>
	public static bool replay = true;
	
	public GUIStyle resume;
	public GUIStyle rstar;
	public GUIStyle menu;
	public GUIStyle Pause;
	public GUIStyle Sound_on;
	public GUIStyle Sound_off;
	public GUIStyle help;
	public GUIStyle continue_btn;
	public GUIStyle replay_btn;
	public GUIStyle main_menu_btn;
	public GUIStyle Skip;
	public GUIStyle style_score;
	public GUIStyle postscorestyle;
	public GUIStyle MainmenuBtnStyle;
	public GUIStyle NextBtnStyle;

	public GUIStyle font_game;
	public Texture2D Lap_set;
	public Texture2D settingsBG;
	public Texture2D Logo;
	/// <summary>
	/// Static, so every instance shares it and it survives scene loads, which is why Start clears
	/// it; OnGUI draws the pause menu whenever it is true.
	/// </summary>
	public static bool is_paused;
	/// <summary>
	/// While true, OnGUI draws the help screen on every GUI call; the help screen's close button
	/// clears it.
	/// </summary>
	public static bool is_help_pressed;
	
	public NewDriving NewDrivingScript;
	public GameObject player_car;
	
	public GameObject buggyExample1;
	public GameObject buggyExample2;
	public GameObject buggyExample3;
	public GameObject buggyExample4;	
	public GameObject buggyExample5;
	/// <summary>
	/// Set by Update when the player finishes with rank "1"; GameOverMenu draws the win screen only
	/// while you_lose is still false.
	/// </summary>
	public bool you_win;
	/// <summary>
	/// Set by OnGUI when another car finishes while the player's car has not.
	/// </summary>
	public bool you_lose;
	/// <summary>
	/// Lets GameOverMenu, which runs on every GUI call, start the ad coroutine once per result
	/// screen; the menu and replay buttons clear it.
	/// </summary>
	public bool showadd;
	public GameObject cam_animation;	
	
	float lap_count_Playercar;
	
	float lap_count_Buggyexample1;
	
	float lap_count_Buggyexample2;
	
	float total_time_player;
	bool is_skipped;	
	
	private StreamWriter swriter;
    private StreamReader sreader;
	
	bool callonce;
	
	/// <summary>
	/// These initializers read the screen size when the component is constructed, and Start divides
	/// them into one-percent units sw and sh.
	/// </summary>
	private float width = Screen.width;
	private float Height = Screen.height;
	private float sw,sh;

	private string playerid = string.Empty;
	private string postResult = string.Empty;
	
	
	/// <summary>
	/// True when NewDriving.my_rank is "1" at the first Update; Start clears it.
	/// </summary>
	public bool winORlose;
	private int b = 1;
	int minutes;
	int seconds;
	int hundredths;
	
	public GUIStyle textDisplayStyle;
	
	string url;
	string url1 ;
	bool playeridflag = false;
	
	
	bool resultflag = false;
	
	/// <summary>
	/// Makes Update read the rank only on its first call after Start.
	/// </summary>
	bool check_rank = false;
	
	int speed;
	int total_laps ;
	
	public GUIStyle continueBtnStyle;
	public GUIStyle font_post_Style;
	
	Texture2D dialogBG ;
	/// <summary>
	/// Set in mode 1 of ProcessGraphCounters once the score reply has a DL value.
	/// </summary>
	bool post_success_flag = false;
	
	private static Dictionary<string, int> av;

    void Awake()
	{
        
    }
    // Use this for initialization
    void Start()
    {

		// Two separate sources let the per-second tick and the final sound play on their own;
		// looping is off, so each Play call sounds once.
		sound_at_countdn_AudioSource = gameObject.AddComponent("AudioSource") as AudioSource;
		sound_at_countdn_AudioSource.clip = sound_at_countdn;
		sound_at_countdn_AudioSource.loop = false;
		sound_at_countdn_AudioSource.volume = 1.1f;
		
		
		sound_at_countdn_final_AudioSource = gameObject.AddComponent("AudioSource") as AudioSource;
		sound_at_countdn_final_AudioSource.clip = sound_at_countdn_final;
		sound_at_countdn_final_AudioSource.loop = false;
		sound_at_countdn_final_AudioSource.volume = 1.1f;

		backKeyPress = false;

		// Only the width decides the layout: a 1280-wide screen gets font size 37, and a 1024-wide
		// screen gets 22.
		if(Screen.width > 1024)
		{
			race_no_text.guiText.fontSize = 37;
			race_no_text.transform.position = new Vector2 (0.834f,0.87f);
		}
		else
		{
			race_no_text.guiText.fontSize = 22;
			race_no_text.transform.position = new Vector2 (0.834f,0.873f);           
		}

		// With a 1280x720 screen, sw = 12.8 and sh = 7.2, so the HUD inset starts at x = 12.8 *
		// -49.5521 ≈ -634.3.
		sw = width/100;
		sh = Height/100;

		hudImage.pixelInset = ScaleRect.scaledRect(sw * -49.5521f,sh * -46.0725f,sw * 82.5f,sh * 11.0938f);
		logoImage.pixelInset = ScaleRect.scaledRect(sw * -49.8333f, sh * 26.5625f, sw * 17.5f, sh * 20.3125f);
		Lap_and_timeImage.pixelInset = ScaleRect.scaledRect(sw * 11.4583f, sh * 33.9063f, sw * 36.9792f, sh * 13.4375f);
		
		you_win = false;
		you_lose = false;
		showadd = false;
		showWinTexture = false;	
		g_over_var = 0;
		// Time.timeScale is global and keeps whatever the previous scene left, for example 0 after
		// a pause, so it is reset before the race runs.
		Time.timeScale = 1;
		post_success_flag = false;
		
        NewDrivingScript = GetComponent<NewDriving>();
        is_paused = false;
		is_help_pressed = false;
		callonce = false;
		winORlose = false;
		check_rank = false;
		AudioListener.pause = false;

		// Start needs Lap_count and NewDriving components on this same object.
		total_laps = GetComponent<Lap_count>().Total_lap;
    }

	/// <summary>
	/// Counts GUI calls after a car finishes; when it reaches 90 and the player has finished, OnGUI
	/// draws GameOverMenu.
	/// </summary>
	public int g_over_var;
	
	
	public int x = 387;
	public int y = 755;
	public int w = 100;
	public int h = 30;
	
	
	/// <summary>
	/// Best-lap split into minutes, seconds and hundredths by GameOverMenu for display.
	/// </summary>
	public int minutes1;
	public int seconds1;
	public int hundredths1;
	
	public int d;
	
	
	public GUIStyle racbtn;
	public GUIStyle setting;
	
	public GUIStyle indian_track;
	public GUIStyle canada_track;
	public GUIStyle australian_track;
	
	public Texture2D Header;
	
	public Texture2D TutorialBG;
	public Texture2D MenuBG;
	
	
	
	public GameObject race_no_text;
	public GameObject score_text;
	
	/// <summary>
	/// Needs at least four entries, because numbers shows indices 0 to 3.
	/// </summary>
	public GameObject[] numbers_array;
    /// <summary>
    /// OnGUI runs its finish handling only while this is below 70; this class only reads it.
    /// </summary>
    public int go_once = 0;
	
	bool inGameMenuSound = false;
	bool applicationPause = false;
	   
	/// <summary>
	/// Step counter for numbers, which advances it once per invoke.
	/// </summary>
	public int no_to_show = 0;

    public Transform count1;
    public Transform count2;
    public Transform count3;
    public GameObject car1;
    public GameObject car2;
    public GameObject car3;
    public GameObject car4;
    public GameObject car5;
    /// <summary>
    /// Set true when StartCounting releases the cars.
    /// </summary>
    public static bool isstart=false;
    public GameObject animation_camera;
    public AudioClip sound_at_countdn;
    public AudioSource sound_at_countdn_AudioSource;
    public AudioClip sound_at_countdn_final;
    public AudioSource sound_at_countdn_final_AudioSource;
    public bool iscountingcompleted = false;
	
	/// <summary>
	/// Caches the result-screen times so GameObject.Find and PlayerPrefs are read once rather than
	/// on every GUI call.
	/// </summary>
	bool isScoreShown = false;

	bool showWinTexture = false;
	
	bool backKeyPress = false;
	
	
	int bestlapmin;
	int bestlapsec;
	int bestlaphun;
	int totalsec;
	Texture2D winLapText;
	
	public float total_score;
	public float total_min;
	public float total_sec;
	public float total_hun;
	
	public Texture2D tex_gameOver;
	string selectedlevel;
	
	
	public GUIStyle help_tutorial_btn;
	public GUIStyle close_btn;
	
	public GUITexture hudImage,Lap_and_timeImage,logoImage;
	public GUISkin Fontskin;
	
	public static bool pauseclick;
	
	public Texture2D you_win_texture;
    public Texture2D you_lose_texture;
   
	void Update()
	{
		// Escape is the key Unity reports for the Android back button, and in the editor the down
		// arrow stands in for it; OnGUI consumes the flag as a pause request.
		if((Input.GetKeyDown(KeyCode.Escape) || (Application.isEditor && Input.GetKeyDown(KeyCode.DownArrow))) && !is_paused){
			backKeyPress = true;
			print("backkey");
        }
		
		// Runs once per scene, so the rank read here is the one at the first frame.
		if(!check_rank)
		{

            if (NewDriving.my_rank == "1")
            {
                winORlose = true;
            }
            else
                winORlose = false;
		
			check_rank = true;
		}
		
		// On every frame after the player's Lap_count reports completion with rank "1", the five
		// AI cars are frozen by making their bodies kinematic and disabling their respawn
		// controllers.
		if(player_car.GetComponent<Lap_count >().Race_completed)
		{
			if(NewDriving.my_rank == "1")
			{
				you_win = true;
				
				car1.GetComponent<Rigidbody>().isKinematic = true;
					car1.GetComponent<AIRespawnController>().enabled = false;
					car2.GetComponent<Rigidbody>().isKinematic = true;
					car2.GetComponent<AIRespawnController>().enabled = false;
					car3.GetComponent<Rigidbody>().isKinematic = true;
					car3.GetComponent<AIRespawnController>().enabled = false;
					car4.GetComponent<Rigidbody>().isKinematic = true;
					car4.GetComponent<AIRespawnController>().enabled = false;
					car5.GetComponent<Rigidbody>().isKinematic = true;
					car5.GetComponent<AIRespawnController>().enabled = false;
			}
		}

	}
	
	/// <summary>
	/// Sets you_win one second after the coroutine starts.
	/// </summary>
	IEnumerator WaitForWinTexture()
	{
		yield return new WaitForSeconds(1f);
		you_win = true;
	}
	
	/// <summary>
	/// Reads the difficulty saved under "Level" and sends one analytics event for "easy", "medium"
	/// or "hard"; any other value sends nothing.
	/// </summary>
	void RaceEndWinEvent()
	{
		selectedlevel = PlayerPrefs.GetString("Level");
		if(selectedlevel == "easy")
		{
			FlurryAndroid.logEvent("RaceEnd_Won_Easy");
			RalletecMobileAnalyticsManager.getInstance().SendEvent("RaceEnd","Won_Easy",null,null,null);
		}
		if(selectedlevel == "medium")
		{
			FlurryAndroid.logEvent("RaceEnd_Won_Medium");
			RalletecMobileAnalyticsManager.getInstance().SendEvent("RaceEnd","Won_Medium",null,null,null);
		}
		
		if(selectedlevel == "hard")
		{
			FlurryAndroid.logEvent("RaceEnd_Won_Hard");
			RalletecMobileAnalyticsManager.getInstance().SendEvent("RaceEnd","Won_Hard",null,null,null);
		}
	}
	
	/// <summary>
	/// An easy loss is always logged; medium and hard losses are logged only when
	/// Menu_GUI.trackfval is 0.
	/// </summary>
	void RaceEndLostEvent()
	{
		selectedlevel = PlayerPrefs.GetString("Level");
		if(selectedlevel == "easy")
		{
			FlurryAndroid.logEvent("RaceEnd_LOST_Easy");
			RalletecMobileAnalyticsManager.getInstance().SendEvent("RaceEnd","LOST_Easy",null,null,null);
		}
		if(Menu_GUI.trackfval == 0 && selectedlevel == "medium")
		{
			FlurryAndroid.logEvent("RaceEnd_LOST_Medium");
			RalletecMobileAnalyticsManager.getInstance().SendEvent("RaceEnd","LOST_Medium",null,null,null);
		}
		
		if(Menu_GUI.trackfval == 0 && selectedlevel == "hard")
		{
			FlurryAndroid.logEvent("RaceEnd_LOST_Hard");
			RalletecMobileAnalyticsManager.getInstance().SendEvent("RaceEnd","LOST_Hard",null,null,null);
		}
	}
	

	/// <summary>
	/// Maps the "CurrentTrack" preference to a scene; an unknown or empty value loads nothing and
	/// the current scene stays.
	/// </summary>
	void GetSelectedTrack(){
		string selectedtrack;
		selectedtrack = PlayerPrefs.GetString("CurrentTrack");
		Debug.Log("track name="+selectedtrack);
		switch(selectedtrack)
		{
	        case "india":
				Application.LoadLevel("UltimateRace_india_track");				
	        	break;
	        case "australia":
				Application.LoadLevel("UltimateRace_australia_track");
				break;
	        case "canada":
				Application.LoadLevel("UltimateRace_canada_track");
				break;

		}
		
	}
	
	/// <summary>
	/// Called by OnGUI on every GUI event once the finish delay has passed, so work that must
	/// happen once is guarded by showadd and isScoreShown.
	/// </summary>
	void GameOverMenu()
	{
		NewDriving.guiDepth = 1;
		GUI.depth = NewDriving.guiDepth;
		if(you_win == true && you_lose == false)
		{
			if(showadd == false)
			{
				StartCoroutine(ShowADD());
				showadd = true;
			}
				
			
			// The texture is cached in the field and loaded only while the field is null, so
			// whichever screen loads it first keeps that image.
			if(tex_gameOver == null){
				tex_gameOver = (Texture2D)Resources.Load("TwistedMachines3D/final png/TM You win copy");
			}
			GUI.DrawTexture(new Rect(0,0,1024,768),tex_gameOver);
			
			if(winLapText == null){
				winLapText = (Texture2D)Resources.Load("TwistedMachines3D/final png/customize/TM You lose text");
			}
			GUI.DrawTexture(new Rect(600,8,415,91),winLapText);
			
			
			if(GUI.Button(ScaleRect.scaledRect(0,650,704,122),"",menu))
        	{
				RaceEndWinEvent();
				StartCoroutine(ResetScoreFlag());
				Menu_GUI.ismenusound= true;
				pauseclick = true;
				showadd = false;
				Menu_GUI.showadonce = false;
				Menu_GUI.isvideostop = true ;
			 	Application.LoadLevel("main_menu");
			}
			if(GUI.Button(ScaleRect.scaledRect(0,540,704,122),"",replay_btn))
			{
				// Overwrites the 1 that OnGUI writes under "youLose" during the finish delay, then
				// reloads the current track's scene.
				PlayerPrefs.SetInt("youLose", 0);// it is not lose
				RaceEndWinEvent();
				showadd = false;
				StartCoroutine(ResetScoreFlag());
				GetSelectedTrack();
			}
			// Runs once per result screen and fills the fields that the labels below read on every
			// call.
			if(isScoreShown == false)
			{
				total_min =  GameObject.Find("PlayerCar").GetComponent<Lap_count>().minutes;
				
				total_sec =  GameObject.Find("PlayerCar").GetComponent<Lap_count>().seconds;
				
				total_hun =  GameObject.Find("PlayerCar").GetComponent<Lap_count>().hundredths;
				
				
				// BestLapTime is treated as hundredths of a second: the divisors 6000 and 100 turn
				// it into minutes, seconds and hundredths.
				float f= PlayerPrefs.GetFloat("BestLapTime");

				print("best lap after sort="+f);
                d = (int)f;

	
				// For d = 12345, minutes1 = 2, seconds1 = (12345 - 12000) / 100 = 3 and
				// hundredths1 = 45.
				minutes1 = d/6000;
				
				seconds1 = (d-(6000*minutes1))/100;
				
				hundredths1 = d%100;
				print("d="+d);
				
				print ("Best lap minute>>>>>="+minutes1 +":"+seconds1+":"+hundredths1);
				
				
			   // Continuing the example, bestlapmin = 120, and the integer division hundredths1 /
			   // 60 is 0 for 0-59 and 1 for 60-99, so totalsec = 120 + 3 + 0 = 123.
			   bestlapmin = minutes1*60;
				
				bestlaphun = Mathf.Abs(hundredths1/60);
				
				
				
				totalsec = bestlapmin+seconds1+bestlaphun;

				Debug.Log("min="+bestlapmin +"sec="+seconds1+"hun="+bestlaphun+"total="+totalsec);

                isScoreShown = true;
			}
			
			
			// The first label shows the player's race time from Lap_count, and the second shows
			// the best-lap split computed above.
			GUI.Label(new Rect(852,18,281,61),""+total_min+":"+total_sec+":"+total_hun,style_score);
			
			GUI.Label(new Rect(852,62,400,61),""+minutes1+":"+seconds1+":"+hundredths1,style_score);
			
			
		}
		// The lose branch draws on its own test, so it is drawn even if you_win is also true.
		if(you_lose == true)
		{
			if(showadd == false)
			{
				StartCoroutine(ShowADD());
				showadd = true;
			}
				
			
			if(tex_gameOver == null){
				tex_gameOver = (Texture2D)Resources.Load("TwistedMachines3D/final png/TM You lose copy");
			}
			GUI.DrawTexture(new Rect(0,0,1024,768),tex_gameOver);
			
			if(winLapText == null){
				winLapText = (Texture2D)Resources.Load("TwistedMachines3D/final png/customize/TM You lose text");
			}
			GUI.DrawTexture(new Rect(600,8,415,91),winLapText);
		
			if(GUI.Button(ScaleRect.scaledRect(0,650,704,122),"",menu))
        	{
				pauseclick = true;
				RaceEndLostEvent();
				Debug.Log("mainmenu btn");
				StartCoroutine(ResetScoreFlag());
				showadd = false;
			 	Application.LoadLevel("main_menu");
			}
			if(GUI.Button(ScaleRect.scaledRect(0,540,704,122),"",replay_btn))
			{
				PlayerPrefs.SetInt("youLose", 0);// it is not lose
				RaceEndLostEvent();
				Debug.Log("replay btn");
				showadd = false;
				StartCoroutine(ResetScoreFlag());
				GetSelectedTrack();
			}
			// Same one-time split of BestLapTime as in the win branch.
			if(isScoreShown == false)
			{
				total_min =  GameObject.Find("PlayerCar").GetComponent<Lap_count>().minutes;
				
				total_sec =  GameObject.Find("PlayerCar").GetComponent<Lap_count>().seconds;
				
				total_hun =  GameObject.Find("PlayerCar").GetComponent<Lap_count>().hundredths;
				
				
				float r= PlayerPrefs.GetFloat("BestLapTime");
				
				d = (int)r;
				
				
	
				minutes1 = d/6000;
				
				seconds1 = (d-(6000*minutes1))/100;
				
				hundredths1 = d%100;
				print("d="+d);
				
				
				bestlapmin = minutes1*60;
				
				bestlaphun = Mathf.Abs(hundredths1/60);
				
				
				
				totalsec = bestlapmin+seconds1+bestlaphun;
				
				
				
				Debug.Log("min="+bestlapmin +"sec="+seconds1+"hun="+bestlaphun+"total="+totalsec);
				
				
				isScoreShown = true;
			}
			
			
			GUI.Label(new Rect(852,18,281,61),""+total_min+":"+total_sec+":"+total_hun,style_score);
			
			GUI.Label(new Rect(852,62,400,61),""+minutes1+":"+seconds1+":"+hundredths1,style_score);
			
		}
	}
	
	
	
	/// <summary>
	/// Clears the cache flag after half a second, so the times are read again the next time a
	/// result screen is drawn.
	/// </summary>
	IEnumerator ResetScoreFlag()
	{
		
		yield return new WaitForSeconds(0.5f);
		isScoreShown = false;
	}
	
	/// <summary>
	/// First step of a two-request chain; the reply goes to playerIDFunction, which then starts the
	/// score submission.
	/// </summary>
	void PosttheScore()
	{
		url = "http://scores.example/racegame/submitScore";
		WWW www = new WWW(url);
		StartCoroutine(playerIDFunction(www));
		
	}
	
	/// <summary>
	/// Second step of the chain: waits for the score-submission reply and parses it in mode 1;
	/// errors are only logged.
	/// </summary>
	IEnumerator ResultReturnFunction(WWW www)
	{
		
		yield return www;
		
        if (www.error == null)
        {
            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, the parser fetches no external DTDs or entities named in the
            // reply.
            xmlDoc.XmlResolver = null;
            // Trimming removes leading whitespace, which would make LoadXml throw when it comes
            // before an XML declaration.
            xmlDoc.LoadXml(www.data.Trim());

            ProcessGraphCounters(xmlDoc.SelectNodes("Activity/GraphCounter"), 1);
        }
        else
        {
            Debug.Log("ERROR: " + www.error);
        }
	}

	/// <summary>
	/// Waits for the first reply; on success it stores the player id and then sends the score
	/// request, and on error the chain stops after logging.
	/// </summary>
	IEnumerator playerIDFunction(WWW www)
	{
		yield return www;
		if (www.error == null)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(www.data.Trim());

            ProcessGraphCounters(xmlDoc.SelectNodes("Activity/GraphCounter"),0);
			
			// The score URL needs playerid, so it must be built after ProcessGraphCounters has
			// filled it in mode 0.
			url1 = "http://leaderboard.example/scorecomm.aspx?q=11&r="+player_car.GetComponent<Lap_count>().Score+"&s="+playerid;
		
			// The reply to this request is handled by ResultReturnFunction.
			WWW www1 = new WWW(url1);
	
			StartCoroutine(ResultReturnFunction(www1));
        }
        else
        {
            Debug.Log("ERROR: " + www.error);

      }
	}

	/// <summary>
	/// In mode 0, each node's text is written to playerid, so the last node wins and an empty list
	/// leaves the old value. Any other mode reads each node's DL child, and a node without DL makes
	/// InnerText throw NullReferenceException.
	/// </summary>
	void ProcessGraphCounters(XmlNodeList nodes,int mode)
	{

        foreach (XmlNode node in nodes)
        {
			 if(mode == 0)
            {
				playerid = node.InnerText;
            }
			else
            {
                postResult = node.SelectSingleNode("DL").InnerText;
                post_success_flag = true;

			}
        }
		
	}
	
	
	
	
	void playAudio()
	{

	}
	
	
	
	/// <summary>
	/// Drawn on every GUI call while paused; the background texture is loaded only while MenuBG is
	/// null.
	/// </summary>
	void PauseMenu()
    {

			if(MenuBG == null)
			{
				MenuBG = (Texture2D)Resources.Load("NewMenuGraphics/customize/bg");
				
			}
			
			GUI.DrawTexture(new Rect(0,0,1024,768),MenuBG);
		
		
        // Resume undoes the pause by restoring the time scale, clearing the flags and disabling
        // the menu music source if it exists.
        if (GUI.Button(ScaleRect.scaledRect(160, 224, 704, 122),"",resume))
        {
			is_paused = false;
			pauseclick = false;
			Time.timeScale = 1;
			if(GameObject.Find("MenuBGSound") != null)
				{
					GameObject.Find("MenuBGSound").GetComponent<AudioSource>().enabled = false;
				}
				FlurryAndroid.logEvent("Resume");
				RalletecMobileAnalyticsManager.getInstance().SendEvent("PauseMenu","Resume",null,null,null);
			
        }
        // Restart unpauses first and then loads the stored track's scene; an unknown track value
        // leaves the game unpaused in the same scene.
        if (GUI.Button(ScaleRect.scaledRect(160, 334, 704, 122),"",rstar))
        {
			replay = false;
			pauseclick = false;
			Time.timeScale = 1;
			FlurryAndroid.logEvent("Restart");
				RalletecMobileAnalyticsManager.getInstance().SendEvent("PauseMenu","Restart",null,null,null);
			is_paused = false;
			string selectedtrack = PlayerPrefs.GetString("CurrentTrack");
			if(selectedtrack == "india")
			{
				Application.LoadLevel("UltimateRace_india_track");
			}
			if(selectedtrack == "australia")
			{
				Application.LoadLevel("UltimateRace_australia_track");
			}
			if(selectedtrack == "canada")
			{
				Application.LoadLevel("UltimateRace_canada_track");
			}
			
        }
        // Loads the main menu without changing Time.timeScale or is_paused.
        if (GUI.Button(ScaleRect.scaledRect(160, 547, 704, 122),"",menu))
        {
			Application.LoadLevel("main_menu");
        }
		// Volume follows Menu_GUI.checkSound on every GUI call.
		if(Menu_GUI.checkSound == true)
		{
			AudioListener.volume = 1;
		}
		else
		{
			AudioListener.volume = 0;
		}
		// The toggle stores "soundON" as 1 after sound is switched off and as 0 after it is
		// switched on, and AudioListener.pause follows the same change.
		if(Menu_GUI.checkSound == true)
		{
			if(GUI.Button(ScaleRect.scaledRect(160, 442, 704, 122),"",Sound_on))
			{
				GUI.Button(ScaleRect.scaledRect(160, 442, 704, 122),"",Sound_off);
				Menu_GUI.checkSound = false;
				PlayerPrefs.SetInt("soundON", 1);
				AudioListener.pause = true;
			}
		}
		else
		{
			if(GUI.Button(ScaleRect.scaledRect(160, 442, 704, 122),"",Sound_off))
			{
				GUI.Button(ScaleRect.scaledRect(160, 442, 704, 122),"",Sound_on);
				Menu_GUI.checkSound = true;
				PlayerPrefs.SetInt("soundON", 0);
				AudioListener.pause = false;
			}
		}
    }
	/// <summary>
	/// numbers first runs after 1.5 seconds and then every second; InvokeRepeating uses scaled
	/// time, so a zero time scale stalls it.
	/// </summary>
	void count_down()
    {
		
		
		InvokeRepeating("numbers", 1.5f, 1f);
		
    }
    /// <summary>
    /// Timeline: at 0 s the cars are frozen, at 1 s "three" appears, at 2 s "two", at 3 s "one", at
    /// 4 s "go" with the final sound, and at 5 s "go" is hidden and the cars are released.
    /// </summary>
    System.Collections.IEnumerator StartCounting()
    {
        print("in coroutine"+Time.timeScale);

		// WaitForSeconds counts scaled time, so the yields below would never finish while the time
		// scale is 0.
		Time.timeScale = 1;  
		
		
		player_car.GetComponent<Rigidbody>().isKinematic = true;
		
		
		car1.GetComponent<Rigidbody>().isKinematic = true;
		car1.GetComponent<AIRespawnController>().enabled = false;
		car2.GetComponent<Rigidbody>().isKinematic = true;
		car2.GetComponent<AIRespawnController>().enabled = false;
		car3.GetComponent<Rigidbody>().isKinematic = true;
		car3.GetComponent<AIRespawnController>().enabled = false;
		car4.GetComponent<Rigidbody>().isKinematic = true;
		car4.GetComponent<AIRespawnController>().enabled = false;
		car5.GetComponent<Rigidbody>().isKinematic = true;
		car5.GetComponent<AIRespawnController>().enabled = false;
		yield return new WaitForSeconds(1);
		
		sound_at_countdn_AudioSource.Play();
      counter.three.SetActive(true);
        yield return new WaitForSeconds(1);
        counter.three.SetActive(false);
        counter.two.gameObject.SetActive(true);
		sound_at_countdn_AudioSource.Play();
        yield return new WaitForSeconds(1);
        counter.two.gameObject.SetActive(false);
        counter.one.gameObject.SetActive(true);
		sound_at_countdn_AudioSource.Play();
        yield return new WaitForSeconds(1);
        counter.one.gameObject.SetActive(false);
        counter.go.gameObject.SetActive(true);
		sound_at_countdn_final_AudioSource.Play();
        yield return new WaitForSeconds(1);
        counter.go.gameObject.SetActive(false);
		isstart = true;
		iscountingcompleted = false;
		
		player_car.GetComponent<Rigidbody>().isKinematic = false;
		
		
		car1.GetComponent<Rigidbody>().isKinematic = false;
		car1.GetComponent<AIRespawnController>().enabled = true;
		car2.GetComponent<Rigidbody>().isKinematic = false;
		car2.GetComponent<AIRespawnController>().enabled = true;
		car3.GetComponent<Rigidbody>().isKinematic = false;
		car3.GetComponent<AIRespawnController>().enabled = true;
		car4.GetComponent<Rigidbody>().isKinematic = false;
		car4.GetComponent<AIRespawnController>().enabled = true;
		car5.GetComponent<Rigidbody>().isKinematic = false;
		car5.GetComponent<AIRespawnController>().enabled = true;
    }
	
	/// <summary>
	/// Each call advances no_to_show. Calls 1 to 4 show numbers_array[0] to [3], each hiding the
	/// one before. Call 5 hides the last entry and stops the repeat.
	/// </summary>
	void numbers()
	{
		print("in numbers");
		no_to_show++;
		print("in numbers"+ no_to_show);
		if(no_to_show == 1)
		{
			numbers_array[0].active = true;
			print("in numbers1");
		}
		if(no_to_show == 2)
		{
			
			numbers_array[0].active = false;
			numbers_array[1].active = true;
		}
		if(no_to_show == 3)
		{
			numbers_array[1].active = false;
			numbers_array[2].active = true;
		}
		if(no_to_show == 4)
		{
			numbers_array[2].active = false;
			numbers_array[3].active = true;
		}
		if(no_to_show == 5)
		{
			// CancelInvoke with no arguments cancels every pending Invoke on this behaviour, not
			// just numbers.
			CancelInvoke();
			numbers_array[3].active = false;
			if(GameObject.Find("MenuBGSound") != null)
			{
				GameObject.Find("MenuBGSound").GetComponent<AudioSource>().enabled = false;
			}
			Time.timeScale = 1;
		}
		
	}
	
	
	
	/// <summary>
	/// Loads the background with Resources.Load on every GUI call while help is shown.
	/// </summary>
	void help_menu()
	{
		
		Texture2D helpBG = (Texture2D)Resources.Load("Sollemex_splash/sollemex splash screen_bg");
		
		GUI.DrawTexture(ScaleRect.scaledRect(0, 0, Screen.width, Screen.height), helpBG);
		
        // The tutorial button is only drawn; its click result is not used.
        GUI.Button(ScaleRect.scaledRect( sw*6.25f,sh*10.9375f,sw*46.4117f,sh*32.9688f ), "", help_tutorial_btn);
		
		
		

		if (GUI.Button(ScaleRect.scaledRect(sw*48.9583f,sh*6.25f,sw*3.4375f,sh*5f), "", close_btn))
        {
			is_help_pressed = false;
			Time.timeScale = 1;
		}
	}
	
	
	/// <summary>
	/// Full-screen thank-you dialog; the background is reloaded on every call, and Continue
	/// unpauses and loads the main menu.
	/// </summary>
	void Post_score_Dialog()
	{

		
		GUI.BeginGroup(new Rect(0,0, Screen.width, Screen.height));
		GUI.Box(new Rect(0,0,Screen.width,Screen.height), "");
				dialogBG = (Texture2D)Resources.Load("F1 race_ui/win screen/continue bg");
				GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), dialogBG);
				
				GUI.Label(new Rect(170,230,Screen.width,30),"Thanks " +SpalshTimer.username+" for participating ",font_post_Style);
				GUI.Label(new Rect(170,280,Screen.width,30),"in the Ultimate race game .",font_post_Style);
				
				GUI.Label(new Rect(170,330,Screen.width,30),""+ player_car.GetComponent<Lap_count>().Score+" will be added to the leaderboard .",font_post_Style);
				GUI.Label(new Rect(170,380,Screen.width,30),"Keep playing and improving your scores.",font_post_Style);
				
				if(GUI.Button(new Rect(600,450,186,57),"",continueBtnStyle))
					{
						Time.timeScale = 1;
						is_paused = false;
						Application.LoadLevel("main_menu");
					}
				
			GUI.EndGroup();
			
	}

    void OnGUI()
    {
        gui.setGUIScale();
		
		// Set by the pause press or by OnApplicationPause, and consumed here once to enable the
		// menu music.
		if(inGameMenuSound == true)
        {
			Debug.Log("HI");
			GameObject.Find("MenuBGSound").GetComponent<AudioSource>().enabled = true;
            inGameMenuSound = false;
        }
		
        // The pause button is offered only mid-race and before a win. A larger invisible button
        // (938-1023 by 684-765) surrounds the visible one (950-1008 by 700-754) to widen the tap
        // area, and a pending back-key press counts as a tap.
        if(is_paused == false && you_win == false)
        {
            if(GUI.Button(new Rect(950,700,58,54),"",Pause) || GUI.Button(new Rect(938,684,85,81),"",GUIStyle.none) || backKeyPress)
            {
				
				backKeyPress = false;
			
				PlayhavenIntegration.SharedInstance.ShowFullscreenAds();
				Debug.Log("Pause"+Time.time);
				pauseclick = true;
                // If the time scale is already 0, for example after OnApplicationPause, the press
                // sets it back to 1 but still opens the pause menu; otherwise it freezes time and
                // requests the menu music.
                if(Time.timeScale == 0)
                {
                    Time.timeScale = 1;
                    if(is_paused == false)
                        is_paused = true;
                }
                else
                {
                    Time.timeScale = 0;
                    if(is_paused == false)
                    {
                        is_paused = true;
						inGameMenuSound = true;
                    }
                }
            }
			
			if(Menu_GUI.checkSound == true)
			{
				AudioListener.volume = 1;
			}
			else
			{
				AudioListener.volume = 0;
			}
        }

        // When not paused, all audio is paused once this object's own Lap_count reports
        // completion.
        if(is_paused == true)
        {
            PauseMenu();
        }
		
		else
		
		{if(GetComponent<Lap_count >().Race_completed)
		{
			AudioListener.pause = true;
		}}

		

       
        if (is_help_pressed == true)
        {
            help_menu();
        }
       

        // The finish handling starts when any of the six cars finishes.
        if(player_car.GetComponent<Lap_count >().Race_completed == true || buggyExample1.GetComponent<Lap_count >().Race_completed == true || buggyExample2.GetComponent<Lap_count >().Race_completed == true || buggyExample3.GetComponent<Lap_count >().Race_completed == true || buggyExample4.GetComponent<Lap_count >().Race_completed == true || buggyExample5.GetComponent<Lap_count >().Race_completed == true)
		{
			if(go_once < 70)
			{
				if(player_car.GetComponent<Lap_count >().Race_completed == true)
				{
					car1.GetComponent<Rigidbody>().isKinematic = true;
					car1.GetComponent<AIRespawnController>().enabled = false;
					car2.GetComponent<Rigidbody>().isKinematic = true;
					car2.GetComponent<AIRespawnController>().enabled = false;
					car3.GetComponent<Rigidbody>().isKinematic = true;
					car3.GetComponent<AIRespawnController>().enabled = false;
					car4.GetComponent<Rigidbody>().isKinematic = true;
					car4.GetComponent<AIRespawnController>().enabled = false;
					car5.GetComponent<Rigidbody>().isKinematic = true;
					car5.GetComponent<AIRespawnController>().enabled = false;
				}
				else
				{
					// A loss is recorded only when another car has finished and the player's car
					// has not.
					if(buggyExample1.GetComponent<Lap_count >().Race_completed == true || buggyExample2.GetComponent<Lap_count >().Race_completed == true || buggyExample3.GetComponent<Lap_count >().Race_completed == true || buggyExample4.GetComponent<Lap_count >().Race_completed == true || buggyExample5.GetComponent<Lap_count >().Race_completed == true)
						you_lose = true;
				}
		 	
				// The delay is counted in GUI calls, not seconds, and OnGUI usually runs several
				// times per frame. At 90, GameOverMenu is drawn only if the player's car has
				// finished.
				if(g_over_var  == 90)
				{
					
					if(player_car.GetComponent<Lap_count >().Race_completed == true)
					{
						GameOverMenu();
					}
					
					
				}
				else
				{
					g_over_var++;
					if(you_lose == true)
					{
						// "youLose" is written as 1 on every counting call while the player has
						// lost.
						PlayerPrefs.SetInt("youLose", 1);
					}
				}
			}
		}
    }
	
	
	/// <summary>
	/// Sets the time scale to 0 whether the app is leaving or returning. It marks the game paused
	/// only when the app goes to the background before a result, and then requests the menu music.
	/// </summary>
	void OnApplicationPause(bool pauseStatus) {
		
		
		Time.timeScale = 0;
		
		applicationPause = pauseStatus;
		
		if(applicationPause && !you_lose && !you_win)
			is_paused = true;
		if(is_paused)
			inGameMenuSound = true;
	}
	
	/// <summary>
	/// Waits one second, then makes the full-screen ad call.
	/// </summary>
	IEnumerator ShowADD()
	{
		yield return new WaitForSeconds(1);
        PlayhavenIntegration.SharedInstance.ShowFullscreenAds();
	}
	
	/// <summary>
	/// After a very short delay, this disables the menu music source and then hides its object when
	/// t is true, and the reverse when false. If the object is absent, nothing happens.
	/// </summary>
	IEnumerator PaueSound(bool t)
	{
		yield return new WaitForSeconds(0.01f);
		if(GameObject.Find("MenuBGSound")!= null)
    		{

				GameObject.Find("MenuBGSound").GetComponent<AudioSource >().enabled = !t;
				GameObject.Find("MenuBGSound").SetActive(!t);
			}
	}
}
