// Stand-in for the game engine's player loop (UnityEngine): the host side that names the scenes, runs
// one frame at a time and gives the frame's input, trigger contacts, messages and application pause.
// The example and the tests drive it. Not the engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		internal class Invoke
		{
			public MonoBehaviour owner;
			public string method;
			public float next;
			public float rate;
		}

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public float until;
			public WWW www;
			public int frame;
		}

		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static List<Object> destroyQueue = new List<Object>();
		internal static List<Invoke> invokes = new List<Invoke>();
		static List<Routine> routines = new List<Routine>();
		static Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
		internal static List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
		internal static int pendingScene = -1;
		static int frame;

		/// <summary>
		/// Every line the engine printed, and where else it goes (standard output in the example).
		/// </summary>
		public static List<string> log = new List<string>();
		public static TextWriter echo;
		public static bool quit;
		public static string scene;
		public static List<Drawn> screen = new List<Drawn>();

		/// <summary>
		/// Names the scenes in build order, opens the preferences file and loads scene 0 on the first
		/// frame.
		/// </summary>
		public static void Begin(string prefsFile, params KeyValuePair<string, Action>[] buildOrder)
		{
			scenes = new List<KeyValuePair<string, Action>>(buildOrder);
			PlayerPrefs.Load(prefsFile);
			pendingScene = 0;
		}

		public static IEnumerable<GameObject> Objects {
			get { return objects.ToArray(); }
		}

		internal static void Print(string line)
		{
			log.Add(line);
			if (echo != null)
				echo.WriteLine(line);
		}

		internal static Type FindType(string className)
		{
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
				foreach (Type t in a.GetTypes())
					if (t.Name == className && typeof(Component).IsAssignableFrom(t))
						return t;
			return null;
		}

		/// <summary>
		/// Calls a script's method by name, private ones too. An exception is logged, as the engine
		/// does, and the frame goes on.
		/// </summary>
		internal static object Call(Component c, string name, params object[] args)
		{
			(Type, string, int) key = (c.GetType(), name, args.Length);
			MethodInfo m;
			if (!methods.TryGetValue(key, out m)) {
				m = null;
				for (Type t = c.GetType(); t != null && m == null; t = t.BaseType)
					foreach (MethodInfo candidate in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (candidate.Name == name && candidate.GetParameters().Length == args.Length)
							m = candidate;
				methods[key] = m;
			}
			if (m == null)
				return null;
			try {
				return m.Invoke(c, args);
			} catch (TargetInvocationException e) {
				Debug.LogError(e.InnerException.GetType().Name + ": " + e.InnerException.Message + " in " + c.GetType().Name + "." + name);
				return null;
			}
		}

		static bool Alive(MonoBehaviour b)
		{
			return !b.destroyed && b.gameObject.activeInHierarchy && b.enabled;
		}

		/// <summary>
		/// Runs the body up to its first yield at once.
		/// </summary>
		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			if (body != null)
				Step(new Routine { owner = owner, body = body });
			return new Coroutine();
		}

		static void Step(Routine r)
		{
			routines.Remove(r);
			bool more;
			try {
				more = r.body.MoveNext();
			} catch (Exception e) {
				Debug.LogError(e.GetType().Name + ": " + e.Message + " in " + r.owner.GetType().Name);
				return;
			}
			if (!more)
				return;
			r.www = r.body.Current as WWW;
			r.until = r.body.Current is WaitForSeconds ? Time.time + ((WaitForSeconds)r.body.Current).seconds : -1;
			r.frame = frame;
			routines.Add(r);
		}

		/// <summary>
		/// A scene load, Start, Update, invokes and coroutines, the OnGUI passes, destroys, then time
		/// moves on by a thirtieth of a second, scaled.
		/// </summary>
		public static void Frame()
		{
			if (pendingScene >= 0)
				LoadScene();
			foreach (MonoBehaviour b in behaviours.ToArray())
				if (!b.started && Alive(b)) {
					b.started = true;
					IEnumerator body = Call(b, "Start") as IEnumerator;
					if (body != null)
						StartCoroutine(b, body);
				}
			foreach (MonoBehaviour b in behaviours.ToArray())
				if (b.started && Alive(b))
					Call(b, "Update");
			foreach (Invoke i in invokes.ToArray())
				if (invokes.Contains(i) && Time.time >= i.next) {
					i.next += i.rate;
					Call(i.owner, i.method);
				}
			foreach (Routine r in routines.ToArray())
				if (r.www != null ? r.www.isDone : r.until >= 0 ? Time.time >= r.until : frame > r.frame)
					Step(r);
			if (GUI.click != null)
				GuiPass(false);
			GuiPass(true);
			foreach (Object o in destroyQueue.ToArray())
				Remove(o);
			destroyQueue.Clear();
			Sweep();
			Input.key = KeyCode.None;
			Input.touches.Clear();
			GUI.click = null;
			Time.now += Time.timeScale / 30.0;
			frame++;
		}

		static void GuiPass(bool repaint)
		{
			GUI.repaint = repaint;
			if (repaint)
				GUI.drawing = new List<Drawn>();
			foreach (MonoBehaviour b in behaviours.ToArray())
				if (b.started && Alive(b)) {
					GUI.matrix = Matrix4x4.identity;
					GUI.groups.Clear();
					Call(b, "OnGUI");
				}
			if (repaint)
				screen = GUI.drawing;
		}

		static void Remove(Object o)
		{
			GameObject g = o as GameObject;
			if (ReferenceEquals(g, null)) {
				Component c = (Component)o;
				c.gameObject.components.Remove(c);
				c.destroyed = true;
				return;
			}
			foreach (Transform child in g.transform.children.ToArray())
				Remove(child.gameObject);
			foreach (Component c in g.components)
				c.destroyed = true;
			g.destroyed = true;
			objects.Remove(g);
		}

		/// <summary>
		/// A destroyed object's scripts, invokes and coroutines stop with it.
		/// </summary>
		static void Sweep()
		{
			behaviours.RemoveAll(b => b.destroyed);
			invokes.RemoveAll(i => i.owner.destroyed);
			routines.RemoveAll(r => r.owner.destroyed);
		}

		static void LoadScene()
		{
			int index = pendingScene;
			pendingScene = -1;
			foreach (GameObject g in objects.ToArray())
				if (!g.keep && ReferenceEquals(g.transform.parent, null))
					Remove(g);
			Sweep();
			scene = scenes[index].Key;
			scenes[index].Value();
		}

		/// <summary>
		/// Runs the frames of the given seconds of real time.
		/// </summary>
		public static void Wait(float seconds)
		{
			for (int i = 0; i < Math.Round(seconds * 30); i++)
				Frame();
		}

		/// <summary>
		/// A mouse click at screen pixel x, y from the top left, in one frame.
		/// </summary>
		public static void Click(float x, float y)
		{
			GUI.click = new Vector2(x, y);
			Input.mousePosition = new Vector3(x, Screen.height - y, 0);
			Frame();
		}

		public static void Key(KeyCode key)
		{
			Input.key = key;
			Frame();
		}

		/// <summary>
		/// One touch in one frame, in pixels from the bottom left.
		/// </summary>
		public static void Touch(TouchPhase phase, float x, float y)
		{
			Input.touches.Add(new Touch { fingerId = 0, position = new Vector2(x, y), tapCount = 1, phase = phase });
			Frame();
		}

		/// <summary>
		/// A trigger contact ("Enter", "Stay" or "Exit"): the scripts on each side get the other's
		/// Collider.
		/// </summary>
		public static void Trigger(string contact, string a, string b)
		{
			GameObject ga = GameObject.Find(a), gb = GameObject.Find(b);
			Collider ca = ga.GetComponent<Collider>(), cb = gb.GetComponent<Collider>();
			if (cb != null)
				ga.SendMessage("OnTrigger" + contact, cb);
			if (ca != null)
				gb.SendMessage("OnTrigger" + contact, ca);
		}

		public static void Send(string objectName, string method)
		{
			GameObject.Find(objectName).SendMessage(method);
		}

		public static void ApplicationPause(bool paused)
		{
			foreach (MonoBehaviour b in behaviours.ToArray())
				if (!b.destroyed && b.gameObject.activeInHierarchy)
					Call(b, "OnApplicationPause", paused);
		}
	}
}
