// Stand-in for the game (Landfall.TABS and DM), which can't run here: its unit blueprints, units and
// their parts, and the content database with the stock content that the mod names, in plain figures.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Landfall.TABS
{
	public enum Team { Red, Blue }

	public class DatabaseEntity
	{
		public string Name;
	}

	public class UnitBlueprint : Object
	{
		public string Name;
		public DatabaseEntity Entity = new DatabaseEntity();
		public float health = 100f;
		public float healthMultiplier = 1f, damageMultiplier = 1f, attackSpeedMultiplier = 1f, movementSpeedMuiltiplier = 1f, massMultiplier = 1f, sizeMultiplier = 1f;
		public float minSizeRandom = 1f, maxSizeRandom = 1f;
		public bool holdinigWithTwoHands;
		public int cost = 100;
		public GameObject[] clothing = new GameObject[0];
		public GameObject LeftWeapon, RightWeapon;
		public GameObject[] objectsToSpawnAsChildren = new GameObject[0];
		UnitBlueprint[] Riders = new UnitBlueprint[0];

		public UnitBlueprint(string name) => this.name = Name = Entity.Name = name;

		/// <summary>Spawns a unit for the team: its head, then a copy of each clothing item, weapon and spawned object.</summary>
		public Unit Spawn(Team team)
		{
			Unit unit = new GameObject(Entity.Name).AddComponent<Unit>();
			unit.unitBlueprint = this;
			unit.team = team;
			unit.data.head = new GameObject("Head").transform;
			unit.data.head.SetParent(unit.transform);
			for (int i = 0; i < clothing.Length; i++) unit.AddClothing(clothing[i], i);
			foreach (GameObject weapon in new[] { LeftWeapon, RightWeapon }) if (weapon) unit.AddWeapon(weapon);
			for (int i = 0; i < objectsToSpawnAsChildren.Length; i++) unit.AddMove(objectsToSpawnAsChildren[i], i);
			return unit;
		}
	}

	public class Unit : MonoBehaviour
	{
		public UnitBlueprint unitBlueprint;
		public Team team;
		public UnitData data = new UnitData();

		// Each puts a copy of the part on the unit; index is the part's place in the blueprint's list.
		public GameObject AddClothing(GameObject item, int index) => Instantiate(item, transform);

		public GameObject AddWeapon(GameObject weapon) => Instantiate(weapon, transform);

		public GameObject AddMove(GameObject move, int index) => Instantiate(move, transform);
	}

	public class UnitData
	{
		public Transform head;
	}

	public class CharacterItem : MonoBehaviour
	{
		public PropItemData data = new PropItemData();
	}

	public class PropItemData
	{
	}

	public class ProjectileHit : MonoBehaviour
	{
	}

	public class MeleeWeapon : MonoBehaviour
	{
	}

	public class RangeWeapon : MonoBehaviour
	{
		public GameObject projectile;

		/// <summary>Fires a copy of the projectile; the unit that holds the weapon is its parent.</summary>
		public GameObject Fire() => Instantiate(projectile);
	}

	public class DodgeMove : MonoBehaviour
	{
		public Move[] moves = new Move[0];

		public class Move
		{
			public AnimationCurve forceCurve;
		}
	}
}

namespace DM
{
	using Landfall.TABS;

	/// <summary>The game's content database; the last one made is the game's own.</summary>
	public class LandfallContentDatabase
	{
		public static LandfallContentDatabase Instance { get; private set; }

		static readonly string[] unitNames = {
			"UNIT_SECRET_SHOGUN", "UNIT_SECRET_REDJADE", "UNIT_SECRET_BLACKBEARD", "UNIT_LEGACY_LEG_SUPERBOXER",
			"UNIT_LEGACY_LEG_SUPERPEASANT", "UNIT_ANCIENT_ZEUS", "UNIT_ANCIENT_MINOTAUR", "UNIT_TRIBAL_MAMMOTH",
			"UNIT_TRIBAL_THROWER_BOULDER", "UNIT_FANTASYEVIL_FANTASYASSASSIN", "UNIT_MEDIEVAL_KNIGHT", "UNIT_SECRET_ULLR",
			"UNIT_SECRET_ARTEMIS", "UNIT_FANTASYEVIL_WARGLAIVE", "UNIT_FANTASYGOOD_GOOD_CLERIC", "UNIT_ASIA_MONK",
			"UNIT_SECRET_WITCH_BROOM", "UNIT_SECRET_CUPID", "UNIT_FANTASYEVIL_DARKKING", "UNIT_SECRET_CHEERLEADER",
			"UNIT_SECRET_MACESPINNER", "UNIT_SECRET_THROWER_PRESENT", "UNIT_MEDIEVAL_SQUIRE", "UNIT_SECRET_SENSEI",
			"UNIT_FANTASYGOOD_TIMENINJATRANSFORMED", "UNIT_SECRET_BALLOONER", "UNIT_SECRET_BOMBCANNON", "UNIT_PIRATE_CANNON",
			"UNIT_SECRET_VLAD", "UNIT_SECRET_CAVALRYONHORSE", "UNIT_SUBUNITS_WITCH", "UNIT_SUBUNITS_CAVALRY_KNIGHT",
			"UNIT_FANTASYEVIL_DARKKINGTRANSFORMED", "UNIT_SUBUNITS_CHARIOTRIDER", "UNIT_LEGACY_CHARIOT", "UNIT_SUBUNITS_HORSE_CHARIOT",
			"UNIT_LEGACY_LEG_WIZARD", "UNIT_LEGACY_THOR", "UNIT_LEGACY_LEG_DARKP", "UNIT_SUBUNITS_DAVINCI",
			"UNIT_WESTERN_QUICKDRAW", "UNIT_VIKING_VALKYRIE", "UNIT_SECRET_TAEKWONDO", "UNIT_FANTASYEVIL_EVIL_CLERIC",
			"UNIT_ANCIENT_HOPLITE", "UNIT_VIKING_BRAWLER", "UNIT_TRIBAL_CHIEFTAIN", "UNIT_TRIBAL_BONEMAGE"
		};
		static readonly string[] moveNames = {
			"BlockShogun", "Shogun_Dodge", "SwordArtParry_Piratequeen", "Move_Shogun_Slash", "ProjectileDodge_Superboxer",
			"Move_IceStorm", "BarrelArmor_Head", "Sensei_Dodge", "ProjectileDodge_Painter", "Move_Sensei_Tornado"
		};

		readonly UnitBlueprint[] blueprints = unitNames.Select(n => new UnitBlueprint(n)).ToArray();
		readonly GameObject[] moves = moveNames.Select(n => new GameObject(n)).ToArray();
		readonly GameObject[] weapons = { new GameObject("TimeNinjaGauntlet") };
		readonly Material[] materials = { new Material("Glow_Neon_Green_143734") };

		public LandfallContentDatabase() => Instance = this;

		public IEnumerable<UnitBlueprint> GetUnitBlueprints() => blueprints;

		public IEnumerable<GameObject> GetCombatMoves() => moves;

		public IEnumerable<GameObject> GetWeapons() => weapons;

		public IEnumerable<Material> GetMaterials() => materials;
	}
}
