using System;

/// <summary>
/// A won wave: pays the battle result (gold for the kills and for the health left), counts the
/// wave as completed, checks the achievements and saves; the wave's marker plays among the five
/// of its group, and continue leads on to the end-win screen, or after the last wave to the end of
/// the game.
/// </summary>
[Serializable]
public class VictoryScreen : SK_Screen
{
	private VictoryGroupView _victoryGroupView;

	public override void Init(MetaObject metaObject, Game context)
	{
		base.Init(metaObject, context);
		continueBtn.addEventListener(MouseEvent.MOUSE_DOWN, new MouseEventCallable(onContinue));
		InitOkBtn(continueBtn);
		continueBtn.visible = false;
		_victoryGroupView = new VictoryGroupView(visual.getChildByName("victoryGroupView") as MovieClip);
		AddViews(_victoryGroupView);

		int wave = SK_Game.getinstance().levelEvent1.waveManager.wave;
		MetaBattleResult result = SK_Game.getinstance().battleResult;
		result.hpRemaning = SK_Game.getinstance().hero.hpPrct;
		MetaHeroProgress progress = SK_GameProgress.getGameProgess().metaHeroProgress;
		int gold = progress.gold;
		result.ApplyToGame();
		killTxt.text = result.moneyForKill.ToString();
		hpTxt.text = result.moneyForHP.ToString();
		totalTxt.text = (progress.gold - gold).ToString();
		progress.waveCompleted = wave;
		AchievementManager.getInstance().CheckAllAchievement();
		FileManager.getinstance().SaveToExternalAPI();

		// The markers count the waves of the current group of five: wave 7 is the second.
		_victoryGroupView.SetUpgrade((wave - 1) % 5 + 1);
		_victoryGroupView.Refresh();
		_victoryGroupView.lastWaveCompleted.PlayAnim(new Callback(new ActionCallable(onAnimDone), this, null));
	}

	public override FlashAnimation CreateVisual()
	{
		return AnimationManager.getinstance().CreateAnimation(SK_AnimationFactory.ID_VICTORY_SCREEN);
	}

	private MovieClip continueBtn
	{
		get { return visual.getChildByName("continueBtn") as MovieClip; }
	}

	private TextField killTxt
	{
		get { return visual.getChildByName("killTxt") as TextField; }
	}

	private TextField hpTxt
	{
		get { return visual.getChildByName("hpTxt") as TextField; }
	}

	private TextField totalTxt
	{
		get { return visual.getChildByName("totalTxt") as TextField; }
	}

	private void onAnimDone()
	{
		continueBtn.visible = true;
	}

	private void onContinue(MouseEvent e)
	{
		FinishScreen();
	}

	/// <summary>The wave 30 finale ends the game; any other wave goes on to the end-win screen.</summary>
	public void FinishScreen()
	{
		int to = SK_Game.getinstance().levelEvent1.waveManager.massiveBossWave30 ? SK_ScreenFactory.ID_END_GAME_SCREEN : SK_ScreenFactory.ID_ENDWIN_SCREEN;
		// The battle is removed while the transition covers the screen.
		SK_ScreenManager.Transition(this, to, new Callback(SK_Game.getinstance().EndBattle));
	}

	public override void RemoveListeners()
	{
		base.RemoveListeners();
		continueBtn.removeEventListener(MouseEvent.MOUSE_DOWN, new MouseEventCallable(onContinue));
	}
}
