using HarmonyLib;
using Landfall.TABS;
using UnityEngine;

namespace STAWE
{
	// Harmony patches, applied by SLMALoader, that call UManager's per-unit hooks at the game's moments.

	[HarmonyPatch(typeof(Unit), nameof(Unit.AddClothing))]
	static class ClothesPatch
	{
		static void Postfix(GameObject __result, int index, Unit __instance)
		{
			CharacterItem item = __result.GetComponent<CharacterItem>();
			UManager.EditClothes(__result, item, item.data, __instance, index, SLMALoader.db);
		}
	}

	[HarmonyPatch(typeof(Unit), nameof(Unit.AddWeapon))]
	static class WeaponsPatch
	{
		static void Postfix(GameObject __result, Unit __instance) => UManager.EditWeapons(__result, __instance.team, __instance, __result.GetComponentInChildren<MeleeWeapon>(), __result.GetComponentInChildren<RangeWeapon>(), SLMALoader.db);
	}

	[HarmonyPatch(typeof(Unit), nameof(Unit.AddMove))]
	static class CombatMovesPatch
	{
		static void Postfix(GameObject __result, int index, Unit __instance) => UManager.EditCombatMoves(__result, index, __instance, SLMALoader.db);
	}

	[HarmonyPatch(typeof(UnitBlueprint), nameof(UnitBlueprint.Spawn))]
	static class AfterSpawnPatch
	{
		static void Postfix(Unit __result) => UManager.CodeAfterSpawn(__result, SLMALoader.db);
	}

	[HarmonyPatch(typeof(RangeWeapon), nameof(RangeWeapon.Fire))]
	static class ProjectilesPatch
	{
		static void Postfix(GameObject __result, RangeWeapon __instance) => UManager.EditProjectiles(__result, __result.GetComponent<ProjectileHit>(), __instance.GetComponentInParent<Unit>(), SLMALoader.db);
	}
}
