/*
 * Holds per-upgrade purchase state and the game's meta-data factory and manager. MetaUpgrade pairs
 * a ModelUpgrade with a level stored in a SecureNumber. It turns that level into max, lock and
 * gold checks against the game progress. SK_MetaFactory registers six meta classes and records
 * their factory ids in static fields. SK_MetaManager uses those ids to create typed meta objects.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang;
using Boo.Lang.Runtime;

[Serializable()]
public class MetaUpgrade
{
	private ModelUpgrade _modelUpgrade;
	private SecureNumber _value;

	public MetaUpgrade(ModelUpgrade modelUpgrade) : base()
	{
		_value = new SecureNumber();
		_modelUpgrade = modelUpgrade;
	}

	/// <summary>
	/// Encode and Decode round-trip the level as text, parsing it back as a float.
	/// </summary>
	public virtual string Encode()
	{
		return _value.value.ToString();
	}

	public virtual void Decode(string s)
	{
		_value.value = FlashUtils.myParseFloat(s);
	}

	/// <summary>
	/// The getter truncates the stored number toward zero when casting to int.
	/// </summary>
	public virtual int value
	{
		get
		{
			return ((int)_value.value);
		}
		set
		{
			_value.value = value;
		}
	}

	public virtual string valueStr
	{
		get
		{
			return value.ToString();
		}
	}

	public virtual int cost
	{
		get
		{
			return MiscConstants.GetCost(this);
		}
	}

	public virtual int minLevel
	{
		get
		{
			return MiscConstants.GetMinLevel(this);
		}
	}

	public virtual string costStr
	{
		get
		{
			return (!isMaxed ? cost.ToString() : TextFactory.getinstance().GetMsg(SK_TextFactory.ID_MAXED));
		}
	}

	public virtual bool isMaxed
	{
		get
		{
			// Maxed once value exceeds upgradeLevelMax - 1, that is, value >= upgradeLevelMax.
			// With a max of 5, value 4 is buyable and 5 is maxed.
			return (value <= SK_GameProgress.getGameProgess().metaHeroProgress.upgradeLevelMax - 1 ? 0 : 1) != 0;
		}
	}

	/// <summary>
	/// Buying needs all three conditions: not maxed, the upgrade unlocked, and gold at least the
	/// cost.
	/// </summary>
	public virtual bool getcanBuy()
	{
		return (isMaxed ? false : !_modelUpgrade.getisLocked() ? SK_GameProgress.getGameProgess().metaHeroProgress.gold >= cost : false);
	}

	public virtual ModelUpgrade modelUpgrade
	{
		get
		{
			return _modelUpgrade;
		}
	}
}

[Serializable()]
 public class SK_MetaFactory : MetaFactory
{
	/// <summary>
	/// These ids stay 0 until an SK_MetaFactory is constructed. Building another instance reassigns
	/// them from its own PushClassLink calls.
	/// </summary>
	[NonSerialized()]
	public static int ID_META_MK_ACTOR;
	[NonSerialized()]
	public static int ID_META_MK_GUNNER;
	[NonSerialized()]
	public static int ID_META_MK_WEAPON;
	[NonSerialized()]
	public static int ID_META_MK_WEAPON_SPREAD;
	[NonSerialized()]
	public static int ID_META_MK_WEAPON_CIRCLE;
	[NonSerialized()]
	public static int ID_META_MK_WEAPON_WALL;

	public SK_MetaFactory() : base()
	{
		ID_META_MK_ACTOR = PushClassLink(typeof(MetaMKActor));
		ID_META_MK_GUNNER = PushClassLink(typeof(MetaMKGunner));
		ID_META_MK_WEAPON = PushClassLink(typeof(MetaMKWeapon));
		ID_META_MK_WEAPON_SPREAD = PushClassLink(typeof(MetaMKWeaponSpread));
		ID_META_MK_WEAPON_CIRCLE = PushClassLink(typeof(MetaMKWeaponCircle));
		ID_META_MK_WEAPON_WALL = PushClassLink(typeof(MetaMKWeaponWall));
	}
}

[Serializable()]
 public class SK_MetaManager : MetaManager
{
	public SK_MetaManager(Game context, MetaFactory metaFactory) : base(context, metaFactory)
	{
	}

	/// <summary>
	/// The 'as' cast yields null if the factory id does not produce a MetaMKActor. The first
	/// assignment then throws a NullReferenceException. Integer inputs are widened to float for
	/// position and velocity.
	/// </summary>
	public MetaMKActor CreateCustomMetaMKActor(int metaDataFactoryId, int logicInstanceFactoryId, int px, int py, int hp, int vx, int vy, int team, int targetTeam, MetaLayer metaLayer, MetaBehavior metaBehavior)
	{
		MetaMKActor _mk = (CreateMetaData(metaDataFactoryId) as MetaMKActor);
		_mk.instanceType =logicInstanceFactoryId;
        _mk.hp = hp;
        _mk.x = (float) px;
        _mk.y = (float) py;
        _mk.vx = (float) vx;
        _mk.vy = (float) vy;
		_mk.team = team;
		_mk.targetTeam = targetTeam;
		_mk.metaBehavior = metaBehavior;
		_mk.metaLayer = metaLayer;
		return _mk;
	}

	/// <summary>
	/// These creators depend on the ids set by the SK_MetaFactory constructor.
	/// </summary>
	public MetaMKWeapon CreateMetaMKWeapon()
	{
		return (CreateMetaData(SK_MetaFactory.ID_META_MK_WEAPON) as MetaMKWeapon);
	}

	public MetaMKWeaponSpread CreateMetaMKWeaponSpread()
	{
		return (CreateMetaData(SK_MetaFactory.ID_META_MK_WEAPON_SPREAD) as MetaMKWeaponSpread);
	}

	public MetaMKWeaponCircle CreateMetaMKWeaponCircle()
	{
		return (CreateMetaData(SK_MetaFactory.ID_META_MK_WEAPON_CIRCLE) as MetaMKWeaponCircle);
	}

	public MetaMKWeaponWall CreateMetaMKWeaponWall()
	{
		return (CreateMetaData(SK_MetaFactory.ID_META_MK_WEAPON_WALL) as MetaMKWeaponWall);
	}

	/// <summary>
	/// Returns null when the shared MetaManager instance is not an SK_MetaManager.
	/// </summary>
	public static SK_MetaManager getTypedInstance()
	{
		return (MetaManager.getinstance() as SK_MetaManager);
	}
}
