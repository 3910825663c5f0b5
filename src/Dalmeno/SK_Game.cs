using System;

namespace Dalmeno;

/// <summary>
/// The game's context: what the menus and the battle share (pause, the options overlay's state,
/// the coin doubler).
/// </summary>
[Serializable]
public class SK_Game : Game
{
	[NonSerialized]
	public static SK_Game instance;

	/// <summary>True while a battle is set up and running.</summary>
	public bool isInit;
	public bool isPaused;
	public bool optionScreenIsOn;
	public bool optionsLocked;
	/// <summary>The wave being fought: its kills and, at its end, the health left (the victory screen pays it).</summary>
	public MetaBattleResult battleResult = new MetaBattleResult();

	public SK_Game()
	{
		instance = this;
	}

	public static SK_Game getinstance()
	{
		return instance;
	}

	public void Pause(bool pause)
	{
		isPaused = pause;
	}

	/// <summary>True when the progress being played owns the coin doubler.</summary>
	public bool HasX2()
	{
		return (FileManager.getinstance().crntGameProgress as SK_GameProgress).metaHeroProgress.hasX2 > 0;
	}

	// ---- The battle ----
	public Hero hero;
	public IngameScreen ingame;
	public LevelEvent1 levelEvent1;
	public EnemyManager enemyManager;
	private bool _battleBuilt;

	public override Actor GetPlayer1()
	{
		return hero;
	}

	/// <summary>What every battle shares, built with the first: the managers and the level.</summary>
	private void BuildBattle()
	{
		_battleBuilt = true;
		behaviorManager = new SK_BehaviorManager(this, new SK_BehaviorFactory());
		weaponManager = new SK_WeaponManager(this, new SK_WeaponFactory());
		ammoManager = new SK_AmmoManager(this, new MK_AmmoFactory());
		itemManager = new SK_ItemManager(this, new SK_ItemFactory());
		enemyManager = new SK_EnemyManager(this, new SK_EnemyFactory());
		gameEffectManager = new SK_GameEffectManager(this);
		AllMetaLevels.Init(this);
	}

	/// <summary>
	/// Starts the level at the wave after the last one completed (a battle still running is ended
	/// first): the layer and its camera, the hero in the middle lane, the HUD, the wave's schedule
	/// and its music.
	/// </summary>
	public void StartLevel()
	{
		if (isInit) EndBattle();
		if (!_battleBuilt) BuildBattle();
		isPaused = false;
		actionLayer = new Layer();
		camera = new GameCamera(actionLayer);
		hero = new Hero();
		hero.Init(SK_MetaManager.getTypedInstance().CreateCustomMetaMKActor(SK_MetaFactory.ID_META_MK_GUNNER, -1, Hero.X_HERO, Hero.GetSpotY(1),
			SK_GameProgress.getGameProgess().metaHeroProgress.ingameMaxHp, 0, 0, teamFactory.ALLY1_TEAM, teamFactory.ENEMY1_TEAM, actionLayer.metaLayer,
			MetaManager.getinstance().CreateMetaBehavior(SK_BehaviorFactory.ID_BEHAVIOR_PLAYER, new float[] { camera.GetX(), camera.GetY() })), this);
		levelEvent1 = new LevelEvent1(AllMetaLevels.A1_Outside);
		isInit = true;
		ingame = ScreenManager.getinstance().ShowScreen(SK_ScreenFactory.ID_INGAME_SCREEN) as IngameScreen;
		int wave = SK_GameProgress.getGameProgess().metaHeroProgress.waveCompleted + 1;
		battleResult.ResetKilledEnemy(wave);
		levelEvent1.Start(wave);
		// Asks for a respawn video now, so that one may be ready if the hero falls.
		respawnAds.requestAds();
		ingame.Refresh();
		camera.Update();
		Jukebox.getinstance().FadeToMusic(GetMusicOfWave(wave));
	}

