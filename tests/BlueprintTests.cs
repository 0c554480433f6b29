using Landfall.TABS;
using STAWE;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The tests share the loaded mod and its SDic, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace STAWE.Tests
{
	/// <summary>Makes the game's content database and starts the plug-in as the loader does, once a run.</summary>
	static class Loaded
	{
		public static readonly DM.LandfallContentDatabase db = Load();

		static DM.LandfallContentDatabase Load()
		{
			var db = new DM.LandfallContentDatabase();
			new GameObject("BepInEx_Manager").AddComponent<SLMALoader>();
			return db;
		}

		public static object Get(string table, string name) => SLMALoader.SDic[table][name];
	}

	public class BlueprintTests
	{
		static UnitBlueprint Edited(UnitBlueprint blueprint)
		{
			UManager.EditBlueprint(blueprint, Loaded.db);
			return blueprint;
		}

		[Fact]
		public void StartFillsTheTablesAndEditsEachStockBlueprintOnce()
		{
			Assert.Equal(new[] { "blueprints", "moves", "weapons", "materials" }, SLMALoader.SDic.Keys);
			Assert.Equal(48, SLMALoader.SDic["blueprints"].Count);
			Assert.Same(Loaded.db.GetUnitBlueprints().First(), Loaded.Get("blueprints", "UNIT_SECRET_SHOGUN"));
			var knight = (UnitBlueprint)Loaded.Get("blueprints", "UNIT_MEDIEVAL_KNIGHT");
			Assert.Equal((2f, 2f, 650), (knight.damageMultiplier, knight.healthMultiplier, knight.cost));
		}

		[Fact]
		public void ShogunGetsAbsoluteHealthCompoundingSpeedCostAndItsMovesInOrder()
		{
			var shogun = new UnitBlueprint("UNIT_SECRET_SHOGUN") { health = 5f, movementSpeedMuiltiplier = 2f };
			Edited(shogun);
			Assert.Equal((1000f, 2.6f, 2f, 3500, true), (shogun.health, shogun.movementSpeedMuiltiplier, shogun.massMultiplier, shogun.cost, shogun.holdinigWithTwoHands));
			Assert.Equal(new[] { "BlockShogun", "Shogun_Dodge", "SwordArtParry_Piratequeen", "Move_Shogun_Slash" }, shogun.objectsToSpawnAsChildren.Select(m => m.name));
		}

		[Fact]
		public void SenseiSpawnsTheSameDodgeTwice()
		{
			GameObject[] moves = Edited(new UnitBlueprint("UNIT_SECRET_SENSEI")).objectsToSpawnAsChildren;
			Assert.Equal(4, moves.Length);
			Assert.Same(Loaded.Get("moves", "Sensei_Dodge"), moves[0]);
			Assert.Same(moves[0], moves[1]);
		}

		[Fact]
		public void TimeNinjaHoldsAGauntletInEachHandWithHealthScaledBy132()
		{
			var ninja = new UnitBlueprint("UNIT_FANTASYGOOD_TIMENINJATRANSFORMED") { holdinigWithTwoHands = true };
			Edited(ninja);
			Assert.Equal(1.32f, ninja.healthMultiplier, 4);
			Assert.False(ninja.holdinigWithTwoHands);
			Assert.Same(Loaded.Get("weapons", "TimeNinjaGauntlet"), ninja.LeftWeapon);
			Assert.Same(ninja.LeftWeapon, ninja.RightWeapon);
		}

		[Fact]
		public void CavalryKnightLosesItsChildren()
		{
			var knight = new UnitBlueprint("UNIT_SUBUNITS_CAVALRY_KNIGHT") { objectsToSpawnAsChildren = new[] { new GameObject("Lance") } };
			Assert.Empty(Edited(knight).objectsToSpawnAsChildren);
		}

		[Fact]
		public void ABlueprintNoKeyNamesIsLeftAsItWas()
		{
			var other = Edited(new UnitBlueprint("UNIT_MODDED"));
			Assert.Equal((100f, 1f, 1f, 100), (other.health, other.healthMultiplier, other.damageMultiplier, other.cost));
			Assert.Empty(other.objectsToSpawnAsChildren);
		}

		[Fact]
		public void AMissingBlueprintKeyThrows()
		{
			var full = SLMALoader.SDic;
			SLMALoader.SDic = new Dictionary<string, Dictionary<string, object>>(full) { ["blueprints"] = new Dictionary<string, object>(full["blueprints"]) };
			SLMALoader.SDic["blueprints"].Remove("UNIT_ANCIENT_ZEUS");
			try
			{
				Assert.Throws<KeyNotFoundException>(() => Edited(new UnitBlueprint("UNIT_MODDED")));
			}
			finally
			{
				SLMALoader.SDic = full;
			}
		}

		[Fact]
		public void SetRidersFillsTheHiddenRidersField()
		{
			var chariot = new UnitBlueprint("UNIT_LEGACY_CHARIOT");
			var riders = new[] { new UnitBlueprint("UNIT_SUBUNITS_CHARIOTRIDER") };
			UManager.SetRiders(chariot, riders);
			Assert.Same(riders, typeof(UnitBlueprint).GetField("Riders", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(chariot));
		}
	}
}
