using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the game as the example does: the scenes in build order, a PlayerPrefs file of the test's
/// own, and the engine's input. Every static of the game and the stand-ins starts afresh, as in a
/// new run. Web requests go through a proxy on this machine that records them; a run
/// starts once the splash's registration request is in.
/// </summary>
public abstract class Play : IDisposable
{
	protected static List<string> requests = new List<string>();
	protected string prefs = Path.GetTempFileName();
	static Dictionary<FieldInfo, object> initial;

	static Play()
	{
		TcpListener proxy = new TcpListener(IPAddress.Loopback, 0);
		proxy.Start();
		Environment.SetEnvironmentVariable("HTTP_PROXY", "http://127.0.0.1:" + ((IPEndPoint)proxy.LocalEndpoint).Port);
		new Thread(() => {
			while (true) {
				using (TcpClient c = proxy.AcceptTcpClient()) {
					StreamReader r = new StreamReader(c.GetStream());
					string line = r.ReadLine();
					while (!string.IsNullOrEmpty(r.ReadLine())) { }
					lock (requests)
						requests.Add(line);
					byte[] ok = System.Text.Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 0\r\nConnection: close\r\n\r\n");
					c.GetStream().Write(ok, 0, ok.Length);
				}
			}
		}) { IsBackground = true }.Start();
	}

	protected Play()
	{
		File.Delete(prefs);
		Restart();
	}

	/// <summary>
	/// A new run of the game on the same PlayerPrefs file.
	/// </summary>
	protected void Restart()
	{
		if (initial == null) {
			initial = new Dictionary<FieldInfo, object>();
			foreach (Assembly a in new[] { typeof(Menu_GUI).Assembly, typeof(Host).Assembly })
				foreach (Type t in a.GetTypes().Where(t => !t.Name.Contains("<") && !t.IsGenericTypeDefinition)) {
					RuntimeHelpers.RunClassConstructor(t.TypeHandle);
					foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
						if (!f.IsLiteral && !f.IsInitOnly)
							initial[f] = f.GetValue(null);
				}
		}
		foreach (KeyValuePair<FieldInfo, object> f in initial)
			f.Key.SetValue(null, f.Value is IList || f.Value is IDictionary ? Activator.CreateInstance(f.Value.GetType()) : f.Value);
		lock (requests)
			requests.Clear();
		Host.Begin(prefs, Scenes.BuildOrder);
		Host.Frame();
		AwaitRequest();
	}

	/// <summary>
	/// Waits up to 5 s for a web request to come in.
	/// </summary>
	protected static void AwaitRequest()
	{
		for (int i = 0; i < 500 && requests.Count == 0; i++)
			Thread.Sleep(10);
	}

	public void Dispose()
	{
		File.Delete(prefs);
	}

	protected static bool Drew(string name)
	{
		return Host.screen.Any(d => d.name == name || d.background == name);
	}

	protected static string Label(string style)
	{
		return Host.screen.Last(d => d.kind == "label" && d.name == style).text;
	}

	/// <summary>
	/// Clicks the middle of the last drawn button of that style name or background.
	/// </summary>
	protected static void Press(string button)
	{
		Drawn b = Host.screen.Last(d => d.kind == "button" && (d.name == button || d.background == button));
		Host.Click(b.rect.x + b.rect.width / 2, b.rect.y + b.rect.height / 2);
	}

	protected static bool Logged(string line)
	{
		return Host.log.Contains(line);
	}

	protected static T Get<T>(string name) where T : Component
	{
		return GameObject.Find(name).GetComponent<T>();
	}

	protected static GameObject Object(string name)
	{
		return Host.Objects.First(g => g.name == name);
	}

	protected static void Menu()
	{
		Host.Wait(13);
	}

	/// <summary>
	/// From the main menu's race button through the intro skip, and the countdown when asked.
	/// </summary>
	protected static void Race(bool countdown = true)
	{
		Press("racbtn");
		Host.Frame();
		Host.Frame();
		Press("SkipBtn");
		if (countdown)
			Host.Wait(6);
	}

	protected static void Lap(string car)
	{
		for (int i = 1; i <= 5; i++)
			Host.Trigger("Enter", car, "Checkpoint" + i);
		Host.Frame();
	}
}
