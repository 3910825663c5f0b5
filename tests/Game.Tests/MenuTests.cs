/*
 * Boots the game through GameStart and drives its menus with Press, layout-point clicks, focus and
 * key changes set through Host. It then checks which screens are live, what the slots and prefs
 * hold, and what PlayerPrefs stores. Child, Until and Shown are shared helpers: find a clip by
 * path, wait with a frame limit, and wait until a screen is up with no transition running. Every
 * test starts with Host.Reset and a fresh boot, because screens, save slots and PlayerPrefs
 * outlast a single game.
 */
using static GameStart;
using System;
using UnityEngine;
using Dalmeno;

// The menus as the program runs them: title, transitions, save slots, options, question box, lost
// focus, the back key, and the sponsor and share links. Buttons are pressed as the input does it:
// a MOUSE_DOWN on the button's clip.
[Collection("Unity")]
public class MenuTests
{
	/// <summary>
	/// The path is a chain of child names separated by slashes, such as "slot1/waveMc/txt0". A
	/// missing name, or a clip in the middle that is not a container, throws instead of returning
	/// null.
	/// </summary>
	internal static DisplayObject Child(DisplayObjectContainer c, string path)
	{
		DisplayObject d = c;
		foreach (string name in path.Split('/'))
			d = ((DisplayObjectContainer)d).getChildByName(name);
		return d;
	}

	internal static void Until(Func<bool> done)
	{
		// Checks before each frame and stops after 300 frames. The final assert makes a timeout
		// fail at this point instead of at a later check.
		for (int i = 0; i < 300 && !done(); i++)
			Host.Frame();
		Assert.True(done());
	}

	static bool Shown<T>() where T : FlashScreen
	{
		// A screen can already be live while a transition still covers it, so both conditions are
		// required before the test presses anything on it.
		return GameStart.Find<T>() != null && GameStart.Find<TransitionScreen>() == null;
	}

	/// <summary>From the start through the title's play to the save slots.</summary>
	internal static GameSelectionScreen ToSlots()
	{
		GameStart.Boot();
		Press(Child(GameStart.Find<TitleScreen>().visual, "playBtn"));
		Until(Shown<GameSelectionScreen>);
		return GameStart.Find<GameSelectionScreen>();
	}

	/// <summary>Slot 1 saved at wave 4 completed.</summary>
	static void SaveSlot1()
	{
		FileManager.getinstance().SelectGameProgress(1);
		SK_GameProgress.getGameProgess().metaHeroProgress.waveCompleted = 4;
		// The save goes to PlayerPrefs, which is where the later tests read slot keys. Slot 1
		// stays the current progress afterwards.
		FileManager.getinstance().SaveToExternalAPI();
	}

	static SK_GamePrefs Prefs
	{
		get { return (SK_GamePrefs)FileManager.getinstance().gamePrefs; }
	}

	[Fact]
	public void TheTitleLeadsToTheSlotsWhosePlayLoadsThatProgressIntoTheShop()
	{
		Host.Reset();
		GameStart.Boot();
		SaveSlot1();
		Press(Child(GameStart.Find<TitleScreen>().visual, "playBtn"));
		Until(Shown<GameSelectionScreen>);
		Assert.Null(GameStart.Find<TitleScreen>());
		FlashAnimation v = GameStart.Find<GameSelectionScreen>().visual;
		Assert.True(Child(v, "slot0/newGameMc").visible);
		Assert.False(Child(v, "slot0/eraseBtn").visible);
		Assert.False(Child(v, "slot1/newGameMc").visible);
		// Four waves completed are shown as "5", the next wave to play.
		Assert.Equal("5", ((TextField)Child(v, "slot1/waveMc/txt0")).GetText());

		// Slot 1's play button, at (300, 200) in the layout; slot 0's, pressed during the
		// transition, changes nothing.
		GameStart.Click(310, 210);
		Press(Child(v, "slot0/playBtn"));
		Until(Shown<ShopScreen>);
		Assert.Same(FileManager.getinstance().GetGameProgress(1), FileManager.getinstance().crntGameProgress);
		Assert.Null(GameStart.Find<GameSelectionScreen>());
		// The options overlay comes back above the shop.
		DisplayObjectContainer screens = SK_Main.getInstance();
		// The options overlay must be the topmost child of the main display container.
		Assert.Same(SK_ScreenManager.getoptionsScreen().visual, screens.getChildAt(screens.numChildren - 1));
	}

