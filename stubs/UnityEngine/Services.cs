// Stand-in for the game engine's services (UnityEngine): time, screen, input, application, saved
// preferences, resources, device information, log and web requests, as the scripts use them.
// Not the engine.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net.Http;
using System.Runtime.InteropServices;
using System.Threading.Tasks;

namespace UnityEngine
{
	public enum KeyCode
	{
		None, Escape, LeftArrow, DownArrow
	}

	public enum TouchPhase
	{
		Began, Moved, Stationary, Ended, Canceled
	}

	/// <summary>
	/// The languages the scripts name, and Unknown.
	/// </summary>
	public enum SystemLanguage
	{
		Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English,
		Estonian, Faroese, Finnish, French, German, Greek, Hebrew, Icelandic, Indonesian, Italian, Japanese,
		Korean, Latvian, Lithuanian, Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian, Slovak,
		Slovenian, Spanish, Swedish, Thai, Turkish, Ukrainian, Vietnamese, Hungarian, Unknown
	}

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public int tapCount;
		public TouchPhase phase;
	}

	public static class Time
	{
		internal static double now;
		public static float timeScale = 1;

		/// <summary>
		/// Scaled time since the start: it stands still while timeScale is 0.
		/// </summary>
		public static float time {
			get { return (float)now; }
		}

		/// <summary>
		/// Fixed at timeScale over 30, the host's frame step; Unity measures the real time of the
		/// last frame.
		/// </summary>
		public static float deltaTime {
			get { return timeScale / 30f; }
		}
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 1024 by 768 here, unlike Unity, which reports the actual screen size.
		/// </summary>
		public static int width {
			get { return 1024; }
		}

		public static int height {
			get { return 768; }
		}
	}

	/// <summary>
	/// What the host gave for this frame.
	/// </summary>
	public static class Input
	{
		internal static KeyCode key;
		internal static List<Touch> touches = new List<Touch>();
		public static Vector3 mousePosition;
		public static bool multiTouchEnabled = true;

		/// <summary>
		/// Only the one key the host set for this frame counts; Unity tracks every key pressed in
		/// the frame.
		/// </summary>
		public static bool GetKeyDown(KeyCode k)
		{
			return k == key;
		}

		public static int touchCount {
			get { return touches.Count; }
		}

		public static Touch GetTouch(int index)
		{
			return touches[index];
		}
	}

	public static class Application
	{
		public static bool isEditor {
			get { return false; }
		}

		public static SystemLanguage systemLanguage {
			get {
				CultureInfo c = CultureInfo.CurrentCulture;
				while (!c.IsNeutralCulture && !c.Equals(CultureInfo.InvariantCulture))
					c = c.Parent;
				SystemLanguage language;
				if (c.Equals(CultureInfo.InvariantCulture) || !Enum.TryParse(c.EnglishName, out language))
					return SystemLanguage.Unknown;
				return language;
			}
		}

		/// <summary>
		/// Loads at the start of the next frame; a name the build lacks loads nothing.
		/// </summary>
		public static void LoadLevel(string name)
		{
			int index = Host.scenes.FindIndex(s => s.Key == name);
			if (index < 0)
				Debug.LogError("Level '" + name + "' (-1) couldn't be loaded because it has not been added to the build settings.");
			else
				LoadLevel(index);
		}

		public static void LoadLevel(int index)
		{
			Host.pendingScene = index;
		}

		/// <summary>
		/// Only logs in this stub; Unity opens the URL.
		/// </summary>
		public static void OpenURL(string url)
		{
			Debug.Log("Application.OpenURL " + url);
		}

		/// <summary>
		/// Only logs and sets Host.quit; Unity closes the application.
		/// </summary>
		public static void Quit()
		{
			Debug.Log("Application.Quit");
			Host.quit = true;
		}
	}

	/// <summary>
	/// Kept in the file the host names, so values last from one run to the next.
	/// </summary>
	public static class PlayerPrefs
	{
		internal static string path;
		internal static Dictionary<string, object> values = new Dictionary<string, object>();

		internal static void Load(string file)
		{
			path = file;
			values.Clear();
			if (!File.Exists(file))
				return;
			foreach (string line in File.ReadAllLines(file)) {
				string[] p = line.Split('\t');
				if (p.Length == 3)
					values[p[0]] = p[1] == "int" ? int.Parse(p[2], CultureInfo.InvariantCulture) : p[1] == "float" ? float.Parse(p[2], CultureInfo.InvariantCulture) : (object)p[2];
			}
		}

		static void Set(string key, object value)
		{
			values[key] = value;
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, object> v in values)
				lines.Add(v.Key + "\t" + (v.Value is int ? "int" : v.Value is float ? "float" : "string") + "\t" + Convert.ToString(v.Value, CultureInfo.InvariantCulture));
			if (path != null)
				File.WriteAllLines(path, lines);
		}

		static T Get<T>(string key, T empty)
		{
			object v;
			return values.TryGetValue(key, out v) && v is T ? (T)v : empty;
		}

		public static int GetInt(string key)
		{
			return Get(key, 0);
		}

		public static float GetFloat(string key)
		{
			return Get(key, 0f);
		}

		public static string GetString(string key)
		{
			return Get(key, "");
		}

		public static void SetInt(string key, int value)
		{
			Set(key, value);
		}

		public static void SetFloat(string key, float value)
		{
			Set(key, value);
		}

		public static void SetString(string key, string value)
		{
			Set(key, value);
		}
	}

	/// <summary>
	/// There is no art here: each path gets a blank placeholder named after it.
	/// </summary>
	public static class Resources
	{
		/// <summary>
		/// Every path gives a placeholder here, unlike Unity, which returns null for a path with no
		/// asset.
		/// </summary>
		public static Object Load(string path)
		{
			Object o;
			if (path.StartsWith("Sound/") || path.StartsWith("Sounds/"))
				o = new AudioClip();
			else if (path.StartsWith("Font/"))
				o = new Font();
			else
				o = new Texture2D(1, 1);
			o.name = path;
			return o;
		}
	}

	public static class SystemInfo
	{
		public static string deviceUniqueIdentifier {
			get { return File.Exists("/etc/machine-id") ? File.ReadAllText("/etc/machine-id").Trim() : Environment.MachineName; }
		}

		public static string operatingSystem {
			get { return RuntimeInformation.OSDescription; }
		}

		public static string deviceModel = Environment.MachineName;
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Host.Print(Convert.ToString(message));
		}

		public static void LogError(object message)
		{
			Host.Print("Error: " + message);
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	/// <summary>
	/// A real HTTP GET; the machine's HTTP_PROXY setting applies.
	/// </summary>
	public class WWW
	{
		static HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
		Task request;
		public string error;
		public string data;

		public WWW(string url)
		{
			request = Get(url);
		}

		async Task Get(string url)
		{
			try {
				HttpResponseMessage response = await client.GetAsync(url);
				data = await response.Content.ReadAsStringAsync();
				if (!response.IsSuccessStatusCode)
					error = (int)response.StatusCode + " " + response.ReasonPhrase;
			} catch (Exception e) {
				error = e.Message;
			}
		}

		public bool isDone {
			get { return request.IsCompleted; }
		}
	}
}
