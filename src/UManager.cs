/*
 * Changes stats, costs, attached moves, weapons and visuals of units through static hooks. Each
 * hook receives a content database, and all of them ignore it. EditBlueprint matches a blueprint
 * by comparing its Name with the Name of reference blueprints fetched from SLMALoader.SDic, then
 * rescales or overwrites fields and passes a cost to SLMATool.UnitCost. The clothing, projectile,
 * combat-move and after-spawn hooks act only when the unit's entity name equals the literal "unit
 * name". All lookups share SLMALoader.SDic, read as a two-level dictionary keyed first by category
 * ("blueprints", "moves", "weapons", "materials") and then by entry, so it must already hold every
 * key used before these hooks run.
 */
using BepInEx;
using HarmonyLib;
using Landfall.TABS;
using SLMACore;
using System.Collections.Generic;
using UnityEngine;

namespace STAWE
{
	/// <summary>
	/// Static holder for the hooks. It keeps no per-unit state, so each call works only on the
	/// objects passed in and on SLMALoader.SDic.
	/// </summary>
	public static class UManager
	{
		/// <summary>
		/// Assigned by the static constructor, which runs before any static member of this class is
		/// first used.
		/// </summary>
		public static string modname;
		public static string modder;
		static string com;
		/// <summary>
		/// Sets the two public name fields once per application domain. com is not assigned here
		/// and keeps its default null.
		/// </summary>
		static UManager()
		{
			modname = "调整";
			modder = "ModAuthor";
		}

		/// <summary>
		/// Passes the blueprint, the field name "Riders" and the array on to SLMA.s.SetField.
		/// Nothing in this class calls it.
		/// </summary>
		public static void SetRiders(UnitBlueprint me, UnitBlueprint[] riders) => SLMA.s.SetField(me, "Riders", riders);

