/*
 * Exercises the services a game start builds: saved preferences and slots kept in PlayerPrefs, the
 * text factory's language, per-slot stats and trophies, jukebox music and effect volumes, and the
 * kill counts of a running battle. Most tests call Start to build the sound, text and save
 * singletons in turn. They then build a FileManager, which decodes what earlier steps wrote, so a
 * second FileManager stands for the next start of the game. The battle and gold tests go through
 * GameStart instead, which builds a whole game.
 */
using UnityEngine;
using Dalmeno;

[Collection("Unity")]
public class ServicesTests
{
    /// <summary>
    /// Sound ids copied from SK_SfxFactory once its factory exists, shared by the tests below.
    /// </summary>
    static int musicUi, musicBoss, flesh;

    // The start's order: sounds, texts, then the saves.
    static void Start()
    {
        Host.Reset();
        // The objects built here are not kept; the tests reach them later through their
        // getinstance accessors.
        new Jukebox(new SK_SfxFactory());
        new SK_TextFactory();
        new MetaManager(null, new MetaFactory());
        musicUi = SK_SfxFactory.ID_MUSIC_UI;
        musicBoss = SK_SfxFactory.ID_MUSIC_BOSS;
        flesh = SK_SfxFactory.ID_SFX_FLESH_2;
    }

    /// <summary>
    /// Each call makes a FileManager that decodes prefs and slots from PlayerPrefs again; the tests
    /// then reach the newest one through FileManager.getinstance.
    /// </summary>
    static FileManager NewFileManager() { return new FileManager(new SK_GameProgressFactory(), null); }

    static SK_GamePrefs Prefs(FileManager fm) { return (SK_GamePrefs)fm.gamePrefs; }

    [Fact]
    public void PrefsChangedAndSavedAreReadBackByANewFileManager()
    {
        Start();
        SK_GamePrefs prefs = Prefs(NewFileManager());
        Assert.Equal("EN", prefs.language);
        Assert.Equal(100, prefs.musicVolume);

        // From the default EN, one step forward is DE.
        prefs.NextLanguage();
        prefs.musicVolume = 40;
        prefs.SetSoundOn(false);
        prefs.SetQuality(GamePrefs.QUALITY_LOW);
        FileManager.getinstance().SaveToExternalAPI();

        // A fresh text factory, so the DE it answers below must come from the prefs the new
        // FileManager decodes, not from the change made above.
        new SK_TextFactory();
        SK_GamePrefs read = Prefs(NewFileManager());
        Assert.Equal("DE", read.language);
        Assert.Equal("DE", TextFactory.getinstance().language.code);
        Assert.Equal(40, read.musicVolume);
        Assert.False(read.soundOn);
        // Only the effects were switched off; music stays on.
        Assert.True(read.musicOn);
        Assert.Equal(GamePrefs.QUALITY_LOW, read.quality);
    }

    [Fact]
    public void ALanguageSavedAsNullOrUnknownGivesTheDefault()
    {
        Start();
        // The default prefs' encoding with its language field, written between pipes, replaced by
        // the text null; the next write does the same with an unknown code, and both fall back to
        // EN.
        PlayerPrefs.SetString(FileManager.PREFS_KEY, new SK_GamePrefs(null).Encode().Replace("|EN|", "|null|"));
        Assert.Equal("EN", NewFileManager().gamePrefs.language);

        PlayerPrefs.SetString(FileManager.PREFS_KEY, new SK_GamePrefs(null).Encode().Replace("|EN|", "|XX|"));
        Assert.Equal("EN", NewFileManager().gamePrefs.language);
        Assert.Equal("EN", TextFactory.getinstance().language.code);
    }

    [Fact]
    public void DecodedPrefsReachTheJukeboxAndAnOddQualityIsKept()
    {
        Start();
        // A hand-written save. The asserts below read quality 7 from its leading 7.9, a save on
        // the premium API, music off at 60 and effects at 35.
        PlayerPrefs.SetString(FileManager.PREFS_KEY, "7.9|DE|0|1|1|35|60|");
        // The music starts before the prefs are read, so its volume of 0 shows that decoding
        // pushes the music setting to the jukebox at once.
        Sound2D music = Jukebox.getinstance().FadeToMusic(musicUi, 0);
        SK_GamePrefs prefs = Prefs(NewFileManager());
        Assert.Equal(7, prefs.quality);
        Assert.True(prefs.haveASaveFileOnPremiumAPI);
        Assert.Equal(0f, music.source.volume);
        Assert.Equal(0.35f, Jukebox.getinstance().PlaySound(flesh).source.volume, 3);
        prefs.SetMusicOn(true);
        Assert.Equal(0.6f, music.source.volume, 3);
    }

