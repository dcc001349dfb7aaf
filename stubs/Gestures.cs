// Stand-in for the touch-gesture package (Gesture, SwipeInfo, SwipeDetector): a small working
// replacement. The host raises a swipe through a SwipeDetector as the touch screen would, and the
// detector works out the swipe's direction and sends it to Gesture.onSwipeE. Not the package.
using UnityEngine;

public class SwipeInfo
{
	public Vector2 startPoint;
	public Vector2 direction;
}

public static class Gesture
{
	public delegate void SwipeHandler (SwipeInfo sw);
	public static event SwipeHandler onSwipeE;

	internal static void Swiped (SwipeInfo sw) { if (onSwipeE != null) onSwipeE (sw); }
}

public class SwipeDetector : MonoBehaviour
{
	/// <summary>A finger moving from start to end on the screen, in pixels.</summary>
	public void Swipe (Vector2 start, Vector2 end)
	{
		Vector2 move = end - start;
		Gesture.Swiped (new SwipeInfo { startPoint = start, direction = move.normalized });
	}
}
