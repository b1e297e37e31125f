/*
 * Moves a projectile forward along its local up axis, removes it after Life seconds, and sprays
 * dust and particle effects when it hits a Destructible object.
 */
using System;
using UnityEngine;

public class projectileMovement : MonoBehaviour
{
	public GameObject PlayerObject;
	public GameObject Collision;
	public Rigidbody2D TempRB;
	public GameObject weaponDust;
	public GameObject weaponParticle;
	public int Speed = 2;
	public int Life = 1;
	
	public virtual void Start()
	{
		if (this.Life > 0)
		{
			UnityEngine.Object.Destroy(this.gameObject, this.Life);
		}
	}
	
	public virtual void Update()
	{
		// Speed adds to the static Player.Speed, so shots keep ahead of a moving player.
		this.transform.Translate(Vector3.up * (Player.Speed + this.Speed) * Time.deltaTime);
	}
	
	public virtual void OnTriggerEnter2D(Collider2D other)
	{
		int dust = 50;
		int particles = 10;
		if (other.gameObject.tag == "Destructible")
		{
			// Counting down from 50 while the value is at least zero gives 51 dust objects; the
			// particle loop below gives 11.
			while (dust >= 0)
			{
				// rotation.z is the quaternion's z component, between -1 and 1, so scaling it by
				// 180 gives an angle of up to ±180 degrees, plus ±25 degrees of random jitter.
				UnityEngine.Object.Instantiate(this.weaponDust, this.transform.position, Quaternion.Euler(0, 0, this.transform.rotation.z * 180f + UnityEngine.Random.Range(-25f, 25f)));
				dust--;
			}
			while (particles >= 0)
			{
				UnityEngine.Object.Instantiate(this.weaponParticle, this.transform.position, Quaternion.Euler(0f, 0f, UnityEngine.Random.Range(0f, 360f)));
				particles--;
			}
		}
	}
}