    [Fact]
    public void ANewInstallStartsFromTheDefaults()
    {
        Start();
        FileManager fm = NewFileManager();
        SK_GamePrefs prefs = Prefs(fm);
        Assert.Equal(GamePrefs.QUALITY_HIGH, prefs.quality);
        Assert.True(prefs.musicOn && prefs.soundOn);
        Assert.Equal(100, prefs.soundVolume);
        SK_GameProgress slot = (SK_GameProgress)fm.GetGameProgress(0);
        Assert.True(slot.isEmpty);
        // The whole default hero encoding is pinned, [MP] separating its fields.
        Assert.Equal("0[MP]1000[MP]1[MP]1[MP]1[MP]1[MP]1[MP]1[MP]1[MP]1[MP]1[MP]0[MP]0[MP]0[MP]0[MP]0[MP]0[MP]0", slot.metaHeroProgress.Encode());
    }

    [Fact]
    public void APlayedSlotIsSavedAndReadBackWhenSelectedAgain()
    {
        Start();
        FileManager fm = NewFileManager();
        Assert.True(fm.GetGameProgress(1).isEmpty);
        // Kill count before any slot is chosen, the baseline for both slots' additions.
        float kills = StatsStatic.getInstance().GetValue(StatsStatic.ID_KILL);
        fm.SelectGameProgress(1);
        SK_GameProgress.getGameProgess().metaHeroProgress.gold = 1234;
        SK_GameProgress.getGameProgess().metaHeroProgress.waveCompleted = 7;
        StatsStatic.getInstance().AddValue(StatsStatic.ID_KILL, 5);
        fm.SaveToExternalAPI();
        // The slot is stored under PROGRESS_KEY followed by its number, as three parts split on
        // '~'.
        Assert.Equal(3, PlayerPrefs.GetString(FileManager.PROGRESS_KEY + 1).Split('~').Length);
        fm.SelectGameProgress(2);
        // Stats are not reset by choosing an empty slot, so slot 2 is saved with all nine kills.
        StatsStatic.getInstance().AddValue(StatsStatic.ID_KILL, 4);
        fm.SaveToExternalAPI();

        fm = NewFileManager();
        Assert.True(fm.GetGameProgress(0).isEmpty);
        Assert.False(fm.GetGameProgress(1).isEmpty);
        // Only reading slot 2, without selecting it, still loads its stats into the shared
        // StatsStatic.
        fm.GetGameProgress(2);
        Assert.Equal(kills + 9, StatsStatic.getInstance().GetValue(StatsStatic.ID_KILL));
        // The shared stats hold slot 2, read last; selecting slot 1 reads its own save again.
        fm.SelectGameProgress(1);
        Assert.Equal(kills + 5, StatsStatic.getInstance().GetValue(StatsStatic.ID_KILL));
        MetaHeroProgress hero = SK_GameProgress.getGameProgess().metaHeroProgress;
        Assert.Equal(1234, hero.gold);
        Assert.Equal(7, hero.waveCompleted);
    }

    [Fact]
    public void AnErasedSlotLosesItsSaveAtTheNextSave()
    {
        Start();
        FileManager fm = NewFileManager();
        fm.SelectGameProgress(0);
        fm.SaveToExternalAPI();
        fm.SelectGameProgress(1);
        // Slot 0 is cleared while another slot is selected; its save only disappears once
        // SaveToExternalAPI runs.
        fm.GetGameProgress(0).Clear();
        fm.SaveToExternalAPI();
        Assert.True(NewFileManager().GetGameProgress(0).isEmpty);
        Assert.False(FileManager.getinstance().GetGameProgress(1).isEmpty);
    }

    [Fact]
    public void ATrophyWonInAnEarlierStartIsStillWon()
    {
        Start();
        FileManager fm = NewFileManager();
        fm.SelectGameProgress(0);
        // The second mission, BLADE_1 (trophy 3), is won.
        AchievementManager.getInstance().CloseAchievement(1);
        fm.SaveToExternalAPI();
        NewFileManager().SelectGameProgress(0);
        Assert.True(AchievementManager.getInstance().IsBestowed(ModelTrophyEnum.BLADE_1));
    }

    /// <summary>The hero throws his grenade down his lane, the battle held still, and its rocket flies until it has blown up.</summary>
    static void ThrowGrenade(SK_Game game)
    {
        game.hero.GrenadePower();
        // The grenade's rocket is found among the ammo manager's active objects.
        Ammo rocket = (Ammo)System.Array.Find(game.ammoManager.activeFactoryObjects, o => o is RocketHeroAmmo);
        // With the battle paused the rocket is moved by hand, for at most 20 updates, stopping
        // once it has left the active list.
        for (int i = 0; i < 20 && System.Array.IndexOf(game.ammoManager.activeFactoryObjects, rocket) >= 0; i++)
            rocket.Update(game);
    }

