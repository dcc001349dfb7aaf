/*
 * Physics, scoring, sound and visual-effect reactions for one shootable target that has a
 * Rigidbody. OnCollisionEnter first passes the other object's tag to detectCollisionType, which
 * handles scoring. It then checks the tag against each bullet type (and "cowFeet"). Each matching
 * branch spawns effects at the first contact point and plays randomised clips. It builds a push
 * vector from the contact normal plus per-bullet and per-target forces, and hands it to
 * targetForcePoint, which scales it for slow motion and applies it. Explosive targets then call
 * explosiveTarget, which hides the object and pushes nearby rigidbodies. Awake caches the manager
 * components that all of these methods read, so it must run before any collision.
 */
using UnityEngine;

public class targetCollisionHeavy : MonoBehaviour {
	
	//ext script
	private soundManager sManager;
	/// <summary>
	/// Level manager: supplies the sound toggle and the tin totals, and its explodeTinsRemaining is
	/// decremented when an explosive target goes off.
	/// </summary>
	private levelManager lManager;
	private bulletManager bManager;
	/// <summary>
	/// Source of the per-bullet force values, kill-bullet flags and exploding-bullet settings read
	/// in OnCollisionEnter.
	/// </summary>
	private bulletCharacters bCharacters;
	/// <summary>
	/// Supplies BulSpeedBase and BulSpeedCurrent, whose difference drives the slow-motion force
	/// compensation.
	/// </summary>
	private bulletTime bTime;
	private cameraGunShake camShake;
	
	/// <summary>
	/// Any collision with an object carrying this tag plays a target-hit clip, in addition to
	/// whatever the bullet branches below play.
	/// </summary>
	[Header ("Target Tag")]
	public string tagName = string.Empty;
	
	private Vector3 prefabPos;
	private Quaternion rotatePos;
	
	private SkinnedMeshRenderer skinnedMeshRenderer;

	//score Manager
	private scoreManager scrManager;
	
	/// <summary>
	/// Counts split-bullet hits; only the first one, when it is 0, can trigger the explosion.
	/// </summary>
	private int hasRan;
	
	/// <summary>
	/// Bullet hits counted before the target first touches the ground; score is added only when
	/// this becomes exactly 1, and touching a "static" object sets it back to 0.
	/// </summary>
	private int bulletHasHit;
	/// <summary>
	/// Set on the first "ground" contact and never cleared in this class, so later bullet hits no
	/// longer score.
	/// </summary>
	private bool hasCollidedGround;
	
	//tin to move along
	public Rigidbody tinRigidBody;
	/// <summary>
	/// Copied onto tinRigidBody in Awake, which caps how fast torque from twister hits can spin the
	/// target.
	/// </summary>
	[Header ("Max Angular Velocity")]
	public int maxAngVelocity = 15;
	
	//slow-motion Force Compensation
	[Header ("Slow-motion Force Compensation // '10'")]
	public float compensate = 2f;
	/// <summary>
	/// Multiplier for explosion power in explodeTarget and both explosive methods; compensate is
	/// used only by targetForcePoint.
	/// </summary>
	public float compensateExplosive = 10f;
	
	//explosive Tins
	[Header ("Target is Explosive")]
	public bool explosive;
	/// <summary>
	/// Falloff radius given to AddExplosionForce; the bodies that receive the force are found with
	/// the separate CanExplodeRadius sphere.
	/// </summary>
	public float explosiveRadius;
	public float explosivePower;
	public float explosiveUpwards;
	public float CanExplodeRadius = 1f;
	//tins that move along by themselves, ie. tin riding cart
	[Header ("Target is Moving")]
	public bool tinMovingCart;
	
	
	[Header ("Target Audio")]
	//sounds
	public AudioClip targethit1;
	public AudioClip targethit2;
	public AudioClip targethit3;
	public AudioClip peown1;
	public AudioClip peown2;
	public AudioClip peown3;
	public AudioClip explosionGood;
	public AudioClip ninjaShout;
	public AudioClip kick1;
	public AudioClip kick2;
	public AudioClip kick3;
	public AudioClip fart01;
	public AudioClip fart02;
	public AudioClip fart03;
	public AudioClip fart04;
	public AudioClip fart05;
	public AudioClip fart06;
	public AudioClip groundhit;
	
	
	//effects
	[Header ("Target Visual Effect")]
	public Transform shotPrefab;
	public Transform smokePrefab;
	public Transform explosionPrefab;
	public Transform ninjaSmokePrefab;
	public Transform bulletHolePrefab;
	
	
	
