/*
 * Component with one empty private method named Example.
 */
using UnityEngine;

public class example : MonoBehaviour {
	
	void Example () {
		
	}
}