    static float Stat(int id) { return StatsStatic.getInstance().GetValue(id); }

    [Fact]
    public void EnemiesKilledByTheHerosGrenadeRocketOrItsBlastAreGrenadeKills()
    {
        Host.Reset();
        SK_Game game = GameStart.Play(2);
        // Paused so the enemies stay where they are put and only the hand-driven rocket acts.
        game.Pause(true);
        SK_EnemyManager enemies = (SK_EnemyManager)game.enemyManager;
        int y = (int)game.hero.py;
        // The first stands in the rocket's way; the second, off its lane, is in reach of the blast only.
        enemies.CreateActor(enemies.CreateMetaSoldier(400, y, 3));
        enemies.CreateActor(enemies.CreateMetaSoldier(390, y + 60, 3));
        float kills = Stat(StatsStatic.ID_GRENADE_KILL);
        ThrowGrenade(game);
        // Both die, and each adds one grenade kill: the one hit by the rocket and the one reached
        // only by its blast.
        Assert.Equal(0, enemies.numActive);
        Assert.Equal(kills + 2, Stat(StatsStatic.ID_GRENADE_KILL));
    }

    [Fact]
    public void ABrokenCrateIsNoKill()
    {
        Host.Reset();
        SK_Game game = GameStart.Play(2);
        game.Pause(true);
        ((SK_EnemyManager)game.enemyManager).CreateCrate(400, (int)game.hero.py);
        float kills = Stat(StatsStatic.ID_KILL);
        ThrowGrenade(game);
        Assert.Equal(0, game.enemyManager.numActive);
        // The crate is gone from the active enemies, yet the kill count has not moved.
        Assert.Equal(kills, Stat(StatsStatic.ID_KILL));
    }

    [Fact]
    public void GoldPickedUpAfterAWonBattleIsWhatTheShopShowsAndTheNextStartReads()
    {
        Host.Reset();
        SK_Game game = GameStart.Play(2);
        // The battle is won first; gold gained after the win must still reach the save.
        game.CallWin();
        // A shot still in flight picks up cash.
        game.AddXp(50);
        GameStart.Find<VictoryScreen>().FinishScreen();
        // Each screen change runs through a TransitionScreen, so the waits also require it gone
        // before pressing.
        MenuTests.Until(() => GameStart.Find<EndWinScreen>() != null && GameStart.Find<TransitionScreen>() == null);
        GameStart.Press(GameStart.Find<EndWinScreen>().visual.getChildByName("continueBtn"));
        MenuTests.Until(() => GameStart.Find<ShopScreen>() != null && GameStart.Find<TransitionScreen>() == null);
        string shown = ((TextField)MenuTests.Child(GameStart.Find<ShopScreen>().visual, "moneyMc/moneyTxt")).GetText();
        // A new boot rereads PlayerPrefs, so slot 0's gold there is what was saved.
        GameStart.Boot();
        FileManager.getinstance().SelectGameProgress(0);
        Assert.Equal(shown, SK_GameProgress.getGameProgess().metaHeroProgress.gold.ToString());
    }

    [Fact]
    public void PrevAndNextLanguageChangeTheLanguageGetMsgAnswersIn()
    {
        Start();
        GamePrefs prefs = NewFileManager().gamePrefs;
        TextFactory texts = TextFactory.getinstance();
        Assert.Equal("QUESTION_QUIT", texts.GetMsg(SK_TextFactory.ID_QUESTION_QUIT));

        // One step back from the default EN wraps to ID, and the prefs and the text factory both
        // follow it.
        prefs.PrevLanguage();
        Assert.Equal("ID", texts.language.code);
        Assert.Equal("ID", prefs.language);
        // Two steps forward from ID pass EN and land on DE.
        prefs.NextLanguage();
        prefs.NextLanguage();
        Assert.Equal("Deutsch", texts.language.fullName);
        // The asserted message text is the same in both languages.
        Assert.Equal("QUESTION_QUIT", texts.GetMsg(SK_TextFactory.ID_QUESTION_QUIT));
        Assert.Equal("QUOTE_2", texts.GetMsg((int)SK_TextFactory.ALL_DUMMY_QUOTE[1]));
    }

