/*
 * Checks the game's scripts by loading mainLevel through MainLevel.Load, changing components it
 * finds by name, playing frames of 0.1 s through MainLevel.Play, and then reading PlayerLoop.level
 * and itemStorage's statics. Each test calls Load first, because the level, time and item state
 * carry over from the test before.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in keeps its state in statics.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// A test a job of the game, through mainLevel as the example lays it out and plays it.
public class JobTests
{
	/// <summary>
	/// Works only after Load has put the ship in the level; before that, Find returns null and this
	/// throws.
	/// </summary>
	private static projectileSpawn Gun => GameObject.Find("ship").GetComponent<projectileSpawn>();

	/// <summary>
	/// Copies made by Instantiate keep the original's name, so this counts spawned copies; prefabs
	/// are outside the level and are not counted.
	/// </summary>
	private static GameObject[] All(string name) => PlayerLoop.level.Where(g => g.name == name).ToArray();

	private static Vector3 At(string name) => GameObject.Find(name).transform.position;

	private static void Hold(string line, int frames)
	{
		for (int i = 0; i < frames; i++)
		{
			MainLevel.Play(line);
		}
	}

	[Theory]
	[InlineData(0, new[] { 30.0 })]
	[InlineData(1, new[] { 20.0, 40.0 })]
	[InlineData(2, new[] { 20.0, 30.0, 40.0 })]
	[InlineData(4, new[] { 10.0, 20.0, 30.0, 40.0, 50.0 })]
	public void FireSpawnsTheSplitsShotsAtTheShipsRotationAtMostOncePerInterval(int split, double[] angles)
	{
		MainLevel.Load();
		Gun.Split = split;
		GameObject.Find("ship").transform.rotation = Quaternion.Euler(0f, 0f, 30f);
		MainLevel.Play("Fire");
		// A turn about z alone gives z = sin(θ/2) and w = cos(θ/2), so 2·atan2(z, w) is θ; for
		// 30°, that is 2·15. Adding 720, taking %360 and rounding give a value in [0, 360) without
		// float noise.
		Assert.Equal(angles, All("shot").Select(s => Math.Round(2 * Math.Atan2(s.transform.rotation.z, s.transform.rotation.w) * 180 / Math.PI + 720, 2) % 360).OrderBy(a => a));
		Assert.All(All("shot"), s => Assert.Equal(At("ship"), s.transform.position));
		// A second Fire frame only 0.1 s later must add no new shots.
		MainLevel.Play("Fire");
		Assert.Equal(angles.Length, All("shot").Length);
	}

	[Fact]
	public void AShotFliesAlongItsOwnUpAndIsGoneAfterItsLife()
	{
		MainLevel.Load();
		Player.Speed = 3f;
		Gun.Split = 0;
		// Translate turns (0, 1, 0) by 90° about z into (-1, 0, 0), so the shot moves along -x.
		GameObject.Find("ship").transform.rotation = Quaternion.Euler(0f, 0f, 90f);
		MainLevel.Play("Fire");
		GameObject shot = All("shot").Single();
		MainLevel.Play("");
		Player.Speed = 0f;
		Assert.Equal(-0.5f, shot.transform.position.x, 4);
		Assert.Equal(0f, shot.transform.position.y, 4);
		// The shot is still there 1.0 s after the fire frame and gone by 1.2 s.
		Hold("", 9);
		Assert.Contains(shot, PlayerLoop.level);
		Hold("", 2);
		Assert.DoesNotContain(shot, PlayerLoop.level);
	}

	[Theory]
	[InlineData("Destructible", 51, 11)]
	[InlineData("Untagged", 0, 0)]
	public void AShotEnteringSomethingDestructibleThrowsDustAndParticles(string tag, int dust, int particles)
	{
		MainLevel.Load();
		Gun.Split = 0;
		GameObject.Find("asteroid").tag = tag;
		Hold("Fire", 1);
		Hold("", 15);
		Assert.Equal(dust, All("weaponDust").Length);
		Assert.Equal(particles, All("weaponParticle").Length);
	}

	// Many hits, so that a gap or an overlap in the table of rolls shows.
	[Theory]
	[InlineData("Projectile", 500)]
	[InlineData("Untagged", 0)]
	public void EachHitByAProjectileDropsExactlyOneOre(string tag, int ores)
	{
		MainLevel.Load();
		Gun.Split = 4;
		Gun.FireRate = 1000f;
		Gun.Weapon.tag = tag;
		// 100 frames of five shots each make 500 hits, when every shot fires and hits.
		Hold("Fire", 100);
		Hold("", 15);
		Assert.Equal(ores, PlayerLoop.level.Count(g => g.name.EndsWith("Ore")));
	}

	[Theory]
	[InlineData("energyItem1", "energyEquip", "01100000", "energyItem2")]
	[InlineData("missileItem1", "missileEquip", "11000000", null)]
	public void ClickingAnItemEquipsItAndClickingItAgainPutsItOnTheFirstOpenSlot(string item, string equip, string bar, string other)
	{
		MainLevel.Load();
		// One empty frame runs Start before the item's slot is recorded.
		MainLevel.Play("");
		Vector3 slot = At(item);
		MainLevel.Play(item);
		Assert.Equal(At(equip), At(item));
		Assert.Equal(bar, string.Concat(itemStorage.itemArray));
		Assert.Equal(1, typeof(itemStorage).GetField(equip).GetValue(null));
		if (other != null)
		{
			Vector3 otherSlot = At(other);
			// While one energy item is equipped, clicking the other leaves it where it is.
			MainLevel.Play(other);
			Assert.Equal(otherSlot, At(other));
		}
		MainLevel.Play(item);
		Assert.Equal(slot, At(item));
		Assert.Equal("11100000", string.Concat(itemStorage.itemArray));
		Assert.Equal(0, typeof(itemStorage).GetField(equip).GetValue(null));
	}

	[Fact]
	public void RestartLaysMainLevelOutAgain()
	{
		MainLevel.Load();
		int count = PlayerLoop.level.Count;
		MainLevel.Play("");
		MainLevel.Play("Fire energyItem1 missileItem1");
		// Restart sets a pending load that runs at the end of the frame; the empty frame after it
		// runs Start on the new objects.
		MainLevel.Play("Restart");
		MainLevel.Play("");
		Assert.Equal(count, PlayerLoop.level.Count);
		Assert.Equal(At("slot1"), At("energyItem1"));
		Assert.Equal("11100000", string.Concat(itemStorage.itemArray));
		Assert.Equal(0, itemStorage.energyEquip + itemStorage.missileEquip);
	}
}
