/*
 * Builds each scene in code. BuildOrder pairs a scene name with the method that makes its objects,
 * and Host calls that method when it loads the scene at that index. Each builder creates objects
 * with Make and then sets the fields the scripts read. AddComponent runs a script's Awake at once,
 * so those fields are still unset in Awake; they are set before Start, which waits for the next
 * frame.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using PlayHaven;

/// <summary>
/// The game's scenes in build order, built in code from the project's components with every
/// reference the scripts read set. Art is a blank placeholder named after what it stands for.
/// </summary>
public static class Scenes {

	/// <summary>
	/// The position in this array is the scene's index, and Host.Begin loads index 0 first; each
	/// track entry captures its track name in a lambda.
	/// </summary>
	public static KeyValuePair<string, Action>[] BuildOrder = {
		new KeyValuePair<string, Action>("splash", Splash),
		new KeyValuePair<string, Action>("main_menu", MainMenu),
		new KeyValuePair<string, Action>("UltimateRace_india_track", () => Track("india")),
		new KeyValuePair<string, Action>("UltimateRace_australia_track", () => Track("australia")),
		new KeyValuePair<string, Action>("UltimateRace_canada_track", () => Track("canada")),
		new KeyValuePair<string, Action>("car_select", CarSelect),
		new KeyValuePair<string, Action>("lose", Lose),
		new KeyValuePair<string, Action>("menu", OldMenu),
	};

	static Texture2D Art(string name)
	{
		// A plain cast: a null result stays null, while an asset of another type would throw.
		return (Texture2D)Resources.Load(name);
	}

	static AudioClip Sound(string name)
	{
		// Clips are looked up under the "Sound/" prefix, so Sound("countdown") asks for
		// "Sound/countdown".
		return (AudioClip)Resources.Load("Sound/" + name);
	}

	/// <summary>
	/// Components are added in the order given, and each script's Awake (and OnEnable on an active
	/// object) runs inside AddComponent, before the caller sets any of its fields; a null tag
	/// leaves the object "Untagged".
	/// </summary>
	static GameObject Make(string name, string tag, params Type[] components)
	{
		GameObject g = new GameObject(name);
		if (tag != null)
			g.tag = tag;
		foreach (Type t in components)
			g.AddComponent(t);
		return g;
	}

	static void Ads()
	{
		Make("PlayhavenIntegration", null, typeof(PlayhavenIntegration));
		Make("PlayHavenContentRequester", null, typeof(PlayHavenContentRequester));
	}

	static void Splash()
	{
		Make("Splash", null, typeof(SpalshTimer), typeof(PushNotifyExample));
	}

	static void MainMenu()
	{
		// The MainCamera tag is what Camera.main looks for.
		Make("Main Camera", "MainCamera", typeof(Camera));
		// The AudioSource is added first, so it is already on the object when Menu_GUI's Awake
		// runs.
		Menu_GUI menu = Make("Menu", null, typeof(AudioSource), typeof(Menu_GUI)).GetComponent<Menu_GUI>();
		menu.MainBG = Art("MainBG");
		menu.LapBG = Art("LapBG");
		menu.levelBG = Art("levelBG");
		menu.S_ON = Art("S_ON");
		menu.S_OFF = Art("S_OFF");
		GameObject music = Make("MenuBGSound", null, typeof(AudioSource));
		// Play only sets isPlaying, whatever enabled is, so the screen report shows this source
		// disabled yet playing.
		music.GetComponent<AudioSource>().enabled = false;
		music.GetComponent<AudioSource>().loop = true;
		music.GetComponent<AudioSource>().clip = Sound("menu music");
		music.GetComponent<AudioSource>().Play();
		// GameManager is added last, so its Awake sees the clip and flags already set.
		music.AddComponent<GameManager>();
		Make("AdMobIntegration", null, typeof(AdMobIntegration));
		Ads();
	}

	static GameObject Car(string name, string tag, Type[] scripts, GameObject[] checkpoints, GameObject mainCam)
	{
		// Lap_count comes before the extra scripts, and its checkpoints and camera are set before
		// they are added, so their Awake finds it filled; checkpoints needs at least five entries.
		GameObject car = Make(name, tag, typeof(Rigidbody), typeof(Collider), typeof(Lap_count));
		car.rigidbody.isKinematic = true;
		Lap_count lap = car.GetComponent<Lap_count>();
		lap.Lap_count_1 = checkpoints[0];
		lap.Lap_count_2 = checkpoints[1];
		lap.Lap_count_3 = checkpoints[2];
		lap.Lap_count_4 = checkpoints[3];
		lap.Lap_count_5 = checkpoints[4];
		lap.Main_cam = mainCam;
		foreach (Type t in scripts)
			car.AddComponent(t);
		return car;
	}

	static GameObject Hud(string name, Rect inset)
	{
		GUITexture t = Make(name, null, typeof(GUITexture)).GetComponent<GUITexture>();
		// The object name doubles as the texture name; the inset is in pixels from the object's
		// position, which stays at the origin.
		t.texture = Art(name);
		t.pixelInset = inset;
		return t.gameObject;
	}

	/// <summary>
	/// A race on one track: the cars, the checkpoints, the intro and main cameras, the HUD, the touch
	/// pedals and the triggers the scripts react to.
	/// </summary>
	static void Track(string track)
	{
		RenderSettings.skybox = new Material { name = "scene skybox" };
		RenderSettings.fog = true;
		RenderSettings.fogColor = Color.white;

		GameObject[] numbers = new GameObject[4];
		for (int i = 0; i < 4; i++) {
			// For i = 0 to 3 this gives number_3, number_2, number_1 and number_go, all inactive,
			// so GameObject.Find cannot reach them until something activates them.
			numbers[i] = Make("number_" + (i < 3 ? "" + (3 - i) : "go"), null);
			numbers[i].SetActive(false);
		}
		GameObject[] checkpoints = new GameObject[5];
		for (int i = 0; i < 5; i++)
			checkpoints[i] = Make("Checkpoint" + (i + 1), null, typeof(Collider));
		GameObject mainCam = Make("Main Camera", "MainCamera", typeof(Camera));
		// The main camera starts inactive, so Camera.main is null and the scripts on it neither
		// get OnEnable nor start until it is activated.
		mainCam.SetActive(false);

		GameObject player = Car("PlayerCar", "Player", new Type[] { typeof(pauseMenu), typeof(NewDriving), typeof(Best_lap_script) }, checkpoints, mainCam);
		GameObject[] rivals = new GameObject[5];
		for (int i = 0; i < 5; i++) {
			rivals[i] = Car("Rival" + (i + 1), "othercar", new Type[] { typeof(AIDriverController), typeof(AIDriverMotor), typeof(AIRespawnController) }, checkpoints, mainCam);
			// Disabled rivals' respawn scripts get no Start or Update from Host.
			rivals[i].GetComponent<AIRespawnController>().enabled = false;
		}

		GameObject intro = Make("CamAnimation", null, typeof(Camera), typeof(Animation), typeof(animation_support_script));
		animation_support_script support = intro.GetComponent<animation_support_script>();
		support.main_cam = mainCam;
		support.animation_camera = intro;
		if (track == "australia")
			Make("CamAnimation01", null, typeof(Animation));

		// Start_light's Awake runs now, but its Start waits for mainCam to become active.
		Start_light lights = mainCam.AddComponent<Start_light>();
		lights.numbers_array = numbers;
		lights.player_car = player;
		lights.car1 = rivals[0];
		lights.car2 = rivals[1];
		lights.car3 = rivals[2];
		lights.car4 = rivals[3];
		lights.car5 = rivals[4];
		lights.animation_camera = intro;
		lights.sound_at_countdn = Sound("countdown");
		lights.sound_at_countdn_final = Sound("countdown final");

		GameObject raceNo = Make("race_No_text", null, typeof(GUIText));
		pauseMenu pause = player.GetComponent<pauseMenu>();
		pause.player_car = player;
		// Each chained assignment puts the same rival in both fields.
		pause.buggyExample1 = pause.car1 = rivals[0];
		pause.buggyExample2 = pause.car2 = rivals[1];
		pause.buggyExample3 = pause.car3 = rivals[2];
		pause.buggyExample4 = pause.car4 = rivals[3];
		pause.buggyExample5 = pause.car5 = rivals[4];
		pause.cam_animation = pause.animation_camera = intro;
		pause.numbers_array = numbers;
		pause.race_no_text = raceNo;
		pause.hudImage = Hud("hud", new Rect(0, 0, 845, 85)).GetComponent<GUITexture>();
		pause.logoImage = Hud("logo", new Rect(0, 0, 179, 156)).GetComponent<GUITexture>();
		pause.Lap_and_timeImage = Hud("Lap_and_time", new Rect(0, 0, 379, 103)).GetComponent<GUITexture>();
		pause.sound_at_countdn = Sound("countdown");
		pause.sound_at_countdn_final = Sound("countdown final");
		Best_lap_script best = player.GetComponent<Best_lap_script>();
		best.playercar = player;
		best.car1 = rivals[0];
		best.car3 = rivals[2];
		best.car4 = rivals[3];

		GameObject counterObject = new GameObject("counter");
		foreach (string child in new string[] { "go", "1", "2", "3" })
			new GameObject(child).transform.parent = counterObject.transform;
		counterObject.AddComponent<counter>();

		In_game_track_sel environment = Make("TrackEnvironment", null, typeof(In_game_track_sel)).GetComponent<In_game_track_sel>();
		environment.skybox_dry = new Material { name = "skybox_dry" };
		environment.skybox_wet = new Material { name = "skybox_wet" };
		environment.Dry_light = Make("Dry_light", null);
		// Only the dry light starts inactive; the wet light and the sun stay active.
		environment.Dry_light.SetActive(false);
		environment.Wet_Light = Make("Wet_Light", null);
		environment.sunLight = Make("sunLight", null);
		// The tags road, side_collider and sand tell the scripts which surface a trigger contact
		// came from.
		environment.Road = Make("Road", "road", typeof(Collider));
		Make("Wall", "side_collider", typeof(Collider));
		Make("Sand", "sand", typeof(Collider));

		foreach (bool reverse in new bool[] { false, true }) {
			GameObject p = Make(reverse ? "Reverse" : "pedal", null, typeof(GUITexture));
			// Positions are screen fractions: on an 800-pixel-wide screen the pedal's 128-pixel
			// square spans x 656 to 784, and Reverse spans 16 to 144.
			p.transform.position = new Vector3(reverse ? 0.1f : 0.9f, 0.15f, 0);
			p.GetComponent<GUITexture>().texture = Art(p.name);
			p.GetComponent<GUITexture>().pixelInset = new Rect(-64, -64, 128, 128);
			// Reverse is set after Awake has run, so Awake sees false for both pedals; Start sees
			// the real value.
			p.AddComponent<pedal>().Reverse = reverse;
		}

		Make("Sparks_left", null);
		Make("Sparks_Right", null);
		Make("LeftSide", null, typeof(Collider), typeof(left_spark_position_script)).GetComponent<left_spark_position_script>().playercar = player;
		Make("RightSide", null, typeof(Collider), typeof(right_spark_position_script1)).GetComponent<right_spark_position_script1>().playercar = player;
		Make("SpawnTrigger", null, typeof(Collider), typeof(SpawnDetect));
		Make("PositionCheck", null, typeof(Collider), typeof(Position_check));
		Ads();
	}

	static void CarSelect()
	{
		Make("Main Camera", "MainCamera", typeof(Camera));
		CarGUI cars = Make("CarSelect", null, typeof(CarGUI)).GetComponent<CarGUI>();
		cars.Header = Art("Header");
		cars.CarSelectionWin = Art("CarSelectionWin");
	}

	static void Lose()
	{
		Make("LoseScreen", null, typeof(LoseScreen)).GetComponent<LoseScreen>().Bg_Win = Art("Bg_Win");
	}

	static void OldMenu()
	{
		MenuGUI menu = Make("Menu", null, typeof(AudioSource), typeof(MenuGUI)).GetComponent<MenuGUI>();
		menu.screentitle = Art("screentitle");
		menu.tracktitle = Art("tracktitle");
		menu.board = Art("board");
		menu.dry_bg = Art("dry_bg");
		menu.wet_bg = Art("wet_bg");
		menu.drytitle = Art("drytitle");
		menu.wettitle = Art("wettitle");
		menu.chg_race_text = Art("chg_race_text");
	}
}
