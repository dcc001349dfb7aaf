/*
 * Holds each bullet type's force settings as plain public fields with no logic of its own, grouped
 * by type under the headers.
 */
using UnityEngine;

/// <summary>
/// The bullets' settings, read and written by the targets and the strength bars.
/// </summary>
public class bulletCharacters : MonoBehaviour {

	[Header ("Standard")]
	public float sideForceStandard;
	public float upwardForceStandard;
	public float backwardForceStandard;
	[Header ("Twister")]
	public float sideForceTwister;
	public float upwardForceTwister;
	public float backwardForceTwister;
	public float spinForceTwister;
	[Header ("Strongman")]
	public float sideForceStrongman;
	public float upwardForceStrongman;
	public float backwardForceStrongman;
	public float bulletForceStrongman;
	/// <summary>
	/// This defaults to 3, and strongmanKillBullet to true; every other field starts at 0 or false
	/// until set.
	/// </summary>
	public float smStrengthMultiplier = 3f;
	public bool strongmanKillBullet = true;
	[Header ("Ninja")]
	public float sideForceNinja;
	public float upwardForceNinja;
	public float backwardForceNinja;
	public bool ninjaKillBullet;
	[Header ("Exploding")]
	public float sideForceExploding;
	public float upwardForceExploding;
	public float backwardForceExploding;
	public float bulletForceExploding;
	public float explodeRadius;
	public float explodePower;
	public float explodeUpwards;
}
