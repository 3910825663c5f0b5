using System;

/// <summary>
/// After a won wave (through the victory screen): the progress is saved with all the battle added
/// (the battle ends as this screen comes), and continue, or back, leads on to the shop.
/// </summary>
[Serializable]
public class EndWinScreen : SK_Screen
{
	private SocialShareView _socialShareView;

	public override void Init(MetaObject metaObject, Game context)
	{
		base.Init(metaObject, context);
		// Back among the menus: their music, as on the title.
		Jukebox.getinstance().FadeToMusic(SK_SfxFactory.ID_MUSIC_UI);
		continueBtn.addEventListener(MouseEvent.MOUSE_DOWN, new MouseEventCallable(onBack));
		InitOkBtn(continueBtn);
		_socialShareView = new SocialShareView(visual.getChildByName("socialShareView") as MovieClip);
		AddViews(_socialShareView);
		FileManager.getinstance().SaveToExternalAPI();
	}

	public override FlashAnimation CreateVisual()
	{
		return AnimationManager.getinstance().CreateAnimation(SK_AnimationFactory.ID_ENDWIN_SCREEN);
	}

	private MovieClip continueBtn
	{
		get { return visual.getChildByName("continueBtn") as MovieClip; }
	}

	public void onBack(MouseEvent e)
	{
		SK_ScreenManager.Transition(this, SK_ScreenFactory.ID_SHOP_SCREEN, null);
	}

	public override void RemoveListeners()
	{
		base.RemoveListeners();
		continueBtn.removeEventListener(MouseEvent.MOUSE_DOWN, new MouseEventCallable(onBack));
	}
}