		/// <summary>
		/// Each block below is a separate if, not an else-if, so one blueprint can match several
		/// blocks if their reference blueprints share a Name. The *= steps scale whatever value is
		/// already present, so running this twice on the same blueprint would compound them. For
		/// example, a damage multiplier of 1 scaled by 1.5 twice becomes 2.25. Assignments such as
		/// health = 1000 simply overwrite.
		/// </summary>
		public static void EditBlueprint(UnitBlueprint unit, DM.LandfallContentDatabase db) {
			// Every test casts SDic and indexes it again. An absent category or key makes the
			// Dictionary indexer throw KeyNotFoundException, and a wrong stored type makes the
			// cast throw InvalidCastException, which stops the remaining blocks for this unit.
			if (unit.Name == ((UnitBlueprint)((Dictionary<string, Dictionary<string, object>>)SLMALoader.SDic)["blueprints"]["UNIT_SECRET_SHOGUN"]).Name) {
				unit.holdinigWithTwoHands = true;
				unit.health = 1000;
				// Scales the existing value, so a multiplier of 1.0 becomes 1.3. Health on the
				// line before is replaced outright, whatever it was.
				unit.movementSpeedMuiltiplier *= 1.3f;
				unit.massMultiplier *= 2;
				SLMATool.UnitCost(unit, 3500);
				// Assigning a new array discards every object the blueprint listed before. Only
				// these four moves remain, in this order.
				unit.objectsToSpawnAsChildren = new GameObject[] {
					(GameObject)((Dictionary<string, Dictionary<string, object>>)SLMALoader.SDic)["moves"]["BlockShogun"],
					(GameObject)((Dictionary<string, Dictionary<string, object>>)SLMALoader.SDic)["moves"]["Shogun_Dodge"],
					(GameObject)((Dictionary<string, Dictionary<string, object>>)SLMALoader.SDic)["moves"]["SwordArtParry_Piratequeen"],
					(GameObject)((Dictionary<string, Dictionary<string, object>>)SLMALoader.SDic)["moves"]["Move_Shogun_Slash"]
				};
			}
			if (unit.Name == ((UnitBlueprint)((Dictionary<string, Dictionary<string, object>>)SLMALoader.SDic)["blueprints"]["UNIT_SECRET_REDJADE"]).Name)
			{
				unit.health = 2000;
				SLMATool.UnitCost(unit, 3500);
				unit.damageMultiplier *= 1.5f;
			}
			if (unit.Name == ((UnitBlueprint)((Dictionary<string, Dictionary<string, object>>)SLMALoader.SDic)["blueprints"]["UNIT_SECRET_BLACKBEARD"]).Name)
			{
				SLMATool.UnitCost(unit, 2600);
				unit.damageMultiplier *= 0.9f;
				unit.attackSpeedMultiplier *= 0.9f;
			}
			if (unit.Name == ((UnitBlueprint)((Dictionary<string, Dictionary<string, object>>)SLMALoader.SDic)["blueprints"]["UNIT_LEGACY_LEG_SUPERBOXER"]).Name)
			{
				// Sets base health rather than healthMultiplier, so earlier multiplier changes
				// still apply on top of 6600.
				unit.health = 6600;
				unit.damageMultiplier *= 1.5f;
				// Mass is scaled by 55, so a multiplier of 2 becomes 110.
				unit.massMultiplier *= 55f;
				SLMATool.UnitCost(unit, 10000);
				// Replaces the child list with this single move.
				unit.objectsToSpawnAsChildren = new GameObject[] { (GameObject)((Dictionary<string, Dictionary<string, object>>)SLMALoader.SDic)["moves"]["ProjectileDodge_Superboxer"] };
			}
			if (unit.Name == ((UnitBlueprint)((Dictionary<string, Dictionary<string, object>>)SLMALoader.SDic)["blueprints"]["UNIT_LEGACY_LEG_SUPERPEASANT"]).Name)
			{
				unit.damageMultiplier = float.MaxValue;
				// Movement speed is assigned, not scaled, so any earlier multiplier on this
				// blueprint is lost.
				unit.movementSpeedMuiltiplier = 10f;
				unit.attackSpeedMultiplier *= -1f;
				unit.health = float.MaxValue;
				SLMATool.UnitCost(unit, 9999999);
			}
			if (unit.Name == ((UnitBlueprint)((Dictionary<string, Dictionary<string, object>>)SLMALoader.SDic)["blueprints"]["UNIT_ANCIENT_ZEUS"]).Name)
			{
				unit.damageMultiplier *= 1.1f;
				unit.massMultiplier *= 2f;
				SLMATool.UnitCost(unit, 2000);
			}
			if (unit.Name == ((UnitBlueprint)((Dictionary<string, Dictionary<string, object>>)SLMALoader.SDic)["blueprints"]["UNIT_ANCIENT_MINOTAUR"]).Name)
			{
				unit.damageMultiplier *= 1.2f;
				unit.health = 2000;
				SLMATool.UnitCost(unit, 1600);
			}
			if (unit.Name == ((UnitBlueprint)((Dictionary<string, Dictionary<string, object>>)SLMALoader.SDic)["blueprints"]["UNIT_TRIBAL_MAMMOTH"]).Name)
			{
				unit.damageMultiplier *= 1.55f;
				unit.health = 3600;
				SLMATool.UnitCost(unit, 2200);
			}
			if (unit.Name == ((UnitBlueprint)((Dictionary<string, Dictionary<string, object>>)SLMALoader.SDic)["blueprints"]["UNIT_TRIBAL_THROWER_BOULDER"]).Name)
			{
				unit.damageMultiplier *= 1.2f;
				unit.health = 200;
				SLMATool.UnitCost(unit, 200);
				unit.attackSpeedMultiplier *= 2.2f;
			}
			if (unit.Name == ((UnitBlueprint)((Dictionary<string, Dictionary<string, object>>)SLMALoader.SDic)["blueprints"]["UNIT_FANTASYEVIL_FANTASYASSASSIN"]).Name)
			{
				unit.damageMultiplier *= 0.5f;
				// Overwrites health to 20, which also halves nothing; the earlier damage halving
				// is independent of it.
				unit.health = 20;
				SLMATool.UnitCost(unit, 200);
				unit.attackSpeedMultiplier *= 0.88f;
			}
			if (unit.Name == ((UnitBlueprint)((Dictionary<string, Dictionary<string, object>>)SLMALoader.SDic)["blueprints"]["UNIT_MEDIEVAL_KNIGHT"]).Name)
			{
				unit.damageMultiplier *= 2f;
				// This block changes healthMultiplier rather than health, so the base health stays
				// whatever the blueprint holds, and the effective value doubles.
				unit.healthMultiplier *= 2f;
				SLMATool.UnitCost(unit, 650);
			}
			if (unit.Name == ((UnitBlueprint)((Dictionary<string, Dictionary<string, object>>)SLMALoader.SDic)["blueprints"]["UNIT_SECRET_ULLR"]).Name)
			{
				unit.damageMultiplier *= 3.5f;
				unit.healthMultiplier *= 1.8f;
				unit.massMultiplier *= 3;
				unit.attackSpeedMultiplier *= 2.5f;
				SLMATool.UnitCost(unit, 3000);
				// The attached list becomes only the ice storm move; any earlier entries are
				// removed.
				unit.objectsToSpawnAsChildren = new GameObject[] { (GameObject)((Dictionary<string, Dictionary<string, object>>)SLMALoader.SDic)["moves"]["Move_IceStorm"] };
			}
			if (unit.Name == ((UnitBlueprint)((Dictionary<string, Dictionary<string, object>>)SLMALoader.SDic)["blueprints"]["UNIT_SECRET_ARTEMIS"]).Name)
			{
				unit.damageMultiplier *= 1.4f;
				unit.attackSpeedMultiplier *= 1.2f;
				SLMATool.UnitCost(unit, 5500);
			}
			if (unit.Name == ((UnitBlueprint)((Dictionary<string, Dictionary<string, object>>)SLMALoader.SDic)["blueprints"]["UNIT_FANTASYEVIL_WARGLAIVE"]).Name)
			{
				unit.damageMultiplier *= 2.11f;
				unit.attackSpeedMultiplier *= 1.63f;
				SLMATool.UnitCost(unit, 2000);
				unit.objectsToSpawnAsChildren = new GameObject[] { (GameObject)((Dictionary<string, Dictionary<string, object>>)SLMALoader.SDic)["moves"]["BarrelArmor_Head"] };
			}
			if (unit.Name == ((UnitBlueprint)((Dictionary<string, Dictionary<string, object>>)SLMALoader.SDic)["blueprints"]["UNIT_FANTASYGOOD_GOOD_CLERIC"]).Name)
			{
				unit.damageMultiplier *= 1.5f;
				unit.attackSpeedMultiplier *= 1.25f;
				unit.health = 850f;
				SLMATool.UnitCost(unit, 800);
			}
			if (unit.Name == ((UnitBlueprint)((Dictionary<string, Dictionary<string, object>>)SLMALoader.SDic)["blueprints"]["UNIT_ASIA_MONK"]).Name)
			{
				unit.damageMultiplier *= 0.9f;
				unit.attackSpeedMultiplier *= 0.9f;
				unit.healthMultiplier *= 0.6f;
				SLMATool.UnitCost(unit, 250);
			}
			if (unit.Name == ((UnitBlueprint)((Dictionary<string, Dictionary<string, object>>)SLMALoader.SDic)["blueprints"]["UNIT_SECRET_WITCH_BROOM"]).Name)
			{
				unit.damageMultiplier *= 0.9f;
				unit.attackSpeedMultiplier *= 0.6f;
				unit.healthMultiplier *= 0.5f;
				SLMATool.UnitCost(unit, 1000);
			}
			if (unit.Name == ((UnitBlueprint)((Dictionary<string, Dictionary<string, object>>)SLMALoader.SDic)["blueprints"]["UNIT_SECRET_CUPID"]).Name)
			{
				unit.damageMultiplier *= 0.5f;
				unit.healthMultiplier *= 0.5f;
				SLMATool.UnitCost(unit, 500);
			}
			if (unit.Name == ((UnitBlueprint)((Dictionary<string, Dictionary<string, object>>)SLMALoader.SDic)["blueprints"]["UNIT_FANTASYEVIL_DARKKING"]).Name)
			{
				unit.damageMultiplier *= 0.5f;
				unit.attackSpeedMultiplier *= 0.8f;
				unit.healthMultiplier *= 0.8f;
				SLMATool.UnitCost(unit, 3000);
			}
			if (unit.Name == ((UnitBlueprint)((Dictionary<string, Dictionary<string, object>>)SLMALoader.SDic)["blueprints"]["UNIT_SECRET_CHEERLEADER"]).Name)
			{
				// Multiplying by zero leaves a damage multiplier of 0 regardless of its prior
				// value. The later health and attack speed factors still shrink the existing
				// values (for example 1.0 becomes 0.1 and 0.01).
				unit.damageMultiplier *= 0f;
				unit.healthMultiplier *= 0.1f;
				unit.attackSpeedMultiplier *= 0.01f;
				SLMATool.UnitCost(unit, 500);
			}
			if (unit.Name == ((UnitBlueprint)((Dictionary<string, Dictionary<string, object>>)SLMALoader.SDic)["blueprints"]["UNIT_SECRET_MACESPINNER"]).Name)
			{
				unit.damageMultiplier *= 1.5f;
				unit.healthMultiplier *= 1.25f;
				unit.attackSpeedMultiplier *= 2f;
				SLMATool.UnitCost(unit, 500);
			}
			if (unit.Name == ((UnitBlueprint)((Dictionary<string, Dictionary<string, object>>)SLMALoader.SDic)["blueprints"]["UNIT_SECRET_THROWER_PRESENT"]).Name)
			{
				unit.damageMultiplier *= 0f;
				// Both random size bounds shrink by the same factor, so a range of 0.9 to 1.1
				// becomes 0.81 to 0.99 and keeps its proportions.
				unit.maxSizeRandom *= 0.9f;
				unit.minSizeRandom *= 0.9f;
				unit.health = 1f;
				SLMATool.UnitCost(unit, 500);
			}
			if (unit.Name == ((UnitBlueprint)((Dictionary<string, Dictionary<string, object>>)SLMALoader.SDic)["blueprints"]["UNIT_MEDIEVAL_SQUIRE"]).Name)
			{
				unit.damageMultiplier *= 1.1f;
				unit.health = 280f;
				SLMATool.UnitCost(unit, 100);
			}
			if (unit.Name == ((UnitBlueprint)((Dictionary<string, Dictionary<string, object>>)SLMALoader.SDic)["blueprints"]["UNIT_SECRET_SENSEI"]).Name) {
				unit.health = 480f;
				unit.sizeMultiplier *= 1.08f;
				unit.movementSpeedMuiltiplier *= 1.3f;
				SLMATool.UnitCost(unit, 3500);
				// The array lists Sensei_Dodge twice, as two entries referring to the same object
				// from SDic.
				unit.objectsToSpawnAsChildren = new GameObject[]
				{
					(GameObject)((Dictionary<string, Dictionary<string, object>>)SLMALoader.SDic)["moves"]["Sensei_Dodge"],
					(GameObject)((Dictionary<string, Dictionary<string, object>>)SLMALoader.SDic)["moves"]["Sensei_Dodge"],
					(GameObject)((Dictionary<string, Dictionary<string, object>>)SLMALoader.SDic)["moves"]["ProjectileDodge_Painter"],
					(GameObject)((Dictionary<string, Dictionary<string, object>>)SLMALoader.SDic)["moves"]["Move_Sensei_Tornado"]
				};
			}
			if (unit.Name == ((UnitBlueprint)((Dictionary<string, Dictionary<string, object>>)SLMALoader.SDic)["blueprints"]["UNIT_FANTASYGOOD_TIMENINJATRANSFORMED"]).Name)
			{
				// healthMultiplier is scaled here and again below, so the combined factor is 1.2 ×
				// 1.1 = 1.32, e.g. 1.0 becomes 1.32.
				unit.healthMultiplier *= 1.2f;
				SLMATool.UnitCost(unit, 3000);
				unit.damageMultiplier *= 2f;
				unit.holdinigWithTwoHands = false;
				unit.healthMultiplier *= 1.1f;
				// Both hands get the same gauntlet object from SDic["weapons"].
				// holdinigWithTwoHands is cleared just above so each hand holds its own weapon.
				unit.LeftWeapon = (GameObject)((Dictionary<string, Dictionary<string, object>>)SLMALoader.SDic)["weapons"]["TimeNinjaGauntlet"];
				unit.RightWeapon = (GameObject)((Dictionary<string, Dictionary<string, object>>)SLMALoader.SDic)["weapons"]["TimeNinjaGauntlet"];
			}
			// This block and several that follow never call SLMATool.UnitCost, so the cost of
			// these units is left as this method found it.
			if (unit.Name == ((UnitBlueprint)((Dictionary<string, Dictionary<string, object>>)SLMALoader.SDic)["blueprints"]["UNIT_SECRET_BALLOONER"]).Name)
			{
				unit.healthMultiplier *= 0.5f;
				unit.damageMultiplier *= 0.1f;
				unit.attackSpeedMultiplier *= 0.5f;
				unit.movementSpeedMuiltiplier *= 0.9f;
			}
			if (unit.Name == ((UnitBlueprint)((Dictionary<string, Dictionary<string, object>>)SLMALoader.SDic)["blueprints"]["UNIT_SECRET_BOMBCANNON"]).Name)
			{
				unit.attackSpeedMultiplier *= 1.3f;
				unit.damageMultiplier *= 2.5f;
				unit.healthMultiplier *= 2f;
			}
			if (unit.Name == ((UnitBlueprint)((Dictionary<string, Dictionary<string, object>>)SLMALoader.SDic)["blueprints"]["UNIT_PIRATE_CANNON"]).Name)
			{
				unit.attackSpeedMultiplier *= 0.65f;
				unit.damageMultiplier *= 0.1f;
			}
			if (unit.Name == ((UnitBlueprint)((Dictionary<string, Dictionary<string, object>>)SLMALoader.SDic)["blueprints"]["UNIT_SECRET_VLAD"]).Name)
			{
				unit.attackSpeedMultiplier *= 1.12f;
				unit.damageMultiplier *= 1.295f;
				unit.healthMultiplier *= 1.9f;
			}
			if (unit.Name == ((UnitBlueprint)((Dictionary<string, Dictionary<string, object>>)SLMALoader.SDic)["blueprints"]["UNIT_SECRET_CAVALRYONHORSE"]).Name)
			{
				// Multiplying by 1 leaves attack speed unchanged. Only damage, health and cost
				// change here.
				unit.attackSpeedMultiplier *= 1f;
				unit.damageMultiplier *= 8f;
				unit.healthMultiplier *= 3.5f;
				SLMATool.UnitCost(unit, 1800);
			}
			if (unit.Name == ((UnitBlueprint)((Dictionary<string, Dictionary<string, object>>)SLMALoader.SDic)["blueprints"]["UNIT_SUBUNITS_WITCH"]).Name)
			{
				unit.attackSpeedMultiplier *= 0.3f;
				unit.damageMultiplier *= 0.2f;
				unit.healthMultiplier *= 0.25f;
			}
			if (unit.Name == ((UnitBlueprint)((Dictionary<string, Dictionary<string, object>>)SLMALoader.SDic)["blueprints"]["UNIT_SUBUNITS_CAVALRY_KNIGHT"]).Name) { 
				unit.attackSpeedMultiplier *= 1.1f;
				unit.damageMultiplier *= 2f;
				unit.healthMultiplier *= 6f;
				unit.movementSpeedMuiltiplier *= 1.1f;
				// An empty array leaves this blueprint with no objects to spawn as children.
				unit.objectsToSpawnAsChildren = new GameObject[] { };
			}
			if (unit.Name == ((UnitBlueprint)((Dictionary<string, Dictionary<string, object>>)SLMALoader.SDic)["blueprints"]["UNIT_FANTASYEVIL_DARKKINGTRANSFORMED"]).Name)
			{
				unit.attackSpeedMultiplier *= 0.8f;
				unit.damageMultiplier *= 0.8f;
			}
			if (unit.Name == ((UnitBlueprint)((Dictionary<string, Dictionary<string, object>>)SLMALoader.SDic)["blueprints"]["UNIT_SUBUNITS_CHARIOTRIDER"]).Name)
			{
				unit.attackSpeedMultiplier *= 1.1f;
				unit.damageMultiplier *= 1.5f;
				unit.healthMultiplier *= 6f;
			}
			if (unit.Name == ((UnitBlueprint)((Dictionary<string, Dictionary<string, object>>)SLMALoader.SDic)["blueprints"]["UNIT_LEGACY_CHARIOT"]).Name)
			{
				unit.attackSpeedMultiplier *= 1.5f;
				unit.damageMultiplier *= 2f;
				unit.healthMultiplier *= 3.3f;
			}
			if (unit.Name == ((UnitBlueprint)((Dictionary<string, Dictionary<string, object>>)SLMALoader.SDic)["blueprints"]["UNIT_SUBUNITS_HORSE_CHARIOT"]).Name)
			{
				unit.attackSpeedMultiplier *= 1.5f;
				unit.damageMultiplier *= 1.5f;
				unit.healthMultiplier *= 3.8f;
			}
			if (unit.Name == ((UnitBlueprint)((Dictionary<string, Dictionary<string, object>>)SLMALoader.SDic)["blueprints"]["UNIT_LEGACY_LEG_WIZARD"]).Name)
			{
				unit.attackSpeedMultiplier *= 0.9f;
				unit.damageMultiplier *= 0.6f;
				unit.healthMultiplier *= 0.9f;
			}
			if (unit.Name == ((UnitBlueprint)((Dictionary<string, Dictionary<string, object>>)SLMALoader.SDic)["blueprints"]["UNIT_LEGACY_THOR"]).Name)
			{
				unit.attackSpeedMultiplier *= 0.95f;
				unit.damageMultiplier *= 0.9f;
			}
			if (unit.Name == ((UnitBlueprint)((Dictionary<string, Dictionary<string, object>>)SLMALoader.SDic)["blueprints"]["UNIT_LEGACY_LEG_DARKP"]).Name) {
				// Like the earlier block, this assigns damage, movement speed and health outright
				// instead of scaling them.
				unit.damageMultiplier = float.MaxValue;
				unit.movementSpeedMuiltiplier = 2f;
				unit.attackSpeedMultiplier *= 7.5f;
				unit.health = float.MaxValue;
				SLMATool.UnitCost(unit, 9999999);
			}
			if (unit.Name == ((UnitBlueprint)((Dictionary<string, Dictionary<string, object>>)SLMALoader.SDic)["blueprints"]["UNIT_SUBUNITS_DAVINCI"]).Name)
			{
				// Only healthMultiplier changes. Damage, speed and cost keep their current values.
				unit.healthMultiplier *= 7f;
			}
			if (unit.Name == ((UnitBlueprint)((Dictionary<string, Dictionary<string, object>>)SLMALoader.SDic)["blueprints"]["UNIT_WESTERN_QUICKDRAW"]).Name)
			{
				unit.healthMultiplier *= 5f;
				unit.attackSpeedMultiplier *= 1.5f;
			}
			if (unit.Name == ((UnitBlueprint)((Dictionary<string, Dictionary<string, object>>)SLMALoader.SDic)["blueprints"]["UNIT_VIKING_VALKYRIE"]).Name)
			{
				unit.healthMultiplier *= 1.9f;
				unit.attackSpeedMultiplier *= 1.1f;
			}
			if (unit.Name == ((UnitBlueprint)((Dictionary<string, Dictionary<string, object>>)SLMALoader.SDic)["blueprints"]["UNIT_SECRET_TAEKWONDO"]).Name)
			{
				unit.healthMultiplier *= 2.5f;
			}
			if (unit.Name == ((UnitBlueprint)((Dictionary<string, Dictionary<string, object>>)SLMALoader.SDic)["blueprints"]["UNIT_FANTASYEVIL_EVIL_CLERIC"]).Name)
			{
				unit.damageMultiplier *= 1.5f;
				unit.attackSpeedMultiplier *= 1.25f;
				unit.health = 850f;
				SLMATool.UnitCost(unit, 800);
			}
			if (unit.Name == ((UnitBlueprint)((Dictionary<string, Dictionary<string, object>>)SLMALoader.SDic)["blueprints"]["UNIT_ANCIENT_HOPLITE"]).Name)
			{
				unit.healthMultiplier *= 2f;
				unit.attackSpeedMultiplier *= 1.1f;
				unit.damageMultiplier *= 1.5f;
			}
			if (unit.Name == ((UnitBlueprint)((Dictionary<string, Dictionary<string, object>>)SLMALoader.SDic)["blueprints"]["UNIT_VIKING_BRAWLER"]).Name)
			{
				unit.healthMultiplier *= 2f;
				unit.attackSpeedMultiplier *= 1.1f;
				unit.damageMultiplier *= 1.5f;
			}
			if (unit.Name == ((UnitBlueprint)((Dictionary<string, Dictionary<string, object>>)SLMALoader.SDic)["blueprints"]["UNIT_TRIBAL_CHIEFTAIN"]).Name)
			{
				unit.healthMultiplier *= 1.7f;
			}
			if (unit.Name == ((UnitBlueprint)((Dictionary<string, Dictionary<string, object>>)SLMALoader.SDic)["blueprints"]["UNIT_TRIBAL_BONEMAGE"]).Name)
			{
				unit.attackSpeedMultiplier *= 2.67f;
			}
		}
		/// <summary>
		/// Runs for each clothing object it is given and filters by entity name. cloth, unit and
		/// its blueprint entity are dereferenced without null checks.
		/// </summary>
		public static void EditClothes(GameObject cloth, CharacterItem item, PropItemData data, Unit unit, int index, DM.LandfallContentDatabase db)
		{
			// Writes to the Unity log on every call, before the name test, so the log grows even
			// for units that are not changed.
			Debug.Log("Hey");
			if (unit.unitBlueprint.Entity.Name == "unit name") { 
				// GetComponentsInChildren includes the cloth object itself and active children.
				// Each renderer gets a one-element materials array, so renderers with several
				// material slots end up with just this material.
				foreach(Renderer renderer in cloth.GetComponentsInChildren<Renderer>()) renderer.materials = new Material[]{ (Material)((Dictionary<string, Dictionary<string, object>>)SLMALoader.SDic)["materials"]["Glow_Neon_Green_143734"] };
			}
		}
		public static void EditProjectiles(GameObject proj, ProjectileHit projhit, Unit unit, DM.LandfallContentDatabase db)
		{
			// localScale is multiplied per axis, so (1, 1, 1) becomes (3, 3, 3). The scale is
			// relative to the projectile's parent transform.
			if (unit.unitBlueprint.Entity.Name == "unit name") proj.transform.localScale *= 3;
		}
		/// <summary>
		/// The DodgeMove is tested with Unity's object truth test, so units without a DodgeMove are
		/// skipped before moves[0] is indexed. Only the first move's force curve is replaced, and
		/// moves must hold at least one entry. The new curve has keys at times 0, 1, 2, 6 and 8
		/// with values 1, -2, 5, -16 and 0, so the force alternates direction before settling at
		/// zero.
		/// </summary>
		public static void EditCombatMoves(GameObject move, int index, Unit unit, DM.LandfallContentDatabase db)
		{
			if (unit.unitBlueprint.Entity.Name == "unit name" && move.GetComponentInChildren<DodgeMove>()) move.GetComponentInChildren<DodgeMove>().moves[0].forceCurve = new AnimationCurve(new Keyframe(0f, 1f), new Keyframe(1f, -2f), new Keyframe(2f, 5f), new Keyframe(6f, -16f), new Keyframe(8f, 0f));
		}
		public static void CodeAfterSpawn(Unit unit, DM.LandfallContentDatabase db)
		{
			// Doubles the head transform's local scale on every axis, for example (1, 1, 1)
			// becomes (2, 2, 2). Child objects of the head scale with it.
			if(unit.unitBlueprint.Entity.Name == "unit name") unit.data.head.localScale *= 2;
		}
		/// <summary>
		/// Has an empty body, so calling it has no effect.
		/// </summary>
		public static void Init(DM.LandfallContentDatabase db)
		{
		}
		/// <summary>
		/// Has an empty body. The weapon, team and melee/range components passed in are left
		/// unchanged.
		/// </summary>
		public static void EditWeapons(GameObject weapon, Team team, Unit unit, MeleeWeapon melee, RangeWeapon range, DM.LandfallContentDatabase db)
		{
		}
	}
}
