/*
 * Defines the game's trophies as static fields and keeps them in a private registry. Each trophy
 * takes the next value of _trophyId as its id and _allTrophies as the array to join. So ids run 0
 * to 26 in declaration order, and each trophy sits at the array index equal to its id. GetAchById
 * searches by id and GetAchByRefId indexes directly, both falling back to NULL_TROPHY. Trophies
 * come in tiers of three per type, and the type constants at the top group them.
 */
using System;
using UnityScript.Lang;

[Serializable]
public class ModelTrophyEnum
{
	/// <summary>
	/// NULL_TROPHY carries TYPE_NULL; the trophies below use the numbered codes.
	/// </summary>
	[NonSerialized]
	public static int TYPE_NULL = -1;
	[NonSerialized]
	public static int TYPE_WAVE = 0;
	[NonSerialized]
	public static int TYPE_SOLDIER = 1;
	[NonSerialized]
	public static int TYPE_SOLDIER2 = 2;
	[NonSerialized]
	public static int TYPE_SHIELD = 3;
	[NonSerialized]
	public static int TYPE_RUNNER = 4;
	[NonSerialized]
	public static int TYPE_BLADE = 5;
	[NonSerialized]
	public static int TYPE_GRENADE_KILL = 6;
	[NonSerialized]
	public static int TYPE_BOSS_SHIELD = 7;
	[NonSerialized]
	public static int TYPE_BOSS_HAMMER = 8;
	[NonSerialized]
	public static int TYPE_GRENADE = 9;
	[NonSerialized]
	public static int TYPE_HEAL = 10;
	[NonSerialized]
	public static int TYPE_EMP = 11;
	[NonSerialized]
	public static int TYPE_COLLECT_GOLD = 12;
	[NonSerialized]
	public static int TYPE_SPEND_GOLD = 13;
	[NonSerialized]
	public static int TYPE_DAMAGE = 14;
	/// <summary>
	/// Id counter; each trophy initializer post-increments it, so the first registered trophy gets
	/// 0.
	/// </summary>
	[NonSerialized]
	private static int _trophyId;
	/// <summary>
	/// Must stay declared above the trophies, because field initializers run in textual order and
	/// each trophy constructor pushes into this array.
	/// </summary>
	[NonSerialized]
	private static UnityScript.Lang.Array _allTrophies = new UnityScript.Lang.Array();
	/// <summary>
	/// Passes null as the registry and -1 as its id, so it takes no id from the counter and
	/// getNumTrophies does not count it. Both lookups return it on a miss.
	/// </summary>
	[NonSerialized]
	public static ModelTrophy NULL_TROPHY = new ModelTrophy(-1, null, -1, 5, 1, null, TYPE_NULL, 0, 0, 0);
	/// <summary>
	/// Argument order is id, registry, title text id, points, frame, external achievement, type,
	/// skip cost, value, reward. So WAVE_1 has 5 points, frame 1, value 5 and reward 500. Within
	/// each group of three, the third tier raises points to 10.
	/// </summary>
	[NonSerialized]
	public static ModelTrophy WAVE_1 = new ModelTrophy(_trophyId++, _allTrophies, SK_TextFactory.ID_TROPHY_WAVE_DEFEATED, 5, 1, null, TYPE_WAVE, 500, 5, 500);
	[NonSerialized]
	public static ModelTrophy WAVE_2 = new ModelTrophy(_trophyId++, _allTrophies, SK_TextFactory.ID_TROPHY_WAVE_DEFEATED, 5, 2, null, TYPE_WAVE, 500, 15, 2000);
	[NonSerialized]
	public static ModelTrophy WAVE_3 = new ModelTrophy(_trophyId++, _allTrophies, SK_TextFactory.ID_TROPHY_WAVE_DEFEATED, 10, 3, null, TYPE_WAVE, 500, 30, 5000);
	[NonSerialized]
	public static ModelTrophy BLADE_1 = new ModelTrophy(_trophyId++, _allTrophies, SK_TextFactory.ID_TROPHY_BLADE_KILLED, 5, 4, null, TYPE_BLADE, 500, 10, 500);
	[NonSerialized]
	public static ModelTrophy BLADE_2 = new ModelTrophy(_trophyId++, _allTrophies, SK_TextFactory.ID_TROPHY_BLADE_KILLED, 5, 5, null, TYPE_BLADE, 500, 25, 1500);
	[NonSerialized]
	public static ModelTrophy BLADE_3 = new ModelTrophy(_trophyId++, _allTrophies, SK_TextFactory.ID_TROPHY_BLADE_KILLED, 10, 6, null, TYPE_BLADE, 500, 50, 2500);
	/// <summary>
	/// Soldier trophies reuse frames 4 to 6, the same as the blade group.
	/// </summary>
	[NonSerialized]
	public static ModelTrophy SOLDIER_1 = new ModelTrophy(_trophyId++, _allTrophies, SK_TextFactory.ID_TROPHY_SOLDIER_KILLED, 5, 4, null, TYPE_SOLDIER, 500, 10, 500);
	[NonSerialized]
	public static ModelTrophy SOLDIER_2 = new ModelTrophy(_trophyId++, _allTrophies, SK_TextFactory.ID_TROPHY_SOLDIER_KILLED, 5, 5, null, TYPE_SOLDIER, 500, 25, 1500);
	[NonSerialized]
	public static ModelTrophy SOLDIER_3 = new ModelTrophy(_trophyId++, _allTrophies, SK_TextFactory.ID_TROPHY_SOLDIER_KILLED, 10, 6, null, TYPE_SOLDIER, 500, 50, 2500);
	/// <summary>
	/// The gold group reuses frames 1 to 3 like the wave group, and the damage group below reuses 4
	/// to 6.
	/// </summary>
	[NonSerialized]
	public static ModelTrophy COLLECT_GOLD_1 = new ModelTrophy(_trophyId++, _allTrophies, SK_TextFactory.ID_TROPHY_GOLD_COLLECTED, 5, 1, null, TYPE_COLLECT_GOLD, 500, 500, 500);
	[NonSerialized]
	public static ModelTrophy COLLECT_GOLD_2 = new ModelTrophy(_trophyId++, _allTrophies, SK_TextFactory.ID_TROPHY_GOLD_COLLECTED, 5, 2, null, TYPE_COLLECT_GOLD, 500, 1500, 1500);
	[NonSerialized]
	public static ModelTrophy COLLECT_GOLD_3 = new ModelTrophy(_trophyId++, _allTrophies, SK_TextFactory.ID_TROPHY_GOLD_COLLECTED, 10, 3, null, TYPE_COLLECT_GOLD, 500, 10000, 2500);
	[NonSerialized]
	public static ModelTrophy DAMAGE_1 = new ModelTrophy(_trophyId++, _allTrophies, SK_TextFactory.ID_TROPHY_DAMAGE_DEALT, 5, 4, null, TYPE_DAMAGE, 500, 1000, 500);
	[NonSerialized]
	public static ModelTrophy DAMAGE_2 = new ModelTrophy(_trophyId++, _allTrophies, SK_TextFactory.ID_TROPHY_DAMAGE_DEALT, 5, 5, null, TYPE_DAMAGE, 500, 25000, 2000);
	[NonSerialized]
	public static ModelTrophy DAMAGE_3 = new ModelTrophy(_trophyId++, _allTrophies, SK_TextFactory.ID_TROPHY_DAMAGE_DEALT, 10, 6, null, TYPE_DAMAGE, 500, 50000, 5000);
	/// <summary>
	/// The red soldier and runner groups share frames 7 to 9, and the two grenade groups below
	/// share 10 to 12.
	/// </summary>
	[NonSerialized]
	public static ModelTrophy SOLDIER2_1 = new ModelTrophy(_trophyId++, _allTrophies, SK_TextFactory.ID_TROPHY_RED_SOLDIER_KILLED, 5, 7, null, TYPE_SOLDIER2, 500, 10, 500);
	[NonSerialized]
	public static ModelTrophy SOLDIER2_2 = new ModelTrophy(_trophyId++, _allTrophies, SK_TextFactory.ID_TROPHY_RED_SOLDIER_KILLED, 5, 8, null, TYPE_SOLDIER2, 500, 25, 2000);
	[NonSerialized]
	public static ModelTrophy SOLDIER2_3 = new ModelTrophy(_trophyId++, _allTrophies, SK_TextFactory.ID_TROPHY_RED_SOLDIER_KILLED, 10, 9, null, TYPE_SOLDIER2, 500, 50, 5000);
	[NonSerialized]
	public static ModelTrophy RUNNER_1 = new ModelTrophy(_trophyId++, _allTrophies, SK_TextFactory.ID_TROPHY_RUNNER_KILLED, 5, 7, null, TYPE_RUNNER, 500, 10, 500);
	[NonSerialized]
	public static ModelTrophy RUNNER_2 = new ModelTrophy(_trophyId++, _allTrophies, SK_TextFactory.ID_TROPHY_RUNNER_KILLED, 5, 8, null, TYPE_RUNNER, 500, 25, 2000);
	[NonSerialized]
	public static ModelTrophy RUNNER_3 = new ModelTrophy(_trophyId++, _allTrophies, SK_TextFactory.ID_TROPHY_RUNNER_KILLED, 10, 9, null, TYPE_RUNNER, 500, 50, 5000);
	[NonSerialized]
	public static ModelTrophy GRENADE_KILL_1 = new ModelTrophy(_trophyId++, _allTrophies, SK_TextFactory.ID_TROPHY_GRENADE_KILL_USED, 5, 10, null, TYPE_GRENADE_KILL, 500, 2, 500);
	[NonSerialized]
	public static ModelTrophy GRENADE_KILL_2 = new ModelTrophy(_trophyId++, _allTrophies, SK_TextFactory.ID_TROPHY_GRENADE_KILL_USED, 5, 11, null, TYPE_GRENADE_KILL, 500, 4, 2000);
	[NonSerialized]
	public static ModelTrophy GRENADE_KILL_3 = new ModelTrophy(_trophyId++, _allTrophies, SK_TextFactory.ID_TROPHY_GRENADE_KILL_USED, 10, 12, null, TYPE_GRENADE_KILL, 500, 6, 5000);
	[NonSerialized]
	public static ModelTrophy GRENADE_1 = new ModelTrophy(_trophyId++, _allTrophies, SK_TextFactory.ID_TROPHY_GRENADE_USED, 5, 10, null, TYPE_GRENADE, 500, 5, 500);
	[NonSerialized]
	public static ModelTrophy GRENADE_2 = new ModelTrophy(_trophyId++, _allTrophies, SK_TextFactory.ID_TROPHY_GRENADE_USED, 5, 11, null, TYPE_GRENADE, 500, 15, 2000);
	[NonSerialized]
	public static ModelTrophy GRENADE_3 = new ModelTrophy(_trophyId++, _allTrophies, SK_TextFactory.ID_TROPHY_GRENADE_USED, 10, 12, null, TYPE_GRENADE, 500, 25, 5000);
	
