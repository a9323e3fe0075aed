/*
 * Runs a whole front-end menu on Unity's immediate-mode GUI. A delegate field holds the active
 * screen method, OnGUI calls it on every GUI event, and a screen changes by assigning a different
 * method to it. Control runs from a timed splash to the main menu. From there it goes to a race
 * loading summary, to a customize hub (difficulty, lap count, track) or to settings (sound,
 * tutorial). Choices are passed on through PlayerPrefs keys and static flags rather than fields.
 * RaceNow reads them back to draw the summary, and GetSelectedTrack loads the matching track
 * scene.
 */
using System.IO;
using System.Collections;
using System.Text;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// Needs an AudioSource on the same GameObject, because Start and playAudio use the legacy audio
/// shortcut. It also looks up scene objects named "Main Camera" and "MenuBGSound" by name.
/// </summary>
public class Menu_GUI:MonoBehaviour
{	

    public int rateuswh;
    public int rateusht;

    public int fbwh;
    public int fbht;
	
    /// <summary>
    /// Header, SettingWin and similar textures are reassigned from Resources inside the screen
    /// methods on every GUI pass, so any inspector value is replaced once that screen is drawn.
    /// </summary>
    public Texture2D Header,TutorialBG,Logo,splashscreen,
                     SettingWin,S_OFF,S_ON,
                     LapBG;
	
    public GUIStyle racbtn,custbtn,setting,Leader_board,trackbtn,weatherbtn,levelbtn,backbtn,Start_btn,playbtn,lap_btn,tutorialbtn,lblexitpopupstyle,lblbtnheadingstyle,slider,thums,sound;
	
	/// <summary>
	/// Must be set before the first OnGUI call; Start assigns either Splash or MainMenu. Each
	/// screen swaps it to move to another screen.
	/// </summary>
	GUIMethod currentGUIMethod;
	public Texture2D levelBG;
	
	public GUIStyle
		easybtn,
		mediumbtn,
		hardbtn,
		track_left_button,
		track_right_button,
		boxbtnstyle,
		plusbtnstyle,
		minusbtnstyle,
		lbllaptextstyle;

    /// <summary>
    /// Built lazily from Resources when null. The yes/no styles are nulled again when the exit
    /// popup closes, so they are reloaded on its next opening.
    /// </summary>
    GUIStyle fbBtnstyle, rateusBtnstyle, gamecenterbtnstyle,yesbtnstyle,nobtnstyle;
	
	/// <summary>
	/// Either 0 or 1. RaceNow uses 0 for the dry title texture and 1 for the wet one, and
	/// TrackGUI's arrows flip between the two. Start resets it to 0.
	/// </summary>
	public  static int trackfval=0;

    public GUIStyle font_post_Style; 
	
	public AudioClip menuclick;
	StreamReader sreader;
	/// <summary>
	/// Static, so it keeps its value across scene loads; Start reads it to pause or resume the
	/// global AudioListener.
	/// </summary>
	public static bool is_sound_on = true;
	public Texture2D bgTexture,dialogBG,loadingtexture,ExitBg;
	Texture2D TrackSelection,indiattrack,austrack,canadatrack,curTrack;

     /// <summary>
     /// Static flags that outlive scene reloads. splashflag turns true once the splash has
     /// finished, so later loads of this scene open straight on MainMenu. isvideostop makes OnGUI
     /// paint the splash texture under every screen. ismenusound is a one-shot request for OnGUI to
     /// enable the menu music.
     /// </summary>
     public static bool checkSound,ismenusound,splashflag=false,isvideostop=false,showadonce=false;
	 GameObject m_camera;
	/// <summary>
	/// Time of the last splash countdown tick; Splash compares Time.time against it.
	/// </summary>
	float starttime;
    float horiSlider = 5.0f;
	string selectedlevel;
    string id;
    /// <summary>
    /// Splash countdown in whole seconds. Each elapsed second removes one, so 10 gives a splash of
    /// about ten seconds.
    /// </summary>
    int timercount = 10;
	
	/// <summary>
	/// Track index used by ChangeTrack, kept between 1 and 3 by its arrow buttons; Start resets it
	/// to 1.
	/// </summary>
	int temptrackcnt;
	/// <summary>
	/// Scratch value in RaceNow. It first holds the IsLapCountChange flag, then the lap count that
	/// is shown.
	/// </summary>
	int getnoOfLap;
	/// <summary>
	/// Lap count picked on the Lap screen, kept between 1 and 5 by that screen's button guards.
	/// </summary>
	public static int noOfLap;
	public static bool isLapcountChange = false;
    /// <summary>
    /// False means the banner must be created again on the next resume. DelayinshowingAds sets it
    /// true after doing so; the link-out buttons set it false when they destroy the banner.
    /// </summary>
    public static bool afterdstrycreatebanner = false;
	GameObject MenuBgSound;
	bool backKeyPress = false;
	/// <summary>
	/// While true, OnGUI draws the quit popup over the current screen and MainMenu stops drawing
	/// its three main buttons.
	/// </summary>
	bool exitpopup=false;
     /// <summary>
     /// Makes MainMenu create the banner only once per scene load; Start clears it.
     /// </summary>
     bool admobcreatebanner = false;

    float start_timeofvideo = 0.0f;
    float totalvideotime = 7.0f;
	public Texture2D MainBG;
    public int x,y;
	
    
	
	private void Awake()
	{
		// The preference is stored inverted, with 0 meaning sound on. GetInt returns 0 for a
		// missing key, so sound starts enabled on a fresh install.
		checkSound = PlayerPrefs.GetInt("soundON") == 0;
		// Only the first load in a process starts the splash coroutine; after the splash ends,
		// splashflag skips it.
		if(!splashflag)
		{
			PlayVideo();
		}
		
		
	}
	
	
	
