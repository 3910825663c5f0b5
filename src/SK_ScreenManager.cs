/*
 * Drives the game's screen flow on top of the shared ScreenManager singleton. Static helpers open
 * transition, message-box, new-enemy and overlay screens, and AndroidBack maps the hardware back
 * key to the screen found active first in a fixed order. Each transition hands a TransitionScreen
 * a Callback that wraps a C# lambda through CallableAction; when it fires, onTransition runs the
 * caller's callback and may restore the options overlay. Static fields keep the current screen and
 * its id and the screen left for the more-gold screen, so those must be set before the helpers
 * that read them run. The options and pause overlays are created lazily once, and showing either
 * one hides the other.
 */
using System;
using UnityEngine;

[Serializable]
public class SK_ScreenManager : ScreenManager
{
	/// <summary>
	/// Adapts a C# delegate to Boo's ICallable so it can be wrapped in a Callback, which takes
	/// ICallable targets.
	/// </summary>
	private class CallableAction : Boo.Lang.ICallable
	{
		private readonly Func<object[], object> _action;

		public CallableAction(Func<object[], object> action)
		{
			_action = action;
		}

		/// <summary>
		/// Passes the argument array to the wrapped delegate unchanged and returns its result.
		/// </summary>
		public object Call(object[] args)
		{
			return _action(args);
		}
	}

	[NonSerialized]
	private static int _lastScreenId = -1;

	[NonSerialized]
	private static OptionsScreen _optionsScreen;

	[NonSerialized]
	private static PauseScreen _pauseScreen;

	/// <summary>
	/// Set by both SetCrnt and ShowScreenAndSetCrnt; BackFromMoreGoldScreen reads it as its
	/// destination.
	/// </summary>
	[NonSerialized]
	private static int _crntScreenId = -1;

	[NonSerialized]
	private static AchievementScreen _missionScreen;

	/// <summary>
	/// Set only by ShowScreenAndSetCrnt, so after SetCrnt it can still point at an earlier screen
	/// while the id has moved on.
	/// </summary>
	[NonSerialized]
	private static SK_Screen _crntScreen;

	public SK_ScreenManager(MainGame context, DisplayObjectContainer screenContainer, ScreenFactory screenFactory, Game game)
		: base(context, screenContainer, screenFactory, game)
	{
	}

	public static void Transition(SK_Screen from, int to, Callback callbackInTransition)
	{
		// Only one transition may run at a time; a second request made while one is active is
		// silently dropped.
		if (ScreenManager.getinstance().GetNbActiveById(SK_ScreenFactory.ID_TRANSITION_SCREEN) > 0)
		{
			return;
		}
		TransitionScreen transitionScreen = ScreenManager.getinstance().ShowScreen(SK_ScreenFactory.ID_TRANSITION_SCREEN, false, true) as TransitionScreen;
		// The Array holds (to, callbackInTransition) in that order, and the lambda reads them back
		// by index. For example, with to equal to the shop id, onTransition runs the callback and
		// then calls ShowOptions.
		transitionScreen.SetMeta(from, to, new Callback(new CallableAction(delegate(object[] args)
		{
			onTransition((int)args[0], (Callback)args[1]);
			return null;
		}), typeof(SK_ScreenManager), new UnityScript.Lang.Array(to, callbackInTransition)));
		RewardAds rewardAds = (RewardAds)GameObject.Find("RewardAds").GetComponent(typeof(RewardAds));
		// Unity's bool conversion is false for a missing or destroyed component, so cleanUp runs
		// only on a live RewardAds.
		if ((bool)rewardAds)
		{
			rewardAds.cleanUp();
		}
	}

	public static void TransitionToMoreGold(SK_Screen from)
	{
		// Uses the same single-transition guard as Transition, but inverted, and starts a
		// transition only when none is active.
		if (ScreenManager.getinstance().GetNbActiveById(SK_ScreenFactory.ID_TRANSITION_SCREEN) <= 0)
		{
			TransitionScreen transitionScreen = ScreenManager.getinstance().ShowScreen(SK_ScreenFactory.ID_TRANSITION_SCREEN, false, true) as TransitionScreen;
			transitionScreen.SetMeta(from, SK_ScreenFactory.ID_MOREGOLD_SCREEN, new Callback(new CallableAction(delegate(object[] args)
			{
				onTransitionToMoreGold();
				return null;
			}), typeof(SK_ScreenManager), null));
			// Recorded only when the transition actually starts, so CloseMoreGoldScreen can return
			// to the screen the player came from.
			_lastScreenId = from.metaInfo.instanceType;
		}
	}