	//Force Settings
	//standard upwared and backward vector
	[Header ("Target Force Multiplier // for different targets")]
	public float upForce;
	/// <summary>
	/// Per-target offsets added on each axis to the bullet's base force, so heavier or lighter
	/// targets can react differently to the same bullet.
	/// </summary>
	public float backForce;
	public float sideForce;
	public float spinForce;
	
	[Header ("Spin Bullet Up Force")]
	public float spinMultiplier = 5f;
	public float spinSideMultiplier = 2f;
	
	
	[Header ("Explode setting (exploding bullet)")]
	public float explodeRadius;
	public float explodePower;
	public float explodeUpwards;
	/// <summary>
	/// Name, position and rotation captured in Awake so resetTin can restore the target to where it
	/// started.
	/// </summary>
	private string nameOfThis;
	private Vector3 positionOfThis;
	private Quaternion rotationOfThis;
	
	
	//intital store of an object
	private void Awake(){
		// Applied before any torque can be added; tinRigidBody must be assigned in the inspector
		// or Awake throws here.
		tinRigidBody.maxAngularVelocity = maxAngVelocity;
			
		
		nameOfThis = gameObject.name;
		positionOfThis = gameObject.transform.position;
		rotationOfThis = gameObject.transform.rotation;
		
		
		
		//skinned mesh renderer to animate target
		skinnedMeshRenderer = GetComponent<SkinnedMeshRenderer>();
		
		
		// All managers are taken from the one object named "gameController", so each of those
		// components must sit on that object.
		sManager = GameObject.Find("gameController").GetComponent<soundManager>();
		scrManager = sManager.GetComponent<scoreManager>();
		lManager = sManager.GetComponent<levelManager>();
		bCharacters = sManager.GetComponent<bulletCharacters>();
		bTime = sManager.GetComponent<bulletTime>();
		camShake = sManager.GetComponent<cameraGunShake>();
	}
	
	
	
	
	//intitial tin counts re-initialised at start
	void Start(){
		//reset tins at level manager
		lManager.tinsRemaining = lManager.tinNum;
		// Every target runs this in Start and writes the same level totals, so the order in which
		// targets start does not matter.
		lManager.explodeTinsRemaining = lManager.explodeTinNum;
	}
	/// <summary>
	/// Moves the target back to its Awake transform and reactivates it; a false argument does
	/// nothing.
	/// </summary>
	public void resetTin(bool reset){
		if(reset == true){
			
			if(gameObject.name != null){
				print("this tin is called " + name);
			}
			
			transform.position = positionOfThis;
			transform.rotation = rotationOfThis;
			// Needed after an explosion, because explosiveTarget deactivates the whole object.
			gameObject.SetActive(true);
			gameObject.name = nameOfThis;
			
		}
	}
	
	
	/// <summary>
	/// Scoring gate. Trace: first bullet hit gives count 1 and adds singleHitValue; a second hit
	/// gives count 2 and adds nothing. A "static" contact resets the count to 0, so the next bullet
	/// hit gives 1 and scores again. Once the ground is touched, no bullet hit scores.
	/// </summary>
	void detectCollisionType(string col, string colName){

		//prevent tin breaking from a standing position
		
		if(col == "ground" && !hasCollidedGround){
			hasCollidedGround = true;
		}
		
		if(col == "static"){
			bulletHasHit = 0;
		}
		// These tags must match the bullet branches in OnCollisionEnter for those hits to count
		// toward score.
		bool someBulletType = col == "bulletStandard" 
			|| col == "bulletTwister" 
			|| col == "bulletBoomer" 
			|| col == "bulletStrongman" 
			|| col == "bulletNinja"
			|| col == "bulletSplit"
			|| col == "bulletSplit2"
			|| col == "bulletExploding";
			
		
			
		if(someBulletType){
			
		 	if(!hasCollidedGround){
				bulletHasHit += 1;
				
				if(bulletHasHit == 1){
					scrManager.addScore(scrManager.singleHitValue);
				}
			}
		}
	
	}
	