	/// <summary>A music for each ten waves: the three in-game musics in turn.</summary>
	private int GetMusicOfWave(int wave)
	{
		int n = ((wave - 1) / 10) % 3;
		return n == 0 ? SK_SfxFactory.ID_MUSIC_INGAME1 : n == 1 ? SK_SfxFactory.ID_MUSIC_INGAME2 : SK_SfxFactory.ID_MUSIC_INGAME3;
	}

	/// <summary>Removes the battle: its schedule, every actor, effect and shot, the hero and the HUD.</summary>
	public void EndBattle()
	{
		if (!isInit) return;
		isInit = false;
		isPaused = false;
		levelEvent1.Destroy();
		DestroyAll(enemyManager);
		DestroyAll(ammoManager);
		DestroyAll(itemManager);
		gameEffectManager.DestroyAll();
		hero.Destroy();
		hero = null;
		if (System.Array.IndexOf(ScreenManager.getinstance().activeFactoryObjects, ingame) >= 0)
			ScreenManager.getinstance().DestroyFactoryObject(ingame);
		ingame = null;
	}

	private void DestroyAll(FactoryObjectManager manager)
	{
		while (manager.numActive > 0)
			manager.DestroyFactoryObject(manager.activeFactoryObjects[manager.numActive - 1]);
	}

	/// <summary>
	/// The battle is lost (quit from pause: canRespawn false; the hero fallen: true): play stops
	/// and the end-lose screen follows; the battle is removed while the transition covers it.
	/// </summary>
	public void CallLose(bool canRespawn)
	{
		if (!isInit) return;
		isPaused = true;
		// The fallen hero is offered a respawn when a video is ready (RespawnAds answers through onRespawn).
		if (canRespawn && respawnAds.isAvailable())
		{
			_respawnOffered = true;
			respawnAds.setCb(new CallableDelegate(new Action<bool>(onRespawn)));
			respawnAds.showWindow();
			return;
		}
		SK_ScreenManager.Transition(ingame, SK_ScreenFactory.ID_ENDLOSE_SCREEN, new Callback(EndBattle));
	}

	/// <summary>
	/// The respawn offer's answer: a played video revives the hero, no video or cancel loses. RespawnAds
	/// keeps the callback after a failure, so an answer with no offer pending is not for this battle.
	/// </summary>
	private void onRespawn(bool revived)
	{
		if (!_respawnOffered) return;
		_respawnOffered = false;
		if (!revived)
		{
			CallLose(false);
			return;
		}
		hero.respawn();
		isPaused = false;
	}

	private bool _respawnOffered;

	private RespawnAds respawnAds
	{
		get { return (RespawnAds)UnityEngine.GameObject.Find("RespawnAds").GetComponent(typeof(RespawnAds)); }
	}

	/// <summary>The wave is won: the hero stands down and the victory screen shows; the pause stays shut.</summary>
	public void CallWin()
	{
		optionsLocked = true;
		hero.SetVictory(true);
		ScreenManager.getinstance().ShowScreen(SK_ScreenFactory.ID_VICTORY_SCREEN);
	}

	/// <summary>Gold picked up in battle, shown at once on the HUD.</summary>
	public void AddXp(int n)
	{
		SK_GameProgress.getGameProgess().metaHeroProgress.gold += n;
		if (ingame != null) ingame.RefreshGold();
	}

	/// <summary>One frame of the battle (FlashManager runs it every frame); nothing moves while paused.</summary>
	public void Update()
	{
		if (!isInit || isPaused) return;
		levelEvent1.Update();
		if (!isInit) return;
		hero.Update(this);
		UpdateActors(enemyManager);
		UpdateActors(ammoManager);
		UpdateActors(itemManager);
		((SK_EnemyManager)enemyManager).Update();
		gameEffectManager.Update();
		camera.Update();
	}

	private void UpdateActors(FactoryObjectManager manager)
	{
		FactoryObject[] actors = manager.activeFactoryObjects;
		for (int i = 0; i < actors.Length; i++)
		{
			if (System.Array.IndexOf(manager.activeFactoryObjects, actors[i]) >= 0)
				((Actor)actors[i]).Update(this);
		}
	}
}