	public static void Init()
	{
	}

	/// <summary>
	/// Linear scan that returns the first trophy whose id matches. NULL_TROPHY is never found this
	/// way because it is not in the array.
	/// </summary>
	public static ModelTrophy GetAchById(int id)
	{
		for(var i = 0; i < _allTrophies.length; i++)
		{
			if((_allTrophies[i] as ModelTrophy).id == id)
			{
				return _allTrophies[i] as ModelTrophy;
			}
		}
		return NULL_TROPHY;
	}

	/// <summary>
	/// Relies on each trophy's id equalling its array index, so GetAchByRefId(5) returns BLADE_3. A
	/// null slot yields NULL_TROPHY.
	/// </summary>
	public static ModelTrophy GetAchByRefId(int id)
	{
		ModelTrophy result;
		if(_allTrophies[id] == null)
		{
			result = NULL_TROPHY;
		}
		else
		{
			result = (ModelTrophy) _allTrophies[id];
		}
		return result;
	}

	/// <summary>
	/// Equals 27 once all fields are initialized, with NULL_TROPHY excluded.
	/// </summary>
	public static int getNumTrophies() => _allTrophies.length;

    /// <summary>
    /// Returns the registry array itself, so changes the caller makes to it affect later lookups.
    /// </summary>
    public static UnityScript.Lang.Array getAllTrophies() => _allTrophies;
}