	//On Collision
void OnCollisionEnter(Collision collision){
	
	// Runs before the bullet branches, so a hit still scores even if an explosive target
	// deactivates itself later in this same call.
	detectCollisionType(collision.gameObject.tag, collision.gameObject.name);
	
		// Only non-explosive targets play the ground thud.
		if(!explosive && collision.gameObject.tag == "ground"){
			playSoundGroundHit();
		}
		
		//if bullet hits the tin
		if (collision.gameObject.tag == tagName){
			playSoundTargetHit();
		}
		
		//bulletStandard BULLET
		//if bullet standard collides with tin;
		if (collision.gameObject.tag == "bulletStandard"){
			//for rotation colliosion
			ContactPoint contact = collision.contacts[0];
			// Rotates the effect prefabs so their up axis points along the surface normal at the
			// hit.
			Quaternion rot = Quaternion.FromToRotation(Vector3.up, contact.normal);
			
			Vector3 pos = contact.point;
			Vector3 pwe = contact.normal;
			// The raw contact normal doubles as the torque vector for standard hits, so their spin
			// comes only from the normal.
			Vector3 push = contact.normal;

			Instantiate(shotPrefab, pos, rot);
			Instantiate(smokePrefab, pos, rot);
			playSoundTargetHit();
			playSoundPeown();
			Destroy (collision.gameObject);
			
			// Example: with normal z -1, backwardForceStandard 5 and backForce 2, pwe.z = -1 + 5 +
			// 2 = 6 before slow-motion scaling.
			pwe.x = pwe.x + bCharacters.sideForceStandard + sideForce;
			pwe.y = pwe.y + bCharacters.upwardForceStandard + upForce;
			pwe.z = pwe.z + bCharacters.backwardForceStandard + backForce;
			
			targetForcePoint(pwe, push, pos);
			
			//explosive tins!
			if (explosive){
				// Runs after the force is applied, and it deactivates the target.
				explosiveTarget(rot, pos);
			}
			
			
			if(skinnedMeshRenderer != null)
			{
				// Picks a blend shape by world-space hit height: y >= 1.2 sets shape 0, y <= 1.0
				// sets shape 1, and a value in between, such as 1.1, sets shape 2. Weights are set
				// to 100 and not cleared here, so hits at different heights can leave several
				// shapes fully on.
				if(pos.y >= 1.2f)
				{
					skinnedMeshRenderer.SetBlendShapeWeight(0	, 100f);
				}
				
				if(pos.y <= 1.0f)
				{
					skinnedMeshRenderer.SetBlendShapeWeight(1	, 100f);
				}
				
				if(pos.y > 1.0f && pos.y < 1.2f)
				{
					skinnedMeshRenderer.SetBlendShapeWeight(2	, 100f);
				}
				
				print("contact point is " + pos);
			}
			
			//tin separate
			if(tinMovingCart == false && transform.parent != null){
				transform.parent = null;
				print ("separate");
			}
		}
		
		
		//for twister tins
		//twist bullet
		if (collision.gameObject.tag == "bulletTwister"){
			ContactPoint contact = collision.contacts[0];
			Quaternion rot = Quaternion.FromToRotation(Vector3.up, contact.normal);
			
			Vector3 pos = contact.point;
			Vector3 pwe = contact.normal;
			Vector3 twit = contact.normal;
			
			
			Instantiate(smokePrefab, pos, rot);
			Instantiate(shotPrefab, pos, rot);
			playSoundTargetHit();
			playSoundPeown();
			Destroy (collision.gameObject);
			
			// Twister hits scale the side and up parts. Example: normal y 0, upwardForceTwister 3,
			// upForce 1, spinMultiplier 5 gives pwe.y = (0 + 3 + 1) * 5 = 20. The z part is not
			// scaled.
			pwe.x = (pwe.x + bCharacters.sideForceTwister + sideForce) * spinSideMultiplier;
			pwe.y = (pwe.y + bCharacters.upwardForceTwister + upForce) * spinMultiplier;
			pwe.z = pwe.z + bCharacters.backwardForceTwister + backForce;
			// Only the z axis of the torque vector gets the extra spin force.
			twit.z = twit.z + bCharacters.spinForceTwister + spinForce;
			
			targetForcePoint(pwe, twit, pos);
			//tin bullet explosive
			if (explosive){
				explosiveTarget(rot, pos);
			}
			
			
			//tin separate
			if(tinMovingCart == false && transform.parent != null){
				transform.parent = null;
				print ("separate");
			}
		}
		
		
		//for strongman tins
		//strongman bullet!
		if (collision.gameObject.tag == "bulletStrongman"){
			ContactPoint contact = collision.contacts[0];
			Quaternion rot = Quaternion.FromToRotation(Vector3.up, contact.normal);
			
			Vector3 pos = contact.point;
			Vector3 pwe = contact.normal;
			Vector3 story = contact.normal;
			
			
			Instantiate(smokePrefab, pos, rot);
			Instantiate(shotPrefab, pos, rot);
			playSoundTargetHit();
			playSoundPeown();
			// When strongmanKillBullet is false the bullet survives and can go on to hit other
			// targets.
			if(bCharacters.strongmanKillBullet == true){
				Destroy (collision.gameObject);
			}
			
			pwe.x = pwe.x + bCharacters.sideForceStrongman + sideForce;
			pwe.y = pwe.y + bCharacters.upwardForceStrongman + upForce;
			pwe.z = pwe.z + bCharacters.backwardForceStrongman + backForce;
			
			targetForcePoint(pwe, story, pos);
			
			if (explosive){
				explosiveTarget(rot, pos);
			}
			
			//tin separate
			if(tinMovingCart == false && transform.parent != null){
				transform.parent = null;
				print ("separate");
			}
		}
		
		
		//split bullet
		//hilt and its clone bullet split to hit the tin to trigger explosion
		if (collision.gameObject.tag == "bulletSplit" || collision.gameObject.tag == "bulletSplit2"){
			ContactPoint contact = collision.contacts[0];
			Quaternion rot = Quaternion.FromToRotation(Vector3.up, contact.normal);
			
			Vector3 pos = contact.point;
			Vector3 pwe = contact.normal;
			Vector3 story = contact.normal;
			
			Instantiate(smokePrefab, pos, rot);
			Instantiate(shotPrefab, pos, rot);
			playSoundTargetHit();
			playSoundPeown();
			
				Destroy (collision.gameObject);
			
			// Split bullets reuse the strongman force values.
			pwe.x = pwe.x + bCharacters.sideForceStrongman + sideForce;
			pwe.y = pwe.y + bCharacters.upwardForceStrongman + upForce;
			pwe.z = pwe.z + bCharacters.backwardForceStrongman + backForce;
			
			targetForcePoint(pwe, story, pos);
			
			//only explode on the first collision
			if (hasRan < 1 && explosive){
				explosiveTarget(rot, pos);
			}
			
			//only run once on hit!
			hasRan += 1;
			
			//tin separate
			if(tinMovingCart == false && transform.parent != null){
				transform.parent = null;
				print ("separate");
			}
		}
		
		
		//tin boomer bullet
		//boomer bullet!
		if (collision.gameObject.tag == "bulletBoomer"){
			ContactPoint contact = collision.contacts[0];
			Quaternion rot = Quaternion.FromToRotation(Vector3.up, contact.normal);
			
			Vector3 pos = contact.point;
			Vector3 pwe = contact.normal;
			Vector3 poo = contact.normal;
			
			
			Instantiate(smokePrefab, pos, rot);
			Instantiate(shotPrefab, pos, rot);
			playSoundTargetHit();
			playSoundPeown();
			
			// The boomer bullet is not destroyed here and borrows the strongman force values.
			pwe.x = pwe.x + bCharacters.sideForceStrongman + sideForce;
			pwe.y = pwe.y + bCharacters.upwardForceStrongman + upForce;
			pwe.z = pwe.z + bCharacters.backwardForceStrongman + backForce;
			targetForcePoint(pwe, poo, pos);
			
			if (explosive){
				explosiveTarget(rot, pos);
			}
			
			//tin separate
			if(tinMovingCart == false && transform.parent != null){
				transform.parent = null;
				print ("separate");
			}
		}
		
		
		//tin ninja bullet
		//ninja bullet
		if(collision.gameObject.tag == "bulletNinja"){
			ContactPoint contact = collision.contacts[0];
			Quaternion rot = Quaternion.FromToRotation(Vector3.up, contact.normal);
			
			Vector3 pos = contact.point;
			Vector3 pwe = contact.normal;
			Vector3 ninja = contact.normal;
			
			// Ninja hits spawn ninja smoke instead of the shot and smoke prefabs, and destroy the
			// bullet after 0.05 seconds only when ninjaKillBullet is set.
			Instantiate(ninjaSmokePrefab, pos, rot);
			playSoundTargetHit();
			playSoundPeown();
			playSoundNinja();
			if(bCharacters.ninjaKillBullet == true){
				//fade out
				Destroy (collision.gameObject, 0.05f);
			}
			
			pwe.x = pwe.x + bCharacters.sideForceNinja + sideForce;
			pwe.y = pwe.y + bCharacters.upwardForceNinja + upForce;
			pwe.z = pwe.z + bCharacters.backwardForceNinja + backForce;
			targetForcePoint(pwe, ninja, pos);
			if (explosive){
				explosiveTarget(rot, pos);
			}
			//tin separate
			if(tinMovingCart == false && transform.parent != null){
				transform.parent = null;
				print ("separate");
			}
		}
		
		//tin exploding bullet;
		//exploding bullet
		if (collision.gameObject.tag == "bulletExploding"){
			ContactPoint contact = collision.contacts[0];
			Quaternion rot = Quaternion.FromToRotation(Vector3.up, contact.normal);
			
			Vector3 pos = contact.point;
			Vector3 pwe = contact.normal;
			Vector3 eBom = contact.normal;
			
			Instantiate(shotPrefab, pos, rot);
			Destroy (collision.gameObject);
			playSoundPeown();
			
			// The bullet's own blast happens only when its power is above 1, and explodeTarget
			// centres it on this target's position, not on the contact point.
			if(bCharacters.explodePower > 1f){
				Instantiate(explosionPrefab, pos, rot);
				explodeTarget(bCharacters.explodeRadius, bCharacters.explodePower, bCharacters.explodeUpwards);
			}
			
			
			
			pwe.x = pwe.x + bCharacters.sideForceExploding + sideForce;
			pwe.y = pwe.y + bCharacters.upwardForceExploding + upForce;
			pwe.z = pwe.z + bCharacters.backwardForceExploding + backForce;
			targetForcePoint(pwe, eBom, pos);
			
			if (explosive){
				// On this path only explodeTarget plays explosionGood, so if explodePower is 1 or
				// less no explosion clip plays.
				explosiveTargetNoSound(rot, pos);
			}
			//tin separate
			if(tinMovingCart == false && transform.parent != null){
				transform.parent = null;
				print ("separate");
			}
		}
		
		//bull hit feet
		if (collision.gameObject.tag == "cowFeet"){
			// Feet contacts reuse the standard bullet forces and destroy nothing, and they play
			// kick clips instead of peown.
			print("cow feet hit");
			ContactPoint contact = collision.contacts[0];
			Quaternion rot = Quaternion.FromToRotation(Vector3.up, contact.normal);
			
			Vector3 pos = contact.point;
			Vector3 pwe = contact.normal;
			Vector3 push = contact.normal;

			Instantiate(shotPrefab, pos, rot);
			Instantiate(smokePrefab, pos, rot);
			playSoundTargetHit();
			
			playSoundCowHit();
			
			
			pwe.x = pwe.x + bCharacters.sideForceStandard + sideForce;
			pwe.y = pwe.y + bCharacters.upwardForceStandard + upForce;
			pwe.z = pwe.z + bCharacters.backwardForceStandard + backForce;
			
			targetForcePoint(pwe, push, pos);
			
			
			if (explosive){
				explosiveTarget(rot, pos);
			}
			
			if(skinnedMeshRenderer != null)
			{
				if(pos.y >= 1.2f)
				{
					skinnedMeshRenderer.SetBlendShapeWeight(0, 100f);
				}
				
				if(pos.y <= 1.0f)
				{
					skinnedMeshRenderer.SetBlendShapeWeight(1, 100f);
				}
				
				if(pos.y > 1.0f && pos.y < 1.2f)
				{
					skinnedMeshRenderer.SetBlendShapeWeight(2, 100f);
				}
				
				print("contact point is " + pos);
			}
			
			
			
			//tin separate
			if(tinMovingCart == false && transform.parent != null){
				transform.parent = null;
				print ("separate");
			}
		}
		
		
	} //end of collision function
	
	
	/// <summary>
	/// Scales both vectors by the bullet-time factor. Example: base 10, current 9.5, compensate 2
	/// gives 1; current 5 gives 10, so the force is ten times stronger. Any result below 1,
	/// including negatives, is raised to 1, so normal speed never weakens a hit.
	/// </summary>
	void targetForcePoint(Vector3 pushForce, Vector3 spForce, Vector3 cPoint){
		
		float speedCompensate = (bTime.BulSpeedBase - bTime.BulSpeedCurrent) * compensate;
		
		//limit speed, less than limit
		if(speedCompensate < 1){
			speedCompensate = 1;
		}
		
		pushForce = pushForce * speedCompensate;
		spForce = spForce * speedCompensate;
		
		// The impulse at the contact point adds both linear motion and spin from the offset. The
		// torque uses VelocityChange, so it ignores the target's mass.
		tinRigidBody.AddForceAtPosition(pushForce, cPoint, ForceMode.Impulse);
		tinRigidBody.AddTorque(spForce, ForceMode.VelocityChange);
	}
	
	
	/*ground hit
	*/
	void playSoundGroundHit(){
		AudioSource.PlayClipAtPoint(groundhit, transform.position);
	}
	
