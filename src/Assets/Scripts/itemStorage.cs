using System;
using UnityEngine;

public class itemStorage : MonoBehaviour
{
	[NonSerialized]
	public static int energyEquip;
	[NonSerialized]
	public static int missileEquip;
	[NonSerialized]
	public static int[] itemArray = new int[8];
	
	public virtual void Start()
	{
		energyEquip = 0;
		missileEquip = 0;
		
		int i;
		for (i = 0; i <= 7; i++)
		{
			itemArray[i] = 0;
		}
	}
	
	public virtual void setArray1(int arrayLocation)
	{
		itemArray[arrayLocation] = 1;
	}
	
	public virtual void setArray0(int arrayLocation)
	{
		itemArray[arrayLocation] = 0;
	}
	
	public virtual int openSlot()
	{
		int num = 0;
		int num2 = 0;
		int num3 = 0;
		while (num3 < itemArray.Length && num2 == 0)
		{
			if (itemArray[num3] == 0)
			{
				num = num3;
				num2 = 1;
			}
			num3++;
		}
		return num;
	}
}
