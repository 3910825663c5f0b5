using System;

/// <summary>
/// After a lost battle: the end-win screen's continue (or back) on to the shop, on its own symbol,
/// with the progress saved.
/// </summary>
[Serializable]
public class EndLoseScreen : EndWinScreen
{
	public override void Init(MetaObject metaObject, Game context)
	{
		base.Init(metaObject, context);
		FileManager.getinstance().SaveToExternalAPI();
	}

	public override FlashAnimation CreateVisual()
	{
		return AnimationManager.getinstance().CreateAnimation(SK_AnimationFactory.ID_ENDLOSE_SCREEN);
	}
}