	void Start()
	{
        // These ad flags reset on every load of this scene. So each return to the menu can create
        // the banner again and show one more full-screen ad.
        Menu_GUI.showadonce = false;
        admobcreatebanner = false;
        
         
        Menu_GUI.afterdstrycreatebanner = false;
		SetQualityLevel();
        print("width="+Screen.width);
		// Restores normal time, so WaitForSeconds in this scene's coroutines can elapse even if a
		// previous scene left timeScale at 0.
		Time.timeScale =1;
		temptrackcnt =1;
		m_camera = GameObject.Find("Main Camera");
		
        // The device identifier is passed to the analytics initialisation below.
        id = SystemInfo.deviceUniqueIdentifier;
        Debug.Log("device id=" + id);
        FlurryAndroid.onStartSession("YOUR_FLURRY_API_KEY", true, true);
        RalletecMobileAnalyticsManager.Initialize("1", "61", id);
		
    
        RalletecMobileAnalyticsManager.getInstance();
        AdMobAndroid.init("YOUR_ADMOB_PUBLISHER_ID");


		// Resetting the lap count and IsLapCountChange on every load makes RaceNow use the
		// per-difficulty default (3, 4 or 5 laps) unless the Lap screen is opened again.
		noOfLap=1;
		SpalshTimer.easy_level_selected = true;
		backKeyPress = false;
		isLapcountChange=false;
		MenuBgSound = GameObject.Find("MenuBGSound");
		
		
		PlayerPrefs.SetInt("IsLapCountChange",0);
		// Only on the very first run does the saved track default to "india"; later runs keep
		// whatever ChangeTrack last stored.
		if(PlayerPrefs.GetInt("noftimesplay") != 1)
		{
		PlayerPrefs.SetString("CurrentTrack","india");
		PlayerPrefs.SetInt("noftimesplay",1);
		}
		  
		// Unless pauseMenu.pauseclick is set, difficulty goes back to easy. Otherwise the saved
		// level's button gets its highlighted texture.
		if(!pauseMenu.pauseclick)
		{
			PlayerPrefs.SetString("Level",("easy"));
		}
		else
		{
			selectedlevel = PlayerPrefs.GetString("Level");
			switch(selectedlevel)
			{
				case "easy":
				easybtn.normal.background = (Texture2D)Resources.Load("Buttons/easy_2");
				break;
				
				case "medium":
				mediumbtn.normal.background = (Texture2D)Resources.Load("Buttons/medium_2");
				break;
				
				case "hard":
				hardbtn.normal.background = (Texture2D)Resources.Load("Buttons/hard_2");
				break;
				
			}
		}
		// Only the easy flag is left true here. RaceNow sets all three flags again from the
		// "Level" preference before the race scene loads.
		SpalshTimer.medium_level_selected = false;
		SpalshTimer.difficult_level_selected = false;
		
		Input.multiTouchEnabled = false;
		
		menuclick = (AudioClip)Resources.Load("Sound/Button Tap");
	    
		trackfval = 0;
		// Resumes or silences all audio, then starts or stops this object's own AudioSource to
		// match.
		if(is_sound_on)
		{
		AudioListener.pause=false;
		audio.Play();
		}
		else
		{
		AudioListener.pause=true;
		audio.Stop();
		}
        // splashflag decides the first screen: MainMenu on return visits, Splash on the first run
        // in the process.
        if (splashflag)
        {
            this.currentGUIMethod = new GUIMethod(this.MainMenu);
        }

        else
        {
            this.currentGUIMethod = new GUIMethod(this.Splash);
        }
		// Baseline for the first splash tick, which happens one second after Start.
		starttime=Time.time;	
		
	}


    public static void SetQualityLevel()
    {
    }

	
	  /// <summary>
	  /// Plays the click clip once on this object's AudioSource. Callers mostly check checkSound
	  /// before calling it.
	  /// </summary>
	  void playAudio() {
        audio.PlayOneShot(menuclick);
   		}	
	
	/// <summary>
	/// When the splash has already run and sound is on, this asks OnGUI to enable the menu music on
	/// its next pass.
	/// </summary>
	private void OnEnable()
	{
		if(splashflag && checkSound)
		ismenusound = true;
	}
	
	void Update()
	{
		// backKeyPress is consumed, that is reset to false, by the sub-screens that react to Back:
		// Custom, Lap, Setting, Level, Tutorial and ChangeTrack. MainMenu clears it too, as there
		// Back opens the exit prompt instead.
		if(Input.GetKeyDown(KeyCode.Escape) || (Application.isEditor && Input.GetKeyDown(KeyCode.LeftArrow)))
		{
			backKeyPress = true;
			print("backkey");
		}
	
	
	// Delegate equality compares target and method, so a new MainMenu delegate equals
	// currentGUIMethod exactly when the main menu is showing. Back there opens the quit popup.
	if(Input.GetKeyDown(KeyCode.Escape) || (Application.isEditor && Input.GetKeyDown(KeyCode.LeftArrow))) {
            
                  if (this.currentGUIMethod == new GUIMethod(this.MainMenu))
           	 		{
						exitpopup=true;
					}
         }	
		
	}
	
    void OnGUI()
    {

        // Maps a 1024x768 design space onto the real screen. For example, on a 1280x800 screen the
        // x scale is 1.25, so a rect at x=160 lands at 200 pixels.
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(Screen.width / 1024f, Screen.height / 768f, 1));
        // Acts once per request: the flag is cleared after the menu music source is enabled.
        if (ismenusound && checkSound)
        {
            MenuBgSound.GetComponent<AudioSource>().enabled = true;
            ismenusound = false;
        }

