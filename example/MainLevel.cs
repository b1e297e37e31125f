// The start. It does the Unity player's part: lays out mainLevel in code, as its scene would, then plays one frame
// of 0.1 s for each line of standard input and prints the level after it. Each word of a line is a button held
// during that frame ("Fire", "Restart") or, where it names an object in the level, a click on it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class MainLevel
{
	/// <summary>
	/// The order sets where each item starts: Items[0] on slot1, Items[1] on slot2, Items[2] on
	/// slot3.
	/// </summary>
	private static readonly string[] Items = { "energyItem1", "energyItem2", "missileItem1" };
	private static List<GameObject> prefabs = new List<GameObject>();

	public static void Main()
	{
		Load();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			Play(line);
			Console.WriteLine(Report());
		}
	}

	public static void Load()
	{
		PlayerLoop.levels["mainLevel"] = Build;
		PlayerLoop.Load("mainLevel");
	}

	public static void Play(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		// Replaced, not added to, so a button counts as held only during the frame of its own
		// line.
		Input.held = new HashSet<string>(words);
		PlayerLoop.Frame(0.1f, words);
	}

	// The time; how many of each spawned kind stand in the level; the slot that each item stands on; the equip
	// flags and the bar.
	public static string Report()
	{
		IEnumerable<string> counts = prefabs.Select(p => p.name + "=" + PlayerLoop.level.Count(g => g.name == p.name));
		// First throws unless something else shares the item's spot. Slots are made before the
		// equip markers, so a slot wins.
		IEnumerable<string> items = Items.Select(GameObject.Find).Select(item => item.name + "@" + PlayerLoop.level.First(g => g != item && g.transform.position == item.transform.position).name);
		return $"t={Time.time:0.0} {string.Join(" ", counts.Concat(items))} energyEquip={itemStorage.energyEquip} missileEquip={itemStorage.missileEquip} bar={string.Concat(itemStorage.itemArray)}";
	}

	private static GameObject Make(string name, float x, float y, string tag = "Untagged")
	{
		GameObject gameObject = new GameObject(name);
		gameObject.tag = tag;
		gameObject.transform.position = new Vector3(x, y, 0f);
		return gameObject;
	}

	// Kept out of the level: not updated, not found.
	private static GameObject Prefab(string name, string tag = "Untagged")
	{
		GameObject prefab = Make(name, 0f, 0f, tag);
		// A prefab outside the level gets no Start, Update or collisions; only its copies from
		// Instantiate join the level.
		PlayerLoop.level.Remove(prefab);
		prefabs.Add(prefab);
		return prefab;
	}

	private static void Build()
	{
		// Build runs again on each load, such as Restart. Without the clear, Report would list
		// every kind twice.
		prefabs.Clear();
		GameObject bottomGUI = Make("bottomGUI", 0f, -5f);
		bottomGUI.AddComponent<itemStorage>();
		GameObject[] slots = new GameObject[8];
		for (int i = 0; i < slots.Length; i++)
		{
			// slot1 is at x = -4 and slot8 at x = 3, all at y = -4.
			slots[i] = Make("slot" + (i + 1), i - 4f, -4f);
		}
		Make("energyEquip", -6f, -4f);
		Make("missileEquip", -7f, -4f);
		energyEquip energyItem1 = Make(Items[0], -4f, -4f).AddComponent<energyEquip>();
		energyEquip energyItem2 = Make(Items[1], -3f, -4f).AddComponent<energyEquip>();
		missileEquip missileItem1 = Make(Items[2], -2f, -4f).AddComponent<missileEquip>();
		energyItem1.storage = energyItem2.storage = missileItem1.storage = slots;
		energyItem1.bottomGUI = energyItem2.bottomGUI = missileItem1.bottomGUI = bottomGUI;

		GameObject ship = Make("ship", 0f, 0f);
		ship.AddComponent<Player>();
		ship.AddComponent<restartLevel>();
		projectileSpawn gun = ship.AddComponent<projectileSpawn>();
		gun.PlayerObject = ship;
		// The gun waits 10 / FireRate seconds between shots, so 20 gives 0.5 s, every fifth 0.1 s
		// frame.
		gun.FireRate = 20f;
		gun.Split = 2;
		gun.Spread = 5;
		gun.Weapon = Prefab("shot", "Projectile");
		gun.Weapon.AddComponent<Collider2D>();
		projectileMovement shot = gun.Weapon.AddComponent<projectileMovement>();
		shot.weaponDust = Prefab("weaponDust");
		shot.weaponParticle = Prefab("weaponParticle");

		GameObject asteroid = Make("asteroid", 0f, 2f, "Destructible");
		asteroid.AddComponent<Collider2D>();
		oreSpawn ores = asteroid.AddComponent<oreSpawn>();
		// Each public ore field gets a prefab named after it, such as copperOre.
		foreach (FieldInfo ore in typeof(oreSpawn).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
		{
			ore.SetValue(ores, Prefab(ore.Name));
		}
	}
}