	/*
	tink hit audio manager
	*/
	//sound handle
	void playSoundTargetHit(){
		// Plays only while the level's tin sound toggle is on, picking one of three clips with
		// equal chance.
		if(lManager.tinSoundFxOn){
			//to make the sound more dynamic
			int tinhitroll;
			tinhitroll = Random.Range(0,3);	//max is value is exclusive, min is inclusive
			
			if(tinhitroll == 0){
				AudioSource.PlayClipAtPoint(targethit1, transform.position);
			}
			else if(tinhitroll == 1){
				AudioSource.PlayClipAtPoint(targethit2, transform.position);
			}
			else if(tinhitroll == 2){
				AudioSource.PlayClipAtPoint(targethit3, transform.position);
			}
		}
	}
	
	
	
	/*
	peown hit
	*/
	void playSoundPeown(){
		
		//play a peown sound when hit
		int sndRoll;
		int sndfart;
		
		// Plays one of three peown clips and then, independently, one of six fart clips,
		// regardless of the sound toggle.
		sndRoll = Random.Range(0, 3);
		if(sndRoll == 0){
			AudioSource.PlayClipAtPoint(peown1, transform.position);
		}
		
		else if(sndRoll == 1){
			AudioSource.PlayClipAtPoint(peown2, transform.position);
		}
		
		else if(sndRoll == 2){
			AudioSource.PlayClipAtPoint(peown3, transform.position);
			}
		
		//play a fart sound on hit
		sndfart = Random.Range(0, 6);
		if(sndfart == 0){
			AudioSource.PlayClipAtPoint(fart01, transform.position);
			
		} else if(sndfart == 1){
			AudioSource.PlayClipAtPoint(fart02, transform.position);
			
		} else if(sndfart == 2){
			AudioSource.PlayClipAtPoint(fart03, transform.position);
			
		} else if(sndfart == 3){
			AudioSource.PlayClipAtPoint(fart04, transform.position);
			
		} else if(sndfart == 4){
			AudioSource.PlayClipAtPoint(fart05, transform.position);
			
		} else if(sndfart == 5){
			AudioSource.PlayClipAtPoint(fart06, transform.position);
			
		}
		
	}
	
	
	
