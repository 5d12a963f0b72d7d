using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the game through the player, with saved values of its own, and reads the screen.</summary>
public abstract class Play : IDisposable
{
	readonly string prefs = Path.GetTempFileName();
	readonly TextWriter console = Console.Out;
	protected readonly StringWriter output = new StringWriter();
	protected Player player;

	protected Play()
	{
		Console.SetOut(output);
		Restart();
	}

	/// <summary>A new start of the app: GameManager begins afresh, the saved values stay.</summary>
	protected void Restart()
	{
		typeof(GameManager).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		player = new Player(prefs);
	}

	protected void Run(params string[] commands)
	{
		foreach (string command in commands)
			player.Run(command);
	}

	protected static T Script<T>() where T : UnityEngine.Object
	{
		return UnityEngine.Object.FindObjectOfType<T>();
	}

	protected static float Alpha(string name)
	{
		return GameObject.Find(name).GetComponent<tk2dSprite>().color.a;
	}

	protected static string Text(string name)
	{
		return GameObject.Find(name).GetComponent<tk2dTextMesh>().text;
	}

	protected static Vector3 Position(string name)
	{
		return GameObject.Find(name).transform.position;
	}

	protected static int Coins
	{
		get { return PlayerPrefs.GetInt("coins"); }
	}

	public void Dispose()
	{
		Console.SetOut(console);
		File.Delete(prefs);
	}
}