	private static void onTransitionToMoreGold()
	{
	}

	public static void SetCrnt(int id)
	{
		// Updates only the id and leaves _crntScreen as it was.
		_crntScreenId = id;
	}

	public static void ShowScreenAndSetCrnt(int id)
	{
		// Keeps the screen and its id in step, which TransitionToBuyMore and
		// BackFromMoreGoldScreen depend on.
		_crntScreen = ScreenManager.getinstance().ShowScreen(id) as SK_Screen;
		_crntScreenId = id;
	}

	public void AndroidBack()
	{
		Debug.Log("AndroidBack");
		// Checks run in priority order and only the first active screen found is handled. If none
		// matches, the key does nothing.
		if (ScreenManager.getinstance().GetNbActiveById(SK_ScreenFactory.ID_NEW_ENEMY_SCREEN) > 0)
		{
			Debug.Log("NewEnemyScreen");
			(GetScreen(SK_ScreenFactory.ID_NEW_ENEMY_SCREEN) as NewEnemyScreen).onSkip(null);
		}
		else if (ScreenManager.getinstance().GetNbActiveById(SK_ScreenFactory.ID_TUTORIAL_SCREEN) > 0)
		{
			Debug.Log("TutorialScreen");
			(GetScreen(SK_ScreenFactory.ID_TUTORIAL_SCREEN) as TutorialScreen).onPlay(null);
		}
		else if (!SK_Game.getinstance().isInit && SK_Game.getinstance().optionScreenIsOn && ScreenManager.getinstance().GetNbActiveById(SK_ScreenFactory.ID_OPTIONS_SCREEN) > 0 && ScreenManager.getinstance().GetNbActiveById(SK_ScreenFactory.ID_MOREGOLD_SCREEN) <= 0)
		{
			Debug.Log("Options");
			// Closes options only outside init, while the option flag is on and no more-gold
			// screen is open on top.
			GetScreen(SK_ScreenFactory.ID_OPTIONS_SCREEN).Close(false, null, false);
		}
		else if (ScreenManager.getinstance().GetNbActiveById(SK_ScreenFactory.ID_TITLE_SCREEN) > 0)
		{
			Debug.Log("Title");
			// On the title screen the back key exits the application.
			Application.Quit();
		}
		else if (ScreenManager.getinstance().GetNbActiveById(SK_ScreenFactory.ID_GAMESELECTION_SCREEN) > 0)
		{
			Debug.Log("GameSelection");
			(GetScreen(SK_ScreenFactory.ID_GAMESELECTION_SCREEN) as GameSelectionScreen).onMenu(null);
		}
		else if (ScreenManager.getinstance().GetNbActiveById(SK_ScreenFactory.ID_ACHIEVEMENT_SCREEN) > 0)
		{
			Debug.Log("Achievement");
			(GetScreen(SK_ScreenFactory.ID_ACHIEVEMENT_SCREEN) as AchievementScreen).Close(true, null, false);
		}
		else if (ScreenManager.getinstance().GetNbActiveById(SK_ScreenFactory.ID_MOREGOLD_SCREEN) > 0)
		{
			Debug.Log("MoreGold");
			(GetScreen(SK_ScreenFactory.ID_MOREGOLD_SCREEN) as MoreGoldScreen).onGetout(null);
		}
		else if (ScreenManager.getinstance().GetNbActiveById(SK_ScreenFactory.ID_SHOP_SCREEN) > 0)
		{
			Debug.Log("Shop");
			(GetScreen(SK_ScreenFactory.ID_SHOP_SCREEN) as ShopScreen).onMenu(null);
		}
		else if (ScreenManager.getinstance().GetNbActiveById(SK_ScreenFactory.ID_ENDLOSE_SCREEN) > 0)
		{
			Debug.Log("EndLose");
			(GetScreen(SK_ScreenFactory.ID_ENDLOSE_SCREEN) as EndLoseScreen).onBack(null);
		}
		else if (ScreenManager.getinstance().GetNbActiveById(SK_ScreenFactory.ID_ENDWIN_SCREEN) > 0)
		{
			Debug.Log("EndWin");
			(GetScreen(SK_ScreenFactory.ID_ENDWIN_SCREEN) as EndWinScreen).onBack(null);
		}
		else if (ScreenManager.getinstance().GetNbActiveById(SK_ScreenFactory.ID_END_GAME_SCREEN) > 0)
		{
			Debug.Log("EndGame");
			(GetScreen(SK_ScreenFactory.ID_END_GAME_SCREEN) as EndGameScreen).onEndMsg();
		}
		else if (ScreenManager.getinstance().GetNbActiveById(SK_ScreenFactory.ID_VICTORY_SCREEN) > 0)
		{
			Debug.Log("Victory");
			(GetScreen(SK_ScreenFactory.ID_VICTORY_SCREEN) as VictoryScreen).FinishScreen();
		}
		else if (ScreenManager.getinstance().GetNbActiveById(SK_ScreenFactory.ID_QUESTION_SCREEN) > 0)
		{
			// Back on a question box acts as if the player answered yes.
			Debug.Log("QuestionScreen");
			(GetScreen(SK_ScreenFactory.ID_QUESTION_SCREEN) as QuestionBoxScreen).onYes(null);
		}
		else if (SK_Game.getinstance().optionScreenIsOn && ScreenManager.getinstance().GetNbActiveById(SK_ScreenFactory.ID_PAUSE_SCREEN) > 0)
		{
			Debug.Log("Pause");
			(GetScreen(SK_ScreenFactory.ID_PAUSE_SCREEN) as PauseScreen).onQuit(null);
		}
	}

