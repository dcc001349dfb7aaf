using UnityEngine;
///PLAY BUTTON SOUND EFFECTS
public class playSFX : MonoBehaviour {
	
	public soundManager sMananger; //sound manager
		
	//first sample
	public void playSFX1 () {
		sMananger.signalSound();
	}
}
