using UnityEngine;
using PlayHaven;

// This is where all the business logic wrappers around our core plugin functionality should go.

public class PlayhavenIntegration : MonoBehaviour {

	private PlayHavenContentRequester contentRequester;

	private static PlayhavenIntegration _instance = null;
	/// <summary>
	/// Lazily finds the scene instance once; stays null if none exists, and later calls then throw.
	/// </summary>
	public static PlayhavenIntegration SharedInstance {
		get {
			if (_instance == null) {
				_instance = FindObjectOfType (typeof(PlayhavenIntegration)) as PlayhavenIntegration;
			}
			return _instance;
		}
	}
	
	// Use this for initialization
	void Start () {
		// Must run before ShowFullscreenAds, or the requester is still null and SendMessage
		// throws.
		contentRequester = FindObjectOfType(typeof(PlayHavenContentRequester)) as PlayHavenContentRequester;
	}
	
	// This is the call we will use to send off our notification to the plugin - This is a business rule.
	public void NotifytoPlayhaven ()
	{
		PlayHavenManager.instance.OpenNotification ();
	}

	/// <summary>
	/// Opens the notification first, then asks the requester to fetch content.
	/// </summary>
	public void ShowFullscreenAds() {
		// We are going to perform one of our API calls here:
		SharedInstance.NotifytoPlayhaven ();


		// This is where we send a the content request:
		contentRequester.SendMessage ("RequestPlayHavenContent");
	}
}
