/*
 * Runs races on the stored track, india by default, starting from the main menu: the constructor
 * waits out the splash, Race presses race, skips the intro and by default waits the 6 s countdown,
 * and Lap fires Enter triggers on Checkpoint1 to Checkpoint5 and then a frame. Touches at (921,
 * 115) and (102, 115) work the pedals.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>
/// A race on a track scene, reached from the main menu.
/// </summary>
public class RaceTests : Play
{
	/// <summary>
	/// Runs after Play's constructor, so every test starts 13 s in, on the main menu.
	/// </summary>
	public RaceTests()
	{
		Menu();
	}

	[Fact]
	public void IntroEndsOnItsClipEventAndPlaysTheNamedClips()
	{
		Race(false);
		Assert.True(Object("Main Camera").activeInHierarchy && !Object("CamAnimation").activeInHierarchy);
		Restart();
		Menu();
		// Without the skip, messages drive the intro: AnimationNEW_2 plays the clip NEW_2, and
		// anim_complete swaps to the main camera as the skip does.
		Press("racbtn");
		Host.Wait(0.1f);
		Host.Send("CamAnimation", "AnimationNEW_2");
		Assert.True(Get<Animation>("CamAnimation").IsPlaying("NEW_2"));
		Assert.False(Object("Main Camera").activeInHierarchy);
		Host.Send("CamAnimation", "anim_complete");
		Assert.True(Object("Main Camera").activeInHierarchy);
		Assert.False(Object("CamAnimation").activeInHierarchy);
	}

	[Fact]
	public void CountdownShowsTheNumbersThenReleasesTheCars()
	{
		Race(false);
		// Timed from the skip: at 1.6 s the 3 shows, at 2.6 s the 2 replaces it with rivals still
		// kinematic, and by 5.6 s go is gone and the cars are free, inside Race()'s 6 s wait.
		Host.Wait(1.6f);
		Assert.True(Object("number_3").activeInHierarchy);
		Host.Wait(1);
		Assert.True(Object("number_2").activeInHierarchy && !Object("number_3").activeInHierarchy);
		Assert.True(Get<Rigidbody>("Rival1").isKinematic);
		Host.Wait(3);
		Assert.False(Object("number_go").activeInHierarchy);
		Assert.True(Get<Start_light>("Main Camera").playStart);
		Assert.False(Get<Rigidbody>("PlayerCar").isKinematic);
		Assert.True(Get<AIRespawnController>("Rival5").enabled && !Get<Rigidbody>("Rival5").isKinematic);
	}

	[Fact]
	public void CheckpointsInOrderCountLapsAndTheHudShowsTimeAndLap()
	{
		Race();
		Host.Touch(TouchPhase.Stationary, 921, 115);
		// Ten seconds after the countdown, the first lap takes lap_count from 1 to 2 with a bonus
		// of 150, and its time of 10 to 11 s shows timing starts at go.
		Host.Wait(10);
		Lap("PlayerCar");
		Lap_count lap = Get<Lap_count>("PlayerCar");
		Assert.Equal(2, lap.lap_count);
		Assert.Equal(150, lap.bonus);
		Assert.InRange(lap.time_to_complete_lap_2, 10, 11);
		Host.Wait(1);
		// The header shows lap over total, 3 for easy, and the time as minutes:seconds:fraction.
		Assert.Equal("2/3", Label("lblheaderstyle"));
		Assert.Matches("^0:1[12]:[0-9]+$", Host.screen.First(d => d.name == "lblheaderstyle").text);
		Lap("PlayerCar");
		Lap("PlayerCar");
		Assert.True(lap.Race_completed);
		Assert.Equal("3/3", Label("lblheaderstyle"));
	}

	[Fact]
	public void CheckpointsOutOfOrderCountNoLap()
	{
		Race();
		// Out of order, no lap counts; yet the 1 from that batch still stands, so 2, 3, 4 and 5
		// alone then complete the lap.
		foreach (int i in new[] { 2, 1, 3, 5, 4 })
			Host.Trigger("Enter", "PlayerCar", "Checkpoint" + i);
		Host.Frame();
		Assert.Equal(1, Get<Lap_count>("PlayerCar").lap_count);
		foreach (int i in new[] { 2, 3, 4, 5 })
			Host.Trigger("Enter", "PlayerCar", "Checkpoint" + i);
		Host.Frame();
		Assert.Equal(2, Get<Lap_count>("PlayerCar").lap_count);
	}

	[Fact]
	public void BestLapIsTheFastestLapInHundredthsShownAsMinutesSecondsHundredths()
	{
		Race();
		Host.Wait(70);
		Lap("PlayerCar");
		Host.Wait(65);
		Lap("PlayerCar");
		// The 65 s second lap beats the 70 s first and is stored in hundredths: d = 6500 gives
		// 6500 / 6000 = 1 minute, 500 / 100 = 5 seconds and 0 hundredths, shown unpadded as 1:5:0;
		// the ranges allow for frame steps.
		int d = (int)PlayerPrefs.GetFloat("BestLapTime");
		Assert.InRange(d, 6490, 6510);
		Assert.Equal(d / 6000 + ":" + d % 6000 / 100 + ":" + d % 100, Label("lblheaderstyle1"));
		Assert.Matches("^1:(4:9[0-9]|5:[0-9])$", Label("lblheaderstyle1"));
	}

	[Fact]
	public void PauseStopsTimeAndItsMenuSwitchesSoundAndRestarts()
	{
		Race();
		Press("Pause");
		Assert.Equal(0, Time.timeScale);
		Assert.True(Logged("PlayHaven RequestPlayHavenContent"));
		Host.Frame();
		Assert.True(Drew("resume") && Drew("rstar") && Drew("menu"));
		// Sound_on sets soundON to 1 and pauses the listener, the same inverted meaning as on the
		// menu.
		Press("Sound_on");
		Assert.Equal(1, PlayerPrefs.GetInt("soundON"));
		Assert.True(AudioListener.pause);
		Host.Key(KeyCode.Escape);
		Press("resume");
		Assert.Equal(1, Time.timeScale);
		Host.Key(KeyCode.Escape);
		Assert.Equal(0, Time.timeScale);
		GameObject car = GameObject.Find("PlayerCar");
		Press("rstar");
		Host.Frame();
		Assert.Equal("UltimateRace_india_track", Host.scene);
		Assert.NotSame(car, GameObject.Find("PlayerCar"));
		Assert.DoesNotContain(Host.log, l => l.StartsWith("Error"));
	}

	[Fact]
	public void PlayerFirstWinsAndTheWinScreenLeadsToTheMenu()
	{
		Race();
		Lap("PlayerCar");
		Lap("PlayerCar");
		Lap("PlayerCar");
		// 3.1 s after the player's third lap the win screen is up, rivals are frozen and two score
		// labels show; Easy in the event comes from the default difficulty.
		Host.Wait(3.1f);
		Assert.True(Drew("TwistedMachines3D/final png/TM You win copy"));
		Assert.True(Get<Rigidbody>("Rival3").isKinematic);
		Assert.Equal(2, Host.screen.Count(d => d.name == "style_score"));
		Press("menu");
		Assert.Contains("RaceEnd_Won_Easy", FlurryAndroid.events);
		Host.Frame();
		Assert.Equal("main_menu", Host.scene);
		Assert.False(AudioListener.pause);
	}

	[Fact]
	public void RivalFirstLosesAndTheLoseScreenReplays()
	{
		Race();
		Lap("PlayerCar");
		for (int i = 0; i < 3; i++)
			Lap("Rival2");
		Lap("PlayerCar");
		// Once Rival2 has finished, youLose is set, but the lose screen waits for the player's own
		// last lap, which leaves rank 2; replay clears youLose and reloads the track fresh.
		Host.Wait(3.1f);
		Assert.Equal(1, PlayerPrefs.GetInt("youLose"));
		Assert.False(Drew("TwistedMachines3D/final png/TM You lose copy"));
		Lap("PlayerCar");
		Host.Frame();
		Assert.Equal("2", NewDriving.my_rank);
		Assert.True(Drew("TwistedMachines3D/final png/TM You lose copy"));
		Press("replay_btn");
		Assert.Contains("RaceEnd_LOST_Easy", FlurryAndroid.events);
		Assert.Equal(0, PlayerPrefs.GetInt("youLose"));
		Host.Frame();
		Assert.Equal("UltimateRace_india_track", Host.scene);
		Assert.False(Get<Lap_count>("PlayerCar").Race_completed);
		Assert.False(AudioListener.pause);
		Press("SkipBtn");
		Host.Wait(6);
		for (int i = 0; i < 3; i++)
			Lap("Rival2");
		for (int i = 0; i < 3; i++)
			Lap("PlayerCar");
		Host.Wait(3.1f);
		Press("menu");
		Host.Frame();
		Assert.True(Get<AudioSource>("MenuBGSound").enabled);
	}

	[Fact]
	public void AppPauseOpensThePauseMenuUntilAResultIsIn()
	{
		Race();
		Host.ApplicationPause(true);
		Host.Frame();
		Assert.True(pauseMenu.is_paused);
		Assert.True(Drew("resume"));
		Press("resume");
		for (int i = 0; i < 3; i++)
			Lap("PlayerCar");
		// With a result in, an app pause no longer opens the pause menu.
		Host.ApplicationPause(true);
		Host.Frame();
		Assert.False(pauseMenu.is_paused);
	}

	[Fact]
	public void DryTrackGetsTheDrySkyboxNoFogAndTheDryLight()
	{
		Race(false);
		Assert.Equal("skybox_dry", RenderSettings.skybox.name);
		Assert.False(RenderSettings.fog);
		Assert.True(Object("Dry_light").activeInHierarchy);
		Restart();
		// Set before the menu so Race Now picks canada, which shares the dry skybox and uses a
		// grey fog colour.
		PlayerPrefs.SetString("CurrentTrack", "canada");
		Menu();
		Race(false);
		Assert.Equal("UltimateRace_canada_track", Host.scene);
		Assert.Equal("skybox_dry", RenderSettings.skybox.name);
		Assert.Equal(Color.grey, RenderSettings.fogColor);
	}

	[Fact]
	public void PedalStepsSpeedThatDrivesTheCarAndFallsAfterRelease()
	{
		Race();
		Host.Touch(TouchPhase.Stationary, 921, 115);
		Host.Touch(TouchPhase.Stationary, 921, 115);
		// Two stationary right touches take the pedal to 1, which a frame later drives the car at
		// 30; released, it falls to about 0.68 after 1 s and 0 by 4 s, and each left touch then
		// steps 0.5 toward -1.
		Assert.Equal(1f, pedal.speed);
		Host.Frame();
		Assert.Equal(30f, Get<Rigidbody>("PlayerCar").velocity.magnitude, 3);
		Assert.Equal(30f, NewDriving.currentSpeed, 3);
		Host.Touch(TouchPhase.Ended, 921, 115);
		Host.Wait(1);
		Assert.InRange(pedal.speed, 0.65f, 0.71f);
		Host.Wait(3);
		Assert.Equal(0f, pedal.speed);
		Host.Touch(TouchPhase.Stationary, 102, 115);
		Assert.Equal(-0.5f, pedal.speed);
		Host.Touch(TouchPhase.Stationary, 102, 115);
		Assert.Equal(-1f, pedal.speed);
	}

	[Fact]
	public void SparksShowWhileAMovingCarTouchesAWallOrSand()
	{
		Race();
		Host.Trigger("Enter", "LeftSide", "Wall");
		Host.Frame();
		// Wall contact alone gives no sparks; only after a throttle touch has the car moving do
		// Stay and Enter show them.
		Assert.False(Object("Sparks_left").activeInHierarchy);
		Host.Touch(TouchPhase.Stationary, 921, 115);
		Host.Frame();
		Host.Trigger("Stay", "LeftSide", "Wall");
		Host.Trigger("Enter", "RightSide", "Sand");
		Host.Frame();
		Assert.True(Object("Sparks_left").activeInHierarchy && Object("Sparks_Right").activeInHierarchy);
		Host.Trigger("Exit", "LeftSide", "Wall");
		Host.Frame();
		Assert.False(Object("Sparks_left").activeInHierarchy);
	}

	[Fact]
	public void RoadContactResetsTheHeadingHalfASecondLater()
	{
		Race(false);
		Transform car = GameObject.Find("PlayerCar").transform;
		Host.Trigger("Enter", "SpawnTrigger", "Road");
		// The heading is reset between 0.4 and 0.6 s after road contact.
		Host.Wait(0.4f);
		Assert.Equal(Quaternion.identity, car.rotation);
		Host.Wait(0.2f);
		Assert.Equal(Quaternion.Euler(0.01942444f, 52.92279f, 0.01132202f), car.rotation);
	}

	[Fact]
	public void CounterHidesItsChildrenAtStart()
	{
		Race(false);
		foreach (string child in new[] { "go", "1", "2", "3" })
			Assert.False(Object(child).activeSelf);
	}

	[Fact]
	public void PositionCheckRecordsTheCarInTheTriggersSpace()
	{
		Race(false);
		Transform trigger = GameObject.Find("PositionCheck").transform;
		trigger.position = new Vector3(5, 0, 0);
		trigger.rotation = Quaternion.Euler(0, 90, 0);
		GameObject.Find("PlayerCar").transform.position = new Vector3(15, 0, 0);
		Host.Trigger("Stay", "PositionCheck", "PlayerCar");
		// relativePosition is private, so it is read by reflection. The car sits 10 along world x
		// from the trigger, and a 90 degree yaw turns the trigger's local z onto world x, so the
		// offset reads (0, 0, 10) in its space.
		Vector3 p = (Vector3)typeof(Position_check).GetField("relativePosition", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Get<Position_check>("PositionCheck"));
		Assert.Equal(10f, p.z, 3);
		Assert.Equal(0f, p.x, 3);
	}
}
