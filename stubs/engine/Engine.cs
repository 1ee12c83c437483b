// Stand-in for the engine's player loop: the host registers scenes and prefabs and calls Step once a
// frame; each frame runs the scripts' messages, coroutines, contacts and GUI as the engine does.
// Also Time, Input, Application and Resources.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
		static readonly List<string> levels = new List<string>();
		internal static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
		internal static string pendingLevel;
		internal static int frame;
		public static bool quit;
		public static Action<string> Log = Console.WriteLine;

		public static IEnumerable<GameObject> Objects { get { return scene.ToArray(); } }

		// Scene 0 is the first one added.
		public static void AddScene(string name, Action build)
		{
			builders[name] = build;
			levels.Add(name);
		}

		public static void AddPrefab(string name, GameObject prefab)
		{
			prefabs[name] = Prefab(prefab);
		}

		// Takes an object and its children out of the scene: a prefab that fields and Resources hold.
		public static GameObject Prefab(GameObject go)
		{
			scene.Remove(go);
			go.inScene = false;
			foreach (Transform child in go.transform.children)
				Prefab(child.gameObject);
			return go;
		}

		internal static string LevelName(int index)
		{
			return levels[index];
		}

		// Loads the first scene at once.
		public static void Begin(string level)
		{
			quit = false;
			Time.timeScale = 1;
			pendingLevel = level;
			Load();
		}

		public static void Step()
		{
			frame++;
			Time.Advance();
			Input.BeginFrame();
			foreach (MonoBehaviour b in Behaviours())
				if (!b.started && b.enabled)
				{
					b.started = true;
					Call(b, "Main", null, false);
					Call(b, "Start", null, false);
				}
			// The fixed step counts scaled time: none while time is stopped.
			if (Time.timeScale > 0)
			{
				// FixedUpdate and the physics step run exactly once per frame here, where Unity
				// may run them zero or several times a frame to keep a fixed timestep.
				Each("FixedUpdate");
				Physics.Step();
			}
			Each("Update");
			foreach (Routine r in routines.ToArray())
				r.Resume();
			foreach (GameObject go in scene.ToArray())
				if (go.animation != null)
					go.animation.Advance(Time.deltaTime);
			GUI.widgets.Clear();
			Each("OnGUI");
			GUI.EndFrame();
			Input.EndFrame();
			foreach (Object o in destroyQueue.ToArray())
				Remove(o);
			destroyQueue.Clear();
			if (pendingLevel != null)
				Load();
		}

		// Runs frames for that many seconds of unscaled time.
		public static void Run(float seconds)
		{
			for (int i = (int) Math.Round(seconds / Time.step); i > 0 && !quit; i--)
				Step();
		}

		static void Load()
		{
			foreach (GameObject go in scene.ToArray())
				Remove(go);
			scene.Clear();
			routines.Clear();
			Application.loadedLevelName = pendingLevel;
			string level = pendingLevel;
			pendingLevel = null;
			builders[level]();
		}

		static void Remove(Object o)
		{
			if (o is GameObject)
			{
				GameObject go = (GameObject) o;
				foreach (Transform child in go.transform.children.ToArray())
					Remove(child.gameObject);
				foreach (Component c in go.components)
					c.destroyed = true;
				scene.Remove(go);
				if (go.transform.parent != null)
					go.transform.parent.children.Remove(go.transform);
			}
			else if (o is Component)
				((Component) o).gameObject.components.Remove((Component) o);
			o.destroyed = true;
		}

		static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> found = new List<MonoBehaviour>();
			foreach (GameObject go in scene.ToArray())
				foreach (Component c in go.components.ToArray())
					if (c is MonoBehaviour)
						found.Add((MonoBehaviour) c);
			return found;
		}

		static void Each(string message)
		{
			foreach (MonoBehaviour b in Behaviours())
				if (b.started && b.enabled && !b.destroyed)
					Call(b, message, null, false);
		}

		// Every script of the object with that method; one with no parameter ignores the value.
		internal static void Send(GameObject go, string message, object value, bool hasValue)
		{
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour)
					Call((MonoBehaviour) c, message, value, hasValue);
		}

		static void Call(MonoBehaviour b, string message, object value, bool hasValue)
		{
			MethodInfo method = null;
			foreach (MethodInfo m in b.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
				if (m.Name == message && m.GetParameters().Length <= 1 && (method == null || m.GetParameters().Length == (hasValue ? 1 : 0)))
					method = m;
			if (method == null)
				return;
			object result;
			try
			{
				result = method.Invoke(b, method.GetParameters().Length == 1 ? new object[] { value } : null);
			}
			catch (TargetInvocationException e)
			{
				Report(b, message, e.InnerException);
				return;
			}
			if (result is IEnumerator)
				StartCoroutine(b, (IEnumerator) result);
		}

		static void Report(MonoBehaviour b, string where, Exception e)
		{
			Log(e.GetType().Name + ": " + e.Message + " (" + b.GetType().Name + "." + where + ")");
		}

		// Runs the coroutine at once up to its first yield, as the engine does.
		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Routine r = new Routine { owner = owner, body = routine };
			routines.Add(r);
			r.Next();
			return new Coroutine();
		}

		class Routine
		{
			internal MonoBehaviour owner;
			internal IEnumerator body;
			object wait;
			double until;
			int yieldFrame;

			internal void Resume()
			{
				if (!owner || !owner.gameObject)
				{
					routines.Remove(this);
					return;
				}
				if (yieldFrame == frame || wait is WaitForSeconds && Time.now < until - 1e-6)
					return;
				if (wait is WWW)
					((WWW) wait).Wait();
				Next();
			}

			internal void Next()
			{
				bool more;
				try
				{
					more = body.MoveNext();
				}
				catch (Exception e)
				{
					Report(owner, body.GetType().Name, e);
					more = false;
				}
				if (!more)
				{
					routines.Remove(this);
					return;
				}
				wait = body.Current;
				yieldFrame = frame;
				if (wait is WaitForSeconds)
					until = Time.now + ((WaitForSeconds) wait).seconds;
			}
		}
	}

	public static class Time
	{
		internal const float step = 0.02f;
		internal static double now;
		public static float timeScale = 1;
		public static float deltaTime { get; private set; }
		public static float time { get { return (float) now; } }

		internal static void Advance()
		{
			// deltaTime is always 0.02 times timeScale, however long the frame really took; Unity
			// measures the real frame time.
			deltaTime = step * timeScale;
			now += deltaTime;
		}
	}

	public static class Input
	{
		static readonly HashSet<string> pressed = new HashSet<string>();
		static readonly HashSet<string> down = new HashSet<string>();
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		// True in the frame after the host presses the button.
		public static void Press(string button) { pressed.Add(button); }
		public static void Hold(string axis, float value) { axes[axis] = value; }

		internal static void BeginFrame()
		{
			down.UnionWith(pressed);
			pressed.Clear();
		}

		internal static void EndFrame()
		{
			down.Clear();
		}

		public static bool GetButtonDown(string buttonName)
		{
			// A button never pressed gives false here; Unity throws for a button name missing from
			// its input settings.
			return down.Contains(buttonName);
		}

		public static float GetAxis(string axisName)
		{
			float value;
			// An axis never held gives 0 here; Unity throws for an axis name missing from its
			// input settings.
			return axes.TryGetValue(axisName, out value) ? value : 0;
		}
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		public static void LoadLevel(string name)
		{
			Engine.pendingLevel = name;
		}

		public static void LoadLevel(int index)
		{
			Engine.pendingLevel = Engine.LevelName(index);
		}

		public static void Quit()
		{
			Engine.quit = true;
		}
	}

	public static class Resources
	{
		// The host's prefab of that name, else a blank placeholder file under Resources/.
		public static Object Load(string path)
		{
			GameObject prefab;
			if (Engine.prefabs.TryGetValue(path, out prefab))
				return prefab;
			for (DirectoryInfo dir = new DirectoryInfo(AppContext.BaseDirectory); dir != null; dir = dir.Parent)
			{
				string file = Path.Combine(dir.FullName, "Resources", path);
				// Only the file's existence counts: the result is an empty texture or clip
				// carrying just the name, where Unity loads the asset's content.
				if (File.Exists(file + ".png"))
					return new Texture2D { name = Path.GetFileName(path) };
				if (File.Exists(file + ".wav"))
					return new AudioClip { name = Path.GetFileName(path) };
			}
			return null;
		}
	}
}
