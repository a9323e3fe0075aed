/*
 * Drives the main menu from the splash on through the Play helpers: Menu() waits 13 s, Press
 * clicks the last drawn button matching a style or background name, and Drew searches the frame's
 * draw list. Each run starts with an empty PlayerPrefs file, so the defaults are easy, the india
 * track and no changed lap count.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The main menu (Menu_GUI) from the splash on.
/// </summary>
public class MenuTests : Play
{
	[Fact]
	public void SplashShowsTenSecondsThenTheMenuWithItsAds()
	{
		// Eight seconds in, the splash is still up with no menu and no music; five more make 13 s,
		// the same wait Menu() uses.
		Host.Wait(8);
		Assert.Equal("main_menu", Host.scene);
		Assert.True(Drew("TwistedMachines3D/final png/Twisted machines 3d Splash_final copy"));
		Assert.False(Drew("racbtn"));
		Assert.False(Get<AudioSource>("MenuBGSound").enabled);
		Host.Wait(5);
		foreach (string button in new[] { "racbtn", "custbtn", "setting", "BottomMenu/01", "BottomMenu/03" })
			Assert.True(Drew(button), button);
		Assert.True(AdMobAndroid.bannerUp);
		Assert.True(Logged("PlayHaven RequestPlayHavenContent"));
		Assert.True(Get<AudioSource>("MenuBGSound").enabled);
	}

	[Fact]
	public void RaceNowShowsTheCardLogsAndLoadsTheStoredTrack()
	{
		Menu();
		Press("racbtn");
		foreach (string art in new[] { "easy", "03", "01_ INDIA" })
			Assert.True(Drew("TwistedMachines3D/final png/loading/" + art), art);
		Assert.Equal(new[] { "Race Now", "Easy" }, FlurryAndroid.events);
		Assert.Equal(new[] { "MainMenu/RaceNow", "RaceNow/Easy" }, RalletecMobileAnalyticsManager.events);
		// The scene load lands on the next frame.
		Host.Frame();
		Assert.Equal("UltimateRace_india_track", Host.scene);
	}

	[Fact]
	public void DifficultyIsStoredHighlightedAndSetsTheLaps()
	{
		Menu();
		Press("custbtn");
		Press("levelbtn");
		Press("hardbtn");
		Host.Frame();
		Assert.Equal("hard", PlayerPrefs.GetString("Level"));
		Assert.True(SpalshTimer.difficult_level_selected && !SpalshTimer.easy_level_selected);
		Assert.True(Drew("Buttons/hard_2") && Drew("Buttons/easy_1"));
		Press("backbtn");
		Press("playbtn");
		Host.Frame();
		// With no changed lap count, hard gives five laps.
		Assert.Equal(5, Get<Lap_count>("PlayerCar").Total_lap);
	}

	[Fact]
	public void AChangedLapCountOverridesTheDifficultyDefault()
	{
		Menu();
		Press("custbtn");
		Press("levelbtn");
		Press("mediumbtn");
		Press("backbtn");
		Press("lap_btn");
		// Laps start at 1, so one plus makes 2; the changed count wins over medium's default, so
		// the card shows 02 and the car gets two laps.
		Press("plusbtnstyle");
		Press("backbtn");
		Press("playbtn");
		Assert.True(Drew("TwistedMachines3D/final png/loading/medium"));
		Assert.True(Drew("TwistedMachines3D/final png/loading/02"));
		Assert.False(Drew("TwistedMachines3D/final png/loading/04"));
		Host.Frame();
		Assert.Equal(2, Get<Lap_count>("PlayerCar").Total_lap);
	}

	[Fact]
	public void LapsStayWithinOneAndFive()
	{
		Menu();
		Press("custbtn");
		Press("lap_btn");
		// Minus is hidden at 1 and plus at 5; four presses each way walk the whole range, and the
		// pluses leave IsLapCountChange set.
		Assert.False(Drew("minusbtnstyle"));
		for (int i = 0; i < 4; i++)
			Press("plusbtnstyle");
		Assert.Equal(5, PlayerPrefs.GetInt("Lapcount"));
		Assert.Equal(1, PlayerPrefs.GetInt("IsLapCountChange"));
		Assert.False(Drew("plusbtnstyle"));
		Assert.Equal("5", Label("lbllaptextstyle"));
		for (int i = 0; i < 4; i++)
			Press("minusbtnstyle");
		Assert.Equal(1, PlayerPrefs.GetInt("Lapcount"));
		Assert.False(Drew("minusbtnstyle"));
	}

	[Fact]
	public void TrackArrowsStepTheTracksAndALaterLaunchKeepsIt()
	{
		Menu();
		Press("custbtn");
		Press("trackbtn");
		Assert.Equal("india", PlayerPrefs.GetString("CurrentTrack"));
		Press("track_left_button");
		Press("track_left_button");
		Assert.True(Drew("Tracks/singaporetrack"));
		Assert.Equal("canada", PlayerPrefs.GetString("CurrentTrack"));
		Assert.False(Drew("track_left_button"));
		// Restart keeps the same PlayerPrefs file, so canada carries into the new run's race.
		Restart();
		Menu();
		Race(false);
		Assert.Equal("UltimateRace_canada_track", Host.scene);
	}

	[Fact]
	public void PlayFromCustomizeRacesLikeRaceNow()
	{
		Menu();
		Press("custbtn");
		Press("playbtn");
		Assert.True(Drew("TwistedMachines3D/final png/loading/loading"));
		Assert.Equal(new[] { "Customize", "Easy" }, FlurryAndroid.events);
		Host.Frame();
		Assert.Equal("UltimateRace_india_track", Host.scene);
	}

	[Fact]
	public void SettingsSwitchSoundAndOpenTheTutorial()
	{
		Menu();
		Press("setting");
		// soundON is inverted: 1 means muted with the listener volume at 0, and pressing again
		// restores both.
		Press("sound");
		Assert.Equal(1, PlayerPrefs.GetInt("soundON"));
		Assert.Equal(0, AudioListener.volume);
		Press("sound");
		Assert.Equal(0, PlayerPrefs.GetInt("soundON"));
		Assert.Equal(1, AudioListener.volume);
		Press("tutorialbtn");
		Assert.True(Drew("TwistedMachines3D/final png/tutorial_01/TM3D_Help_Android"));
		Press("backbtn");
		Host.Frame();
		Assert.True(Drew("tutorialbtn"));
	}

	[Fact]
	public void BackKeyLeavesSubScreensThenAsksToQuit()
	{
		Menu();
		Press("custbtn");
		Press("levelbtn");
		// Escape steps back one screen at a time, and on the menu itself it opens the quit popup.
		Host.Key(KeyCode.Escape);
		Host.Frame();
		Assert.True(Drew("lap_btn"));
		Host.Key(KeyCode.Escape);
		Host.Frame();
		Assert.True(Drew("racbtn"));
		Host.Key(KeyCode.Escape);
		Assert.True(Drew("HomePage/popup_bg copy"));
		// A click at (600, 480) dismisses the popup; one at (300, 480) confirms and quits.
		Host.Click(600, 480);
		Host.Frame();
		Assert.False(Drew("HomePage/popup_bg copy"));
		Press("custbtn");
		Host.Frame();
		Assert.True(Drew("levelbtn"));
		Host.Key(KeyCode.Escape);
		Host.Key(KeyCode.Escape);
		Host.Click(300, 480);
		Assert.True(Host.quit);
	}

	[Fact]
	public void RateUsOpensItsUrlAndTheBannerComesBackOnceAfterResume()
	{
		Menu();
		Press("BottomMenu/01");
		Assert.True(Logged("Application.OpenURL https://play.google.com/store/apps/details?id=com.seldetro.tm3d"));
		Press("BottomMenu/03");
		Assert.True(Logged("Application.OpenURL https://www.facebook.com/seldetro"));
		Assert.False(AdMobAndroid.bannerUp);
		// The banner returns between 1.9 and 2.1 s after resuming; the second resume creates none,
		// so the two createBanner lines are the menu's and the first resume's.
		Host.ApplicationPause(false);
		Host.Wait(1.9f);
		Assert.False(AdMobAndroid.bannerUp);
		Host.Wait(0.2f);
		Assert.True(AdMobAndroid.bannerUp);
		Host.ApplicationPause(false);
		Host.Wait(2.1f);
		Assert.Equal(2, Host.log.Count(l => l.StartsWith("AdMob createBanner")));
	}
}
