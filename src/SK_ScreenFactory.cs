/*
 * Registers every game screen class with the screen factory and records the id each registration
 * returns in a static field, so other code can open a screen by id, as SK_Screen.CloseToScreen
 * does through ScreenManager.ShowScreen. The ids come from PushClassLink, so their values depend
 * on it rather than on this file. Code should read these fields instead of using fixed numbers.
 */
using System;

[Serializable]
public class SK_ScreenFactory : ScreenFactory
{
	/// <summary>
	/// Static but assigned only in the constructor: every id reads 0 until a factory is built, and
	/// building another instance overwrites them with that instance's registration results.
	/// </summary>
	[NonSerialized]
	public static int ID_INGAME_SCREEN;

	[NonSerialized]
	public static int ID_ACHIEVEMENT_SCREEN;

	[NonSerialized]
	public static int ID_ACHIEVEMENT_POPUP_SCREEN;

	[NonSerialized]
	public static int ID_OPTIONS_SCREEN;

	[NonSerialized]
	public static int ID_PAUSE_SCREEN;

	[NonSerialized]
	public static int ID_SHOP_SCREEN;

	[NonSerialized]
	public static int ID_TITLE_SCREEN;

	[NonSerialized]
	public static int ID_QUESTION_SCREEN;

	[NonSerialized]
	public static int ID_ENDLOSE_SCREEN;

	[NonSerialized]
	public static int ID_LOSTFOCUS_SCREEN;

	[NonSerialized]
	public static int ID_TRANSITION_SCREEN;

	[NonSerialized]
	public static int ID_TOINGAME_SCREEN;

	[NonSerialized]
	public static int ID_GAMESELECTION_SCREEN;

	[NonSerialized]
	public static int ID_ENDWIN_SCREEN;

	[NonSerialized]
	public static int ID_MOREGOLD_SCREEN;

	[NonSerialized]
	public static int ID_VICTORY_SCREEN;

	[NonSerialized]
	public static int ID_TUTORIAL_SCREEN;

	[NonSerialized]
	public static int ID_GOTCRATE_SCREEN;

	[NonSerialized]
	public static int ID_NEW_ENEMY_SCREEN;

	[NonSerialized]
	public static int ID_START_MSG_SCREEN;

	[NonSerialized]
	public static int ID_END_GAME_SCREEN;

	[NonSerialized]
	public static int ID_LOADING_SCREEN;

	public SK_ScreenFactory()
	{
		// One registration per screen type; a new screen needs both a field here and a
		// PushClassLink call, or its id stays 0.
		ID_INGAME_SCREEN = PushClassLink(typeof(IngameScreen));
		ID_ACHIEVEMENT_SCREEN = PushClassLink(typeof(AchievementScreen));
		ID_ACHIEVEMENT_POPUP_SCREEN = PushClassLink(typeof(AchPopupScreen));
		ID_OPTIONS_SCREEN = PushClassLink(typeof(OptionsScreen));
		ID_PAUSE_SCREEN = PushClassLink(typeof(PauseScreen));
		ID_SHOP_SCREEN = PushClassLink(typeof(ShopScreen));
		ID_TITLE_SCREEN = PushClassLink(typeof(TitleScreen));
		ID_QUESTION_SCREEN = PushClassLink(typeof(QuestionBoxScreen));
		ID_ENDLOSE_SCREEN = PushClassLink(typeof(EndLoseScreen));
		ID_LOSTFOCUS_SCREEN = PushClassLink(typeof(LostFocusScreen));
		ID_TRANSITION_SCREEN = PushClassLink(typeof(TransitionScreen));
		ID_TOINGAME_SCREEN = PushClassLink(typeof(ToIngameScreen));
		ID_GAMESELECTION_SCREEN = PushClassLink(typeof(GameSelectionScreen));
		ID_ENDWIN_SCREEN = PushClassLink(typeof(EndWinScreen));
		ID_MOREGOLD_SCREEN = PushClassLink(typeof(MoreGoldScreen));
		ID_VICTORY_SCREEN = PushClassLink(typeof(VictoryScreen));
		ID_TUTORIAL_SCREEN = PushClassLink(typeof(TutorialScreen));
		ID_GOTCRATE_SCREEN = PushClassLink(typeof(GotCrateScreen));
		ID_NEW_ENEMY_SCREEN = PushClassLink(typeof(NewEnemyScreen));
		ID_START_MSG_SCREEN = PushClassLink(typeof(StartMsgScreen));
		ID_END_GAME_SCREEN = PushClassLink(typeof(EndGameScreen));
		ID_LOADING_SCREEN = PushClassLink(typeof(LoadingScreen));
	}
}
