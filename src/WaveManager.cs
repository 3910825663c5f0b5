/*
 * Schedules and runs a level's enemy waves. ResetEnemyWave empties the pending EnemyCreator list
 * and has the WaveCreator queue single enemies, bursts, dialogs and timed callbacks for the wave.
 * Update, called each tick, advances the creators only while few enemies are active and removes
 * finished ones, and completion is the share of creators gone. On every fifth wave,
 * readyToSpawnBoss turns true once the creators are done and the field is empty; CreateBoss then
 * spawns a boss model or, when none matches, a huge extra wave. BossDieAnimFinished either spawns
 * the wave-30 trio of bosses or marks the boss sequence finished.
 */
using Boo.Lang;
using Boo.Lang.Runtime;
using System;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityScript.Lang;
using Array = UnityScript.Lang.Array;

[Serializable]
public class WaveManager
{
	private LevelEvent1 _levelEvent;

	/// <summary>
	/// When this holds a non-null model, every pick returns it and ResetEnemyWave queues only two
	/// rounds; the constructor sets it to ModelEnemyEnum.NULL.
	/// </summary>
	private ModelEnemy DEBUG_TESTENEMY;

	private int _wave;

	/// <summary>
	/// Countdown reduced by the game speed each Update; creators do not advance while it is above
	/// zero.
	/// </summary>
	private double _pauseWait;

	/// <summary>
	/// Pending EnemyCreator objects; its length is the number of creators left, which drives
	/// completion and isAllEnemiesSpawned.
	/// </summary>
	private Array _enemyCreators;

	/// <summary>
	/// Creator count at wave start, used as the denominator of lvlPrctCompletion.
	/// </summary>
	private int _numEnemyCreatorsMax;

	private WaveCreator _waveCreator;

	private bool _readyToSpawnBoss;

	private bool _hasBoss;

	private bool _bossDieAnimFinished;

	private bool _isInBossBattle;

	private Enemy _boss;

	/// <summary>
	/// While true, Update does nothing, not even the pause countdown.
	/// </summary>
	private bool _hold;

	/// <summary>
	/// Set once the wave-30 trio has spawned, so BossDieAnimFinished spawns it only once.
	/// </summary>
	private bool _massiveBossWave30;

	/// <summary>
	/// Starts at wave 1 with no creators; ResetEnemyWave sets the real wave and the creator
	/// maximum.
	/// </summary>
	public WaveManager(LevelEvent1 lvlEvent)
	{
		DEBUG_TESTENEMY = ModelEnemyEnum.NULL;
		_levelEvent = lvlEvent;
		_wave = 1;
		_enemyCreators = new Array();
		_pauseWait = 0.0;
		_waveCreator = new WaveCreator(this);
		_readyToSpawnBoss = false;
		_isInBossBattle = false;
		_bossDieAnimFinished = false;
		_massiveBossWave30 = false;
		_hold = false;
	}

