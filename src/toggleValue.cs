using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds the three quality toggles of the settings menu.
/// </summary>
public class toggleValue : MonoBehaviour {

	public Toggle togHigh;
	public Toggle togMedium;
	public Toggle togLow;
}