	/*
	cow hit
	*/
	void playSoundCowHit(){
		
		//play a kick sound when hitting the cow's feet
		int sndRoll;
		int sndfart;
		
		// Same pattern as playSoundPeown, with kick clips in place of peown.
		sndRoll = Random.Range(0, 3);
		if(sndRoll == 0){
			AudioSource.PlayClipAtPoint(kick1, transform.position);
		}
		
		else if(sndRoll == 1){
			AudioSource.PlayClipAtPoint(kick2, transform.position);
		}
		
		else if(sndRoll == 2){
			AudioSource.PlayClipAtPoint(kick3, transform.position);
			}
		
		//play a fart sound on hit
		sndfart = Random.Range(0, 6);
		if(sndfart == 0){
			AudioSource.PlayClipAtPoint(fart01, transform.position);
			
		} else if(sndfart == 1){
			AudioSource.PlayClipAtPoint(fart02, transform.position);
			
		} else if(sndfart == 2){
			AudioSource.PlayClipAtPoint(fart03, transform.position);
			
		} else if(sndfart == 3){
			AudioSource.PlayClipAtPoint(fart04, transform.position);
			
		} else if(sndfart == 4){
			AudioSource.PlayClipAtPoint(fart05, transform.position);
			
		} else if(sndfart == 5){
			AudioSource.PlayClipAtPoint(fart06, transform.position);
			
		}
		
	}
	
	
	