	/// <summary>
	/// Rebuilds the schedule for the given wave. gap shrinks as the wave grows, with a floor of 1:
	/// wave 10 gives 70, and wave 79 or later gives 1.
	/// </summary>
	public virtual void ResetEnemyWave(int lvlDifficulty)
	{
		while (_enemyCreators.length > 0)
		{
			_enemyCreators.pop();
		}
		_wave = lvlDifficulty;
		int gap = (int)Math.max(1f, 80 - _wave);
		_numEnemyCreatorsMax = GetNbEnemy(_wave);
		// Every fifth wave has a boss; waves 5, 15 and 25 get no boss model in GetBossModel, so
		// CreateBoss turns them into a huge wave.
		_hasBoss = _wave % 5 == 0;
		// Waves without a boss start as finished so that nothing waits on a boss death.
		_bossDieAnimFinished = !_hasBoss;
		if (!DEBUG_TESTENEMY.isNull)
		{
			_numEnemyCreatorsMax = 2;
		}
		int time = 40;
		bool grenadeTutoQueued = false;
		bool needCrate = IsNeedToCreateCrateThisWave();
		// Each round queues one single enemy; after rounds 3, 6, 9 and so on, a medium burst
		// follows and the clock jumps by three more gaps. Wave 10 (gap 70, 14 rounds) gives
		// singles at 40, 110, 180 and 250, a burst at 320, then the next single at 530.
		for (int i = 0; i < _numEnemyCreatorsMax; i++)
		{
			_waveCreator.CreateRandomSingleEnemy(time);
			time += gap;
			if (i % 3 == 0 && i != 0)
			{
				_waveCreator.CreateMediumBurst(time);
				// The grenade tutorial is queued only once, on wave 1, 120 after the first burst.
				if (_wave == 1 && !grenadeTutoQueued)
				{
					grenadeTutoQueued = true;
					_waveCreator.CreateCallback(time + 120, new Callback(onGrenadeTuto));
				}
				// Only one crate per wave: the first burst round whose index is a multiple of six
				// takes it, so the wave needs at least seven rounds.
				if (needCrate && i % 6 == 0)
				{
					_waveCreator.CreateCallback(time + 120, new Callback(onCreateCrate));
					needCrate = false;
				}
				time += gap * 3;
			}
		}
		AddDialog(time);
		// Takes the actual list length as the maximum, so lvlPrctCompletion starts at 0 when the
		// list is non-empty.
		_numEnemyCreatorsMax = _enemyCreators.length;
		if (_wave <= 1)
		{
			_waveCreator.CreateCallback(35, new Callback(ShowTuto));
		}
		if (_wave == 2)
		{
			_waveCreator.CreateCallback(250, new Callback(onArrowTuto));
		}
		_waveCreator.CreateCallback(40, new Callback(ShowStart));
		// Unpauses the game; on the first wave, ShowTuto pauses it again when its callback runs at
		// 35.
		SK_Game.getinstance().Pause(pause: false);
	}

	private void ShowTuto()
	{
		SK_Game.getinstance().Pause(true);
		ScreenManager.getinstance().ShowScreen(SK_ScreenFactory.ID_TUTORIAL_SCREEN);
	}

	private void ShowStart()
	{
		ScreenManager.getinstance().ShowScreen(SK_ScreenFactory.ID_START_MSG_SCREEN);
	}

	/// <summary>
	/// Maps the listed waves to an opening dialog and a paired enemy model (NULL for none); any
	/// other wave queues no dialog.
	/// </summary>
	private void AddDialog(int waitAtEnd)
	{
		switch (_wave)
		{
		case 1:
			AddDialogAtStart(MetaDialogEnum.DIALOG_WAVE_1, ModelEnemyEnum.NULL);
			break;
		case 2:
			AddDialogAtStart(MetaDialogEnum.DIALOG_WAVE_2, ModelEnemyEnum.BLADE);
			break;
		case 4:
			AddDialogAtStart(MetaDialogEnum.DIALOG_WAVE_4, ModelEnemyEnum.NULL);
			break;
		case 6:
			AddDialogAtStart(MetaDialogEnum.DIALOG_WAVE_6, ModelEnemyEnum.RUNNER);
			break;
		case 8:
			AddDialogAtStart(MetaDialogEnum.DIALOG_WAVE_8, ModelEnemyEnum.NULL);
			break;
		case 9:
			AddDialogAtStart(MetaDialogEnum.DIALOG_WAVE_9, ModelEnemyEnum.SOLDIER2);
			break;
		case 12:
			AddDialogAtStart(MetaDialogEnum.DIALOG_WAVE_12, ModelEnemyEnum.NULL);
			break;
		case 13:
			AddDialogAtStart(MetaDialogEnum.DIALOG_WAVE_13, ModelEnemyEnum.NULL);
			break;
		case 14:
			AddDialogAtStart(MetaDialogEnum.DIALOG_WAVE_14, ModelEnemyEnum.NULL);
			break;
		case 16:
			AddDialogAtStart(MetaDialogEnum.DIALOG_WAVE_16, ModelEnemyEnum.FLAMER);
			break;
		case 18:
			AddDialogAtStart(MetaDialogEnum.DIALOG_WAVE_18, ModelEnemyEnum.NULL);
			break;
		case 21:
			AddDialogAtStart(MetaDialogEnum.DIALOG_WAVE_21, ModelEnemyEnum.ROCKET);
			break;
		case 24:
			AddDialogAtStart(MetaDialogEnum.DIALOG_WAVE_24, ModelEnemyEnum.NULL);
			break;
		case 26:
			AddDialogAtStart(MetaDialogEnum.DIALOG_WAVE_26, ModelEnemyEnum.SHIELD);
			break;
		case 31:
			AddDialogAtStart(MetaDialogEnum.DIALOG_WAVE_31, ModelEnemyEnum.NULL);
			break;
		case 34:
			AddDialogAtStart(MetaDialogEnum.DIALOG_WAVE_34, ModelEnemyEnum.NULL);
			break;
		case 37:
			AddDialogAtStart(MetaDialogEnum.DIALOG_WAVE_37, ModelEnemyEnum.NULL);
			break;
		default:
			return;
		}
	}