        // Drawn before the current screen, so every screen paints over the splash texture.
        if (isvideostop)
        {
           GUI.DrawTexture(ScaleRect.scaledRect(0, 0, 1024, 768), splashscreen);    
        }
        // The popup is drawn after the screen so that it sits on top of it.
        this.currentGUIMethod();
	if(exitpopup)
	{
		LoadApplicationQuitPopupResources();
		ApplicationQuitPopup();
	}
    }
	
	
	
	/// <summary>
	/// Loads only when null, so the popup's textures are fetched once per opening instead of every
	/// GUI pass.
	/// </summary>
	private void LoadApplicationQuitPopupResources()
	{
		if(ExitBg == null)
			    ExitBg = (Texture2D)Resources.Load("HomePage/popup_bg copy");
		
		if(yesbtnstyle == null)
		{
				yesbtnstyle = new GUIStyle();
				yesbtnstyle.normal.background = (Texture2D)Resources.Load("HomePage/btn_1");
		}
		if(nobtnstyle == null)
		{
				nobtnstyle = new GUIStyle();
				nobtnstyle.normal.background = (Texture2D)Resources.Load("HomePage/btn_1");
		}
	}
	
	/// <summary>
	/// Yes quits the application and No clears exitpopup. The popup positions are unscaled 1024x768
	/// coordinates, which the GUI.matrix set in OnGUI scales.
	/// </summary>
	private void ApplicationQuitPopup()
	{
		
		lblbtnheadingstyle.fontSize = 32;
		lblexitpopupstyle.fontSize = 32;
		
		lblexitpopupstyle.font= (Font)Resources.Load("Font/Futura Medium BT");
		
		GUI.DrawTexture(new Rect(200,331,583,211),ExitBg);
	    if(GUI.Button(new Rect(223,446,259,86),string.Empty,yesbtnstyle))
		{
			Application.Quit();
		}
		
		if(GUI.Button(new Rect(492,446,259,86),string.Empty,nobtnstyle))
		{
			exitpopup=false;			
		}
		
		
		// The labels come after the buttons so the text draws over the button backgrounds.
		GUI.Label(new Rect(314,466,100,100),"Yes",lbllaptextstyle);
		GUI.Label(new Rect(601,466,100,100),"No",lbllaptextstyle);
		
		// Release runs only after this pass has drawn everything, so the frame where No is pressed
		// still renders fully.
		if(!exitpopup)
		{
			ReleaseApplicationQuitPopupResources();
		}
		
	}
	
	private void ReleaseApplicationQuitPopupResources()
	{
		ExitBg = null;
		yesbtnstyle = null;
		nobtnstyle=null;
	}
	
    /// <summary>
    /// Runs 0.05 s after Awake. It sets isvideostop, which also allows MainMenu's one-time
    /// full-screen ad, and puts Splash in place as the current screen.
    /// </summary>
    private IEnumerator DisplaySplash()
   {
	yield return new WaitForSeconds(0.05F);
	isvideostop = true;
currentGUIMethod = new GUIMethod(this.Splash); 

   }

    private IEnumerator DelayForAd()
   {
    yield return new WaitForSeconds(2);
    PlayhavenIntegration.SharedInstance.ShowFullscreenAds();
    showadonce = true;
   }

    /// <summary>
    /// Counts down in one-second ticks measured from starttime. On the first tick it loads the
    /// splash texture. When timercount reaches 0 it marks the splash as done, enables menu music if
    /// sound is on, and moves to MainMenu.
    /// </summary>
    void Splash()
    {

        if (Time.time - starttime >= 1.0f)
        {
            if (splashscreen == null)
            {
                splashscreen =
                (Texture2D)Resources.Load
				("TwistedMachines3D/final png/Twisted machines 3d Splash_final copy");

            }
	
	
            // Example: timercount 10 drops to 0 after ten ticks of at least one second each, so
            // the switch comes about ten seconds after Start.
            timercount--;
            starttime = Time.time;
        }
		
        if (timercount <= 0)
        {
	
			if(!splashflag)
			{
				splashflag = true;
			}
			if(checkSound)
			{
				MenuBgSound.GetComponent<AudioSource>().enabled = true;
			}
            this.currentGUIMethod = new GUIMethod(this.MainMenu);
        }
    }

	
	void PlayVideo()
	{	
		
		StartCoroutine(DisplaySplash());

		
	}
	
	
	
    /// <summary>
    /// Creates the banner once per scene load. The full-screen ad appears only once per load, and
    /// only after the splash has run in this process.
    /// </summary>
    void MainMenu()
    {
        backKeyPress = false;
        if (!admobcreatebanner)
        {
            AdMobAndroid.createBanner(AdMobAndroidAd.smartBanner, AdMobAdPlacement.TopCenter);
            admobcreatebanner = true;
        }
	
       if (!showadonce && isvideostop)
     {
	    PlayhavenIntegration.SharedInstance.ShowFullscreenAds();
        AdMobIntegration.SharedInstance.ShowBanner();
	    showadonce = true;
     }
		
        GUI.DrawTexture(new Rect(0, 0, 1024, 768), MainBG);
		
		// The three main buttons are not drawn at all while the quit popup is open. The bottom
		// link buttons below stay active.
		if(!exitpopup){
		
        // Race Now clears the "youLose" preference, switches to the RaceNow summary screen and
        // silences menu music. It logs the chosen difficulty and then starts loading the saved
        // track's scene.
        if (GUI.Button(ScaleRect.scaledRect(160,277,704,122), string.Empty, racbtn) && !exitpopup)
        {
			if(checkSound)
			playAudio();
			PlayerPrefs.SetInt("youLose", 0);
            this.currentGUIMethod = new GUIMethod(this.RaceNow);
			MenuBgSound.GetComponent<AudioSource>().enabled = false;
           
			FlurryAndroid.logEvent("Race Now");
  			RalletecMobileAnalyticsManager.getInstance().SendEvent("MainMenu", "RaceNow", null, null, null);		
			
			selectedlevel = PlayerPrefs.GetString("Level");
            if (selectedlevel == "easy")
            { 
			FlurryAndroid.logEvent("Easy");			
  			RalletecMobileAnalyticsManager.getInstance().SendEvent("RaceNow", "Easy", null, null, null);		
				print("in dry_easy");
            }
            if (selectedlevel == "medium")
            {
			FlurryAndroid.logEvent("Medium");			
  			RalletecMobileAnalyticsManager.getInstance().SendEvent("RaceNow", "Medium", null, null, null);		
				print("in dry_medium");
            }
            if (selectedlevel == "hard")
            {
			FlurryAndroid.logEvent("Hard");			
  			RalletecMobileAnalyticsManager.getInstance().SendEvent("RaceNow", "Hard", null, null, null);		
				print("in dry_hard");
            }
           
			GetSelectedTrack();
			
        }
		
		// Opens the customize hub, from which difficulty, laps and track can be changed.
		if (GUI.Button(ScaleRect.scaledRect(160,396,704,122), string.Empty, custbtn) && !exitpopup)
        {
			if(checkSound)
			playAudio();
			FlurryAndroid.logEvent("Customize");
			RalletecMobileAnalyticsManager.getInstance().SendEvent("MainMenu", "Customize", null, null, null);
            this.currentGUIMethod = new GUIMethod(this.Custom);
        }
		
		if (GUI.Button(ScaleRect.scaledRect(160,513,704,122), string.Empty, setting) && !exitpopup)
        {
			if(checkSound)
			playAudio();
			FlurryAndroid.logEvent("Setting");
            this.currentGUIMethod = new GUIMethod(this.Setting);
        }
		
		}
		// The bottom-row styles are built once, with separate normal and pressed textures taken
		// from Resources.
		if(rateusBtnstyle == null)
		{
					rateusBtnstyle = new GUIStyle();
                    rateusBtnstyle.normal.background = (Texture2D)Resources.Load("BottomMenu/01");
                    rateusBtnstyle.active.background = (Texture2D)Resources.Load("BottomMenu/02");					
				
		}
		
		if(fbBtnstyle == null)
		{
					fbBtnstyle = new GUIStyle();
                    fbBtnstyle.normal.background = (Texture2D)Resources.Load("BottomMenu/03");
                    fbBtnstyle.active.background = (Texture2D)Resources.Load("BottomMenu/04");
				
		}
		
		if(gamecenterbtnstyle == null)
		{
					gamecenterbtnstyle = new GUIStyle();
                    gamecenterbtnstyle.normal.background = (Texture2D)Resources.Load("BottomMenu/05");
                    gamecenterbtnstyle.active.background = (Texture2D)Resources.Load("BottomMenu/06");
				
		}
		
        // A screen exactly 854 pixels wide gets a 93-unit-tall hit area instead of 89. Both
        // branches open the same page and destroy the banner, and clearing the flag lets the next
        // resume create the banner again.
        if (Screen.width == 854)
        {
            if (GUI.Button(ScaleRect.scaledRect(14,676,73,93), string.Empty, rateusBtnstyle))
            {
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.seldetro.tm3d");
                Menu_GUI.afterdstrycreatebanner = false;
                AdMobAndroid.destroyBanner();
            }
        }
        else if (GUI.Button(ScaleRect.scaledRect(14,676,73,89), string.Empty, rateusBtnstyle))
        {
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.seldetro.tm3d");
            Menu_GUI.afterdstrycreatebanner = false;
              AdMobAndroid.destroyBanner();
        }
		
        if (Screen.width == 854)
        {
            if (GUI.Button(ScaleRect.scaledRect(92,676,73,93), string.Empty, fbBtnstyle))
            {
                Application.OpenURL("https://www.facebook.com/seldetro");
                Menu_GUI.afterdstrycreatebanner = false;
                AdMobAndroid.destroyBanner();
            }
        }
        else if (GUI.Button(ScaleRect.scaledRect(92,676,73,89), string.Empty, fbBtnstyle))
        {
			Application.OpenURL("https://www.facebook.com/seldetro");
              Menu_GUI.afterdstrycreatebanner = false;
              AdMobAndroid.destroyBanner();
        }
    }

	/// <summary>
	/// Draws a static message panel. Its header and dialog textures are reloaded on each GUI pass,
	/// and the back button returns to MainMenu.
	/// </summary>
	void LeaderboardMessage()
	{
	
	 GUI.DrawTexture(new Rect(0, 0, 1024, 768), MainBG);
        GUI.BeginGroup(new Rect(0, 0, Screen.width, Screen.height));
        GUI.Box(new Rect(0, 0, Screen.width, Screen.height), string.Empty);
		Header = (Texture2D)Resources.Load("TwistedMachines3D/final png/menu/leaderboard");
		GUI.DrawTexture(ScaleRect.scaledRect(0, 165, 1024, 84), Header);
		dialogBG = (Texture2D)Resources.Load("TwistedMachines3D/final png/level/btns bg");
		GUI.DrawTexture(new Rect(201,259,639,401), dialogBG);
	
	
	GUI.Label(ScaleRect.scaledRect(170, 260, 960,30), "Check the Taltanex F1 racing site for  ",font_post_Style);
	GUI.Label(ScaleRect.scaledRect(170, 285, 960,30), "Your Rank in Leaderboard. ",font_post_Style);

        GUI.EndGroup();
	
	
	if(GUI.Button(ScaleRect.scaledRect(0,675,96,95), string.Empty,backbtn))
        {
			if(checkSound)
			playAudio();
            this.currentGUIMethod = new GUIMethod(this.MainMenu);
        }
	}
	
	
    /// <summary>
    /// Customize hub. Level, Lap and ChangeTrack each return here through their back buttons. The
    /// play button starts a race the same way Race Now does, using the settings chosen here.
    /// </summary>
    void Custom()
    {

			
		GUI.DrawTexture(new Rect(0, 0, 1024, 768), MainBG);
		Header = (Texture2D)Resources.Load("TwistedMachines3D/final png/customize/custom race ");
		GUI.DrawTexture(ScaleRect.scaledRect(0, 230, 1024, 84), Header);
	
       
		if (GUI.Button(ScaleRect.scaledRect(160,320,704,122), string.Empty, levelbtn))
        {
			if(checkSound)
			playAudio();
            this.currentGUIMethod = new GUIMethod(this.Level);
        }
		
		if (GUI.Button(ScaleRect.scaledRect(160,440,704,122), string.Empty, lap_btn))
        {
			if(checkSound)
			playAudio();
			// This static is only set here and reset in Start. RaceNow decides the lap count from
			// the "IsLapCountChange" preference instead, which the Lap screen writes.
			isLapcountChange=true;
			this.currentGUIMethod = new GUIMethod(this.Lap);
        }
		
		if (GUI.Button(ScaleRect.scaledRect(160,560,704,122), string.Empty, trackbtn))
        {
            this.currentGUIMethod = new GUIMethod(this.ChangeTrack);
        }
		
		if (GUI.Button(ScaleRect.scaledRect(913,653,96,116), string.Empty, playbtn))
        {
			
			if(checkSound)
			playAudio();
			
			MenuBgSound.GetComponent<AudioSource>().enabled = false;
			PlayerPrefs.SetInt("youLose", 0);
			
			this.currentGUIMethod = new GUIMethod(this.RaceNow);
			
			selectedlevel = PlayerPrefs.GetString("Level");
            if (selectedlevel == "easy")
            {
				FlurryAndroid.logEvent("Easy");
  				RalletecMobileAnalyticsManager.getInstance().SendEvent("RaceNow", "Easy", null, null, null);		
            }
            if (selectedlevel == "medium")
            {
				FlurryAndroid.logEvent("Medium");
  				RalletecMobileAnalyticsManager.getInstance().SendEvent("RaceNow", "Medium", null, null, null);		
            }
            if (selectedlevel == "hard")
            {
				FlurryAndroid.logEvent("Hard");
  				RalletecMobileAnalyticsManager.getInstance().SendEvent("RaceNow", "Hard", null, null, null);		
            }
			
			GetSelectedTrack();
			
        }
		
        // Either the on-screen back button or a Back key press returns to MainMenu.
        if (GUI.Button(ScaleRect.scaledRect(11,653,96,116), string.Empty, backbtn) || backKeyPress)
        {
			backKeyPress = false;
			if(checkSound)
			playAudio();
            this.currentGUIMethod = new GUIMethod(this.MainMenu);

        }
        
    }
	
	
	/// <summary>
	/// Lap counter screen. The plus button is drawn only below 5 and the minus button only above 1,
	/// which keeps noOfLap between 1 and 5. Every change saves "Lapcount" and sets
	/// "IsLapCountChange" to 1, so RaceNow uses the saved count rather than the difficulty default.
	/// </summary>
	void Lap()
    {

			
		GUI.DrawTexture(new Rect(0, 0, 1024, 768), MainBG);
		Header = (Texture2D)Resources.Load("TwistedMachines3D/final png/customize/laps");
		GUI.DrawTexture(ScaleRect.scaledRect(0, 242, 1024, 84), Header);
		GUI.DrawTexture(ScaleRect.scaledRect(267, 340, 489, 307), LapBG);
		
		GUI.Button(ScaleRect.scaledRect(438, 460, 147, 75), string.Empty, boxbtnstyle);
		GUI.Label(ScaleRect.scaledRect(500, 480, 50, 50), string.Empty + noOfLap, lbllaptextstyle);
	
		
		
		if(noOfLap < 5)
		{
		// The second, invisible button gives a larger 80x70 tap area around the 47x47 icon.
		if (GUI.Button(ScaleRect.scaledRect(610,474,47,47), string.Empty, plusbtnstyle) || GUI.Button(ScaleRect.scaledRect(595,459,80,70), string.Empty, GUIStyle.none))
        {
			noOfLap++;
			PlayerPrefs.SetInt("Lapcount",noOfLap);
			print("lap count="+noOfLap);
			PlayerPrefs.SetInt("IsLapCountChange",1);
		}
		}
				
		if(noOfLap > 1)
		{
		if (GUI.Button(ScaleRect.scaledRect(365,474,47,47), string.Empty, minusbtnstyle) || GUI.Button(ScaleRect.scaledRect(350,459,80,70), string.Empty, GUIStyle.none))
        {
			noOfLap--;
			PlayerPrefs.SetInt("Lapcount",noOfLap);
			print("lap count="+noOfLap);
			PlayerPrefs.SetInt("IsLapCountChange",1);
		}
		}
	    
      
        if (GUI.Button(ScaleRect.scaledRect(11,653,96,116), string.Empty, backbtn) || backKeyPress)
        {
			if(checkSound)
			playAudio();
			backKeyPress = false;
			
			// Leaving at 1 lap still records a change. So opening this screen and backing out
			// without touching the counter races 1 lap rather than the 3 to 5 default.
			if(noOfLap ==1)
			{
			PlayerPrefs.SetInt("Lapcount",noOfLap);
			PlayerPrefs.SetInt("IsLapCountChange",1);
			}
			
            this.currentGUIMethod = new GUIMethod(this.Custom);

        }
        
    }
	
	
	/// <summary>
	/// Settings screen. The sound button flips checkSound, and every GUI pass then applies the
	/// current state again: button texture, AudioListener.volume and the inverted "soundON"
	/// preference.
	/// </summary>
	void Setting()
    {
			
		GUI.DrawTexture(new Rect(0, 0, 1024, 768), MainBG);
		Header = (Texture2D)Resources.Load("TwistedMachines3D/final png/tutorial_02/setting");
		GUI.DrawTexture(ScaleRect.scaledRect(0, 232, 1024, 84), Header);
		SettingWin = (Texture2D)Resources.Load("TwistedMachines3D/final png/level/btns bg");
		GUI.DrawTexture(ScaleRect.scaledRect(198,320,639,401), SettingWin);
	    
		if (GUI.Button(ScaleRect.scaledRect(310,400,403,84), string.Empty, sound))
        {
			playAudio();
			checkSound =!checkSound;
        }
        if (checkSound)
        {
            sound.normal.background = S_ON;
			AudioListener.volume = 1;
			checkSound = true;
			// Set on every pass while sound is on, so OnGUI keeps enabling the menu music source.
			ismenusound = true;
            PlayerPrefs.SetInt("soundON", 0);
        }

        else
        {
            sound.normal.background = S_OFF;
			AudioListener.volume=0;
			checkSound = false;
            PlayerPrefs.SetInt("soundON", 1);
			
        }
		
			
		if (GUI.Button(ScaleRect.scaledRect(310,560,403,84), string.Empty, tutorialbtn))
        {
			if(checkSound)
			playAudio();
            this.currentGUIMethod = new GUIMethod(this.Tutorial);
        }
	
        if (GUI.Button(ScaleRect.scaledRect(11,653,96,116), string.Empty, backbtn) || backKeyPress)
        {
			backKeyPress = false;
			if(checkSound)
			playAudio();
            this.currentGUIMethod = new GUIMethod(this.MainMenu);

        }
        
    }
	
	/// <summary>
	/// Creates each difficulty button style only if it is null, with the normal texture ending in
	/// _1 and the pressed texture ending in _2.
	/// </summary>
	void LoadLevelResources()
	{
		if(easybtn == null)
		{
				easybtn = new GUIStyle();
				easybtn.normal.background = (Texture2D)Resources.Load("Buttons/easy_1");
				easybtn.active.background = (Texture2D)Resources.Load("Buttons/easy_2");
		}
		if(mediumbtn == null)
		{
				mediumbtn = new GUIStyle();
				mediumbtn.normal.background = (Texture2D)Resources.Load("Buttons/medium_1");
				mediumbtn.active.background = (Texture2D)Resources.Load("Buttons/medium_2");
		}
		if(hardbtn == null)
		{
				hardbtn = new GUIStyle();
				hardbtn.normal.background = (Texture2D)Resources.Load("Buttons/hard_1");
				hardbtn.active.background = (Texture2D)Resources.Load("Buttons/hard_2");
		}
	}
	
	
	/// <summary>
	/// Difficulty screen. The saved level's button is highlighted on every pass. A click sets the
	/// three SpalshTimer flags, swaps the textures so only the chosen button shows _2, and saves
	/// "Level".
	/// </summary>
	void Level()
    {
		
		GUI.DrawTexture(new Rect(0, 0, 1024, 768), MainBG);
		Header = (Texture2D)Resources.Load("TwistedMachines3D/final png/level/DIFFICULTY 3");
		
		Texture2D mediump,hardp;
		mediump = (Texture2D)Resources.Load("TwistedMachines3D/final png/level/medium_locked");
		hardp = (Texture2D)Resources.Load("TwistedMachines3D/final png/level/hard_locked");
		GUI.DrawTexture(ScaleRect.scaledRect(0, 239, 1024, 84), Header);
		GUI.DrawTexture(ScaleRect.scaledRect(201,330,639,401), levelBG);
		
		selectedlevel = PlayerPrefs.GetString("Level");
		switch(selectedlevel)
		{
			case "easy":
                    easybtn.normal.background = (Texture2D)Resources.Load("Buttons/easy_2");
				break;
				
			case "medium":
				mediumbtn.normal.background = (Texture2D)Resources.Load("Buttons/medium_2");
				break;
				
			case "hard":
				hardbtn.normal.background = (Texture2D)Resources.Load("Buttons/hard_2");
				break;
				
		}
		if (GUI.Button(ScaleRect.scaledRect(320,400,403,84), string.Empty, easybtn))
        {
			if(checkSound)
			playAudio();
			SpalshTimer.easy_level_selected = true;
			SpalshTimer.medium_level_selected = false;
			SpalshTimer.difficult_level_selected = false;
			easybtn.normal.background = (Texture2D)Resources.Load("Buttons/easy_2");
			hardbtn.normal.background = (Texture2D)Resources.Load("Buttons/hard_1");
			mediumbtn.normal.background = (Texture2D)Resources.Load("Buttons/medium_1");
			PlayerPrefs.SetString("Level",("easy"));
        }
		
		if (GUI.Button(ScaleRect.scaledRect(320,500,403,84), string.Empty, mediumbtn))
        {
			if(checkSound)
			playAudio();
			SpalshTimer.easy_level_selected = false;
			SpalshTimer.medium_level_selected = true;
			SpalshTimer.difficult_level_selected = false;
			PlayerPrefs.SetString("Level",("medium"));
			mediumbtn.normal.background = (Texture2D)Resources.Load("Buttons/medium_2");
			easybtn.normal.background = (Texture2D)Resources.Load("Buttons/easy_1");
			hardbtn.normal.background = (Texture2D)Resources.Load("Buttons/hard_1");
			
        }
		
		if (GUI.Button(ScaleRect.scaledRect(320,600,403,84), string.Empty, hardbtn))
        {
			if(checkSound)
			playAudio();
			SpalshTimer.easy_level_selected = false;
			SpalshTimer.medium_level_selected = false;
			SpalshTimer.difficult_level_selected = true;
			PlayerPrefs.SetString("Level",("hard"));
			hardbtn.normal.background = (Texture2D)Resources.Load("Buttons/hard_2");
			easybtn.normal.background = (Texture2D)Resources.Load("Buttons/easy_1");
			mediumbtn.normal.background = (Texture2D)Resources.Load("Buttons/medium_1");
			
        }
	 
        if (GUI.Button(ScaleRect.scaledRect(11,653,96,116), string.Empty, backbtn) || backKeyPress)
        {
			if(checkSound)
			playAudio();
			backKeyPress = false;
            this.currentGUIMethod = new GUIMethod(this.Custom);

        }
        
    }
	
	
	/// <summary>
	/// Shows a static help image; the back button or Back key returns to Settings rather than to
	/// the hub.
	/// </summary>
	void Tutorial()
    {
			
		GUI.DrawTexture(new Rect(0, 0, 1024, 768), MainBG);
		Header = (Texture2D)Resources.Load("TwistedMachines3D/final png/tutorial_01/tutorial");
		TutorialBG = (Texture2D)Resources.Load("TwistedMachines3D/final png/tutorial_01/TM3D_Help_Android");
		GUI.DrawTexture(ScaleRect.scaledRect(0, 232, 1024, 84), Header);
		GUI.DrawTexture(ScaleRect.scaledRect(203,340,598,335), TutorialBG);
		
		
	    
        if (GUI.Button(ScaleRect.scaledRect(11,653,96,116), string.Empty, backbtn) || backKeyPress)
        {
			if(checkSound)
			playAudio();
			backKeyPress = false;
            this.currentGUIMethod = new GUIMethod(this.Setting);

        }
        
    }
	
    /// <summary>
    /// Loading summary, drawn while the track scene loads. It shows difficulty, lap count and track
    /// from the saved preferences. If IsLapCountChange is 0, the lap digit is the difficulty
    /// default: easy 3, medium 4, hard 5. Otherwise CheckLapCount draws the saved count.
    /// </summary>
    void RaceNow()
    {
       
	  GUI.DrawTexture(new Rect(0, 0, 1024, 768), MainBG);
	  Logo = (Texture2D)Resources.Load("TwistedMachines3D/final png/reliance games");
		GUI.DrawTexture(ScaleRect.scaledRect(843, 698, 177, 65), Logo);

		Texture2D dry_bg = (Texture2D)Resources.Load("TwistedMachines3D/final png/loading1/01");
		
		Texture2D dry_bg1;
		Texture2D drytitle = (Texture2D)Resources.Load("TwistedMachines3D/final png/dry/drytitle");
		Texture2D wettitle = (Texture2D)Resources.Load("TwistedMachines3D/final png/wet/wettitle");
		Texture2D dryfinal;
		loadingtexture = (Texture2D)Resources.Load("TwistedMachines3D/final png/loading/loading");
		Texture2D Strip;
		Texture2D Strip1 = (Texture2D)Resources.Load("TwistedMachines3D/final png/loading/strip");
		Texture2D difficulty,lapsno,lap;
		Texture2D strip = (Texture2D)Resources.Load("TwistedMachines3D/final png/loading1/04");
		Texture2D strip1 = (Texture2D)Resources.Load("TwistedMachines3D/final png/loading1/03");
	
			// The title strip chosen here depends on trackfval: 0 picks the dry title and anything
			// else the wet one.
			if(trackfval == 0)
	   {
			
			Strip =  drytitle;
	   }
	   else{
			
			Strip =  wettitle;
	   }
		getnoOfLap = PlayerPrefs.GetInt("IsLapCountChange");
		selectedlevel = PlayerPrefs.GetString("Level");
		// Any "Level" value other than easy, medium or hard skips this block, so no difficulty,
		// lap digit or SpalshTimer update appears.
		switch(selectedlevel)
		{
		case "easy":
		    dry_bg1 =  (Texture2D)Resources.Load("TwistedMachines3D/final png/loading/easy");
            difficulty =  (Texture2D)Resources.Load("TwistedMachines3D/final png/loading/numbers");
				GUI.DrawTexture(ScaleRect.scaledRect(355, 425, 116, 71), dry_bg1);
			GUI.DrawTexture(ScaleRect.scaledRect(206, 472, 150, 71), difficulty);
			GUI.DrawTexture(ScaleRect.scaledRect(206, 517, 153, 71), strip);
			
		SpalshTimer.easy_level_selected = true;
		SpalshTimer.medium_level_selected = false;
		SpalshTimer.difficult_level_selected = false;
		if(getnoOfLap == 0)
		{					
				getnoOfLap=3;
				print("laps esy.....="+getnoOfLap);
				lap = (Texture2D)Resources.Load("TwistedMachines3D/final png/loading/03");
				GUI.DrawTexture(ScaleRect.scaledRect(362, 472, 67,71), lap);			
		}
		else
		{
			CheckLapCount();
			print("lapseasy else.....="+getnoOfLap);	
		}
		
			    break;
				
			case "medium":
		   dry_bg1 =  (Texture2D)Resources.Load("TwistedMachines3D/final png/loading/medium");
            difficulty =  (Texture2D)Resources.Load("TwistedMachines3D/final png/loading/numbers");
				GUI.DrawTexture(ScaleRect.scaledRect(355, 425, 143, 71), dry_bg1);
			GUI.DrawTexture(ScaleRect.scaledRect(206, 472, 150, 71), difficulty);
			GUI.DrawTexture(ScaleRect.scaledRect(206, 517, 153, 71), strip);
			
			SpalshTimer.easy_level_selected = false;
			SpalshTimer.medium_level_selected = true;
			SpalshTimer.difficult_level_selected = false;
			
		
				if(getnoOfLap == 0)
		{					
				getnoOfLap=4;
				print("laps med.....="+getnoOfLap);
				lap = (Texture2D)Resources.Load("TwistedMachines3D/final png/loading/04");
				GUI.DrawTexture(ScaleRect.scaledRect(362, 472, 67,71), lap);			
		}
		else
		{
			CheckLapCount();
			print("lapsmedium else.....="+getnoOfLap);	
		}
			
				    break;
				
			case "hard":
		   dry_bg1 =  (Texture2D)Resources.Load("TwistedMachines3D/final png/loading/hard");
            difficulty =  (Texture2D)Resources.Load("TwistedMachines3D/final png/loading/numbers");
				GUI.DrawTexture(ScaleRect.scaledRect(355, 425, 143, 71), dry_bg1);
			GUI.DrawTexture(ScaleRect.scaledRect(206, 472, 150, 71), difficulty);
			
			GUI.DrawTexture(ScaleRect.scaledRect(206, 517, 153, 71), strip);
			
			
			SpalshTimer.easy_level_selected = false;
			SpalshTimer.medium_level_selected = false;
			SpalshTimer.difficult_level_selected = true;
			if(getnoOfLap == 0)
    		{					
				getnoOfLap=5;
				print("laps.har....="+getnoOfLap);
				lap = (Texture2D)Resources.Load("TwistedMachines3D/final png/loading/05");
				GUI.DrawTexture(ScaleRect.scaledRect(362, 472, 67,71), lap);			
    		}
			else
			{
					CheckLapCount();	
					print("laps hard else.....="+getnoOfLap);	
			}
				    break;
				
		}
		
		dryfinal = (Texture2D)Resources.Load("TwistedMachines3D/final png/loading1/02");
			
		GUI.DrawTexture(ScaleRect.scaledRect(0, 210, 1024, 84), Strip1);
		GUI.DrawTexture(ScaleRect.scaledRect(193, 380, 153, 71), dry_bg);
		whichTitle();
		
		GUI.DrawTexture(ScaleRect.scaledRect(193, 425, 153, 71), dryfinal);
		GUI.DrawTexture(ScaleRect.scaledRect(281, 472, 153, 71), strip1);
		
		GUI.DrawTexture(ScaleRect.scaledRect(281, 425, 153, 71), strip1);
		GUI.DrawTexture(ScaleRect.scaledRect(281, 380, 153, 71), strip1);
		GUI.DrawTexture(ScaleRect.scaledRect(335, 570, 218, 79), loadingtexture);
    }
	
	/// <summary>
	/// Draws the digit texture for the saved "Lapcount" in the lap slot. For example, 4 loads
	/// "loading/04". A value outside 1 to 5, including 0 when the key is missing, draws nothing.
	/// </summary>
	void CheckLapCount()
	{
		Texture2D lap;
		getnoOfLap = PlayerPrefs.GetInt("Lapcount");

		if(getnoOfLap == 1)
		{					
				lap = (Texture2D)Resources.Load("TwistedMachines3D/final png/loading/01");
				GUI.DrawTexture(ScaleRect.scaledRect(362, 472, 67,71), lap);
				
		}
		if(getnoOfLap == 2)
		{
				lap = (Texture2D)Resources.Load("TwistedMachines3D/final png/loading/02");
				GUI.DrawTexture(ScaleRect.scaledRect(362, 472, 67,71), lap);
				
		}
		if(getnoOfLap == 3)
		{					
				lap = (Texture2D)Resources.Load("TwistedMachines3D/final png/loading/03");
				GUI.DrawTexture(ScaleRect.scaledRect(362, 472, 67,71), lap);
				
		}
		if(getnoOfLap == 4)
		{					
				lap = (Texture2D)Resources.Load("TwistedMachines3D/final png/loading/04");
				GUI.DrawTexture(ScaleRect.scaledRect(362, 472, 67,71), lap);
				
			}
		if(getnoOfLap == 5)
		{					
				lap = (Texture2D)Resources.Load("TwistedMachines3D/final png/loading/05");
				GUI.DrawTexture(ScaleRect.scaledRect(362, 472, 67,71), lap);
				
		}
	}
	/// <summary>
	/// Draws the track name and preview for the saved "CurrentTrack". The name rect's width differs
	/// per track (111, 187 or 185). An unknown key draws neither image.
	/// </summary>
	void whichTitle()
	{
		string selectedTrack = PlayerPrefs.GetString("CurrentTrack");
		
	switch(selectedTrack)
						{
							case "india":
							Texture2D trackname,trackimage;
					trackimage = (Texture2D)Resources.Load("TwistedMachines3D/final png/dry/dry_bg");
					trackname = (Texture2D)Resources.Load("TwistedMachines3D/final png/loading/01_ INDIA");		
			  		GUI.DrawTexture(ScaleRect.scaledRect(360, 380, 111, 71), trackname);
			 	 GUI.DrawTexture(ScaleRect.scaledRect(550, 330, 240, 204), trackimage);
							break;
							case "australia":
							  trackimage = (Texture2D)Resources.Load("TwistedMachines3D/final png/dry/04_australia");
					trackname = (Texture2D)Resources.Load("TwistedMachines3D/final png/loading/02_australia");
					GUI.DrawTexture(ScaleRect.scaledRect(360, 380, 187, 71), trackname);
			  	GUI.DrawTexture(ScaleRect.scaledRect(550, 330, 240, 204), trackimage);
							break;
							case "canada":
							
							  trackimage = (Texture2D)Resources.Load("TwistedMachines3D/final png/dry/05_ singapore");
					trackname = (Texture2D)Resources.Load("TwistedMachines3D/final png/loading/03_ singapore");
	
					GUI.DrawTexture(ScaleRect.scaledRect(360, 380, 185, 71), trackname);
			  GUI.DrawTexture(ScaleRect.scaledRect(550, 330, 240, 204), trackimage);
							break;
						}
	}
	
	
	
		/// <summary>
		/// Maps the saved "CurrentTrack" key to a scene name and loads it. An unknown or empty key
		/// loads nothing, so the RaceNow summary stays on screen.
		/// </summary>
		void GetSelectedTrack()
	{
	string selectedTrack = PlayerPrefs.GetString("CurrentTrack");
	switch(selectedTrack)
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
	/// Track-condition screen. The left arrow appears only at 0 and adds one; the right arrow
	/// appears only at 1 and subtracts one, so trackfval stays at 0 or 1.
	/// </summary>
	void TrackGUI()
	{
		
	GUI.DrawTexture(new Rect(0, 0, 1024, 768), MainBG);
	
	Header = (Texture2D)Resources.Load("TwistedMachines3D/final png/dry/track condition");
	Texture2D dry = (Texture2D)Resources.Load("TwistedMachines3D/final png/dry/board");
	
	GUI.DrawTexture(ScaleRect.scaledRect(0, 165, 1024, 62), Header);  
     GUI.DrawTexture(ScaleRect.scaledRect(74,268,878,363), dry);
	
	  if (GUI.Button(ScaleRect.scaledRect(11,653,96,107), string.Empty, backbtn))
        {
			if(checkSound)
			playAudio();
            this.currentGUIMethod = new GUIMethod(this.Custom);

        }
		
		
		
	 if(trackfval == 0)
	   {
		 if (GUI.Button(ScaleRect.scaledRect(726,379,108,128), string.Empty, track_left_button))
        {
          	if(checkSound)
          	playAudio();
			trackfval = trackfval+1;
        }
	   }

	   if(trackfval == 1)
	   {
		if (GUI.Button(ScaleRect.scaledRect(174,379,108,128), string.Empty, track_right_button))
        {
         	if(checkSound)
         	playAudio();
			trackfval = trackfval-1;
		
        }
	   }
		
	}
	
	/// <summary>
	/// pauseStatus false means the app has resumed. The coroutine is started by name so that it can
	/// be given the 2-second delay argument.
	/// </summary>
	private	void OnApplicationPause(bool pauseStatus)
    {
        if (!pauseStatus)
        {
            StartCoroutine("DelayinshowingAds",2.0f);
            Debug.Log("on pause");            
        }
		
	}
      /// <summary>
      /// After the delay, creates and shows the banner only if the flag says it is missing, then
      /// sets the flag so later resumes leave it alone.
      /// </summary>
      private IEnumerator DelayinshowingAds(float t)
     {
         yield return new WaitForSeconds(t);
         if (!afterdstrycreatebanner)
         {
             AdMobAndroid.createBanner(AdMobAndroidAd.smartBanner, AdMobAdPlacement.TopCenter);
             AdMobIntegration.SharedInstance.ShowBanner();
             Menu_GUI.afterdstrycreatebanner = true;
         }
     }
	
	/// <summary>
	/// Track picker. The left arrow is drawn only below 3 and raises the index; the right arrow is
	/// drawn only above 1 and lowers it. Every pass saves the track for the current index to
	/// "CurrentTrack", so just opening this screen stores india, which is index 1 after Start.
	/// </summary>
	void ChangeTrack()
	{
		
	  GUI.DrawTexture(new Rect(0, 0, 1024, 768), MainBG);  
	 
	 Header = (Texture2D)Resources.Load("TwistedMachines3D/final png/dry/track");

       GUI.DrawTexture(ScaleRect.scaledRect(0, 230, 1024, 84), Header);

       // The board and the three track previews are loaded once and kept in fields for later
       // passes.
       if (TrackSelection == null)
            TrackSelection = (Texture2D)Resources.Load("TwistedMachines3D/final png/dry/board");
            if (indiattrack == null)
                indiattrack = (Texture2D)Resources.Load("Tracks/indiatrack");
            if (austrack == null)
                austrack = (Texture2D)Resources.Load("Tracks/australiatrack");
            if (canadatrack == null)
                canadatrack = (Texture2D)Resources.Load("Tracks/singaporetrack");
            

       GUI.DrawTexture(ScaleRect.scaledRect(96, 305, 860, 363), TrackSelection);

       if (temptrackcnt < 3)
       {
           if (GUI.Button(ScaleRect.scaledRect(750, 405, 108, 128), string.Empty, track_left_button))
           {
               temptrackcnt++;
           }
       }

       if (temptrackcnt > 1)
       {
           if (GUI.Button(ScaleRect.scaledRect(174, 405, 108, 128), string.Empty, track_right_button))
           {
               temptrackcnt--;
           }
       }

        switch (temptrackcnt)
        {
            case 1:
                curTrack = indiattrack;
                PlayerPrefs.SetString("CurrentTrack", ("india"));
                break;
            case 2:
                curTrack = austrack;
                PlayerPrefs.SetString("CurrentTrack", ("australia"));
                break;
            case 3:
                curTrack = canadatrack;
                PlayerPrefs.SetString("CurrentTrack", ("canada"));
                break;
           
        }
	
	
	GUI.DrawTexture (ScaleRect.scaledRect(353, 380, 317, 232), curTrack);
	
	  if (GUI.Button(ScaleRect.scaledRect(11, 653, 96, 116), string.Empty, backbtn) || backKeyPress)
        {
			if(checkSound)
			playAudio();
			backKeyPress = false;
            this.currentGUIMethod = new GUIMethod(this.Custom);

        }
		
	}
	
    /// <summary>
    /// Signature shared by every screen method: no arguments and no return value, called from
    /// OnGUI.
    /// </summary>
    private delegate void GUIMethod();
}
