/*
 * Component whose Start and Update methods do nothing.
 */
using UnityEngine;

public class addDrag : MonoBehaviour {
	void Start () {
	}

	void Update () {
		
	}
}
