/*
 * Holds one shared group of game-wide statistics: money earned and spent, kills by enemy type,
 * gold totals, damage dealt and items used. Each static id is registered on the singleton with a
 * start value of 0 and a text key, and callers use these ids to address single stats.
 * SK_GameProgress saves and loads the whole group through getInstance().Encode and Decode as the
 * middle section of its progress string.
 */
using Boo.Lang.Runtime;
using System;
using UnityEngine;
[Serializable]
public class StatsStatic : StatsGroup {
	/// <summary>
	/// Ids follow declaration order, so reordering these fields changes which id each stat gets.
	/// </summary>
	[NonSerialized]
	public static int ID_MONEY_EARNED = StatsStatic.getInstance().NewStats(0f, "MONEY");

	/// <summary>
	/// The earned-money id above is registered under the key "MONEY", not "MONEY_EARNED", while
	/// this one uses a key that matches its field name.
	/// </summary>
	[NonSerialized]
	public static int ID_MONEY_SPENT = StatsStatic.getInstance().NewStats(0f, "MONEY_SPENT");

	[NonSerialized]
	public static int ID_KILL = StatsStatic.getInstance().NewStats(0f, "KILL");

	[NonSerialized]
	public static int ID_BLADE_KILL = StatsStatic.getInstance().NewStats(0f, "BLADE_KILL");

	[NonSerialized]
	public static int ID_SOLDIER_KILL = StatsStatic.getInstance().NewStats(0f, "SOLDIER_KILL");

	[NonSerialized]
	public static int ID_SOLDIER2_KILL = StatsStatic.getInstance().NewStats(0f, "SOLDIER2_KILL");

	[NonSerialized]
	public static int ID_SHIELD_KILL = StatsStatic.getInstance().NewStats(0f, "SHIELD_KILL");

	[NonSerialized]
	public static int ID_RUNNER_KILL = StatsStatic.getInstance().NewStats(0f, "RUNNER_KILL");

	[NonSerialized]
	public static int ID_BOSS_HAMMER_KILL = StatsStatic.getInstance().NewStats(0f, "BOSS_HAMMER_KILL");

	[NonSerialized]
	public static int ID_BOSS_SHOOTER_KILL = StatsStatic.getInstance().NewStats(0f, "BOSS_SHOOTER_KILL");

	[NonSerialized]
	public static int ID_BOSS_SHIELD_KILL = StatsStatic.getInstance().NewStats(0f, "BOSS_SHIELD_KILL");

	[NonSerialized]
	public static int ID_GRENADE_KILL = StatsStatic.getInstance().NewStats(0f, "GRENADE_KILL");

	/// <summary>
	/// Gold is tracked apart from money, with its own pair of ids for the total and the amount
	/// spent.
	/// </summary>
	[NonSerialized]
	public static int ID_TOTAL_GOLD = StatsStatic.getInstance().NewStats(0f, "TOTAL_GOLD");

	[NonSerialized]
	public static int ID_GOLD_SPENDED = StatsStatic.getInstance().NewStats(0f, "GOLD_SPENDED");

	[NonSerialized]
	public static int ID_DMG_DEALT = StatsStatic.getInstance().NewStats(0f, "DMG_DEALT");

	[NonSerialized]
	public static int ID_GRENADE_USED = StatsStatic.getInstance().NewStats(0f, "GRENADE_USED");

	[NonSerialized]
	public static int ID_HEAL_USED = StatsStatic.getInstance().NewStats(0f, "HEAL_USED");

	[NonSerialized]
	public static int ID_EMP_USED = StatsStatic.getInstance().NewStats(0f, "EMP_USED");

	/// <summary>
	/// This field has no initializer, so it is still null when the id initializers above first call
	/// getInstance, which then creates it.
	/// </summary>
	[NonSerialized]
	private static StatsStatic _instance;

	public StatsStatic () {
	}

	/// <summary>
	/// Created lazily on first call, which the static field initializers above already trigger.
	/// </summary>
	public static StatsStatic getInstance() {
		if (StatsStatic._instance == null) {
			StatsStatic._instance = new StatsStatic();
		}
		return StatsStatic._instance;
	}

	/// <summary>
	/// Constant label for this group; it does not depend on any stat value.
	/// </summary>
	public string name {
		get {
			return "Static";
		}
	}
}
