/*
 * Raises zombie hands one at a time at random. Start schedules zombiehandUp to run after 6 seconds
 * and then every repeatRate seconds. Each run picks one of nine hands and enables its animator
 * unless that hand's jointBreakHand already reports canShot. Once all nine report canShot, each
 * run returns before picking.
 */
using UnityEngine;

public class handController : MonoBehaviour {

	public Animator hand01;
	public jointBreakHand jointbreak01;
	public Animator hand02;
	public jointBreakHand jointbreak02;
	public Animator hand03;
	public jointBreakHand jointbreak03;
	public Animator hand04;
	public jointBreakHand jointbreak04;
	public Animator hand05;
	public jointBreakHand jointbreak05;
	public Animator hand06;
	public jointBreakHand jointbreak06;
	public Animator hand07;
	public jointBreakHand jointbreak07;
	public Animator hand08;
	public jointBreakHand jointbreak08;
	public Animator hand09;
	public jointBreakHand jointbreak09;
	public soundManager sManager;
	public float repeatRate = 1;

	// Use this for initialization
	void Start () {
		InvokeRepeating ("zombiehandUp", 6f, repeatRate);
	}




	void zombiehandUp (){
		// Integer Random.Range excludes the upper bound, so this gives 1 to 9, one value per hand.
		int theRandomNumber = Random.Range(1,10);
		// A roll of 3 plays the zombie sound here whatever follows, and a roll of 2 plays it
		// separately when hand 2 rises.
		if (theRandomNumber == 3){
			sManager.zombie();
		}
		print ("Random number is "+ theRandomNumber);
		// This guard stops the retries below from recursing forever; while at least one hand still
		// has canShot false, each retry has a chance of reaching it.
		if (
			jointbreak01.canShot &&
			jointbreak02.canShot &&
			jointbreak03.canShot &&
			jointbreak04.canShot &&
			jointbreak05.canShot &&
			jointbreak06.canShot &&
			jointbreak07.canShot &&
			jointbreak08.canShot &&
			jointbreak09.canShot
			) {
			print ("all joints broken");
			return;
		}
		if (theRandomNumber == 1){
			print ("random 1");
			if (jointbreak01.canShot == false){
				hand01.enabled = true;
		
			} else {
				// When the chosen hand already reports canShot, the method calls itself for a
				// fresh roll. Call depth grows with each miss, and every retry can play the zombie
				// sound again.
				zombiehandUp();
			}
		}
		if (theRandomNumber == 2){

			if (jointbreak02.canShot == false) {
				hand02.enabled = true;
				sManager.zombie();
			} else {
				zombiehandUp();
			}
		}
		if (theRandomNumber == 3){
			if (jointbreak03.canShot == false){
				hand03.enabled = true;

			} else {
				zombiehandUp();

			}
		}
		if (theRandomNumber == 4){
			if (jointbreak04.canShot == false){
				hand04.enabled = true;

			} else {
				zombiehandUp();
			}
		}
		if (theRandomNumber == 5){
			if (jointbreak05.canShot == false){
				hand05.enabled = true;

			} else {
				zombiehandUp();
			}
		}
		if (theRandomNumber == 6){
			if (jointbreak06.canShot == false){
				hand06.enabled = true;

			} else {
				zombiehandUp();
			}
		}
		if (theRandomNumber == 7){
			if (jointbreak07.canShot == false){
				hand07.enabled = true;

			} else {
				zombiehandUp();
			}
		}
		if (theRandomNumber == 8){
			if (jointbreak08.canShot == false){
				hand08.enabled = true;

			} else {
				zombiehandUp();
			}
		}
		if (theRandomNumber == 9){
			print ("random 9");
			if (jointbreak09.canShot == false){
				hand09.enabled = true;

			} else {
				zombiehandUp();
			}
		}
	}


}