	/*
	ninja hit
	*/
	void playSoundNinja(){
		
		//play a ninja shout when hit
		int sndRoll;
		
		// Each of the three rolls plays the same clip.
		sndRoll = Random.Range(0, 3);
		if(sndRoll == 0){
			AudioSource.PlayClipAtPoint(ninjaShout, transform.position);
		}
		
		else if(sndRoll == 1){
			AudioSource.PlayClipAtPoint(ninjaShout, transform.position);
		}
		
		else if(sndRoll == 2){
			AudioSource.PlayClipAtPoint(ninjaShout, transform.position);
		}
	}
	
	
	
	//tin explode
	void explodeTarget(float expRad, float expPow, float expUp){
		// Bullet-driven blast. Power is scaled by compensateExplosive with the same floor of 1
		// used in targetForcePoint. Every collider with a Rigidbody inside expRad of this target's
		// position then gets an explosion force.
		camShake.explosionShake(0.50f, 0.20f, 100, 50f);
		
		
		float speedCompensate = (bTime.BulSpeedBase - bTime.BulSpeedCurrent) * compensateExplosive;
		//limit speed, less than limit
		if(speedCompensate < 1){
			speedCompensate = 1;
		}
		
		expPow = expPow * speedCompensate;
		
		// Plays only when a clip is assigned, using Unity's object-to-bool check.
		if(explosionGood){
			AudioSource.PlayClipAtPoint(explosionGood, transform.position);
		}
		
		Vector3 finalPos = gameObject.transform.position;
		Collider[] colliders = Physics.OverlapSphere(finalPos, expRad);
		foreach (Collider col in colliders){
			if (col && col.GetComponent<Rigidbody>()){
				col.GetComponent<Rigidbody>().AddExplosionForce(expPow, finalPos, expRad, expUp);
			}
		}
	}
	
