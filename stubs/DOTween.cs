// Stand-in for DOTween (DG.Tweening), the tween library: the Transform shortcuts that the scripts
// call. Each tween starts from the value it finds, runs on scaled time in the engine's frames, and
// several may run on one transform at once.
using System;
using UnityEngine;

namespace DG.Tweening
{
	/// <summary>DOTween's default ease is OutQuad.</summary>
	public enum Ease { OutQuad, Linear }

	public class Tweener
	{
		internal Engine.Motion motion;
	}

	public static class TweenSettingsExtensions
	{
		public static Tweener SetEase(this Tweener t, Ease ease)
		{
			if (ease == Ease.Linear)
				t.motion.ease = p => p;
			return t;
		}
	}

	public static class ShortcutExtensions
	{
		static readonly System.Random random = new System.Random();

		static Tweener Run(Transform target, float duration, Action<float> apply)
		{
			Engine.Motion m = new Engine.Motion { target = target, duration = duration, apply = apply, ease = p => 1 - (1 - p) * (1 - p) };
			m.tag = new Tweener { motion = m };
			Engine.motions.Add(m);
			return (Tweener)m.tag;
		}

		/// <summary>Stops the tweens of this library running on the target where they are.</summary>
		public static int DOKill(this Component target)
		{
			return Engine.motions.RemoveAll(m => m.target == target.transform && m.tag is Tweener);
		}

		public static Tweener DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
		{
			Vector3 from = target.position;
			return Run(target, duration, p => target.position = Vector3.LerpUnclamped(from, endValue, p));
		}

		public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
		{
			Vector3 from = target.localPosition;
			return Run(target, duration, p => target.localPosition = Vector3.LerpUnclamped(from, endValue, p));
		}

		public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration, bool snapping = false)
		{
			float from = target.localPosition.x;
			return Run(target, duration, p => target.localPosition.x = from + (endValue - from) * p);
		}

		public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
		{
			Vector3 from = target.localScale;
			return Run(target, duration, p => target.localScale = Vector3.LerpUnclamped(from, endValue, p));
		}

		public static Tweener DOScaleX(this Transform target, float endValue, float duration)
		{
			float from = target.localScale.x;
			return Run(target, duration, p => target.localScale.x = from + (endValue - from) * p);
		}

		/// <summary>Shakes around the start position with a strength that dies away, then goes
		/// back to it.</summary>
		public static Tweener DOShakePosition(this Transform target, float duration, float strength, int vibrato, float randomness, bool snapping)
		{
			Vector3 from = target.position;
			Tweener t = Run(target, duration, p => target.position = from + new Vector3((float)random.NextDouble() * 2 - 1, (float)random.NextDouble() * 2 - 1, 0) * (strength * (1 - p)));
			return t.SetEase(Ease.Linear);
		}

		/// <summary>Moves to endValue in numJumps arcs of height jumpPower.</summary>
		public static Tweener DOJump(this Transform target, Vector3 endValue, float jumpPower, int numJumps, float duration, bool snapping)
		{
			Vector3 from = target.position;
			return Run(target, duration, p =>
			{
				float hop = p * numJumps % 1;
				target.position = Vector3.LerpUnclamped(from, endValue, p) + new Vector3(0, 4 * jumpPower * hop * (1 - hop), 0);
			});
		}
	}
}
