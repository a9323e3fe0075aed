// Stand-in for the Ralletec mobile analytics plug-in: logs the start and each event with its
// arguments, and keeps the events. No analytics service is reached.
using System.Collections.Generic;
using UnityEngine;

public class RalletecMobileAnalyticsManager
{
	static RalletecMobileAnalyticsManager manager = new RalletecMobileAnalyticsManager();
	public static List<string> events = new List<string>();

	public static void Initialize(string appId, string gameId, string deviceId)
	{
		Debug.Log("Ralletec Initialize " + appId + " " + gameId + " " + deviceId);
	}

	public static RalletecMobileAnalyticsManager getInstance()
	{
		return manager;
	}

	public void SendEvent(string category, string action, string label, string value, string extra)
	{
		events.Add(category + "/" + action);
		Debug.Log("Ralletec SendEvent " + category + " " + action + " " + label + " " + value + " " + extra);
	}
}