	[Fact]
	public void EraseAsksAndOnlyYesClearsTheSlot()
	{
		Host.Reset();
		GameStart.Boot();
		SaveSlot1();
		Press(Child(GameStart.Find<TitleScreen>().visual, "playBtn"));
		Until(Shown<GameSelectionScreen>);
		FlashAnimation v = GameStart.Find<GameSelectionScreen>().visual;

		Press(Child(v, "slot1/eraseBtn"));
		QuestionBoxScreen box = GameStart.Find<QuestionBoxScreen>();
		// Erase asks yes or no, so the OK button stays hidden.
		Assert.False(Child(box.visual, "panel/ok").visible);
		Press(Child(box.visual, "panel/no"));
		Until(() => GameStart.Find<QuestionBoxScreen>() == null);
		Assert.False(FileManager.getinstance().GetGameProgress(1).isEmpty);
		Assert.True(Child(v, "slot1/eraseBtn").visible);

		Press(Child(v, "slot1/eraseBtn"));
		Press(Child(GameStart.Find<QuestionBoxScreen>().visual, "panel/yes"));
		Until(() => GameStart.Find<QuestionBoxScreen>() == null);
		Assert.True(FileManager.getinstance().GetGameProgress(1).isEmpty);
		Assert.True(Child(v, "slot1/newGameMc").visible);
		Assert.False(Child(v, "slot1/eraseBtn").visible);
		// Played now, the slot is a new game.
		Press(Child(v, "slot1/playBtn"));
		Until(Shown<ShopScreen>);
		Assert.Equal(0, SK_GameProgress.getGameProgess().metaHeroProgress.waveCompleted);
		// A slot played after erasing starts as a new game: no waves completed and 1000 gold.
		Assert.Equal(1000, SK_GameProgress.getGameProgess().metaHeroProgress.gold);
	}

	/// <summary>Erases the slot: its erase button, then yes.</summary>
	static void Erase(FlashAnimation slots, int slot)
	{
		Press(Child(slots, "slot" + slot + "/eraseBtn"));
		Press(Child(GameStart.Find<QuestionBoxScreen>().visual, "panel/yes"));
		Until(() => GameStart.Find<QuestionBoxScreen>() == null);
	}

	[Fact]
	public void AnErasedSlotStaysErasedWhateverSavesAfterAndThePlayedSlotKeepsItsSave()
	{
		Host.Reset();
		GameStart.Boot();
		SaveSlot1();
		Press(Child(ToSlots().visual, "slot0/playBtn"));
		Until(Shown<ShopScreen>);
		// Slot 0 wins a trophy, saved as its popup does.
		AchievementManager.getInstance().CloseAchievement(0);
		FileManager.getinstance().SaveToExternalAPI();
		// Slot 0's stored string is kept so the test can check later that erasing slot 1 left it
		// untouched.
		string slot0 = PlayerPrefs.GetString(FileManager.PROGRESS_KEY + 0);
		GameStart.Find<ShopScreen>().onMenu(null);
		Until(Shown<GameSelectionScreen>);
		FlashAnimation v = GameStart.Find<GameSelectionScreen>().visual;

		Erase(v, 1);
		Assert.False(PlayerPrefs.HasKey(FileManager.PROGRESS_KEY + 1));
		Assert.Equal(slot0, PlayerPrefs.GetString(FileManager.PROGRESS_KEY + 0));
		// Slot 0 is the slot being played. After it is erased, opening and cancelling the options
		// runs a save, which must not bring the slot back.
		Erase(v, 0);
		OptionsScreen o = SK_ScreenManager.getoptionsScreen();
		Press(Child(o.visual, "openBtn"));
		Press(Child(o.visual, "cancelBtn"));
		Until(() => !SK_Game.getinstance().isPaused);

		// ToSlots boots again, so the slots are read back from storage, not from the screen that
		// erased them.
		v = ToSlots().visual;
		Assert.True(Child(v, "slot0/newGameMc").visible);
		Assert.True(Child(v, "slot1/newGameMc").visible);
	}

