using System;

/// <summary>
/// The first screen: shown while the game starts, it hands over to the title screen once it has
/// opened and been drawn.
/// </summary>
[Serializable]
public class LoadingScreen : SK_Screen
{
	private int _idleFrames;

	public override FlashAnimation CreateVisual()
	{
		return AnimationManager.getinstance().CreateAnimation(SK_AnimationFactory.ID_LOADING_SCREEN);
	}

	public override void ShowIdle(MainGame context)
	{
		base.ShowIdle(context);
		// The first idle frame is the one it is drawn on; the second leaves.
		if (++_idleFrames != 2) return;
		CloseToScreen(SK_ScreenFactory.ID_TITLE_SCREEN, null);
	}
}