    [Fact]
    public void StatsSharingAKeyKeepTheirOwnValuesThroughASave()
    {
        Start();
        StatsStatic stats = StatsStatic.getInstance();
        stats.AddValue(StatsStatic.ID_DMG_DEALT, 250);
        stats.AddValue(StatsStatic.ID_GRENADE_USED, 3);
        stats.AddValue(StatsStatic.ID_EMP_USED, 2);
        // Values read before encoding, to compare with after decoding.
        float dmg = stats.GetValue(StatsStatic.ID_DMG_DEALT), grenades = stats.GetValue(StatsStatic.ID_GRENADE_USED);
        string saved = stats.Encode();
        // The stats encoding holds no '~', the character a slot save is split on.
        Assert.DoesNotContain("~", saved);
        stats.AddValue(StatsStatic.ID_DMG_DEALT, 1);
        // Decoding replaces the extra damage added after encoding.
        stats.Decode(saved);
        Assert.Equal(dmg, stats.GetValue(StatsStatic.ID_DMG_DEALT));
        Assert.Equal(grenades, stats.GetValue(StatsStatic.ID_GRENADE_USED));

        // A save from before the last stat existed: that one starts from its default.
        stats.Decode(saved.Substring(0, saved.LastIndexOf(StatsGroup.SEPARATOR)));
        Assert.Equal(0, stats.GetValue(StatsStatic.ID_EMP_USED));
        Assert.Equal(dmg, stats.GetValue(StatsStatic.ID_DMG_DEALT));
    }

    [Fact]
    public void FadeToMusicFadesTheOldMusicOutAndTheNewOneIn()
    {
        Start();
        Jukebox jukebox = Jukebox.getinstance();
        // Music volume 0.5 is the level every fade below runs toward.
        jukebox.SetMusicVolume(0.5f);
        Sound2D ui = jukebox.FadeToMusic(musicUi, 0);
        // A fade of 0 starts the music at once, looping.
        Assert.True(ui.isPlaying);
        Assert.True(ui.source.loop);

        // A fade over 4 updates. After 2, the old music has fallen from 0.5 to 0.25 and the new
        // one has risen to 0.25; after 4, the old one has stopped and the new one is at 0.5.
        Sound2D boss = jukebox.FadeToMusic(musicBoss, 4);
        jukebox.Update();
        jukebox.Update();
        Assert.Equal(0.25f, ui.source.volume, 3);
        Assert.Equal(0.25f, boss.source.volume, 3);
        jukebox.Update();
        jukebox.Update();
        Assert.False(ui.isPlaying);
        Assert.Equal(0.5f, boss.source.volume, 3);

        // Asking for the music already playing returns the same Sound2D rather than a new one.
        Assert.Same(boss, jukebox.FadeToMusic(musicBoss, 4));
        // Fading everything out over 2 updates: still playing after one, stopped after the second.
        jukebox.FadeAllMusicToDestroy(2);
        jukebox.Update();
        Assert.True(boss.isPlaying);
        jukebox.Update();
        Assert.False(boss.isPlaying);
    }

    [Fact]
    public void ASoundLimitedToOnePerFrameStartsOnceAFrameAndOffEffectsAreSilent()
    {
        Start();
        Jukebox jukebox = Jukebox.getinstance();
        // Within one frame the second request for the same effect returns null; jukebox.Update
        // begins a new frame.
        Assert.NotNull(SK_SfxFactory.PlaySoundLimitedToOnePerFrame(flesh));
        Assert.Null(SK_SfxFactory.PlaySoundLimitedToOnePerFrame(flesh));
        jukebox.Update();
        FileManager fm = NewFileManager();
        // Effect volume 30 in the prefs plays at 0.3; with sound off the effect still plays, at
        // volume 0.
        Prefs(fm).soundVolume = 30;
        Sound2D next = SK_SfxFactory.PlaySoundLimitedToOnePerFrame(flesh);
        Assert.Equal(0.3f, next.source.volume, 3);
        fm.gamePrefs.SetSoundOn(false);
        Assert.Equal(0f, jukebox.PlaySound(flesh).source.volume);
    }

    [Fact]
    public void AnEndedEffectPlayedAgainAsALoopKeepsPlaying()
    {
        Start();
        Jukebox jukebox = Jukebox.getinstance();
        // A plain effect has stopped by the next jukebox update.
        Sound2D sound = jukebox.PlaySound(flesh);
        jukebox.Update();
        Assert.False(sound.isPlaying);
        // Play(true) restarts it as a loop, which survives the update; DestroySound stops it.
        sound.Play(true);
        jukebox.Update();
        Assert.True(sound.isPlaying);
        jukebox.DestroySound(sound);
        Assert.False(sound.isPlaying);
    }
}