	[Fact]
	public void OptionsPauseAndBlockThenChangeThePrefsAndCancelSavesThem()
	{
		Host.Reset();
		ToSlots();
		OptionsScreen o = SK_ScreenManager.getoptionsScreen();
		Press(Child(o.visual, "openBtn"));
		Assert.True(SK_Game.getinstance().isPaused);
		Assert.True(SK_Game.getinstance().optionScreenIsOn);
		// The test waits for the options clip to reach frame 31 before clicking where slot 1's
		// button lies underneath.
		Until(() => o.visual.currentFrame == 31);
		// A press on slot 1's play button goes to the blocker under the options.
		GameStart.Click(310, 210);
		Assert.Null(GameStart.Find<TransitionScreen>());
		// No progress was selected, which proves the click never reached the slot.
		Assert.Null(FileManager.getinstance().crntGameProgress);

		Prefs.musicVolume = 95;
		Press(Child(o.visual, "panel/moreMusicVolume"));
		// Volume is capped: 95 plus one step stops at 100, and another step stays at 100.
		Assert.Equal(100, Prefs.musicVolume);
		Press(Child(o.visual, "panel/moreMusicVolume"));
		Assert.Equal(100, Prefs.musicVolume);
		Prefs.soundVolume = 5;
		Press(Child(o.visual, "panel/lessSFXVolume"));
		// At the other end, 5 minus one step stops at 0.
		Assert.Equal(0, Prefs.soundVolume);

		// The slider, 200 wide on 11 frames, pressed at its middle.
		Prefs.SetSoundOn(false);
		MovieClip slider = (MovieClip)Child(o.visual, "panel/sfxSlider");
		// The press position comes from the stage's mouse, so the middle of the slider (x = 100 of
		// 200) is converted to stage coordinates first.
		Point p = slider.localToGlobal(new Point(100, 0));
		slider.stage.mouseX = p.x;
		slider.stage.mouseY = p.y;
		Press(slider);
		// Pressing the slider while sound is off turns sound back on.
		Assert.True(Prefs.soundOn);
		Assert.Equal(59, Prefs.soundVolume);

		string lang = TextFactory.getinstance().language.fullName;
		Press(Child(o.visual, "panel/nextLanguage"));
		Assert.NotEqual(lang, ((TextField)Child(o.visual, "panel/langTxt0")).GetText());
		Press(Child(o.visual, "panel/prevLanguage"));
		Assert.Equal(lang, ((TextField)Child(o.visual, "panel/langTxt1")).GetText());

		Press(Child(o.visual, "panel/qualityView/btnLow"));
		Assert.Equal(GamePrefs.QUALITY_LOW, Prefs.quality);
		Press(Child(o.visual, "panel/qualityView/btnMed"));
		Assert.Equal(GamePrefs.QUALITY_MED, Prefs.quality);

		Press(Child(o.visual, "cancelBtn"));
		Until(() => !SK_Game.getinstance().isPaused);
		Assert.False(SK_Game.getinstance().optionScreenIsOn);
		// Cancel saves the prefs: their encoding must match what is stored under the prefs key.
		Assert.Equal(Prefs.Encode(), PlayerPrefs.GetString(FileManager.PREFS_KEY));
		Assert.False(Child(o.visual, "panel").visible);
	}

