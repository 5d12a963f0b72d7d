// The player: the engine's part for the game's scripts. It builds each scene from scenes.txt, runs
// frames, and turns the commands typed on standard input into taps, drags, keys and time.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>
/// Build fills the per-scene state kept here, the tap message of each button and the object that
/// receives those messages, and Tap reads it.
/// </summary>
public class Player
{
	/// <summary>Seconds in one frame.</summary>
	public const float FrameTime = 0.02f;
	/// <summary>
	/// A drag takes twelve frames: one for the press, ten for the pointer steps and one for the
	/// release.
	/// </summary>
	const int DragSteps = 10;
	/// <summary>
	/// Read once, when the class is first used. A line "= Name" opens a scene, and the lines after
	/// it up to the next such line are that scene's objects, with leading tabs giving the depth
	/// under a parent.
	/// </summary>
	static readonly string[] Layout = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "scenes.txt"));
	readonly Dictionary<GameObject, string> buttons = new Dictionary<GameObject, string>();
	GameObject scriptObject;

	public static void Main(string[] args)
	{
		Player player = new Player(args.Length > 0 ? args[0] : "PlayerPrefs.txt");
		string line;
		while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
			player.Run(line);
	}

	/// <summary>Starts the game at the first scene in build order, with the saved values in prefsFile.</summary>
	public Player(string prefsFile)
	{
		PlayerPrefs.Open(prefsFile);
		Engine.Reset();
		Engine.scenes = Layout.Where(l => l.StartsWith("= ")).Select(l => l.Substring(2)).ToArray();
		// Build is registered before Load, because Load calls it to make the objects. The first "=
		// " line is the starting scene, so the layout needs at least one.
		Engine.build = Build;
		Engine.Load(Engine.scenes[0]);
	}

	public void Run(string line)
	{
		string[] word = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		// The second word is looked up for every command, but only tap, drag and show use it, and
		// Find sees active objects only.
		GameObject target = word.Length > 1 ? GameObject.Find(word[1]) : null;
		KeyCode key;
		if (word.Length == 0)
			return;
		// Commands are matched by first word and word count, and anything else is an unknown
		// command, including a key name that Enum.TryParse does not know. show with no name lists
		// every active object. "wait 1" runs 50 frames, and "key Escape 0.5" holds the key for 25
		// frames. load rebuilds the scene at once, without running a frame.
		if (target == null && word.Length > 1 && (word[0] == "tap" || word[0] == "drag" || word[0] == "show"))
			Console.WriteLine("Error: no object " + word[1]);
		else if (word[0] == "tap" && word.Length == 2)
			Tap(target);
		else if (word[0] == "drag" && word.Length == 4)
			Drag(target, Number(word[2]), Number(word[3]));
		else if (word[0] == "key" && (word.Length == 2 || word.Length == 3) && Enum.TryParse(word[1], out key))
			Press(key, word.Length == 3 ? Number(word[2]) : FrameTime);
		else if (word[0] == "wait" && word.Length == 2)
			Frames((int)Math.Round(Number(word[1]) / FrameTime));
		else if (word[0] == "load" && word.Length == 2)
			Engine.Load(word[1]);
		else if (word[0] == "show" && word.Length <= 2)
			foreach (Transform t in UnityEngine.Object.FindObjectsOfType<Transform>().Where(t => target == null || t.gameObject == target))
				Console.WriteLine(Describe(t.gameObject));
		else
			Console.WriteLine("Error: unknown command " + line);
	}

	/// <summary>
	/// Invariant culture reads a dot as the decimal point in any locale. Text that is not a number
	/// throws FormatException, which nothing in Run catches.
	/// </summary>
	static float Number(string text)
	{
		return float.Parse(text, CultureInfo.InvariantCulture);
	}

	static void Frames(int count)
	{
		for (int i = 0; i < count; i++)
			Engine.Frame(FrameTime);
	}

	/// <summary>
	/// An object with no BoxCollider counts as hit, so only a disabled collider makes a tap or a
	/// drag miss.
	/// </summary>
	static bool Hit(GameObject go)
	{
		BoxCollider box = go.GetComponent<BoxCollider>();
		return box == null || box.enabled;
	}

	/// <summary>Holds the key for that long, at least one frame, then lets go for a frame.</summary>
	static void Press(KeyCode key, float seconds)
	{
		// The count is rounded to frames with a floor of one, so the default of one frame time
		// holds the key for exactly one frame. The free frame after it lets GetKeyDown fire again
		// on the next press.
		for (int i = 0; i < Math.Max(1, (int)Math.Round(seconds / FrameTime)); i++)
			Engine.Frame(FrameTime, key);
		Frames(1);
	}

	/// <summary>A tk2d button sends its message to the scene's script object.</summary>
	void Tap(GameObject button)
	{
		// An object with no tap option in the layout misses even when its collider is on.
		if (!buttons.ContainsKey(button) || !Hit(button))
		{
			Console.WriteLine("The tap on " + button.name + " missed");
			return;
		}
		// The message goes to the scene's script object, not to the button. That object needs a
		// receiver, or SendMessage logs an error.
		scriptObject.SendMessage(buttons[button]);
		Frames(1);
	}

	/// <summary>Presses at the object, moves the pointer there in steps, one frame a step, and lets go.</summary>
	static void Drag(GameObject go, float x, float y)
	{
		if (!Hit(go))
		{
			Console.WriteLine("The drag of " + go.name + " missed");
			return;
		}
		Vector3 from = go.transform.position;
		Input.mousePosition = from;
		Mouse(go, "OnMouseDown");
		for (int step = 1; step <= DragSteps; step++)
		{
			// Step i of 10 sits at i/10 of the way and keeps z. For example, from (0, 0) to (5, 0)
			// the first step is at (0.5, 0) and the tenth is exactly at (5, 0).
			Input.mousePosition = Vector3.LerpUnclamped(from, new Vector3(x, y, from.z), (float)step / DragSteps);
			Mouse(go, "OnMouseDrag");
		}
		Mouse(go, "OnMouseUp");
	}

	static void Mouse(GameObject go, string message)
	{
		go.SendMessage(message, SendMessageOptions.DontRequireReceiver);
		Frames(1);
	}

	static string Describe(GameObject go)
	{
		string text = go.name + " " + go.transform.position + " scale " + go.transform.localScale;
		tk2dSprite sprite = go.GetComponent<tk2dSprite>();
		tk2dTextMesh mesh = go.GetComponent<tk2dTextMesh>();
		BoxCollider box = go.GetComponent<BoxCollider>();
		AudioSource sound = go.GetComponent<AudioSource>();
		ParticleSystem particles = go.GetComponent<ParticleSystem>();
		if (sprite != null)
			text += " sprite " + sprite.CurrentSprite.name + " alpha " + sprite.color.a.ToString(CultureInfo.InvariantCulture);
		if (mesh != null)
			text += " text \"" + mesh.text + "\"";
		if (box != null)
			text += box.enabled ? " collider on" : " collider off";
		if ((sound != null && sound.isPlaying) || (particles != null && particles.isPlaying))
			text += " playing";
		return text;
	}

	/// <summary>Builds a scene's objects from its lines of the layout.</summary>
	void Build(string scene)
	{
		// parents holds the latest object at each depth, so a line at depth d takes entry d - 1 as
		// its parent. A line may be at most one tab deeper than the line above it.
		List<Transform> parents = new List<Transform>();
		List<Action> links = new List<Action>();
		buttons.Clear();
		scriptObject = null;
		foreach (string line in Layout.SkipWhile(l => l != "= " + scene).Skip(1).TakeWhile(l => !l.StartsWith("= ")))
		{
			string[] word = line.Trim().Split(' ');
			int depth = line.Length - line.TrimStart('\t').Length;
			string[] at = word[1].Split(',');
			GameObject go = new GameObject(word[0]);
			MonoBehaviour script = null;
			parents.RemoveRange(depth, parents.Count - depth);
			go.transform.SetParent(depth > 0 ? parents[depth - 1] : null, false);
			go.transform.localPosition = new Vector3(Number(at[0]), Number(at[1]), 0);
			parents.Add(go.transform);
			if (scriptObject == null)
				scriptObject = go;
			foreach (string part in word.Skip(2))
			{
				string[] pair = part.Split(':', '=');
				string value = pair.Length > 1 ? pair[1] : null;
				// Options apply in their order on the line. An "a" option needs an earlier spr
				// option. A like option copies the children of an active object that is already
				// built, so that object must come on an earlier line. A "+Name" option adds that
				// script class from the game's assembly and throws if no such class exists.
				if (pair[0] == "spr")
					go.AddComponent<tk2dSprite>().SetSprite(value);
				else if (pair[0] == "a")
					go.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, Number(value));
				else if (pair[0] == "txt")
					go.AddComponent<tk2dTextMesh>().text = value;
				else if (pair[0] == "sc")
					go.transform.localScale = new Vector3(Number(value.Split(',')[0]), Number(value.Split(',')[1]), 1);
				else if (pair[0] == "box")
					go.AddComponent<BoxCollider>().enabled = value != "0";
				else if (pair[0] == "tap")
					buttons[go] = value;
				else if (pair[0] == "snd" || pair[0] == "loop")
					go.AddComponent<AudioSource>().loop = pair[0] == "loop";
				else if (pair[0] == "fx")
					go.AddComponent<ParticleSystem>();
				else if (pair[0] == "like")
					CopyChildren(GameObject.Find(value), go);
				else if (part.StartsWith("+"))
					script = (MonoBehaviour)go.AddComponent(typeof(GameManager).Assembly.GetType(part.Substring(1), true));
				else
				{
					// Any other key sets the public field of that name, on the last +script
					// earlier on the line, to the object named by its value. owner is copied so
					// the later link still sees that script. The link runs after the whole scene
					// exists, so the named object may come on a later line.
					MonoBehaviour owner = script;
					links.Add(() => owner.GetType().GetField(pair[0]).SetValue(owner, GameObject.Find(value)));
				}
			}
		}
		// The links run inside Load, before its Starts, so every script's fields are already set
		// when its Start runs.
		links.ForEach(link => link());
	}

	static void CopyChildren(GameObject from, GameObject to)
	{
		for (int i = 0; i < from.transform.childCount; i++)
		{
			Transform child = from.transform.GetChild(i);
			// The copy takes the child's whole subtree. Its name is set back without "(Clone)",
			// and it is placed under to at the same local position it had under from.
			GameObject copy = (GameObject)UnityEngine.Object.Instantiate(child.gameObject, child.position, Quaternion.identity);
			copy.name = child.name;
			copy.transform.SetParent(to.transform, false);
			copy.transform.localPosition = child.localPosition;
		}
	}
}
