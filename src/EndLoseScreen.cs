using System;

/// <summary>
/// After a lost battle: the end-win screen (the progress saved, continue or back on to the shop),
/// on its own symbol.
/// </summary>
[Serializable]
public class EndLoseScreen : EndWinScreen
{
	public override FlashAnimation CreateVisual()
	{
		return AnimationManager.getinstance().CreateAnimation(SK_AnimationFactory.ID_ENDLOSE_SCREEN);
	}
}
