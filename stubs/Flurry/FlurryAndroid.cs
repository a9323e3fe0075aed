// Stand-in for the Flurry Android analytics plug-in: logs each session start and event and keeps
// the events. No analytics service is reached.
using System.Collections.Generic;
using UnityEngine;

public static class FlurryAndroid
{
	public static List<string> events = new List<string>();

	public static void onStartSession(string apiKey, bool arg1, bool arg2)
	{
		Debug.Log("Flurry onStartSession " + apiKey + " " + arg1 + " " + arg2);
	}

	public static void logEvent(string eventName)
	{
		events.Add(eventName);
		Debug.Log("Flurry logEvent " + eventName);
	}
}