	private SK_Screen GetScreen(int screenId)
	{
		// Scans the active objects in order and returns the first one whose metaInfo.instanceType
		// matches, or null when none does.
		for (int i = 0; i < base.activeFactoryObjects.Length; i++)
		{
			FlashScreen flashScreen = (FlashScreen)base.activeFactoryObjects[i];
			if (flashScreen.metaInfo.instanceType == screenId)
			{
				return (SK_Screen)base.activeFactoryObjects[i];
			}
		}
		return null;
	}

	private static void onTransition(int to, Callback c)
	{
		if (c != null)
		{
			// The caller's callback runs first, before any overlay is restored.
			c.DoCallback();
		}
		// Only these four destinations bring the options overlay back; every other destination
		// leaves the overlays as they are.
		if (to == SK_ScreenFactory.ID_SHOP_SCREEN || to == SK_ScreenFactory.ID_ENDWIN_SCREEN || to == SK_ScreenFactory.ID_ENDLOSE_SCREEN || to == SK_ScreenFactory.ID_GAMESELECTION_SCREEN)
		{
			ShowOptions();
		}
	}

	public static NewEnemyScreen ShowNewEnemyScreen(MetaDialog dialog, ModelEnemy modelEnemy)
	{
		// The new-enemy screen is configured with its dialog first and then its enemy, after it is
		// shown.
		NewEnemyScreen newEnemyScreen = ScreenManager.getinstance().ShowScreen(SK_ScreenFactory.ID_NEW_ENEMY_SCREEN, false, true) as NewEnemyScreen;
		newEnemyScreen.SetDialog(dialog);
		newEnemyScreen.SetNewEnemy(modelEnemy);
		return newEnemyScreen;
	}

	public static void TransitionToBuyMore()
	{
		// Uses _crntScreen as the screen to leave, so ShowScreenAndSetCrnt must have run.
		Transition(_crntScreen, SK_ScreenFactory.ID_MOREGOLD_SCREEN, null);
	}

