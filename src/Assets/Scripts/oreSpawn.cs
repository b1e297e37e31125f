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
	private UnityEngine.Random rand;
	
	public virtual void OnTriggerEnter2D(Collider2D temp)
	{
		if (temp.gameObject.tag == "Projectile")
		{
			float num = UnityEngine.Random.Range(1f, 100f);
			if (num <= 40f)
			{
				UnityEngine.Object.Instantiate(this.copperOre, this.transform.position, Quaternion.Euler(0f, 0f, UnityEngine.Random.Range(0f, 360f)));
			}
			if (num > 40f && num <= 60f)
			{
				UnityEngine.Object.Instantiate(this.silverOre, this.transform.position, Quaternion.Euler(0f, 0f, UnityEngine.Random.Range(0f, 360f)));
			}
			if (num > 60f && num <= 72f)
			{
				UnityEngine.Object.Instantiate(this.goldOre, this.transform.position, Quaternion.Euler(0f, 0f, UnityEngine.Random.Range(0f, 360f)));
			}
			if (num > 72f && num <= 81f)
			{
				UnityEngine.Object.Instantiate(this.diamondOre, this.transform.position, Quaternion.Euler(0f, 0f, UnityEngine.Random.Range(0f, 360f)));
			}
			if (num > 81f && num <= 89f)
			{
				UnityEngine.Object.Instantiate(this.uraniumOre, this.transform.position, Quaternion.Euler(0f, 0f, UnityEngine.Random.Range(0f, 360f)));
			}
			if (num > 89f && num <= 94f)
			{
				UnityEngine.Object.Instantiate(this.siliconOre, this.transform.position, Quaternion.Euler(0f, 0f, UnityEngine.Random.Range(0f, 360f)));
			}
			if (num > 94f && num <= 97f)
			{
				UnityEngine.Object.Instantiate(this.crystalOre, this.transform.position, Quaternion.Euler(0f, 0f, UnityEngine.Random.Range(0f, 360f)));
			}
			if (num > 97f && num <= 99f)
			{
				UnityEngine.Object.Instantiate(this.magnesiumOre, this.transform.position, Quaternion.Euler(0f, 0f, UnityEngine.Random.Range(0f, 360f)));
			}
			if (num > 99f && num <= 100f)
			{
				UnityEngine.Object.Instantiate(this.fluoriteOre, this.transform.position, Quaternion.Euler(0f, 0f, UnityEngine.Random.Range(0f, 360f)));
			}
		}
	}
}