	/// <summary>
	/// Target's own explosion. The object is deactivated first and the method then runs to the end,
	/// so the count, shake, prefab and forces all still happen. addScore(0) adds nothing but goes
	/// through the score manager.
	/// </summary>
	void explosiveTarget(Quaternion rot, Vector3 pos){
		
		gameObject.SetActive(false);
		
		lManager.explodeTinsRemaining = lManager.explodeTinsRemaining - 1;
		scrManager.addScore(0);
		camShake.explosionShake(0.50f, 0.20f, 100, 50f);
		
		Instantiate(explosionPrefab, pos, rot);
		
		if(explosionGood){
			AudioSource.PlayClipAtPoint(explosionGood, transform.position);
		}
		
		float speedCompensate = (bTime.BulSpeedBase - bTime.BulSpeedCurrent) * compensateExplosive;
		//limit speed, less than limit
		if(speedCompensate < 1){
			speedCompensate = 1;
		}
		// Example: explosivePower 20 with a compensation factor of 3 gives a power of 60.
		float power = explosivePower * speedCompensate;
		
		Vector3 finalPos = gameObject.transform.position;
		// Bodies are gathered within CanExplodeRadius, but force falloff uses explosiveRadius, so
		// the two sizes can be tuned apart.
		Collider[] colliders = Physics.OverlapSphere(finalPos, CanExplodeRadius);
		foreach (Collider col in colliders){
			if (col && col.GetComponent<Rigidbody>()){
				col.GetComponent<Rigidbody>().AddExplosionForce(power, finalPos, explosiveRadius, explosiveUpwards);
			}
		}
	}
	
	/// <summary>
	/// Does the same as explosiveTarget but plays no explosion clip; it is used on the
	/// exploding-bullet path.
	/// </summary>
	void explosiveTargetNoSound(Quaternion rot, Vector3 pos){
		
		gameObject.SetActive(false);
		
		lManager.explodeTinsRemaining = lManager.explodeTinsRemaining - 1;
		scrManager.addScore(0);
		camShake.explosionShake(0.50f, 0.20f, 100, 50f);
		
		Instantiate(explosionPrefab, pos, rot);
		
		float speedCompensate = (bTime.BulSpeedBase - bTime.BulSpeedCurrent) * compensateExplosive;
		//limit speed, less than limit
		if(speedCompensate < 1){
			speedCompensate = 1;
		}
		float power = explosivePower * speedCompensate;
		
		Vector3 finalPos = gameObject.transform.position;
		Collider[] colliders = Physics.OverlapSphere(finalPos, CanExplodeRadius);
		foreach (Collider col in colliders){
			if (col && col.GetComponent<Rigidbody>()){
				col.GetComponent<Rigidbody>().AddExplosionForce(power, finalPos, explosiveRadius, explosiveUpwards);
			}
		}
	}
	
	
}
