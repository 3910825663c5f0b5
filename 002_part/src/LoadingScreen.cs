using System;

/// <summary>
/// The first screen: shown while the game starts, it hands over to the title screen once it has
/// opened.
/// </summary>
[Serializable]
public class LoadingScreen : SK_Screen
{
	private bool _leaving;

	public override FlashAnimation CreateVisual()
	{
		return AnimationManager.getinstance().CreateAnimation(SK_AnimationFactory.ID_LOADING_SCREEN);
	}

	public override void ShowIdle(MainGame context)
	{
		base.ShowIdle(context);
		if (_leaving) return;
		_leaving = true;
		CloseToScreen(SK_ScreenFactory.ID_TITLE_SCREEN, null);
	}
}