	private void AddDialogAtStart(MetaDialog dialog, ModelEnemy modelEnemy)
	{
		_waveCreator.CreateDialog(30, dialog, modelEnemy);
	}

	/// <summary>
	/// Up to wave 30, only the listed waves get a crate. Past 30, waves divisible by 3 but not by 5
	/// get one: 33 and 36 yes, 45 no.
	/// </summary>
	private bool IsNeedToCreateCrateThisWave()
	{
		if (_wave <= 30)
		{
			switch (_wave)
			{
			default:
				return false;
			case 2:
			case 4:
			case 7:
			case 9:
			case 12:
			case 14:
			case 17:
			case 21:
			case 24:
			case 27:
			case 31:
				break;
			}
		}
		else
		{
			switch (_wave % 5)
			{
			default:
				return _wave % 3 == 0;
			case 0:
				return false;
			}
		}
		return true;
	}

	private void onCreateCrate()
	{
		// Random crate position: x in 300 to 650, y in 200 to 350.
		int x = (int)(Math.random() * 350.0 + 300.0);
		int y = (int)(Math.random() * 150.0 + 200.0);
		((SK_EnemyManager)SK_Game.getinstance().enemyManager).CreateCrate(x, y);
	}

	private void onGrenadeTuto()
	{
		SK_Game.getinstance().ingame.ShowGrenadeTuto(show: true);
	}

	private void onArrowTuto()
	{
		// The arrow tutorial shows only if the hero is on the center when the callback fires.
		if (SK_Game.getinstance().hero.isOnCenter)
		{
			SK_Game.getinstance().ingame.ShowArrowTuto(show: true);
		}
	}

	/// <summary>
	/// Drops every creator that has not started and leaves started ones running; skipBoss also
	/// clears the pending boss, so readyToSpawnBoss stays false.
	/// </summary>
	public virtual void Stop(bool skipBoss)
	{
		for (int i = 0; i < _enemyCreators.length; i++)
		{
			EnemyCreator enemyCreator = (EnemyCreator)_enemyCreators[i];
			if (!enemyCreator.hasStartedWave)
			{
				_enemyCreators.splice(i, 1, new object[0]);
				// Stepping back after the splice keeps the item that shifted into slot i from
				// being skipped.
				i--;
			}
		}
		_isInBossBattle = false;
		if (skipBoss)
		{
			_hasBoss = false;
		}
	}

	/// <summary>
	/// Replaces any remaining pause rather than adding to it.
	/// </summary>
	public virtual void Pause(double pauseTime)
	{
		_pauseWait = pauseTime;
	}

	public virtual void Hold(bool value)
	{
		_hold = value;
	}

	/// <summary>
	/// Empties the list from the front; only started creators get onDestroy.
	/// </summary>
	public virtual void Destroy()
	{
		while (_enemyCreators.length > 0)
		{
			EnemyCreator enemyCreator = (EnemyCreator)_enemyCreators.shift();
			if (enemyCreator.hasStartedWave)
			{
				enemyCreator.onDestroy();
			}
		}
	}

