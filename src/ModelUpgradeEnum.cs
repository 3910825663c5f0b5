/*
 * Static registry of upgrades and of wave milestones. Initializers run in order, so the upgrades
 * get ids 0 to 8 and GetNum returns 9. NULL (id -1) is not in ALL. The level-pack milestones are
 * fixed waves checked alongside the upgrades' unlock waves.
 */
using System;
using UnityScript.Lang;
using UnityEngine;
using Boo.Lang;

[Serializable()]
public class ModelUpgradeEnum
{
	[NonSerialized()]
	private static int _id;
	[NonSerialized()]
	public static UnityScript.Lang.Array ALL = new UnityScript.Lang.Array();
	[NonSerialized()]
	public static ModelUpgrade NULL = new ModelUpgrade(-1, -1, -1, -1, -1);

	[NonSerialized()]
	public static ModelUpgrade SKILL_HEALTH = Create((_id++), 1, SK_TextFactory.ID_UPGRADE_CONS_HEALTH_TITLE, SK_TextFactory.ID_UPGRADE_CONS_HEALTH_DESC, 5);
	[NonSerialized()]
	public static ModelUpgrade SKILL_GRENADE = Create((_id++), 2, SK_TextFactory.ID_UPGRADE_CONS_GRENADE_TITLE, SK_TextFactory.ID_UPGRADE_CONS_GRENADE_DESC, 0);
	[NonSerialized()]
	public static ModelUpgrade SKILL_FREEZE = Create((_id++), 3, SK_TextFactory.ID_UPGRADE_CONS_FREEZE_TITLE, SK_TextFactory.ID_UPGRADE_CONS_FREEZE_DESC, 20);

	[NonSerialized()]
	public static ModelUpgrade GUN_CANON = Create((_id++), 4, SK_TextFactory.ID_UPGRADE_GUN_CANON_TITLE, SK_TextFactory.ID_UPGRADE_GUN_CANON_DESC, 25);
	[NonSerialized()]
	public static ModelUpgrade GUN_BODY = Create((_id++), 5, SK_TextFactory.ID_UPGRADE_GUN_BODY_TITLE, SK_TextFactory.ID_UPGRADE_GUN_BODY_DESC, 0);
	[NonSerialized()]
	public static ModelUpgrade GUN_MAGS = Create((_id++), 6, SK_TextFactory.ID_UPGRADE_GUN_MAGS_TITLE, SK_TextFactory.ID_UPGRADE_GUN_MAGS_DESC, 0);

	[NonSerialized()]
	public static ModelUpgrade AMMO_DMG = Create((_id++), 7, SK_TextFactory.ID_UPGRADE_AMMO_DMG_TITLE, SK_TextFactory.ID_UPGRADE_AMMO_DMG_DESC, 0);
	[NonSerialized()]
	public static ModelUpgrade BACKPACK = Create((_id++), 8, SK_TextFactory.ID_UPGRADE_BACKPACK_TITLE, SK_TextFactory.ID_UPGRADE_BACKPACK_DESC, 0);

	[NonSerialized()]
	public static ModelUpgrade ARMOR = Create((_id++), 9, SK_TextFactory.ID_UPGRADE_ARMOR_TITLE, SK_TextFactory.ID_UPGRADE_ARMOR_DESC, 10);

	public static int GetWaveThatUnlockLvlPack2()
	{
		return 15;
	}

	public static int GetWaveThatUnlockLvlPack3()
	{
		return 30;
	}

	/// <summary>
	/// Highest wave at which anything unlocks. It starts from the two pack waves (15, 30) and folds
	/// in each upgrade wave. The largest upgrade wave is 25, so the result is 30.
	/// </summary>
	public static int MaxWaveUnlock()
	{
		int _max = 0;
		_max = (int) Math.max(_max, GetWaveThatUnlockLvlPack2());
		_max = (int) Math.max(_max, GetWaveThatUnlockLvlPack3());
		for (int i = 0; i < ModelUpgradeEnum.ALL.length; i++)
		{
			ModelUpgrade _m = (ModelUpgradeEnum.ALL[i] as ModelUpgrade);	
			_max = (int) Math.max(_max, _m.waveUnlocked);
		}
		return _max;
	}

	/// <summary>
	/// Checks pack milestones before upgrades, then returns the first upgrade in declaration order
	/// that unlocks at this wave. Example: wave 20 gives SKILL_FREEZE's text. Wave 0 gives
	/// SKILL_GRENADE's, hiding the other wave-0 upgrades. A wave with no unlock returns null.
	/// </summary>
	public static string GetNewUpgradeText(int wave)
	{
		if (wave == GetWaveThatUnlockLvlPack2())
		{
			return TextFactory.getinstance().GetMsg(SK_TextFactory.ID_NEW_UPGRADE_LVL_PACK2_UNLOCKED).ToUpper();
		}
		if (wave == GetWaveThatUnlockLvlPack3())
		{
			return TextFactory.getinstance().GetMsg(SK_TextFactory.ID_NEW_UPGRADE_LVL_PACK3_UNLOCKED).ToUpper();
		}
		for (int i = 0; i < ModelUpgradeEnum.ALL.length; i++)
		{
			ModelUpgrade _m = (ModelUpgradeEnum.ALL[i] as ModelUpgrade);
			if (wave == _m.waveUnlocked)
			{
				return _m.unlockedStr.ToUpper();
			}
		}
		return null;
	}

	/// <summary>
	/// Pushes into ALL, so every entry declared through Create takes part in the scans above.
	/// </summary>
	public static ModelUpgrade Create(int id, int iconFrame, int title, int descId, int wave)
	{
		ModelUpgrade _mc = new ModelUpgrade(id, iconFrame, title, descId, wave);
		ModelUpgradeEnum.ALL.push(_mc);
		return _mc;
	}

	public static ModelUpgrade GetFromId(int id)
	{
		for (int i = 0; i < ModelUpgradeEnum.ALL.length; i++)
		{
			ModelUpgrade _scan = (ModelUpgradeEnum.ALL[i] as ModelUpgrade);
			if (id == _scan.id)
			{
				return _scan;
			}
		}
		return ModelUpgradeEnum.NULL;
	}

	public static int GetNum()
	{
		return _id;
	}
}
