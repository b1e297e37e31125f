/*
 * Moves a missile item between eight storage slots and an equip slot when clicked, keeping
 * itemStorage's shared slot array and missile flag in step. Start marks the item's current slot as
 * occupied, and a click either equips the item and frees that slot or puts it back into the first
 * free slot.
 */
using UnityEngine;

public class missileEquip : MonoBehaviour
{
	public GameObject[] storage = new GameObject[8];
	private GameObject equipSlot;
	public GameObject bottomGUI;
	public int equipped;
	
	public virtual void Start()
	{
		this.equipSlot = GameObject.Find("missileEquip");
		int slot = 0;
		int found = 0;
		while (slot < this.storage.Length)
		{
			// Slots are matched by exact position equality, so the item must sit exactly on a
			// storage slot object to be found.
			if (this.transform.position == this.storage[slot].transform.position && found == 0)
			{
				this.bottomGUI.GetComponent<itemStorage>().setArray1(slot);
				found = 1;
			}
			slot++;
		}
	}
	
	public virtual void OnMouseDown()
	{
		int slot = 0;
		int found = 0;
		if (itemStorage.missileEquip == 0)
		{
			while (slot < itemStorage.itemArray.Length && found == 0)
			{
				if (this.transform.position == this.storage[slot].transform.position)
				{
					itemStorage.itemArray[slot] = 0;
					itemStorage.missileEquip = 1;
					found = 1;
				}
				slot++;
			}
			this.transform.position = this.equipSlot.transform.position;
			this.equipped = 1;
		}
		else if (itemStorage.missileEquip == 1 && this.equipped == 1)
		{
			// Both openSlot calls see the same unchanged array, so they return the same index,
			// which is 0 when every slot is full.
			this.transform.position = this.storage[this.bottomGUI.GetComponent<itemStorage>().openSlot()].transform.position;
			this.bottomGUI.GetComponent<itemStorage>().setArray1(this.bottomGUI.GetComponent<itemStorage>().openSlot());
			itemStorage.missileEquip = 0;
			this.equipped = 0;
		}
	}
}