	/// <summary>
	/// True once every creator has left the list, whether it finished or was dropped by Stop.
	/// </summary>
	public virtual bool isAllEnemiesSpawned => numCreatorLeft <= 0;

	public virtual void Update()
	{
		if (_hold)
		{
			return;
		}
		int numActive = ((SK_EnemyManager)SK_Game.getinstance().enemyManager).numActive;
		// The pause countdown uses up the whole tick, so creators wait until it runs out.
		if (_pauseWait > 0.0)
		{
			_pauseWait -= SK_Game.getinstance().speedManager.GetSpeed();
			return;
		}
		// With at most one enemy active, both checks pass and creators advance twice this tick;
		// with 2 to 8 active they advance once, and above 8 not at all.
		if (numActive <= 1)
		{
			UpdateCreators();
		}
		if (numActive <= 8)
		{
			UpdateCreators();
		}
		// In a boss fight, when no creators are left and fewer than two enemies are active, a
		// single enemy is queued at time 450.
		if (_isInBossBattle && (numActive < 2 && numCreatorLeft <= 0))
		{
			_waveCreator.CreateRandomSingleEnemy(450);
		}
	}

	/// <summary>
	/// Finished creators are destroyed and removed in the same pass; stepping i back keeps the next
	/// one from being skipped.
	/// </summary>
	private void UpdateCreators()
	{
		for (int i = 0; i < _enemyCreators.length; i++)
		{
			EnemyCreator enemyCreator = (EnemyCreator)_enemyCreators[i];
			enemyCreator.Update();
			if (enemyCreator.hasFinishedWave)
			{
				enemyCreator.onDestroy();
				_enemyCreators.splice(i, 1, new object[0]);
				i--;
			}
		}
	}

	/// <summary>
	/// Draws from the models GetRandomFromLvl gives for this wave, limited to GROUP_BURST for
	/// bursts, and returns null when no burst model exists. It makes up to 10 draws until one is
	/// under its maxOnScreen; if all 10 fail, the last draw is returned anyway.
	/// </summary>
	public virtual ModelEnemy PickEnemyAtRandom(bool isBurst)
	{
		ModelEnemy result = ModelEnemyEnum.NULL;
		Array randomFromLvl = ModelEnemyEnum.GetRandomFromLvl(_wave);
		if (!DEBUG_TESTENEMY.isNull)
		{
			return DEBUG_TESTENEMY;
		}
		if (isBurst)
		{
			Array burstEnemies = KeepOnlyEnemyFromGroup(randomFromLvl, ModelEnemyGroupEnum.GROUP_BURST);
			if (burstEnemies.length <= 0)
			{
				return null;
			}
			randomFromLvl = burstEnemies;
		}
		bool invalid = true;
		for (int triesLeft = 10; invalid && triesLeft > 0; triesLeft--)
		{
			result = PickRandom(randomFromLvl);
			invalid = IsNotValidChoiceOfEnemy(result);
		}
		return result;
	}

	/// <summary>
	/// Filters a copy, so the caller's array stays unchanged.
	/// </summary>
	private Array KeepOnlyEnemyFromGroup(Array enemies, ModelEnemyGroup fromGroup)
	{
		Array array = CopyArray(enemies);
		for (int i = 0; i < array.length; i++)
		{
			ModelEnemy modelEnemy = array[i] as ModelEnemy;
			if (modelEnemy.groupType.id != fromGroup.id)
			{
				array.splice(i, 1, new object[0]);
				i--;
			}
		}
		return array;
	}

	/// <summary>
	/// Inverse of KeepOnlyEnemyFromGroup, also applied to a copy.
	/// </summary>
	private Array ExcludeEnemyFromGroup(Array enemies, ModelEnemyGroup excludeGroup)
	{
		Array array = CopyArray(enemies);
		for (int i = 0; i < array.length; i++)
		{
			ModelEnemy modelEnemy = array[i] as ModelEnemy;
			if (modelEnemy.groupType.id == excludeGroup.id)
			{
				array.splice(i, 1, new object[0]);
				i--;
			}
		}
		return array;
	}

