/*
 * When a projectile enters this object's trigger, exactly one ore prefab, chosen by a weighted
 * random roll, is spawned at this object's position with a random rotation about z. Other tags are
 * ignored.
 */
using System;
using UnityEngine;

public class oreSpawn : MonoBehaviour
{
	public GameObject copperOre;
	public GameObject silverOre;
	public GameObject goldOre;
	public GameObject diamondOre;
	public GameObject uraniumOre;
	public GameObject siliconOre;
	public GameObject crystalOre;
	public GameObject magnesiumOre;
	public GameObject fluoriteOre;
	
	public virtual void OnTriggerEnter2D(Collider2D other)
	{
		if (other.gameObject.tag == "Projectile")
		{
			// The float Range includes both ends, so the roll lies in [1, 100]. The bands are
			// contiguous and cover that span, so one and only one branch matches. Shares follow
			// band width out of 99: copper about 39%, silver 20%, gold 12%, diamond 9%, uranium
			// 8%, silicon 5%, crystal 3%, magnesium 2%, fluorite 1%. For example, a roll of 85.3
			// falls in (81, 89] and spawns uranium ore.
			float roll = UnityEngine.Random.Range(1f, 100f);
			if (roll <= 40f)
			{
				UnityEngine.Object.Instantiate(this.copperOre, this.transform.position, Quaternion.Euler(0f, 0f, UnityEngine.Random.Range(0f, 360f)));
			}
			if (roll > 40f && roll <= 60f)
			{
				UnityEngine.Object.Instantiate(this.silverOre, this.transform.position, Quaternion.Euler(0f, 0f, UnityEngine.Random.Range(0f, 360f)));
			}
			if (roll > 60f && roll <= 72f)
			{
				UnityEngine.Object.Instantiate(this.goldOre, this.transform.position, Quaternion.Euler(0f, 0f, UnityEngine.Random.Range(0f, 360f)));
			}
			if (roll > 72f && roll <= 81f)
			{
				UnityEngine.Object.Instantiate(this.diamondOre, this.transform.position, Quaternion.Euler(0f, 0f, UnityEngine.Random.Range(0f, 360f)));
			}
			if (roll > 81f && roll <= 89f)
			{
				UnityEngine.Object.Instantiate(this.uraniumOre, this.transform.position, Quaternion.Euler(0f, 0f, UnityEngine.Random.Range(0f, 360f)));
			}
			if (roll > 89f && roll <= 94f)
			{
				UnityEngine.Object.Instantiate(this.siliconOre, this.transform.position, Quaternion.Euler(0f, 0f, UnityEngine.Random.Range(0f, 360f)));
			}
			if (roll > 94f && roll <= 97f)
			{
				UnityEngine.Object.Instantiate(this.crystalOre, this.transform.position, Quaternion.Euler(0f, 0f, UnityEngine.Random.Range(0f, 360f)));
			}
			if (roll > 97f && roll <= 99f)
			{
				UnityEngine.Object.Instantiate(this.magnesiumOre, this.transform.position, Quaternion.Euler(0f, 0f, UnityEngine.Random.Range(0f, 360f)));
			}
			// This band is one unit wide, so fluorite is the rarest drop at roughly one roll in
			// 99.
			if (roll > 99f && roll <= 100f)
			{
				UnityEngine.Object.Instantiate(this.fluoriteOre, this.transform.position, Quaternion.Euler(0f, 0f, UnityEngine.Random.Range(0f, 360f)));
			}
		}
	}
}
