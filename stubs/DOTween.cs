// Stand-in for DOTween (DG.Tweening), the tweening library: a small working replacement with the
// members the game's scripts call. Tweens run on the engine stand-in's player loop in game time,
// eased, and call OnComplete when done. Not the library.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
	public delegate void TweenCallback ();

	public enum Ease { Linear, OutQuad, InOutQuad }

	public class Tween
	{
		internal UnityEngine.Object target;
		internal float duration, elapsed;
		internal Action<float> apply;
		internal Ease ease = Ease.OutQuad;
		internal TweenCallback onComplete;

		internal float Eased (float t)
		{
			switch (ease) {
			case Ease.Linear: return t;
			case Ease.InOutQuad: return t < 0.5f ? 2 * t * t : 1 - (2 - 2 * t) * (2 - 2 * t) / 2;
			default: return 1 - (1 - t) * (1 - t);
			}
		}
	}

	public class Tweener : Tween { }

	public static class TweenSettingsExtensions
	{
		public static T SetEase<T> (this T t, Ease ease) where T : Tween { t.ease = ease; return t; }
		public static T OnComplete<T> (this T t, TweenCallback action) where T : Tween { t.onComplete = action; return t; }
	}

	public static class DOTween
	{
		internal static readonly List<Tween> tweens = new List<Tween> ();

		public static void Init () { }

		internal static Tweener To (UnityEngine.Object target, float duration, Action<float> apply)
		{
			var t = new Tweener { target = target, duration = duration, apply = apply };
			tweens.Add (t);
			return t;
		}

		/// <summary>Moves every tween on by the frame's game time; a tween whose target is gone is dropped.</summary>
		internal static void Step (float dt)
		{
			foreach (Tween t in tweens.ToArray ()) {
				if (!t.target) { tweens.Remove (t); continue; }
				t.elapsed += dt;
				float k = t.duration > 0 ? Math.Min (1f, t.elapsed / t.duration) : 1f;
				t.apply (t.Eased (k));
				if (k >= 1f) {
					tweens.Remove (t);
					if (t.onComplete != null) t.onComplete ();
				}
			}
		}
	}

	public static class ShortcutExtensions
	{
		public static Tweener DORotate (this Transform target, Vector3 endValue, float duration)
		{
			Vector3 from = target.eulerAngles;
			return DOTween.To (target, duration, k => target.eulerAngles = Vector3.Lerp (from, endValue, k));
		}

		public static Tweener DOLocalMoveZ (this Transform target, float endValue, float duration)
		{
			float from = target.localPosition.z;
			return DOTween.To (target, duration, k => {
				Vector3 p = target.localPosition;
				p.z = from + (endValue - from) * k;
				target.localPosition = p;
			});
		}

		public static Tweener DOFade (this CanvasGroup target, float endValue, float duration)
		{
			float from = target.alpha;
			return DOTween.To (target, duration, k => target.alpha = from + (endValue - from) * k);
		}

		/// <summary>Shakes the camera's position: vibrato moves a second, each in a direction up to
		/// randomness degrees off the opposite of the last, fading out; it ends where it began.</summary>
		public static Tweener DOShakePosition (this Camera target, float duration, float strength, int vibrato, float randomness)
		{
			Transform t = target.transform;
			Vector3 start = t.position;
			Vector3 dir = Vector3.right;
			int step = -1;
			var tween = DOTween.To (target, duration, k => {
				int now = (int)(k * duration * vibrato);
				if (now != step) {
					step = now;
					dir = Quaternion.Euler (UnityEngine.Random.Range (-randomness, randomness), 0, UnityEngine.Random.Range (-randomness, randomness)) * -dir;
				}
				t.position = k >= 1f ? start : start + dir * strength * (1f - k);
			});
			tween.ease = Ease.Linear;
			return tween;
		}
	}
}