	/// <summary>
	/// Clearing _hasBoss first keeps readyToSpawnBoss from firing again. The game stays paused
	/// until onBossOK runs from the message box.
	/// </summary>
	public virtual void CreateBoss()
	{
		_hasBoss = false;
		ModelEnemy bossModel = GetBossModel();
		SK_Game.getinstance().Pause(pause: true);
		ScreenManager.getinstance().CreateFlashScreen(16777215u, 15);
		// A wave with no boss model gets a huge wave: a burst wall plus 75% of the usual count
		// with half gaps. Wave 5 gives (int)(13 × 0.75) = 9 rounds with gap 37.
		if (bossModel.isNull)
		{
			// Marked finished at once, since no boss will die on this wave.
			_bossDieAnimFinished = true;
			QuestionBoxScreen questionBoxScreen = SK_ScreenManager.ShowMsgBox(SK_TextFactory.ID_BOSS_ARRIVAL, new Callback(onBossOK), null, QuestionBoxScreen.TYPE_OK);
			questionBoxScreen.SetSize(24);
			questionBoxScreen.SetText2(TextFactory.getinstance().GetMsg(SK_TextFactory.ID_HUGE_WAVE));
			questionBoxScreen.SetSize2(72);
			questionBoxScreen.descTxt2.y -= 20;
			questionBoxScreen.descTxt3.y -= 20;
			_waveCreator.CreateWallEnemy(0, PickEnemyAtRandom(isBurst: true), 150, 5, 60);
			int time = 80;
			int nbEnemy = (int)(GetNbEnemy(_wave) * 0.75f);
			for (int i = 0; i < nbEnemy; i++)
			{
				// Half of 80 minus the wave, truncated, with no floor: wave 5 gives 37 and wave 79
				// gives 0.
				int gap = (int)((float)(80 - _wave) * 0.5f);
				_waveCreator.CreateRandomSingleEnemy(time);
				time += gap;
				if (i % 3 == 0 && i != 0)
				{
					_waveCreator.CreateMediumBurst(time);
					time += gap * 3;
				}
			}
			Jukebox.getinstance().FadeToMusic(SK_SfxFactory.ID_MUSIC_BOSS, 10);
			return;
		}
		// The boss spawns at the camera's right edge, 120 to 360 from GetYUpBorder.
		int x = (int)SK_Game.getinstance().camera.GetBounds().right;
		int y = (int)(Math.random() * 240.0 + SK_Game.getinstance().camera.GetYUpBorder(SK_Game.getinstance().actionLayer) + 120.0);
		_boss = EnemyCreator.CreateEnemyFromModel(bossModel, x, y) as Enemy;
		_boss.SetBoss();
		_isInBossBattle = true;
		BossDialog(bossModel);
	}

	/// <summary>
	/// On waves 10, 20 and 30, the dialog shows first and its end callback opens the boss message;
	/// other boss waves open the message at once. Unlisted models keep the ID_BOSS_NAME_1 text.
	/// </summary>
	private void BossDialog(ModelEnemy modelBoss)
	{
		MetaDialog metaDialog = null;
		switch (_wave)
		{
		case 10:
			metaDialog = MetaDialogEnum.DIALOG_WAVE_10;
			break;
		case 20:
			metaDialog = MetaDialogEnum.DIALOG_WAVE_20;
			break;
		case 30:
			metaDialog = MetaDialogEnum.DIALOG_WAVE_30;
			break;
		}
		int bossId = SK_TextFactory.ID_BOSS_NAME_1;
		int id = modelBoss.id;
		if (id == ModelEnemyEnum.BOSS_SHIELD.id)
		{
			bossId = SK_TextFactory.ID_BOSS_NAME_1;
		}
		else if (id == ModelEnemyEnum.BOSS_SHOOTER.id)
		{
			bossId = SK_TextFactory.ID_BOSS_NAME_2;
		}
		else if (id == ModelEnemyEnum.BOSS_HAMMER.id)
		{
			bossId = SK_TextFactory.ID_BOSS_NAME_3;
		}
		if (metaDialog != null)
		{
			NewEnemyScreen newEnemyScreen = SK_ScreenManager.ShowNewEnemyScreen(metaDialog, ModelEnemyEnum.NULL);
			newEnemyScreen.endCallback = new Callback(CreateBossMsg, bossId);
		}
		else
		{
			CreateBossMsg(bossId);
		}
	}

