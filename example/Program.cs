/*
 * Runs the game headless from text commands on standard input. Main hands Host the build order and
 * runs one frame so that scene 0 exists. Each nonblank line's words then go to Run, which either
 * drives Host (time, input, triggers, messages, pause, loads) or prints a report.
 */
using System;
using System.Globalization;
using System.IO;
using UnityEngine;

/// <summary>
/// Plays the engine player's part: starts on scene 0 and runs the commands read from standard input,
/// one a line, until the input ends or the game quits.
/// </summary>
public static class Program {

	public static void Main()
	{
		Host.echo = Console.Out;
		// Begin only marks scene 0 as pending; the Frame after it builds the scene, so the first
		// command already finds its objects.
		Host.Begin("playerprefs.txt", Scenes.BuildOrder);
		Host.Frame();
		string line;
		// Host.quit is checked before each read, so once a command sets it, the rest of the input
		// is left unread.
		while (!Host.quit && (line = Console.ReadLine()) != null) {
			// RemoveEmptyEntries stops runs of spaces from making empty words; a blank line gives
			// no words and is skipped.
			string[] w = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (w.Length > 0)
				Run(w);
		}
	}

	static float Number(string s)
	{
		// The invariant culture makes "0.5" parse the same on any machine; text that is not a
		// number throws, and nothing here catches it.
		return float.Parse(s, CultureInfo.InvariantCulture);
	}

	static void Run(string[] w)
	{
		switch (w[0]) {
		case "wait":
			// Host.Wait rounds to whole frames at 30 a second, so "wait 0.5" runs 15 frames.
			Host.Wait(Number(w[1]));
			break;
		case "click":
			Host.Click(Number(w[1]), Number(w[2]));
			break;
		case "key":
			Host.Key((KeyCode)Enum.Parse(typeof(KeyCode), w[1]));
			break;
		case "touch":
			Host.Touch((TouchPhase)Enum.Parse(typeof(TouchPhase), w[1]), Number(w[2]), Number(w[3]));
			break;
		case "enter":
		case "stay":
		case "exit":
			// "enter" becomes "Enter", so both named objects get OnTriggerEnter.
			Host.Trigger(char.ToUpper(w[0][0]) + w[0].Substring(1), w[1], w[2]);
			break;
		case "send":
			Host.Send(w[1], w[2]);
			break;
		case "pause":
		case "resume":
			Host.ApplicationPause(w[0] == "pause");
			break;
		case "load":
			Application.LoadLevel(w[1]);
			Host.Frame();
			break;
		case "screen":
			Console.WriteLine("scene " + Host.scene);
			foreach (Drawn d in Host.screen)
				Console.WriteLine(d);
			Console.WriteLine("AudioListener volume " + AudioListener.volume + " pause " + AudioListener.pause);
			foreach (GameObject g in Host.Objects)
				foreach (Component c in g.GetComponents())
					if (c is AudioSource)
						Console.WriteLine("AudioSource " + g.name + " clip " + ((AudioSource)c).clip + " enabled " + ((AudioSource)c).enabled + " playing " + ((AudioSource)c).isPlaying);
			Console.WriteLine("RenderSettings skybox " + RenderSettings.skybox + " fog " + RenderSettings.fog + " fogColor " + RenderSettings.fogColor);
			break;
		case "show":
			foreach (GameObject g in Host.Objects)
				if (g.name == string.Join(" ", w, 1, w.Length - 1)) {
					Console.WriteLine(g.name + " active " + g.activeInHierarchy + " position " + g.transform.position + " rotation " + g.transform.rotation);
					foreach (Component c in g.GetComponents()) {
						string s = "  " + c.GetType().Name;
						if (c is Behaviour)
							s += " enabled " + ((Behaviour)c).enabled;
						if (c is Rigidbody)
							s += " isKinematic " + ((Rigidbody)c).isKinematic + " velocity " + ((Rigidbody)c).velocity;
						Console.WriteLine(s);
					}
				}
			break;
		case "prefs":
			if (File.Exists("playerprefs.txt"))
				Console.Write(File.ReadAllText("playerprefs.txt"));
			break;
		default:
			Console.WriteLine("unknown command " + w[0]);
			break;
		}
	}
}
