/*
 * Keeps the hero's lasting progress: waves completed, gold, the levels of nine upgrades, totals
 * spent and collected, a skip-cost index and several int flags. The constructor creates each
 * holder and then calls Clear to set starting values. Encode writes every field into one string
 * joined by a separator, and Decode reads the fields back in the same order, so the two must
 * change together. Buy spends gold on an upgrade and raises its level, or offers a way to get more
 * gold when there is too little. The other properties expose levels, and values derived from them,
 * to game code.
 */
using System;
using UnityEngine;

[System.Serializable]
public class MetaHeroProgress
{
	/// <summary>
	/// Wave count, gold and the x2 flag live in SecureNumber holders whose float value the
	/// properties cast to int.
	/// </summary>
	private SecureNumber _waveCompleted;
	private SecureNumber _gold;
	private MetaUpgrade _metaConsHealth;
	private MetaUpgrade _metaConsGrenade;
	private MetaUpgrade _metaConsFreeze;

	private MetaUpgrade _metaGunCanon;
	private MetaUpgrade _metaGunBody;
	private MetaUpgrade _metaGunMags;
	private MetaUpgrade _metaAmmoDmg;

	private MetaUpgrade _metaBackPack;
	private MetaUpgrade _metaArmor;

	private SecureNumber _hasX2;
	
	/// <summary>
	/// Field delimiter shared by Encode and Decode; changing it makes strings encoded with the old
	/// delimiter unreadable by Decode.
	/// </summary>
	string SEPARATOR = "[MP]";
	
	/// <summary>
	/// _expenses grows by each cost paid through Buy; _goldCollected changes only through its
	/// setter, Decode and Clear.
	/// </summary>
	int _expenses;
	int _goldCollected;

	int _skipCostIndex;
	
	int _hasSponsor;
	int _hasTwitter;
	int _hasFB;
	
	public MetaHeroProgress ()
	{
		_waveCompleted = new SecureNumber();
		_gold = new SecureNumber();

		_metaConsHealth = new MetaUpgrade(ModelUpgradeEnum.SKILL_HEALTH);
		_metaConsGrenade = new MetaUpgrade(ModelUpgradeEnum.SKILL_GRENADE);
		_metaConsFreeze = new MetaUpgrade(ModelUpgradeEnum.SKILL_FREEZE);

		_metaGunCanon = new MetaUpgrade(ModelUpgradeEnum.GUN_CANON);
		_metaGunBody = new MetaUpgrade(ModelUpgradeEnum.GUN_BODY);
		_metaGunMags = new MetaUpgrade(ModelUpgradeEnum.GUN_MAGS);
		_metaAmmoDmg = new MetaUpgrade(ModelUpgradeEnum.AMMO_DMG);

		_metaBackPack = new MetaUpgrade(ModelUpgradeEnum.BACKPACK);
		_metaArmor = new MetaUpgrade(ModelUpgradeEnum.ARMOR);

		_hasX2 = new SecureNumber();
		
		// Clear must run after every holder exists, because it writes into their value fields.
		Clear();
	}
	
	public virtual string Encode()
	{
		// Produces 18 fields in a fixed order, with the separator between them and none after the
		// last field.
		string s = string.Empty;

		s = s + (_waveCompleted.value) + SEPARATOR;
		s = s + (_gold.value) + SEPARATOR;
		
		s = s + (_metaConsHealth.value) + SEPARATOR;
		s = s + (_metaConsGrenade.value) + SEPARATOR;
		s = s + (_metaConsFreeze.value) + SEPARATOR;

		s = s + (_metaGunCanon.value) + SEPARATOR;
		s = s + (_metaGunBody.value) + SEPARATOR;
		s = s + (_metaGunMags.value) + SEPARATOR;
		s = s + (_metaAmmoDmg.value) + SEPARATOR;

		s = s + (_metaBackPack.value) + SEPARATOR;
		s = s + (_metaArmor.value) + SEPARATOR;

		s = s + _expenses + SEPARATOR;
		s = s + _goldCollected + SEPARATOR;

		s = s + _skipCostIndex + SEPARATOR;
		
		s = s + _hasSponsor + SEPARATOR;
		s = s + _hasTwitter + SEPARATOR;
		s = s + _hasFB + SEPARATOR;
		
		s = s + _hasX2.value;
		
		return s;
	}
	
