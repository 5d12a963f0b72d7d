// Stand-in for iTween, the tween library: MoveTo, RotateTo and ScaleTo with the arguments that the
// scripts pass. Tweens run on scaled time in the engine's frames; oncomplete is sent by name to
// oncompletetarget. A new tween of the same kind on an object replaces the running one, unless
// its arguments are the same, when the running one is left alone.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween
{
	public enum LoopType { none, pingPong }

	/// <summary>iTween's default ease is easeOutExpo.</summary>
	public enum EaseType { easeOutExpo, linear, easeOutSine, easeOutElastic }

	class Tag
	{
		public string kind;
		public GameObject target;
		public Hashtable args;
	}

	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			table[((string)args[i]).ToLowerInvariant()] = args[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		Launch("position", target, args);
	}

	public static void MoveTo(GameObject target, Vector3 position, float time)
	{
		MoveTo(target, Hash("position", position, "time", time));
	}

	public static void RotateTo(GameObject target, Hashtable args)
	{
		Launch("rotation", target, args);
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		Launch("scale", target, args);
	}

	public static void ScaleTo(GameObject target, Vector3 scale, float time)
	{
		ScaleTo(target, Hash("scale", scale, "time", time));
	}

	static void Launch(string kind, GameObject target, Hashtable args)
	{
		foreach (Engine.Motion running in Engine.motions.ToList())
		{
			Tag tag = running.tag as Tag;
			if (tag == null || tag.kind != kind || tag.target != target)
				continue;
			if (tag.args.Count == args.Count && tag.args.Keys.Cast<object>().All(k => Equals(tag.args[k], args[k])))
				return;
			Engine.motions.Remove(running);
		}
		Transform t = target.transform;
		Vector3 from = kind == "position" ? t.position : kind == "rotation" ? t.eulerAngles : t.localScale;
		Vector3 to = args.Contains(kind) ? (Vector3)args[kind] : from;
		if (args.Contains("x")) to.x = Convert.ToSingle(args["x"]);
		if (args.Contains("y")) to.y = Convert.ToSingle(args["y"]);
		if (args.Contains("z")) to.z = Convert.ToSingle(args["z"]);
		float duration = args.Contains("speed") ? Vector3.Distance(from, to) / Convert.ToSingle(args["speed"]) : args.Contains("time") ? Convert.ToSingle(args["time"]) : 1;
		object ease = args["easetype"];
		GameObject receiver = args["oncompletetarget"] as GameObject ?? target;
		string message = args["oncomplete"] as string;
		Engine.motions.Add(new Engine.Motion
		{
			target = t,
			duration = duration,
			tag = new Tag { kind = kind, target = target, args = args },
			pingPong = LoopType.pingPong.Equals(args["looptype"]),
			ease = Equals(ease, EaseType.linear) ? (Func<float, float>)(p => p)
				: Equals(ease, EaseType.easeOutSine) ? p => (float)Math.Sin(p * Math.PI / 2)
				: Equals(ease, EaseType.easeOutElastic) ? p => p >= 1 ? 1 : (float)(Math.Pow(2, -10 * p) * Math.Sin((p - 0.075) * 2 * Math.PI / 0.3) + 1)
				: p => p >= 1 ? 1 : (float)(1 - Math.Pow(2, -10 * p)),
			apply = p =>
			{
				Vector3 v = Vector3.LerpUnclamped(from, to, p);
				if (kind == "position") t.position = v;
				else if (kind == "rotation") t.eulerAngles = v;
				else t.localScale = v;
			},
			done = () => { if (message != null) receiver.SendMessage(message); }
		});
	}
}