	private void CreateBossMsg(int bossId)
	{
		string msg = TextFactory.getinstance().GetMsg(bossId);
		QuestionBoxScreen questionBoxScreen = SK_ScreenManager.ShowMsgBox(SK_TextFactory.ID_BOSS_ARRIVAL, new Callback(onBossOK), null, QuestionBoxScreen.TYPE_OK);
		questionBoxScreen.SetSize(24);
		questionBoxScreen.SetText2(msg);
		questionBoxScreen.SetSize2(72);
		Jukebox.getinstance().FadeToMusic(SK_SfxFactory.ID_MUSIC_BOSS, 10);
	}

	/// <summary>
	/// Up to wave 30, only waves 10, 20 and 30 have bosses. Past 30, the checks run 30, 20, 10 in
	/// that order, so 60 gives BOSS_HAMMER, 40 BOSS_SHOOTER and 50 BOSS_SHIELD.
	/// </summary>
	private ModelEnemy GetBossModel()
	{
		if (_wave <= 30)
		{
			switch (_wave)
			{
			case 30:
				return ModelEnemyEnum.BOSS_HAMMER;
			case 20:
				return ModelEnemyEnum.BOSS_SHOOTER;
			case 10:
				return ModelEnemyEnum.BOSS_SHIELD;
			}
		}
		else
		{
			if (_wave % 30 == 0)
			{
				return ModelEnemyEnum.BOSS_HAMMER;
			}
			if (_wave % 20 == 0)
			{
				return ModelEnemyEnum.BOSS_SHOOTER;
			}
			if (_wave % 10 == 0)
			{
				return ModelEnemyEnum.BOSS_SHIELD;
			}
		}
		return ModelEnemyEnum.NULL;
	}

	private void onBossOK()
	{
		SK_Game.getinstance().Pause(pause: false);
	}

	private Array CopyArray(Array a)
	{
		Array array = new Array();
		for (int i = 0; i < a.length; i++)
		{
			array.push(a[i]);
		}
		return array;
	}

	private bool IsNotValidChoiceOfEnemy(ModelEnemy result)
	{
		return !IsValidChoiceOfEnemy(result);
	}

	private bool IsValidChoiceOfEnemy(ModelEnemy result)
	{
		SK_EnemyManager enemyManager = (SK_EnemyManager)SK_Game.getinstance().enemyManager;
		int numEnemyActiveByModel = enemyManager.GetNumEnemyActiveByModel(result);
		// Valid while fewer of this model are active than its maxOnScreen.
		return numEnemyActiveByModel < result.maxOnScreen;
	}

	private ModelEnemy PickRandom(Array array)
	{
		// Scales Math.random() by the array length and truncates it to get the index.
		int index = (int)(Math.random() * (double)array.length);
		return array[index] as ModelEnemy;
	}

	/// <summary>
	/// Waves 1 to 3 give 9; from wave 4 on, it is 12 plus a quarter of the wave rounded down: 4
	/// gives 13, 10 gives 14, 40 gives 22.
	/// </summary>
	public static int GetNbEnemy(int lvl)
	{
		return (lvl > 3) ? ((int)(12.0 + Math.floor((float)lvl * 0.25f))) : 9;
	}

	private int numCreatorLeft => _enemyCreators.length;

	/// <summary>
	/// Share of creators already removed: 3 left of 12 gives 0.75.
	/// </summary>
	public virtual double lvlPrctCompletion => 1f - (float)numCreatorLeft / (float)_numEnemyCreatorsMax;