	public virtual void Decode(string s)
	{
		// Shifts fields off the front of the split array in exactly Encode's order; each field is
		// parsed as a float, and counters and flags are truncated to int.
		UnityScript.Lang.Array splitArray = FlashUtils.mySplit (s, SEPARATOR);
		_waveCompleted.value = FlashUtils.myParseFloat((string) splitArray.shift());
		_gold.value = FlashUtils.myParseFloat((string) splitArray.shift());
		
		_metaConsHealth.value = (int) FlashUtils.myParseFloat((string)splitArray.shift());
		_metaConsGrenade.value = (int) FlashUtils.myParseFloat((string)splitArray.shift());
		_metaConsFreeze.value = (int) FlashUtils.myParseFloat((string)splitArray.shift());

		_metaGunCanon.value = (int) FlashUtils.myParseFloat((string)splitArray.shift());
		_metaGunBody.value = (int) FlashUtils.myParseFloat((string)splitArray.shift());
		_metaGunMags.value = (int) FlashUtils.myParseFloat((string)splitArray.shift());
		_metaAmmoDmg.value = (int) FlashUtils.myParseFloat((string)splitArray.shift());

		_metaBackPack.value = (int) FlashUtils.myParseFloat((string)splitArray.shift());
		_metaArmor.value = (int) FlashUtils.myParseFloat((string)splitArray.shift());
		
		_expenses = (int) FlashUtils.myParseFloat((string)splitArray.shift());
		_goldCollected = (int) FlashUtils.myParseFloat((string)splitArray.shift());
		
		_skipCostIndex = (int) FlashUtils.myParseFloat((string)splitArray.shift());
		
		_hasSponsor = (int) FlashUtils.myParseFloat((string)splitArray.shift());
		_hasTwitter = (int) FlashUtils.myParseFloat((string)splitArray.shift());
		_hasFB = (int) FlashUtils.myParseFloat((string)splitArray.shift());
		
		_hasX2.value = FlashUtils.myParseFloat((string)splitArray.shift());
	}
	
	public virtual void Clear()
	{
		_waveCompleted.value = 0;
		// A cleared profile starts with 1000 gold, every upgrade at level 1, and all counters and
		// flags at zero.
		_gold.value = 1000;

		_metaConsHealth.value = 1;
		_metaConsGrenade.value = 1;
		_metaConsFreeze.value = 1;

		_metaGunCanon.value = 1;
		_metaGunBody.value = 1;
		_metaGunMags.value = 1;
		_metaAmmoDmg.value = 1;

		_metaBackPack.value = 1;
		_metaArmor.value = 1;
		
		_expenses = 0;
		_goldCollected = 0;
		
		_hasX2.value = 0;
		
		_skipCostIndex = 0;
		
		_hasSponsor = 0;
		_hasTwitter = 0;
		_hasFB = 0;
	}

	public virtual int waveCompleted 
	{ 
		get => (int) _waveCompleted.value; 
		set => _waveCompleted.value = value;
	}

	public virtual int upgradeLevelMax 
	{
		// The level cap grows with waves completed: 5 before the pack-2 unlock wave, 7 from that
		// wave on, and 10 from the pack-3 unlock wave on. For example, if those waves were 10 and
		// 20, wave 15 gives 7.
		get => waveCompleted < ModelUpgradeEnum.GetWaveThatUnlockLvlPack3()
			? waveCompleted < ModelUpgradeEnum.GetWaveThatUnlockLvlPack2() ? 5 : 7
			: 10;
	}

	public virtual int gold {
		get => (int) _gold.value;
		
		set => _gold.value = value;
	}
	
	public virtual bool Buy(MetaUpgrade m, SK_Screen crntScreen)
	{
		// When gold is short, a message box whose yes callback leads from the current screen to
		// the more-gold screen is shown; nothing is spent and false is returned.
		if (gold < m.cost)
		{
			SK_ScreenManager.ShowMsgBox(SK_TextFactory.ID_QUESTION_NOT_ENOUGH_MONEY, new Callback(() => onYes(crntScreen)), null, QuestionBoxScreen.TYPE_AUTO);
			return false;
		}

		// The cost goes into expenses before gold drops, and the expenses achievement check runs
		// only after both totals have changed.
		_expenses += m.cost;
		gold -= m.cost;
		AchievementManager.getInstance().CheckExpensesAchievement();
		
		// The gold event carries the balance after spending and the cost as a negative change; the
		// buy event carries the level held before the increment.
		RewardAds.traceGoldEvent(gold,-m.cost,m.modelUpgrade.titleStr,true);
		RewardAds.traceBuyEvent(m.modelUpgrade.titleStr,m.value.ToString());
		// The level rises by one after tracing, then every screen refreshes to show the new gold
		// and level.
		m.value = m.value + 1;
		ScreenManager.getinstance().RefreshAll();
		
		return true;
	}
	
	void onYes(SK_Screen crntScreen)
	{
		SK_ScreenManager.TransitionToMoreGold(crntScreen);
	}


	public virtual int ingameMaxHp
	{
		get
		{
			// Armor levels start at 1, so the level minus one indexes ARMOR_VALUE_ARRAY and level
			// 1 reads entry 0; the level is read through the global game progress object.
			return (int) MiscConstants.ARMOR_VALUE_ARRAY[SK_GameProgress.getGameProgess().metaHeroProgress.metaArmor.value - 1];
		}
	}

	public virtual int ingameDmg
	{
		get
		{
			// Damage is a base of 10 plus the ammo damage level, so level 1 gives 11 and level 4
			// gives 14.
			return 10 + _metaAmmoDmg.value;
		}
	}

