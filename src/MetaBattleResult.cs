/*
 * Tallies enemy kills by type for one wave, keeps the wave level and remaining HP, and turns these
 * into gold for the hero. ResetKilledEnemy clears the eight kill counters and records the wave,
 * and KilledEnemy then counts each kill. ApplyToGame adds kill gold and HP gold, scales the sum by
 * the bonus, and adds the result to both gold and goldCollected in the shared game progress.
 * ResetKilledEnemy leaves remaining HP untouched, so hpRemaning has to be set separately before
 * gold is applied.
 */
using System;
using UnityEngine;

[Serializable]
public class MetaBattleResult
{
	// SecureNumber
	private SecureNumber _bladeKilled;
	private SecureNumber _soldierKilled;
	private SecureNumber _soldier2Killed;
	private SecureNumber _shieldKilled;
	private SecureNumber _runnerKilled;
	private SecureNumber _hammerBossKilled;
	private SecureNumber _shieldBossKilled;
	private SecureNumber _shootingBossKilled;
	private SecureNumber _hpRemaning;
	private SecureNumber _waveLvl;

	public MetaBattleResult()
	{
		_bladeKilled = new SecureNumber();
		_soldierKilled = new SecureNumber();
		_soldier2Killed = new SecureNumber();
		_shieldKilled = new SecureNumber();
		_runnerKilled = new SecureNumber();
		_hammerBossKilled = new SecureNumber();
		_shieldBossKilled = new SecureNumber();
		_shootingBossKilled = new SecureNumber();
		_hpRemaning = new SecureNumber();
		_waveLvl = new SecureNumber();
	}

	/// <summary>
	/// Remaining HP is not reset here; only the kill counters and the wave level change.
	/// </summary>
	public virtual void ResetKilledEnemy(int wave)
	{
		_bladeKilled.value = 0;
		_soldierKilled.value = 0;
		_soldier2Killed.value = 0;
		_shieldKilled.value = 0;
		_runnerKilled.value = 0;
		_hammerBossKilled.value = 0;
		_shieldBossKilled.value = 0;
		_shootingBossKilled.value = 0;
		_waveLvl.value = wave;
	}
	
	/// <summary>
	/// An id that matches none of the eight factory ids is ignored, and no counter changes.
	/// </summary>
	public virtual void KilledEnemy(int type)
	{
		if (type == SK_EnemyFactory.ID_BLADE)
			_bladeKilled.value += 1;
        else if (type == SK_EnemyFactory.ID_SOLDIER)
			_soldierKilled.value += 1;
        else if (type == SK_EnemyFactory.ID_SOLDIER2)
			_soldier2Killed.value += 1;
        else if (type == SK_EnemyFactory.ID_SHIELD)
			_shieldKilled.value += 1;
        else if (type == SK_EnemyFactory.ID_RUNNER)
			_runnerKilled.value += 1;
        else if (type == SK_EnemyFactory.ID_BOSS_HAMMER)
			_hammerBossKilled.value += 1;
        else if (type == SK_EnemyFactory.ID_BOSS_SHIELD)
			_shieldBossKilled.value += 1;
        else if (type == SK_EnemyFactory.ID_BOSS_SHOOTER)
			_shootingBossKilled.value += 1;
	}
	
	public virtual int killCountForWave
	{
		// Adds all eight counters read through the properties and casts the total to int.
		get	{ return (int)(bladeKilled.value + soldierKilled.value + soldier2Killed.value + shieldKilled.value + runnerKilled.value + hammerBossKilled.value + shieldBossKilled.value + shootingBossKilled.value); }
	}
	
	public virtual int moneyForKill
	{
		get
		{
			int value = 0;
			// Each count is multiplied by its per-type gold constant, and the running total is
			// cast back to int after every addition, so fractional parts are dropped at each step.
			value = (int)(value + bladeKilled.value * MiscConstants.GOLD_DROP_BLADE);
			value = (int)(value + soldierKilled.value * MiscConstants.GOLD_DROP_SOLDIER);
			value = (int)(value + soldier2Killed.value * MiscConstants.GOLD_DROP_SOLDIER2);
			value = (int)(value + shieldKilled.value * MiscConstants.GOLD_DROP_SHIELD);
			value = (int)(value + runnerKilled.value * MiscConstants.GOLD_DROP_RUNNER);
			value = (int)(value + hammerBossKilled.value * MiscConstants.GOLD_DROP_HAMMER_BOSS);
			value = (int)(value + shieldBossKilled.value * MiscConstants.GOLD_DROP_SHIELD_BOSS);
			value = (int)(value + shootingBossKilled.value * MiscConstants.GOLD_DROP_SHOOTER_BOSS);
			return value;
		}
	}

	// KILLED
	
	public virtual SecureNumber bladeKilled
	{
		get { return _bladeKilled; }
	}
	
	public virtual SecureNumber soldierKilled
	{
		get { return _soldierKilled; }
	}
	
	public virtual SecureNumber soldier2Killed
	{
		get { return _soldier2Killed; }
	}
	
	public virtual SecureNumber shieldKilled
	{
		get { return _shieldKilled; }
	}
	
	public virtual SecureNumber runnerKilled
	{
		get { return _runnerKilled; }
	}
	
	public virtual SecureNumber hammerBossKilled
	{
		get { return _hammerBossKilled; }
	}
	
	public virtual SecureNumber shieldBossKilled
	{
		get { return _shieldBossKilled; }
	}
	
	public virtual SecureNumber shootingBossKilled
	{
		get { return _shootingBossKilled; }
	}
	
	// APPLY
	
	public virtual void ApplyToGame()
	{
		// Rounding happens only after the bonus is applied; for example, 50 kill gold plus 150 HP
		// gold with a bonus of 1.1 gives 220.
		int money = (int)Mathf.Round((float)((moneyForKill + moneyForHP) * bonus));
		SK_GameProgress.getGameProgess().metaHeroProgress.gold += money;
		SK_GameProgress.getGameProgess().metaHeroProgress.goldCollected += money;
		int goldAfter =  SK_GameProgress.getGameProgess().metaHeroProgress.gold;
		RewardAds.traceGoldEvent(goldAfter, money, "level complete", false);
	}
	
	public virtual double bonus
	{
		get
		{
			// The backpack level is treated as 1-based, so level 0 gives an index of -1 and a
			// multiplier of exactly 1 with no table lookup.
			int lvl = SK_GameProgress.getGameProgess().metaHeroProgress.metaBackPack.value - 1;
			float percent = lvl<0?0:Convert.ToSingle(MiscConstants.BACKPACK_DROP_PERCENT_ARRAY[lvl]);
			float value = lvl<0?1:1+percent/100f;
			if ( SK_Game.getinstance().HasX2() ) value*= 2;
			return value;
		}
	}
	
	public virtual int moneyForHP
	{
		get
		{
			// The HP fraction is scaled by 100 and truncated; 0.75 gives 75, and at wave 5 this
			// becomes 75 + 75 × 2.0 = 225.
			int hp = (int)(hpRemaning*100);
			return (int)Mathf.Round(hp + hp * (_waveLvl.value * 0.4f));
		}
	}

	// HP

	public virtual double hpRemaning
	{
		get { return _hpRemaning.value; }
		// The value is stored as a float, so the double precision is lost.
		set { _hpRemaning.value = (float)value; }
	}
}
