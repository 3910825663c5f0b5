using System;

/// <summary>
/// The popup of a trophy just won: its medal (AchievementView) and gold reward show for a while;
/// then the trophy is recorded as done, its mission slot takes the next mission, the reward is
/// paid, all is saved, and the end callback runs (AchievementManager shows the next queued popup).
/// </summary>
[Serializable]
public class AchPopupScreen : SK_Screen
{
	/// <summary>How long the popup shows, in frames (a plain value: nothing gives it).</summary>
	[NonSerialized]
	public static int SHOW_FRAMES = 90;

	private AchievementView _achievementView;
	private ModelTrophy _trophy;
	private Callback _end;
	private int _wait;

	public override FlashAnimation CreateVisual()
	{
		return AnimationManager.getinstance().CreateAnimation(SK_AnimationFactory.ID_ACHPOPUP_SCREEN);
	}

	public override void Init(MetaObject metaObject, Game context)
	{
		base.Init(metaObject, context);
		_achievementView = new AchievementView(visual.getChildByName("achievementView") as MovieClip);
		AddViews(_achievementView);
	}

	public void ShowAch(ModelTrophy m, Callback end)
	{
		_trophy = m;
		_end = end;
		_wait = SHOW_FRAMES;
		_achievementView.SetModelTrophy(m);
		_achievementView.moneyTxt.text = m.reward + "";
		Jukebox.getinstance().PlaySound(SK_SfxFactory.ID_SFX_LVLPROGRESS);
	}

	public override void ShowIdle(MainGame context)
	{
		base.ShowIdle(context);
		if (_trophy == null || --_wait != 0)
			return;
		AchievementManager manager = AchievementManager.getInstance();
		int index = manager.GetMissionIndex(_trophy);
		if (index >= 0)
		{
			manager.CloseAchievement(index);
			manager.GetNextMission(index);
		}
		SK_GameProgress.getGameProgess().metaHeroProgress.gold += _trophy.reward;
		FileManager.getinstance().SaveToExternalAPI();
		ScreenManager.getinstance().RefreshAll();
		Close(true, _end, false);
	}
}
