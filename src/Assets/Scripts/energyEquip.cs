using UnityEngine;

public class energyEquip : MonoBehaviour
{
	public GameObject[] storage = new GameObject[8];
	private GameObject b;
	public GameObject bottomGUI;
	public int equipped;
	
	public virtual void Start()
	{
		this.b = GameObject.Find("energyEquip");
		int num = 0;
		int num2 = 0;
		while (num < this.storage.Length)
		{
			if (this.transform.position == this.storage[num].transform.position && num2 == 0)
			{
				((itemStorage)this.bottomGUI.GetComponent(typeof(itemStorage))).setArray1(num);
				num2 = 1;
			}
			num++;
		}
	}
	
	public virtual void OnMouseDown()
	{
		int num = 0;
		int num2 = 0;
		if (itemStorage.energyEquip == 0)
		{
			while (num < itemStorage.itemArray.Length && num2 == 0)
			{
				if (this.transform.position == this.storage[num].transform.position)
				{
					itemStorage.itemArray[num] = 0;
					itemStorage.energyEquip = 1;
					num2 = 1;
				}
				num++;
			}
			this.transform.position = this.b.transform.position;
			this.equipped = 1;
		}
		else if (itemStorage.energyEquip == 1 && this.equipped == 1)
		{
			this.transform.position = this.storage[((itemStorage)this.bottomGUI.GetComponent(typeof(itemStorage))).openSlot()].transform.position;
			((itemStorage)this.bottomGUI.GetComponent(typeof(itemStorage))).setArray1(((itemStorage)this.bottomGUI.GetComponent(typeof(itemStorage))).openSlot());
			itemStorage.energyEquip = 0;
			this.equipped = 0;
		}
	}
}
