/*
 * Creates a fixed set of Language objects and a long list of integer text identifiers for
 * SK_TextFactory, plus one array that groups three of those identifiers. Each identifier field
 * gets its value from its own call to GetNextTextId in its static initializer. C# runs these
 * initializers top to bottom in this file, so the Nth identifier declared here gets the result of
 * the Nth call made here. The array at the end reads three identifier fields after they have been
 * set, and it relies on staying below them. All values belong to the type, not to instances, and
 * are fixed when the type is first initialized.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]public partial class SK_TextFactory : TextFactory {

	/// <summary>
	/// Each Language is built from two strings, a short code first and a display name second, and
	/// kept in its own static field. Static fields are created when the type initializes and are
	/// shared by every SK_TextFactory instance. Unity and .NET serialization skip static fields, so
	/// the Serializable attribute on the class does not save these objects or any identifier below.
	/// </summary>
	public static Language LANGUAGE_DE = new Language("DE", "Deutsch");
	public static Language LANGUAGE_BR = new Language("BR", "Brazil");
	public static Language LANGUAGE_PT = new Language("PT", "Português");
	public static Language LANGUAGE_IT = new Language("IT", "Italiano");
	public static Language LANGUAGE_SE = new Language("SE", "Svensk");
	public static Language LANGUAGE_PL = new Language("PL", "Polski");
	public static Language LANGUAGE_ID = new Language("ID", "Indonesia");

	/// <summary>
	/// This initializer makes the first GetNextTextId call in this file, and each field below makes
	/// the next one, in declaration order. The values come from calls, not literals, so adding,
	/// removing or reordering any line changes which result every later field gets. Anything
	/// matched to these fields by position or by stored number must change along with them. The
	/// fields are not const, so they cannot be case labels in a switch; compare them with if/else
	/// or use them as dictionary keys.
	/// </summary>
	public static int ID_UNLOCKABLE_AT_LVL =					GetNextTextId();
	public static int ID_ALL_UPGRADE_UNLOCKED =					GetNextTextId();
	public static int ID_NEW_UPGRADE_UNLOCKED =					GetNextTextId();
	/// <summary>
	/// ID_NEW_UPGRADE_UNLOCKED and its PACK2 and PACK3 variants are three separate fields with
	/// three separate calls, taken one after another in that order.
	/// </summary>
	public static int ID_NEW_UPGRADE_LVL_PACK2_UNLOCKED =		GetNextTextId();
	public static int ID_NEW_UPGRADE_LVL_PACK3_UNLOCKED =		GetNextTextId();
	/// <summary>
	/// ID_MSG and ID_MSG_END_GAME further down are unrelated fields with their own calls; the
	/// shared prefix does not link their values.
	/// </summary>
	public static int ID_MSG =									GetNextTextId();
	public static int ID_MAXED =								GetNextTextId();
	public static int ID_CASH =									GetNextTextId();
	public static int ID_COST =									GetNextTextId();
	public static int ID_POINTS =								GetNextTextId();
	/// <summary>
	/// ID_QUOTE_1 to ID_QUOTE_3 are the three fields that ALL_DUMMY_QUOTE collects at the end.
	/// Their initializers run long before that array's, so it sees their assigned values. They are
	/// separate from ID_QUOTE_HERO_1 to ID_QUOTE_HERO_20 further down, which no array in this file
	/// groups.
	/// </summary>
	public static int ID_QUOTE_1 =								GetNextTextId();
	public static int ID_QUOTE_2 =								GetNextTextId();
	public static int ID_QUOTE_3 =								GetNextTextId();
	public static int ID_STARTING_POINTS =						GetNextTextId();
	/// <summary>
	/// The four ID_QUESTION_ fields are consecutive, so they hold four consecutive call results, in
	/// the order NOT_ENOUGH_MONEY, ERASE_ALL, QUIT, RESTART.
	/// </summary>
	public static int ID_QUESTION_NOT_ENOUGH_MONEY =			GetNextTextId();
	public static int ID_QUESTION_ERASE_ALL =					GetNextTextId();
	public static int ID_QUESTION_QUIT =						GetNextTextId();
	public static int ID_QUESTION_RESTART =						GetNextTextId();
	public static int ID_ROLL_OVER_ACH =						GetNextTextId();
	/// <summary>
	/// Nine title fields come first as one block, then nine description fields in the same order of
	/// subjects: CONS_HEALTH, CONS_GRENADE, CONS_FREEZE, GUN_CANON, GUN_BODY, GUN_MAGS, AMMO_DMG,
	/// BACKPACK, ARMOR. The kth title and the kth description are always nine calls apart. For
	/// example, CONS_HEALTH_TITLE is the first of these eighteen calls and CONS_HEALTH_DESC the
	/// tenth. A new subject needs one line in each block, in the same position in both.
	/// </summary>
	public static int ID_UPGRADE_CONS_HEALTH_TITLE =			GetNextTextId();
	public static int ID_UPGRADE_CONS_GRENADE_TITLE =			GetNextTextId();
	public static int ID_UPGRADE_CONS_FREEZE_TITLE =			GetNextTextId();
	public static int ID_UPGRADE_GUN_CANON_TITLE =				GetNextTextId();
	public static int ID_UPGRADE_GUN_BODY_TITLE =				GetNextTextId();
	public static int ID_UPGRADE_GUN_MAGS_TITLE =				GetNextTextId();
	public static int ID_UPGRADE_AMMO_DMG_TITLE	=				GetNextTextId();
	public static int ID_UPGRADE_BACKPACK_TITLE =				GetNextTextId();
	public static int ID_UPGRADE_ARMOR_TITLE =					GetNextTextId();
	public static int ID_UPGRADE_CONS_HEALTH_DESC =				GetNextTextId();
	public static int ID_UPGRADE_CONS_GRENADE_DESC =			GetNextTextId();
	public static int ID_UPGRADE_CONS_FREEZE_DESC =				GetNextTextId();
	public static int ID_UPGRADE_GUN_CANON_DESC =				GetNextTextId();
	public static int ID_UPGRADE_GUN_BODY_DESC =				GetNextTextId();
	public static int ID_UPGRADE_GUN_MAGS_DESC =				GetNextTextId();
	public static int ID_UPGRADE_AMMO_DMG_DESC =				GetNextTextId();
	public static int ID_UPGRADE_BACKPACK_DESC =				GetNextTextId();
	public static int ID_UPGRADE_ARMOR_DESC =					GetNextTextId();
	/// <summary>
	/// Sixteen ID_TROPHY_ fields follow, each with its own call. Nothing here links a trophy
	/// identifier to any count or threshold; they are plain integers like the rest.
	/// </summary>
	public static int ID_TROPHY_WAVE_DEFEATED =					GetNextTextId();
	public static int ID_TROPHY_SOLDIER_KILLED =				GetNextTextId();
	public static int ID_TROPHY_SHIELD_KILLED =					GetNextTextId();
	public static int ID_TROPHY_RED_SOLDIER_KILLED =			GetNextTextId();
	public static int ID_TROPHY_RUNNER_KILLED =					GetNextTextId();
	public static int ID_TROPHY_BLADE_KILLED =					GetNextTextId();
	public static int ID_TROPHY_BOSS_SOLDIER_KILLED =			GetNextTextId();
	public static int ID_TROPHY_HAMMER_BOSS_KILLED =			GetNextTextId();
	public static int ID_TROPHY_BOSS_SHIELD_KILLED =			GetNextTextId();
	public static int ID_TROPHY_GOLD_COLLECTED =				GetNextTextId();
	public static int ID_TROPHY_GOLD_SPEND =					GetNextTextId();
	public static int ID_TROPHY_DAMAGE_DEALT =					GetNextTextId();
	public static int ID_TROPHY_GRENADE_USED =					GetNextTextId();
	public static int ID_TROPHY_GRENADE_KILL_USED =				GetNextTextId();
	public static int ID_TROPHY_HEAL_USED =						GetNextTextId();
	public static int ID_TROPHY_EMP_USED =						GetNextTextId();
	/// <summary>
	/// These three fields sit alone between the trophy block and the dialog blocks. Moving one of
	/// them shifts the result that every dialog field after it gets.
	/// </summary>
	public static int ID_BOSS_ARRIVAL =							GetNextTextId();
	public static int ID_HUGE_WAVE =							GetNextTextId();
	public static int ID_GAME_ENDING_MESSAGE =					GetNextTextId();
	/// <summary>
	/// Six ID_DIALOG_DUMMY_ fields are declared here, but only the three ID_QUOTE_ fields feed
	/// ALL_DUMMY_QUOTE; no array in this file uses the DUMMY dialog fields.
	/// </summary>
	public static int ID_DIALOG_DUMMY_1 =						GetNextTextId();
	public static int ID_DIALOG_DUMMY_2 =						GetNextTextId();
	public static int ID_DIALOG_DUMMY_3 =						GetNextTextId();
	public static int ID_DIALOG_DUMMY_4 =						GetNextTextId();
	public static int ID_DIALOG_DUMMY_5 =						GetNextTextId();
	public static int ID_DIALOG_DUMMY_6 =						GetNextTextId();
	/// <summary>
	/// The three HERO_RANDOM_GRENADE fields are consecutive, numbered 1 to 3, and take the next
	/// three calls.
	/// </summary>
	public static int ID_DIALOG_HERO_RANDOM_GRENADE_1 =			GetNextTextId();
	public static int ID_DIALOG_HERO_RANDOM_GRENADE_2 =			GetNextTextId();
	public static int ID_DIALOG_HERO_RANDOM_GRENADE_3 =			GetNextTextId();
	/// <summary>
	/// Fields named ID_DIALOG_WAVE_a_b are declared with a rising (1, 2, 4, 6, 8, 9, 10, 12, 13,
	/// 14, 16, 18, 20, 21, 24, 26, 30, 31, 34, 37) and b rising within each a. Values of a not in
	/// that list have no fields. For a from 1 to 18, b starts at 0; for a from 20 on, b starts at
	/// 1.
	/// </summary>
	public static int ID_DIALOG_WAVE_1_0 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_1_1 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_1_2 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_2_0 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_2_1 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_2_2 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_2_3 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_2_4 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_2_5 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_2_6 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_4_0 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_4_1 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_4_2 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_4_3 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_4_4 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_4_5 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_4_6 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_4_7 =						GetNextTextId();
	/// <summary>
	/// The three SPAM fields for 4 come after ID_DIALOG_WAVE_4_7 and before the first field for 6,
	/// so they are the last calls of the 4 group.
	/// </summary>
	public static int ID_DIALOG_WAVE_4_SPAM_1 =					GetNextTextId();
	public static int ID_DIALOG_WAVE_4_SPAM_2 =					GetNextTextId();
	public static int ID_DIALOG_WAVE_4_SPAM_3 =					GetNextTextId();
	public static int ID_DIALOG_WAVE_6_0 =						GetNextTextId();
	/// <summary>
	/// A third number marks a field declared right after its two-number namesake.
	/// ID_DIALOG_WAVE_6_0_0 follows 6_0 and comes before 6_1, and 6_1_0, 8_0_0, 8_1_0, 8_1_1,
	/// 14_1_0, 16_5_0, 21_1_0 and 21_4_0 are placed the same way.
	/// </summary>
	public static int ID_DIALOG_WAVE_6_0_0 =					GetNextTextId();
	public static int ID_DIALOG_WAVE_6_1 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_6_1_0 =					GetNextTextId();
	public static int ID_DIALOG_WAVE_6_2 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_6_3 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_6_4 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_8_0 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_8_0_0 =					GetNextTextId();
	public static int ID_DIALOG_WAVE_8_1 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_8_1_0 =					GetNextTextId();
	public static int ID_DIALOG_WAVE_8_1_1 =					GetNextTextId();
	public static int ID_DIALOG_WAVE_8_2 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_8_3 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_8_4 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_9_0 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_9_1 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_9_2 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_9_3 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_9_4 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_9_5 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_9_6 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_9_7 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_9_8 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_9_9 =						GetNextTextId();
	/// <summary>
	/// ID_DIALOG_WAVE_9_10 is declared after 9_9, so it takes the later call even though "10" sorts
	/// before "9" as text.
	/// </summary>
	public static int ID_DIALOG_WAVE_9_10 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_10_0 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_10_1 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_10_2 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_10_3 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_10_4 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_10_5 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_12_0 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_12_1 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_12_2 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_12_3 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_13_0 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_13_1 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_13_2 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_13_3 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_13_4 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_13_5 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_13_6 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_14_0 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_14_1 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_14_1_0 =					GetNextTextId();
	public static int ID_DIALOG_WAVE_14_2 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_14_3 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_16_0 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_16_1 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_16_2 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_16_3 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_16_4 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_16_5 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_16_5_0 =					GetNextTextId();
	public static int ID_DIALOG_WAVE_16_6 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_16_7 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_16_8 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_18_0 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_18_1 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_18_2 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_18_3 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_18_4 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_18_5 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_18_6 =						GetNextTextId();
	/// <summary>
	/// From 20 on the second number starts at 1, so there is no ID_DIALOG_WAVE_20_0 field and no
	/// field whose second number is 0 for any group from 20 through 37.
	/// </summary>
	public static int ID_DIALOG_WAVE_20_1 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_20_2 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_20_3 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_20_4 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_20_5 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_20_6 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_21_1 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_21_1_0 =					GetNextTextId();
	public static int ID_DIALOG_WAVE_21_2 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_21_3 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_21_4 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_21_4_0 =					GetNextTextId();
	public static int ID_DIALOG_WAVE_21_5 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_21_6 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_21_7 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_21_8 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_24_1 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_24_2 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_24_3 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_24_4 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_24_5 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_24_6 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_24_7 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_24_8 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_24_9 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_24_10 =					GetNextTextId();
	public static int ID_DIALOG_WAVE_26_1 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_26_2 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_26_3 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_26_4 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_26_5 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_26_6 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_26_7 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_30_1 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_30_2 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_30_3 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_30_4 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_30_5 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_30_6 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_30_7 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_30_8 =						GetNextTextId();
	/// <summary>
	/// Twelve BIGBOSS fields, numbered 0 to 11, follow the eight fields for 30. Unlike the other
	/// groups from 30 on, this set starts at 0.
	/// </summary>
	public static int ID_DIALOG_WAVE_30_BIGBOSS_0 =				GetNextTextId();
	public static int ID_DIALOG_WAVE_30_BIGBOSS_1 =				GetNextTextId();
	public static int ID_DIALOG_WAVE_30_BIGBOSS_2 =				GetNextTextId();
	public static int ID_DIALOG_WAVE_30_BIGBOSS_3 =				GetNextTextId();
	public static int ID_DIALOG_WAVE_30_BIGBOSS_4 =				GetNextTextId();
	public static int ID_DIALOG_WAVE_30_BIGBOSS_5 =				GetNextTextId();
	public static int ID_DIALOG_WAVE_30_BIGBOSS_6 =				GetNextTextId();
	public static int ID_DIALOG_WAVE_30_BIGBOSS_7 =				GetNextTextId();
	public static int ID_DIALOG_WAVE_30_BIGBOSS_8 =				GetNextTextId();
	public static int ID_DIALOG_WAVE_30_BIGBOSS_9 =				GetNextTextId();
	public static int ID_DIALOG_WAVE_30_BIGBOSS_10 =			GetNextTextId();
	public static int ID_DIALOG_WAVE_30_BIGBOSS_11 =			GetNextTextId();
	/// <summary>
	/// The six END_GAME dialog fields are declared between the 30 group and the 31 group, so their
	/// calls come before every field for 31, 34 and 37.
	/// </summary>
	public static int ID_DIALOG_END_GAME_0 =					GetNextTextId();
	public static int ID_DIALOG_END_GAME_1 =					GetNextTextId();
	public static int ID_DIALOG_END_GAME_2 =					GetNextTextId();
	public static int ID_DIALOG_END_GAME_3 =					GetNextTextId();
	public static int ID_DIALOG_END_GAME_4 =					GetNextTextId();
	public static int ID_DIALOG_END_GAME_5 =					GetNextTextId();
	public static int ID_DIALOG_WAVE_31_1 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_31_2 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_31_3 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_31_4 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_31_5 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_31_6 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_31_7 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_31_8 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_34_1 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_34_2 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_34_3 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_34_4 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_34_5 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_34_6 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_37_1 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_37_2 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_37_3 =						GetNextTextId();
	public static int ID_DIALOG_WAVE_37_4 =						GetNextTextId();
	/// <summary>
	/// Twenty ID_QUOTE_HERO_ fields in rising numeric order, each with its own call and kept apart
	/// from the three ID_QUOTE_ fields near the top.
	/// </summary>
	public static int ID_QUOTE_HERO_1 =							GetNextTextId();
	public static int ID_QUOTE_HERO_2 =							GetNextTextId();
	public static int ID_QUOTE_HERO_3 =							GetNextTextId();
	public static int ID_QUOTE_HERO_4 =							GetNextTextId();
	public static int ID_QUOTE_HERO_5 =							GetNextTextId();
	public static int ID_QUOTE_HERO_6 =							GetNextTextId();
	public static int ID_QUOTE_HERO_7 =							GetNextTextId();
	public static int ID_QUOTE_HERO_8 =							GetNextTextId();
	public static int ID_QUOTE_HERO_9 =							GetNextTextId();
	public static int ID_QUOTE_HERO_10 =						GetNextTextId();
	public static int ID_QUOTE_HERO_11 =						GetNextTextId();
	public static int ID_QUOTE_HERO_12 =						GetNextTextId();
	public static int ID_QUOTE_HERO_13 =						GetNextTextId();
	public static int ID_QUOTE_HERO_14 =						GetNextTextId();
	public static int ID_QUOTE_HERO_15 =						GetNextTextId();
	public static int ID_QUOTE_HERO_16 =						GetNextTextId();
	public static int ID_QUOTE_HERO_17 =						GetNextTextId();
	public static int ID_QUOTE_HERO_18 =						GetNextTextId();
	public static int ID_QUOTE_HERO_19 =						GetNextTextId();
	public static int ID_QUOTE_HERO_20 =						GetNextTextId();
	/// <summary>
	/// ID_MSG_END_GAME is a single field between the hero quotes and the ID_AUTO_ block; moving it
	/// shifts every ID_AUTO_ result by one.
	/// </summary>
	public static int ID_MSG_END_GAME =							GetNextTextId();
	/// <summary>
	/// The 82 ID_AUTO_ fields run from here down to ID_AUTO_START__0. Their numeric suffixes do not
	/// follow declaration order: ID_AUTO_NEXT_1 is here, while ID_AUTO_NEXT_0 comes much later, and
	/// ID_AUTO_WAVE_1 comes before ID_AUTO_WAVE_0. A suffix is part of the name only and says
	/// nothing about which call came first.
	/// </summary>
	public static int ID_AUTO_NEXT_1 =							GetNextTextId();
	public static int ID_AUTO_SKIP_0 =							GetNextTextId();
	public static int ID_AUTO_INCOMING_0 =						GetNextTextId();
	public static int ID_AUTO_NEW_0 =							GetNextTextId();
	public static int ID_AUTO_RELEASE_0 =						GetNextTextId();
	public static int ID_AUTO_TO_0 =							GetNextTextId();
	public static int ID_AUTO_HOLD_0 =							GetNextTextId();
	/// <summary>
	/// ID_AUTO_TO_0, ID_AUTO_TO_1 and ID_AUTO_TO_2 are spread out, with other fields between them,
	/// so their call results are not consecutive.
	/// </summary>
	public static int ID_AUTO_TO_1 =							GetNextTextId();
	public static int ID_AUTO_ARROW_0 =							GetNextTextId();
	public static int ID_AUTO_TO_2 =							GetNextTextId();
	public static int ID_AUTO_TOUCH_0 =							GetNextTextId();
	public static int ID_AUTO_VISIT_0 =							GetNextTextId();
	public static int ID_AUTO_ELDEMEX_STUDIO_0 =				GetNextTextId();
	public static int ID_AUTO_GOLD_0 =							GetNextTextId();
	public static int ID_AUTO_THANK_0 =							GetNextTextId();
	public static int ID_AUTO_MORE_0 =							GetNextTextId();
	public static int ID_AUTO_BUY_0 =							GetNextTextId();
	public static int ID_AUTO_UPGRADES_0 =						GetNextTextId();
	public static int ID_AUTO_ENEMIES_0 =						GetNextTextId();
	public static int ID_AUTO_LIFE_0 =							GetNextTextId();
	public static int ID_AUTO_LIKE_0 =							GetNextTextId();
	public static int ID_AUTO_TOTAL_0 =							GetNextTextId();
	public static int ID_AUTO_RESULTS_0 =						GetNextTextId();
	public static int ID_AUTO_WAVE_1 =							GetNextTextId();
	public static int ID_AUTO_ERASE_0 =							GetNextTextId();
	public static int ID_AUTO_NEW_GAME_0 =						GetNextTextId();
	public static int ID_AUTO_MEDALS_0 =						GetNextTextId();
	/// <summary>
	/// ID_AUTO___0, ID_AUTO___1 and ID_AUTO___3_2 differ only after the triple underscore. Like
	/// every other field, each gets its own call, and the names tell nothing about the values.
	/// </summary>
	public static int ID_AUTO___0 =								GetNextTextId();
	public static int ID_AUTO___1 =								GetNextTextId();
	public static int ID_AUTO___3_2 =							GetNextTextId();
	public static int ID_AUTO_COMPLETED_0 =						GetNextTextId();
	public static int ID_AUTO_PROGRESS_0 =						GetNextTextId();
	public static int ID_AUTO___BACKSLASH =						GetNextTextId();
	public static int ID_AUTO_PEACE_RESTORED__0 =				GetNextTextId();
	public static int ID_AUTO_YOU_VE_0 =						GetNextTextId();
	public static int ID_AUTO_PACIFICATOR__0 =					GetNextTextId();
	public static int ID_AUTO_USE_0 =							GetNextTextId();
	public static int ID_AUTO_PAUSE_0 =							GetNextTextId();
	public static int ID_AUTO_OPTIONS_0 =						GetNextTextId();
	public static int ID_AUTO_SPONSOR_0 =						GetNextTextId();
	public static int ID_AUTO_BRATAVAN_0 =						GetNextTextId();
	public static int ID_AUTO_BRATAVAN_1 =						GetNextTextId();
	public static int ID_AUTO_VISUAL_0 =						GetNextTextId();
	public static int ID_AUTO_INTERFACE_0 =						GetNextTextId();
	public static int ID_AUTO_LORDENIA_0 =						GetNextTextId();
	public static int ID_AUTO_LORDENIA_1 =						GetNextTextId();
	public static int ID_AUTO_PROGRAMMER_0 =					GetNextTextId();
	public static int ID_AUTO_JO__0 =							GetNextTextId();
	public static int ID_AUTO_MUSIC_0 =							GetNextTextId();
	public static int ID_AUTO_TALNONO_0 =						GetNextTextId();
	public static int ID_AUTO_A_0 =								GetNextTextId();
	public static int ID_AUTO_SPONSORED_0 =						GetNextTextId();
	public static int ID_AUTO___2012 =							GetNextTextId();
	public static int ID_AUTO_GAME_0 =							GetNextTextId();
	public static int ID_AUTO_CREDITS_0 =						GetNextTextId();
	public static int ID_AUTO_LOW_0 =							GetNextTextId();
	public static int ID_AUTO_MED_0 =							GetNextTextId();
	public static int ID_AUTO_HIGH_0 =							GetNextTextId();
	public static int ID_AUTO_WAVE_0 =							GetNextTextId();
	public static int ID_AUTO_MEDAL_0 =							GetNextTextId();
	public static int ID_AUTO_TRANSITION___0 =					GetNextTextId();
	public static int ID_AUTO_NEXT_0 =							GetNextTextId();
	public static int ID_AUTO_CANCEL_0 =						GetNextTextId();
	public static int ID_AUTO_NO_0 =							GetNextTextId();
	public static int ID_AUTO_OK_0 =							GetNextTextId();
	public static int ID_AUTO_YES_0 =							GetNextTextId();
	public static int ID_AUTO_CONTINUE_0 =						GetNextTextId();
	public static int ID_AUTO_QUIT_0 =							GetNextTextId();
	public static int ID_AUTO_RESTART_0 =						GetNextTextId();
	public static int ID_AUTO_RESUME_0 =						GetNextTextId();
	public static int ID_AUTO_CLOSE_0 =							GetNextTextId();
	/// <summary>
	/// ID_AUTO___2, ___3 and ___4 sit well apart from ___0, ___1 and ___3_2 declared earlier, so
	/// the numbers in these names do not match their call order either.
	/// </summary>
	public static int ID_AUTO___2 =								GetNextTextId();
	public static int ID_AUTO___3 =								GetNextTextId();
	public static int ID_AUTO___4 =								GetNextTextId();
	public static int ID_AUTO_PLAY_0 =							GetNextTextId();
	public static int ID_AUTO_MORE_GAMES =						GetNextTextId();
	public static int ID_AUTO_PAUSED_0 =						GetNextTextId();
	public static int ID_AUTO_CLICK_0 =							GetNextTextId();
	public static int ID_AUTO_SKIP_FOR_0 =						GetNextTextId();
	public static int ID_AUTO_REWARD_0 =						GetNextTextId();
	public static int ID_AUTO_MISSIONS_0 =						GetNextTextId();
	public static int ID_AUTO_START__0 =						GetNextTextId();
	/// <summary>
	/// The three boss name fields are consecutive and numbered 1 to 3; each is its own call, like
	/// every identifier here.
	/// </summary>
	public static int ID_BOSS_NAME_1 =							GetNextTextId();
	public static int ID_BOSS_NAME_2 =							GetNextTextId();
	public static int ID_BOSS_NAME_3 =							GetNextTextId();
	/// <summary>
	/// ID_TEXT_RESTORE and the two ID_TEXT_X2_ fields are consecutive and end the group of
	/// identifiers before the blank line.
	/// </summary>
	public static int ID_TEXT_RESTORE =							GetNextTextId();
	public static int ID_TEXT_X2_ACTIVATE =						GetNextTextId();
	public static int ID_TEXT_X2_TEXT =							GetNextTextId();
	public static int ID_GAMECENTER_TXT =						GetNextTextId();

	/// <summary>
	/// The blank line above does not start a new sequence. The ID_MY_ fields take the five calls
	/// that follow the field just above it, in the order FREE, BACK_UP, REVIVE, GO, PEACE_OUT.
	/// </summary>
	public static int ID_MY_FREE =								GetNextTextId();
	public static int ID_MY_BACK_UP =							GetNextTextId();
	public static int ID_MY_REVIVE =							GetNextTextId();
	public static int ID_MY_GO =								GetNextTextId();
	public static int ID_MY_PEACE_OUT =							GetNextTextId();

	/// <summary>
	/// Collects ID_QUOTE_1, ID_QUOTE_2 and ID_QUOTE_3 into one array, in that order. It is declared
	/// after every identifier field, so its initializer runs after theirs and reads their assigned
	/// values. Placed above them, it would read each field's default of 0 and hold {0, 0, 0}. The
	/// array holds the three int values, not links to the fields, so later assignments to those
	/// public fields leave its contents unchanged. The cast to System.Array lets the value convert
	/// to UnityScript.Lang.Array, the declared type of this field.
	/// </summary>
	public static UnityScript.Lang.Array ALL_DUMMY_QUOTE =	(System.Array)new int[]{
											 ID_QUOTE_1
											,ID_QUOTE_2
											,ID_QUOTE_3
											}
				;
}
