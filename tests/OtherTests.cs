/*
 * Covers the splash timer, the device registration request that Play's local proxy records, the
 * ads start-up, the GameManager that persists across loads, and scenes loaded directly with
 * Application.LoadLevel because no menu leads to them. Every test begins as Play leaves it: on the
 * splash, one frame in.
 */
using System;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Web;
using UnityEngine;
using Xunit;

/// <summary>
/// The splash scene's services, the ads, and the scenes that the project names no way to.
/// </summary>
public class OtherTests : Play
{
	[Fact]
	public void SplashTimerLoadsTheMainMenuAfterTwoSeconds()
	{
		Assert.Equal("splash", Host.scene);
		Host.Wait(1.9f);
		Assert.Equal("splash", Host.scene);
		Host.Wait(0.2f);
		Assert.Equal("main_menu", Host.scene);
	}

	/// <summary>
	/// Restarts under the given culture, restoring the old one even if the restart throws, and
	/// returns the one recorded request line unescaped; Single throws unless exactly one request
	/// arrived.
	/// </summary>
	string Registration(string culture)
	{
		CultureInfo was = CultureInfo.CurrentCulture;
		CultureInfo.CurrentCulture = new CultureInfo(culture);
		try {
			Restart();
		} finally {
			CultureInfo.CurrentCulture = was;
		}
		lock (requests)
			return Uri.UnescapeDataString(requests.Single());
	}

	[Fact]
	public void DeviceRegistrationSendsOneRequestWithTheDeviceDetails()
	{
		string model = Environment.MachineName;
		string request = Registration("en-GB");
		Assert.StartsWith("GET http://global.example/TwistedMachine3D/enterDetailsAndroid.php?app=1.0&dev=" + model + "&os=", request);
		Assert.Contains("&os=" + SystemInfo.operatingSystem.Substring(10, 6).Trim() + "&", request);
		// The reported device model equals the machine name here, and its first space-separated
		// word is expected as manf.
		Assert.Contains("&imi=" + File.ReadAllText("/etc/machine-id").Trim() + "&manf=" + model.Split(' ')[0] + "&", request);
		Assert.Contains("&lan=en&gid=61 ", request);
		SystemInfo.deviceModel = "Galaxy S6 Edge+";
		// Clearing first lets Single see only the request from the reloaded splash.
		lock (requests)
			requests.Clear();
		Application.LoadLevel("splash");
		Host.Frame();
		AwaitRequest();
		// A recorded line is method, URL and protocol, so the second word is the URL.
		// ParseQueryString turns a raw plus into a space, so dev keeping its plus shows that the
		// request encodes it.
		NameValueCollection query = HttpUtility.ParseQueryString(new Uri(requests.Single().Split(' ')[1]).Query);
		Assert.Equal("Galaxy S6 Edge+", query["dev"]);
		Assert.Equal("Galaxy", query["manf"]);
	}

	[Fact]
	public void LanguageCodesCoverTurkishAndUnknown()
	{
		Assert.Contains("&lan=tk&", Registration("tr-TR"));
		// An empty culture name gives the invariant culture, which maps to unk.
		Assert.Contains("&lan=unk&", Registration(""));
	}

	[Fact]
	public void AdsStartThePluginAndFullscreenAdsOpenTheNotificationThenRequestContent()
	{
		Host.Wait(2.1f);
		Assert.True(Logged("AdMob init YOUR_ADMOB_PUBLISHER_ID"));
		PlayhavenIntegration.SharedInstance.ShowFullscreenAds();
		// These two log lines must come last, in this order.
		Assert.Equal(new[] { "PlayHaven OpenNotification", "PlayHaven RequestPlayHavenContent" }, Host.log.Skip(Host.log.Count - 2));
	}

	[Fact]
	public void GameManagerKeepsOneInstanceAcrossSceneLoads()
	{
		Host.Wait(2.1f);
		GameManager first = GameManager.current;
		Application.LoadLevel("main_menu");
		Host.Frame();
		Host.Frame();
		// After the reload the same instance stays current, and the menu music object is not
		// duplicated.
		Assert.Same(first, GameManager.current);
		Assert.Single(Host.Objects, g => g.name == "MenuBGSound");
	}

	[Fact]
	public void CarSelectionDrawsAndItsBackButtonAsksForAMissingScene()
	{
		Application.LoadLevel("car_select");
		Host.Frame();
		Host.Frame();
		Assert.True(Drew("Header") && Drew("CarSelectionWin"));
		Press("backbtn");
		Host.Frame();
		// The back button asks for a scene missing from the build order, so nothing loads and the
		// scene stays.
		Assert.True(Logged("Error: Level 'Custom' (-1) couldn't be loaded because it has not been added to the build settings."));
		Assert.Equal("car_select", Host.scene);
	}

	[Fact]
	public void LoseScreenDrawsItsBackgroundAndButtons()
	{
		Application.LoadLevel("lose");
		Host.Frame();
		Host.Frame();
		Assert.True(Drew("Bg_Win") && Drew("mainmenubtn") && Drew("reloadgame"));
	}

	[Fact]
	public void OlderMenuTracksButtonOpensTheTracksBoard()
	{
		Application.LoadLevel("menu");
		Host.Frame();
		Host.Frame();
		Assert.True(Drew("screentitle"));
		Press("tracks");
		Host.Frame();
		Assert.True(Drew("tracktitle") && Drew("board") && Drew("Leftarrow") && Drew("Rightarrow"));
		Press("Leftarrow");
		Host.Frame();
		Assert.True(Drew("wet_bg") && Drew("wettitle") && !Drew("dry_bg"));
		Press("backbtn");
		Host.Frame();
		Assert.True(Drew("screentitle"));
	}
}