	[Fact]
	public void TheQuestionBoxShowsOkOrYesNoAndRunsTheButtonsCallbackOnceClosed()
	{
		Host.Reset();
		GameStart.Boot();
		QuestionBoxScreen box = SK_ScreenManager.ShowMsgBox(SK_TextFactory.ID_QUESTION_QUIT, null, null, QuestionBoxScreen.TYPE_AUTO);
		// The expected text is the id's name itself.
		Assert.Equal("QUESTION_QUIT", ((TextField)Child(box.visual, "panel/descMc/descTxt0")).GetText());
		Assert.True(Child(box.visual, "panel/ok").visible);
		Assert.False(Child(box.visual, "panel/yes").visible);
		Assert.False(Child(box.visual, "panel/no").visible);
		Press(Child(box.visual, "panel/ok"));
		Until(() => GameStart.Find<QuestionBoxScreen>() == null);

		string ran = "";
		box = SK_ScreenManager.ShowMsgBox(SK_TextFactory.ID_QUESTION_QUIT,
			new Callback(() => ran += GameStart.Find<QuestionBoxScreen>() == null ? "yes" : "early"), null, QuestionBoxScreen.TYPE_AUTO);
		Assert.False(Child(box.visual, "panel/ok").visible);
		Assert.True(Child(box.visual, "panel/yes").visible);
		Assert.True(Child(box.visual, "panel/no").visible);
		Press(Child(box.visual, "panel/yes"));
		Until(() => ran != "");
		Assert.Equal("yes", ran);

		// A forced OK box keeps OK alone, and it runs the yes callback.
		box = SK_ScreenManager.ShowMsgBox(SK_TextFactory.ID_QUESTION_QUIT, new Callback(() => ran = "ok"), new Callback(() => ran = "no"), QuestionBoxScreen.TYPE_OK);
		Assert.True(Child(box.visual, "panel/ok").visible);
		Assert.False(Child(box.visual, "panel/no").visible);
		Press(Child(box.visual, "panel/ok"));
		Until(() => ran == "ok");
		// So does one with its own text.
		box = SK_ScreenManager.ShowMsgBoxWithString("x", new Callback(() => ran = "text ok"), null, QuestionBoxScreen.TYPE_OK);
		Assert.True(Child(box.visual, "panel/ok").visible);
		Press(Child(box.visual, "panel/ok"));
		Until(() => ran == "text ok");
	}

	[Fact]
	public void ASecondTransitionAskedWhileOneRunsIsDropped()
	{
		Host.Reset();
		GameStart.Boot();
		TitleScreen title = GameStart.Find<TitleScreen>();
		string ran = "";
		// The second request arrives while the first transition runs and is dropped: its callback
		// never runs and the shop never opens.
		SK_ScreenManager.Transition(title, SK_ScreenFactory.ID_GAMESELECTION_SCREEN, new Callback(() => ran += "first"));
		SK_ScreenManager.Transition(title, SK_ScreenFactory.ID_SHOP_SCREEN, new Callback(() => ran += "second"));
		Host.Frame();
		// A request made one frame later, still during that transition, is dropped too.
		SK_ScreenManager.TransitionToMoreGold(title);
		Until(Shown<GameSelectionScreen>);
		Assert.Equal("first", ran);
		Assert.Null(GameStart.Find<ShopScreen>());
		Assert.Null(GameStart.Find<MoreGoldScreen>());
		Assert.Null(GameStart.Find<TitleScreen>());
	}