	/// <summary>
	/// True once completion reaches 1, meaning no creators remain.
	/// </summary>
	public virtual bool waveFinished => !(lvlPrctCompletion < 1f);

	public virtual void AddCreators(EnemyCreator e)
	{
		_enemyCreators.push(e);
	}

	public virtual int lvlDifficulty => _wave;

	public virtual WaveCreator waveCreator => _waveCreator;

	/// <summary>
	/// Needs a pending boss, no creators left and no active enemies.
	/// </summary>
	public virtual bool readyToSpawnBoss => _hasBoss && waveFinished && ((SK_EnemyManager)SK_Game.getinstance().enemyManager).numActive <= 0;

	/// <summary>
	/// On wave 30, the first call spawns BOSS_HAMMER, BOSS_SHIELD and BOSS_SHOOTER at the same
	/// point, each with destination.y from Hero.GetSpotY 0, 1 or 2, and re-enters the boss fight;
	/// _boss keeps only the last one. Later calls and other waves just mark the boss sequence
	/// finished.
	/// </summary>
	public virtual void BossDieAnimFinished()
	{
		if (_wave == 30 && !_massiveBossWave30)
		{
			int right = (int)SK_Game.getinstance().camera.GetBounds().right;
			int y = (int)(Math.random() * 240.0 + SK_Game.getinstance().camera.GetYUpBorder(SK_Game.getinstance().actionLayer) + 120.0);
			_boss = EnemyCreator.CreateEnemyFromModel(ModelEnemyEnum.BOSS_HAMMER, right, y) as Enemy;
			_boss.destination.y = Hero.GetSpotY(0);
			_boss.SetBoss();
			_boss = EnemyCreator.CreateEnemyFromModel(ModelEnemyEnum.BOSS_SHIELD, right, y) as Enemy;
			_boss.destination.y = Hero.GetSpotY(1);
			_boss.SetBoss();
			_boss = EnemyCreator.CreateEnemyFromModel(ModelEnemyEnum.BOSS_SHOOTER, right, y) as Enemy;
			_boss.destination.y = Hero.GetSpotY(2);
			_boss.SetBoss();
			_isInBossBattle = true;
			_massiveBossWave30 = true;
			NewEnemyScreen newEnemyScreen = SK_ScreenManager.ShowNewEnemyScreen(MetaDialogEnum.DIALOG_WAVE_30_BIG_BOSS, ModelEnemyEnum.NULL);
			newEnemyScreen.endCallback = new Callback(onAfterWaveBigBoss);
			((SK_GameEffectManager)SK_Game.getinstance().gameEffectManager).goreRain.waitBetweenGore = 5;
		}
		else
		{
			_bossDieAnimFinished = true;
		}
	}

	/// <summary>
	/// Runs when the wave-30 big-boss dialog ends: it switches to the last-boss music, clears the
	/// hero's victory, flashes, plays a big explosion and adds a fire overlay effect.
	/// </summary>
	private void onAfterWaveBigBoss()
	{
		Jukebox.getinstance().FadeToMusic(SK_SfxFactory.ID_MUSIC_LASTBOSS);
		SK_Game.getinstance().hero.SetVictory(isvictory: false);
		ScreenManager.getinstance().CreateFlashScreen(16777215u, 60);
		Jukebox.getinstance().PlaySound(SK_SfxFactory.ID_SFX_EXPLOSON_BIG);
		SK_Game.getinstance().gameEffectManager.CreateStaticFx(SK_AnimationFactory.ID_FX_FIREOVERLAY, GameEffectContainerId.ABOVE, 0, 0, SK_Game.getinstance().actionLayer.metaLayer, -1, true);
	}

	public virtual int wave => _wave;

	public virtual bool hasBoss
	{
		get
		{
			return _hasBoss;
		}
		set
		{
			_hasBoss = value;
		}
	}

	public virtual bool bossDieAnimFinished => _bossDieAnimFinished;

	public virtual SK_Actor boss => _boss;

	public virtual bool massiveBossWave30 => _massiveBossWave30;
}
