// Stand-in for LeanTween, the tweening library: a small working replacement with the one call the
// game makes. The fade runs on the engine stand-in's player loop. Not the library.
using UnityEngine;

public static class LeanTween
{
	/// <summary>Fades the alpha of the object's material to the value over the seconds given.</summary>
	public static void alpha (GameObject gameObject, float to, float time)
	{
		Renderer r = gameObject.GetComponent<Renderer> ();
		if (r == null) return;
		float from = r.material.color.a;
		DG.Tweening.DOTween.To (r, time, k => {
			Color c = r.material.color;
			c.a = from + (to - from) * k;
			r.material.color = c;
		}).ease = DG.Tweening.Ease.Linear;
	}
}
