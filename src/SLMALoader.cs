using BepInEx;
using HarmonyLib;
using Landfall.TABS;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace STAWE
{
	/// <summary>
	/// The mod's plug-in. When the loader starts it, it patches the game, fills SDic with the
	/// content database's tables by name and runs UManager's load-time hooks once.
	/// </summary>
	[BepInPlugin(GUID, "STAWE", "1.0.0")]
	public class SLMALoader : BaseUnityPlugin
	{
		public const string GUID = "com.ModAuthor.STAWE";
		public static Dictionary<string, Dictionary<string, object>> SDic;
		public static DM.LandfallContentDatabase db;

		void Awake()
		{
			db = DM.LandfallContentDatabase.Instance;
			new Harmony(GUID).PatchAll();
			SDic = new Dictionary<string, Dictionary<string, object>>
			{
				["blueprints"] = db.GetUnitBlueprints().ToDictionary(b => b.Entity.Name, b => (object)b),
				["moves"] = db.GetCombatMoves().ToDictionary(m => m.name, m => (object)m),
				["weapons"] = db.GetWeapons().ToDictionary(w => w.name, w => (object)w),
				["materials"] = db.GetMaterials().ToDictionary(m => m.name, m => (object)m)
			};
			UManager.Init(db);
			foreach (UnitBlueprint blueprint in db.GetUnitBlueprints()) UManager.EditBlueprint(blueprint, db);
			Debug.Log(UManager.modname + " by " + UManager.modder + " is loaded");
		}
	}
}