	/// <summary>
	/// Exposes the SecureNumber flag as an int; Decode reads it as the final field.
	/// </summary>
	public virtual int hasX2
	{
		get
		{
			return (int)_hasX2.value;
		}
		set
		{
			_hasX2.value = value;
		}
	}
	
	public virtual int ingameArmorVisual
	{
		get
		{
			return _metaArmor.value;
		}
	}

	public virtual int ingameGunCanonVisual
	{
		get
		{
			return _metaGunCanon.value;
		}
	}
	
	public virtual int ingameGunBodyVisual
	{
		get
		{
			return _metaGunBody.value;
		}
	}

	public virtual int ingameGunMagsVisual
	{
		get
		{
			return _metaGunMags.value;
		}
	}

	public virtual int ingameBackpack
	{
		get
		{
			return _metaBackPack.value;
		}
	}
	
	/// <summary>
	/// Compares the model's id against each of the nine upgrades in turn and returns the first
	/// match, or null if none of them has that id.
	/// </summary>
	public virtual MetaUpgrade GetMetaUpgradeFromModel(ModelUpgrade m)
	{
		if (_metaAmmoDmg.modelUpgrade.id == m.id)
			return _metaAmmoDmg;

		if (_metaBackPack.modelUpgrade.id == m.id)
			return _metaBackPack;

		if (_metaArmor.modelUpgrade.id == m.id)
			return _metaArmor;

		if (_metaGunBody.modelUpgrade.id == m.id)
			return _metaGunBody;

		if (_metaGunCanon.modelUpgrade.id == m.id)
			return _metaGunCanon;

		if (_metaGunMags.modelUpgrade.id == m.id)
			return _metaGunMags;

		if (_metaConsFreeze.modelUpgrade.id == m.id)
			return _metaConsFreeze;

		if (_metaConsGrenade.modelUpgrade.id == m.id)
			return _metaConsGrenade;

		if (_metaConsHealth.modelUpgrade.id == m.id)
			return _metaConsHealth;
		
		return null;
	}

	public virtual bool canUpgrade
	{
		get
		{
			// True when at least one of the nine upgrades reports getcanBuy; evaluation stops at
			// the first true.
			return metaGunCanon.getcanBuy() || metaGunBody.getcanBuy() || metaGunMags.getcanBuy() || metaAmmoDmg.getcanBuy() ||
				metaBackPack.getcanBuy() || metaArmor.getcanBuy() || 
				metaConsHealth.getcanBuy() || metaConsGrenade.getcanBuy() || metaConsFreeze.getcanBuy();
		}
	}

	public virtual MetaUpgrade metaConsHealth
	{
		get
		{
			return _metaConsHealth;
		}
	}

	public virtual MetaUpgrade metaConsGrenade
	{
		get
		{
			return _metaConsGrenade;
		}
	}

	public virtual MetaUpgrade metaConsFreeze
	{
		get
		{
			return _metaConsFreeze;
		}
	}

	public virtual MetaUpgrade metaGunCanon
	{
		get
		{
			return _metaGunCanon;
		}
	}

	public virtual MetaUpgrade metaGunBody
	{
		get
		{
			return _metaGunBody;
		}
	}

	public virtual MetaUpgrade metaGunMags
	{
		get
		{
			return _metaGunMags;
		}
	}

	public virtual MetaUpgrade metaAmmoDmg
	{
		get
		{
			return _metaAmmoDmg;
		}
	}

	public virtual MetaUpgrade metaBackPack
	{
		get
		{
			return _metaBackPack;
		}
	}

	public virtual MetaUpgrade metaArmor
	{
		get
		{
			return _metaArmor;
		}
	}


	public virtual int expenses
	{
		get
		{
			return _expenses;
		}
		
		set
		{
			_expenses = value;
		}
	}

	public virtual int goldCollected
	{
		get
		{
			return _goldCollected;
		}
		
		set
		{
			_goldCollected = value;
		}
	}
	
	/// <summary>
	/// This class only stores, encodes and resets skipCostIndex; nothing here reads it.
	/// </summary>
	public virtual int skipCostIndex
	{
		get
		{
			return _skipCostIndex;
		}
		
		set
		{
			_skipCostIndex = value;
		}
	}
	
	
	/// <summary>
	/// The sponsor, Twitter and FB flags are plain ints that Clear sets to 0 and that Encode and
	/// Decode carry as separate fields.
	/// </summary>
	public virtual int hasSponsor
	{
		get
		{
			return _hasSponsor;
		}
		
		set
		{
			_hasSponsor = value;
		}
	}
	
	public virtual int hasTwitter
	{
		get
		{
			return _hasTwitter;
		}
		
		set
		{
			_hasTwitter = value;
		}
	}
	
	public virtual int hasFB
	{
		get
		{
			return _hasFB;
		}
		
		set
		{
			_hasFB = value;
		}
	}
	
}
