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