	public static void TransitionIngame(SK_Screen sToClose)
	{
		ToIngameScreen toIngameScreen = ScreenManager.getinstance().ShowScreen(SK_ScreenFactory.ID_TOINGAME_SCREEN, false, true) as ToIngameScreen;
		// Once the in-game screen takes over, the pause overlay replaces the options overlay.
		toIngameScreen.SetScreenToClose(sToClose, new Callback(new CallableAction(delegate(object[] args)
		{
			ShowPause();
			return null;
		}), typeof(SK_ScreenManager), null));
	}

	public static void BackFromMoreGoldScreen(SK_Screen sToClose)
	{
		// Goes back to the id last stored by SetCrnt or ShowScreenAndSetCrnt.
		Transition(sToClose, _crntScreenId, null);
	}

	public static void ShowMission(FlashScreen crntScreen)
	{
		ScreenManager.getinstance().ShowScreen(SK_ScreenFactory.ID_ACHIEVEMENT_SCREEN, false, true);
	}

	public static void ShowOptions()
	{
		// The options come back after a battle (shop, end-win, end-lose, slots): its lock is lifted.
		SK_Game.getinstance().optionsLocked = false;
		// Re-adding the visual to its own parent moves it to the top of the display list, so the
		// overlay draws above its siblings.
		getoptionsScreen().visual.visible = true;
		getoptionsScreen().visual.parent.addChild(getoptionsScreen().visual);
		getoptionsScreen().Close(false, null, true);
		getpauseScreen().visual.visible = false;
	}

	public static void ShowPause()
	{
		// Mirrors ShowOptions: pause is made visible and moved to the top, and options is hidden.
		getpauseScreen().visual.visible = true;
		getpauseScreen().visual.parent.addChild(getpauseScreen().visual);
		getpauseScreen().Close(false, null, true);
		getoptionsScreen().visual.visible = false;
	}

	public static QuestionBoxScreen ShowMsgBox(int msgId, Callback yesCallback, Callback noCallback, int typeMsg)
	{
		// The three message-box helpers share one screen id and differ only in the initializer: a
		// message id, a literal string, or an OK-only box.
		QuestionBoxScreen questionBoxScreen = ScreenManager.getinstance().ShowScreen(SK_ScreenFactory.ID_QUESTION_SCREEN) as QuestionBoxScreen;
		questionBoxScreen.InitMsgBox(msgId, yesCallback, noCallback, typeMsg);
		return questionBoxScreen;
	}

	public static QuestionBoxScreen ShowMsgBoxWithString(string msg, Callback yesCallback, Callback noCallback, int typeMsg)
	{
		QuestionBoxScreen questionBoxScreen = ScreenManager.getinstance().ShowScreen(SK_ScreenFactory.ID_QUESTION_SCREEN) as QuestionBoxScreen;
		questionBoxScreen.InitMsgBoxWithString(msg, yesCallback, noCallback, typeMsg);
		return questionBoxScreen;
	}

	public static QuestionBoxScreen ShowOkMsg(string msg)
	{
		QuestionBoxScreen questionBoxScreen = ScreenManager.getinstance().ShowScreen(SK_ScreenFactory.ID_QUESTION_SCREEN) as QuestionBoxScreen;
		questionBoxScreen.ShowMsgOKMsgBox(msg);
		return questionBoxScreen;
	}

	public static void CloseMoreGoldScreen()
	{
		Transition(_crntScreen, _lastScreenId, null);
	}

	public static OptionsScreen getoptionsScreen()
	{
		// The first call creates the screen through ShowScreen and caches it. Later calls reuse
		// the cached instance, so ShowOptions and ShowPause toggle one shared overlay.
		if (_optionsScreen == null)
		{
			_optionsScreen = (ScreenManager.getinstance().ShowScreen(SK_ScreenFactory.ID_OPTIONS_SCREEN) as OptionsScreen);
		}
		return _optionsScreen;
	}

	public static OptionsScreen getpauseScreen()
	{
		if (_pauseScreen == null)
		{
			// Same lazy caching as getoptionsScreen, applied to the pause overlay.
			_pauseScreen = (ScreenManager.getinstance().ShowScreen(SK_ScreenFactory.ID_PAUSE_SCREEN) as PauseScreen);
		}
		return _pauseScreen;
	}
}
