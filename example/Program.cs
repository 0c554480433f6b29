// The example host: does the game's and the BepInEx loader's part, then shows what the mod changed.
using Landfall.TABS;
using STAWE;
using System;
using System.Linq;
using UnityEngine;

var db = new DM.LandfallContentDatabase();
string[] shown = { "UNIT_SECRET_SHOGUN", "UNIT_MEDIEVAL_KNIGHT", "UNIT_SECRET_SENSEI", "UNIT_FANTASYGOOD_TIMENINJATRANSFORMED" };
void PrintUnits(string when)
{
	foreach (UnitBlueprint b in db.GetUnitBlueprints().Where(b => shown.Contains(b.Name)))
		Console.WriteLine($"{when} {b.Name}: health {b.health} x{b.healthMultiplier}, damage x{b.damageMultiplier}, cost {b.cost}, moves [{string.Join(", ", b.objectsToSpawnAsChildren.Select(m => m.name))}]");
}

PrintUnits("before");
new GameObject("BepInEx_Manager").AddComponent<SLMALoader>();
PrintUnits("after");

// Two units with the same parts, one the mod's "unit name" and one not: each spawns and fires.
var hat = new GameObject("Hat");
hat.AddComponent<CharacterItem>();
hat.AddComponent<Renderer>().materials = new[] { new Material("Cloth_Red"), new Material("Cloth_Gold") };
var bow = new GameObject("Bow");
bow.AddComponent<RangeWeapon>().projectile = new GameObject("Arrow");
bow.GetComponent<RangeWeapon>().projectile.AddComponent<ProjectileHit>();
var dodge = new GameObject("Dodge");
dodge.AddComponent<DodgeMove>().moves = new[] { new DodgeMove.Move { forceCurve = new AnimationCurve(new Keyframe(0f, 1f), new Keyframe(1f, 0f)) } };
foreach (string name in new[] { "unit name", "other unit" })
{
	Unit unit = new UnitBlueprint(name) { clothing = new[] { hat }, RightWeapon = bow, objectsToSpawnAsChildren = new[] { dodge } }.Spawn(Team.Red);
	GameObject arrow = unit.gameObject.GetComponentInChildren<RangeWeapon>().Fire();
	string clothes = string.Join(" ", unit.gameObject.GetComponentsInChildren<Renderer>().Select(r => "[" + string.Join(", ", r.materials.Select(m => m.name)) + "]"));
	string curve = string.Join(" ", unit.gameObject.GetComponentInChildren<DodgeMove>().moves[0].forceCurve.keys.Select(k => $"({k.time},{k.value})"));
	Console.WriteLine($"{name}: head scale {unit.data.head.localScale}, clothes {clothes}, dodge curve {curve}, projectile scale {arrow.transform.localScale}");
}