	[Fact]
	public void LosingFocusPausesUnderTheLostFocusScreenUntilResume()
	{
		Host.Reset();
		GameStart.Boot();
		Host.SetFocus(false);
		// Losing focus twice in a row must still open only one lost-focus screen.
		Host.SetFocus(false);
		Host.Frame();
		Assert.Equal(1, ScreenManager.getinstance().GetNbActiveById(SK_ScreenFactory.ID_LOSTFOCUS_SCREEN));
		Assert.True(SK_Game.getinstance().isPaused);
		Press(Child(GameStart.Find<LostFocusScreen>().visual, "resumeBtn"));
		Until(() => GameStart.Find<LostFocusScreen>() == null);
		Assert.False(SK_Game.getinstance().isPaused);

		// Lost while the options had paused the game: resume leaves it paused.
		Press(Child(SK_ScreenManager.getoptionsScreen().visual, "openBtn"));
		Host.SetFocus(false);
		Host.Frame();
		Press(Child(GameStart.Find<LostFocusScreen>().visual, "resumeBtn"));
		Until(() => GameStart.Find<LostFocusScreen>() == null);
		Assert.True(SK_Game.getinstance().isPaused);
	}

	internal static void Back()
	{
		// The key is held for one frame and released on the next, so the game sees one press.
		Host.SetKey(KeyCode.Escape, true);
		Host.Frame();
		Host.SetKey(KeyCode.Escape, false);
		Host.Frame();
	}

	[Fact]
	public void TheBackKeyClosesTheTopmostScreenInItsOrder()
	{
		Host.Reset();
		ToSlots();
		OptionsScreen o = SK_ScreenManager.getoptionsScreen();
		Press(Child(o.visual, "openBtn"));
		// Back first closes the options while the slot screen stays. Next it returns to the title,
		// and finally it quits.
		Back();
		Assert.False(SK_Game.getinstance().optionScreenIsOn);
		Assert.NotNull(GameStart.Find<GameSelectionScreen>());
		Back();
		Until(Shown<TitleScreen>);
		Assert.Null(GameStart.Find<GameSelectionScreen>());
		Back();
		Assert.True(Application.isQuitting);
	}

	[Fact]
	public void TheSponsorAndShareButtonsPassTheirAddressOn()
	{
		Host.Reset();
		GameStart.Boot();
		FlashAnimation title = GameStart.Find<TitleScreen>().visual;
		// The static addresses are saved so the finally block can restore them. Later tests then
		// see the original values even if a check here fails.
		string forum = VersionInfo.URL_ELDEMEX_FORUM, twitter = VersionInfo.URL_ELDEMEX_TWITTER;
		string facebook = VersionInfo.URL_ELDEMEX_FACEBOOK, sponsor = VersionInfo.sponsorSiteUrl;
		try
		{
			VersionInfo.URL_ELDEMEX_FORUM = "forum";
			VersionInfo.URL_ELDEMEX_TWITTER = "twitter";
			VersionInfo.URL_ELDEMEX_FACEBOOK = "facebook";
			Press(Child(title, "socialShareView/eldemex"));
			Assert.Equal("forum", Application.openedURL);
			Press(Child(title, "socialShareView/twitter"));
			Assert.Equal("twitter", Application.openedURL);
			Press(Child(title, "socialShareView/facebook"));
			Assert.Equal("facebook", Application.openedURL);

			// openedURL is cleared first, so an earlier press cannot be mistaken for one made
			// here.
			Application.openedURL = null;
			VersionInfo.sponsorSiteUrl = "";
			// With an empty sponsor address, pressing the logo must open nothing.
			Press(Child(title, "sponsorLogoView"));
			Assert.Null(Application.openedURL);
			VersionInfo.sponsorSiteUrl = "sponsor";
			Press(Child(title, "sponsorLogoView"));
			Assert.Equal("sponsor", Application.openedURL);
		}
		finally
		{
			VersionInfo.URL_ELDEMEX_FORUM = forum;
			VersionInfo.URL_ELDEMEX_TWITTER = twitter;
			VersionInfo.URL_ELDEMEX_FACEBOOK = facebook;
			VersionInfo.sponsorSiteUrl = sponsor;
		}
	}
}
