using UnityEngine;

public class gameManager : MonoBehaviour {

	public bool gameIsFree;

	// Use this for initialization
	void Start () {
		

	}
}
