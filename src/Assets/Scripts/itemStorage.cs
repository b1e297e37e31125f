/*
 * Holds static inventory state shared by every script: eight slot flags (1 occupied, 0 free) and
 * one equip flag each for energy and missile items.
 */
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
		
		for (int i = 0; i < itemArray.Length; i++)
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
	
	/// <summary>
	/// Returns the first free index, for example 2 for flags {1,1,0,0,...}, or 0 when all eight are
	/// occupied.
	/// </summary>
	public virtual int openSlot()
	{
		int slot = 0;
		int found = 0;
		int i = 0;
		while (i < itemArray.Length && found == 0)
		{
			if (itemArray[i] == 0)
			{
				slot = i;
				found = 1;
			}
			i++;
		}
		return slot;
	}
}
