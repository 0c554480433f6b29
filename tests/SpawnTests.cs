using Landfall.TABS;
using System.Linq;
using UnityEngine;
using Xunit;

namespace STAWE.Tests
{
	/// <summary>Spawns the mod's "unit name" unit and an otherwise named one with the same parts, and fires each one's weapon.</summary>
	public class SpawnTests
	{
		readonly Unit modUnit, otherUnit;
		readonly GameObject modShot, otherShot;

		public SpawnTests()
		{
			_ = Loaded.db;
			var coat = new GameObject("Coat");
			coat.AddComponent<CharacterItem>();
			var sleeve = new GameObject("Sleeve");
			sleeve.AddComponent<Renderer>().materials = new[] { new Material("Wool"), new Material("Lining") };
			sleeve.transform.SetParent(coat.transform);
			var gun = new GameObject("Gun");
			gun.AddComponent<RangeWeapon>().projectile = new GameObject("Bullet");
			gun.GetComponent<RangeWeapon>().projectile.AddComponent<ProjectileHit>();
			gun.GetComponent<RangeWeapon>().projectile.transform.localScale = new Vector3(1f, 2f, 4f);
			var roll = new GameObject("Roll");
			roll.AddComponent<DodgeMove>().moves = new[] { new DodgeMove.Move { forceCurve = new AnimationCurve(new Keyframe(0f, 3f)) } };
			GameObject[] parts = { new GameObject("Block"), roll };
			modUnit = new UnitBlueprint("unit name") { clothing = new[] { coat }, LeftWeapon = gun, objectsToSpawnAsChildren = parts }.Spawn(Team.Blue);
			otherUnit = new UnitBlueprint("UNIT_MODDED") { clothing = new[] { coat }, LeftWeapon = gun, objectsToSpawnAsChildren = parts }.Spawn(Team.Red);
			modShot = modUnit.gameObject.GetComponentInChildren<RangeWeapon>().Fire();
			otherShot = otherUnit.gameObject.GetComponentInChildren<RangeWeapon>().Fire();
		}

		static string[][] Materials(Unit unit) => unit.gameObject.GetComponentsInChildren<Renderer>().Select(r => r.materials.Select(m => m.name).ToArray()).ToArray();

		[Fact]
		public void EditClothesLeavesJustTheGlowMaterial()
		{
			Assert.Equal(new[] { new[] { "Glow_Neon_Green_143734" } }, Materials(modUnit));
			Assert.Equal(new[] { new[] { "Wool", "Lining" } }, Materials(otherUnit));
		}

		[Fact]
		public void EditProjectilesTriplesTheProjectile()
		{
			Assert.Equal(new Vector3(3f, 6f, 12f), modShot.transform.localScale);
			Assert.Equal(new Vector3(1f, 2f, 4f), otherShot.transform.localScale);
		}

		[Fact]
		public void EditCombatMovesReplacesTheDodgeCurveAndSkipsOtherMoves()
		{
			var keys = modUnit.gameObject.GetComponentInChildren<DodgeMove>().moves[0].forceCurve.keys;
			Assert.Equal(new[] { (0f, 1f), (1f, -2f), (2f, 5f), (6f, -16f), (8f, 0f) }, keys.Select(k => (k.time, k.value)));
			Assert.Equal(new Keyframe(0f, 3f), otherUnit.gameObject.GetComponentInChildren<DodgeMove>().moves[0].forceCurve.keys.Single());
		}

		[Fact]
		public void CodeAfterSpawnDoublesTheHead()
		{
			Assert.Equal(new Vector3(2f, 2f, 2f), modUnit.data.head.localScale);
			Assert.Equal(Vector3.one, otherUnit.data.head.localScale);
		}
	}
}
