// Stand-in for the Unity engine (UnityEngine): the frame loop, scene loading, time, input, saved
// preferences and logging. Engine is the host's side: the player registers the scenes in build
// order, builds them, and runs frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Engine
	{
		internal class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public double due;
			public long frame;
		}

		internal class Repeat
		{
			public MonoBehaviour owner;
			public string method;
			public double due;
			public float rate;
		}

		/// <summary>A value animated over scaled time: tweens of DOTween and iTween.</summary>
		internal class Motion
		{
			public Transform target;
			public float duration;
			public double elapsed;
			public Func<float, float> ease;
			public Action<float> apply;
			public bool pingPong;
			public Action done;
			public object tag;
		}

		/// <summary>The scene names in build order, and what builds a scene by name.</summary>
		public static string[] scenes = new string[0];
		public static Action<string> build;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> doomed = new List<Object>();
		internal static readonly List<Routine> routines = new List<Routine>();
		internal static readonly List<Repeat> repeats = new List<Repeat>();
		internal static readonly List<Motion> motions = new List<Motion>();
		internal static string pending;
		internal static int level = -1;
		internal static long frame;
		internal static double realtime;

		/// <summary>Empties the world and sets time back to its start.</summary>
		public static void Reset()
		{
			foreach (GameObject go in objects)
				go.destroyed = true;
			objects.Clear();
			doomed.Clear();
			routines.Clear();
			repeats.Clear();
			motions.Clear();
			pending = null;
			level = -1;
			Time.timeScale = 1;
			Time.now = 0;
		}

		/// <summary>One frame with the keys held in it: Starts, Updates, coroutines and invokes that
		/// are due, tweens, then destroys and a scene load.</summary>
		public static void Frame(float seconds, params KeyCode[] held)
		{
			Input.before = Input.held;
			Input.held = held;
			frame++;
			realtime += seconds;
			Time.now += seconds * Time.timeScale;
			RunStarts();
			foreach (MonoBehaviour script in Scripts().Where(s => s.started))
				script.Call("Update");
			foreach (Routine r in routines.ToList())
				if (frame > r.frame && Time.now >= r.due - 1e-6)
					Resume(r);
			foreach (Repeat r in repeats.ToList())
				if (repeats.Contains(r) && Time.now >= r.due - 1e-6)
				{
					r.due += r.rate;
					r.owner.Call(r.method);
				}
			foreach (Motion m in motions.ToList())
				if (motions.Contains(m))
					Step(m, seconds * Time.timeScale);
			EndFrame();
		}

		/// <summary>Loads a scene now: every object not kept goes, the scene is built and started.</summary>
		public static void Load(string scene)
		{
			int index = Array.IndexOf(scenes, scene);
			if (index < 0)
			{
				Debug.LogError("Scene '" + scene + "' is not in the build");
				return;
			}
			foreach (GameObject go in objects.Where(o => !Root(o).kept).ToList())
				Remove(go);
			Sweep();
			level = index;
			build(scene);
			RunStarts();
		}

		static GameObject Root(GameObject go)
		{
			return go.transform.parent == null ? go : Root(go.transform.parent.gameObject);
		}

		static List<MonoBehaviour> Scripts()
		{
			return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
		}

		static void RunStarts()
		{
			foreach (MonoBehaviour script in Scripts().Where(s => !s.started))
			{
				script.started = true;
				script.Call("Start");
			}
		}

		/// <summary>A destroyed script's coroutines and invokes end with it, as do tweens on a
		/// destroyed object.</summary>
		static void Sweep()
		{
			routines.RemoveAll(r => r.owner.destroyed);
			repeats.RemoveAll(r => r.owner.destroyed);
			motions.RemoveAll(m => m.target.destroyed);
		}

		internal static void Resume(Routine r)
		{
			routines.Remove(r);
			try
			{
				if (!r.steps.MoveNext())
					return;
			}
			catch (Exception e)
			{
				Debug.LogError(e);
				return;
			}
			WaitForSeconds wait = r.steps.Current as WaitForSeconds;
			r.due = Time.now + (wait == null ? 0 : wait.seconds);
			r.frame = frame;
			routines.Add(r);
		}

		static void Step(Motion m, float seconds)
		{
			m.elapsed += seconds;
			double phase = m.duration <= 0 ? 1 : m.elapsed / m.duration;
			bool finished = !m.pingPong && phase >= 1;
			if (m.pingPong)
				phase = phase % 2 > 1 ? 2 - phase % 2 : phase % 2;
			m.apply(m.ease((float)Math.Min(phase, 1)));
			if (finished)
			{
				motions.Remove(m);
				if (m.done != null)
					m.done();
			}
		}

		static void EndFrame()
		{
			foreach (Object o in doomed.ToList())
			{
				if (o is GameObject)
					Remove((GameObject)o);
				else
				{
					((Component)o).gameObject.components.Remove((Component)o);
					Gone((Component)o);
				}
			}
			doomed.Clear();
			Sweep();
			if (pending != null)
			{
				string scene = pending;
				pending = null;
				Load(scene);
			}
		}

		static void Remove(GameObject go)
		{
			foreach (Transform child in go.transform.children.ToList())
				Remove(child.gameObject);
			go.destroyed = true;
			foreach (Component c in go.components)
				Gone(c);
			objects.Remove(go);
		}

		/// <summary>A script hears OnDestroy as it goes, once.</summary>
		static void Gone(Component c)
		{
			if (c is MonoBehaviour && !c.destroyed)
				((MonoBehaviour)c).Call("OnDestroy");
			c.destroyed = true;
		}
	}

	public static class Time
	{
		internal static double now;
		public static float timeScale = 1;
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		internal static KeyCode[] held = new KeyCode[0];
		internal static KeyCode[] before = new KeyCode[0];

		/// <summary>Set by the host; the camera maps it 1:1 to world units.</summary>
		public static Vector3 mousePosition;

		public static bool GetKey(KeyCode key)
		{
			return held.Contains(key);
		}

		/// <summary>True in the first frame of a press only.</summary>
		public static bool GetKeyDown(KeyCode key)
		{
			return held.Contains(key) && !before.Contains(key);
		}
	}

	public class Camera
	{
		public static readonly Camera main = new Camera();

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			return position;
		}
	}

	public static class Cursor
	{
		public static bool visible = true;
	}

	/// <summary>Kept in a file, so values outlive the program; a missing key reads 0.</summary>
	public static class PlayerPrefs
	{
		static string file;
		static readonly Dictionary<string, int> values = new Dictionary<string, int>();

		/// <summary>Reads the saved values from a file, which later changes are written to.</summary>
		public static void Open(string path)
		{
			file = path;
			values.Clear();
			if (File.Exists(path))
				foreach (string line in File.ReadAllLines(path))
					values[line.Substring(0, line.LastIndexOf('='))] = int.Parse(line.Substring(line.LastIndexOf('=') + 1));
		}

		public static int GetInt(string key)
		{
			int value;
			return values.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
			if (file != null)
				File.WriteAllLines(file, values.Select(v => v.Key + "=" + v.Value));
		}
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogError(object message)
		{
			Console.WriteLine("Error: " + message);
		}
	}

	public static class Application
	{
		public static string bundleIdentifier = string.Empty;

		public static int loadedLevel { get { return Engine.level; } }

		public static void LoadLevel(int index)
		{
			if (index < 0 || index >= Engine.scenes.Length)
				Debug.LogError("Level " + index + " is not in the build");
			else
				Engine.pending = Engine.scenes[index];
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("Opening " + url);
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene(string sceneName)
		{
			Engine.pending = sceneName;
		}
	}
}

namespace UnityEngine.UI
{
}
