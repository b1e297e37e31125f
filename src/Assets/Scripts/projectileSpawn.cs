/*
 * Fires the Weapon prefab from this object's position while the Fire button is held, limited by a
 * cooldown. Split picks the pattern: 0 fires one shot along the player's facing, and 1, 2 or 4 fan
 * the shots out symmetrically using Spread degrees.
 */
using System;
using UnityEngine;

public class projectileSpawn : MonoBehaviour
{
	public GameObject ProjectileParent;
	public GameObject PlayerObject;
	public GameObject Weapon;
	public float FireRate;
	public int Split;
	public int Spread;
	private float nextFire;
	
	public virtual void Update()
	{
		if (Input.GetButton("Fire") && this.nextFire < Time.time)
		{
			// The cooldown is 10 / FireRate seconds, so a FireRate of 20 gives 0.5 s between
			// volleys. A FireRate of 0 makes nextFire infinite, so firing stops. A Split value
			// other than 0, 1, 2 or 4 still starts the cooldown but spawns nothing.
			this.nextFire = Time.time + 10f / this.FireRate;
			if (this.Split == 0)
			{
				this.Spawn();
			}
			else if (this.Split == 1)
			{
				this.SplitSpawn();
			}
			else if (this.Split == 2)
			{
				this.SplitSpawn();
			}
			else if (this.Split == 4)
			{
				this.SplitSpawn();
			}
		}
	}
	
	public virtual void Spawn()
	{
		UnityEngine.Object.Instantiate(this.Weapon, this.transform.position, this.PlayerObject.transform.rotation);
	}
	
	public virtual void SplitSpawn()
	{
		Quaternion rotation = this.PlayerObject.transform.rotation;
		if (this.Split == 1)
		{
			// 360 - 2 * Spread gives the mirrored angle. With Spread 5, the two shots turn +10 and
			// 350 (that is, -10) degrees from the player's facing.
			rotation *= Quaternion.Euler(0f, 0f, 2 * this.Spread);
			UnityEngine.Object.Instantiate(this.Weapon, this.transform.position, rotation);
			// The rotation is reset to the player's facing before each offset so the offsets do
			// not build on each other.
			rotation = this.PlayerObject.transform.rotation;
			rotation *= Quaternion.Euler(0f, 0f, 360 - 2 * this.Spread);
			UnityEngine.Object.Instantiate(this.Weapon, this.transform.position, rotation);
		}
		if (this.Split == 2)
		{
			UnityEngine.Object.Instantiate(this.Weapon, this.transform.position, rotation);
			rotation *= Quaternion.Euler(0f, 0f, 2 * this.Spread);
			UnityEngine.Object.Instantiate(this.Weapon, this.transform.position, rotation);
			rotation = this.PlayerObject.transform.rotation;
			rotation *= Quaternion.Euler(0f, 0f, 360 - 2 * this.Spread);
			UnityEngine.Object.Instantiate(this.Weapon, this.transform.position, rotation);
		}
		// Five shots: centre, ±2 * Spread and ±4 * Spread, for example 0, ±10 and ±20 degrees with
		// Spread 5.
		if (this.Split == 4)
		{
			UnityEngine.Object.Instantiate(this.Weapon, this.transform.position, rotation);
			rotation *= Quaternion.Euler(0f, 0f, 2 * this.Spread);
			UnityEngine.Object.Instantiate(this.Weapon, this.transform.position, rotation);
			rotation = this.PlayerObject.transform.rotation;
			rotation *= Quaternion.Euler(0f, 0f, 4 * this.Spread);
			UnityEngine.Object.Instantiate(this.Weapon, this.transform.position, rotation);
			rotation = this.PlayerObject.transform.rotation;
			rotation *= Quaternion.Euler(0f, 0f, 360 - 2 * this.Spread);
			UnityEngine.Object.Instantiate(this.Weapon, this.transform.position, rotation);
			rotation = this.PlayerObject.transform.rotation;
			rotation *= Quaternion.Euler(0f, 0f, 360 - 4 * this.Spread);
			UnityEngine.Object.Instantiate(this.Weapon, this.transform.position, rotation);
		}
	}
}
