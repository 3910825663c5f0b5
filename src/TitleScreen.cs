/*
 * The title screen: Init starts a fade to the menu music, adds the social-share and sponsor-logo
 * views, and wires the play button. Play hands the screen to SK_ScreenManager.Transition toward
 * the game-selection screen, with no mid-transition callback.
 */
using System;

/// <summary>
/// The title: the menu music, play (on to the save slots through a transition), the sponsor logo
/// and the share buttons.
/// </summary>
[Serializable]
public class TitleScreen : SK_Screen
{
	private SocialShareView _socialShareView;
	private SponsorLogoView _sponsorLogoView;

	public override void Init(MetaObject metaObject, Game context)
	{
		base.Init(metaObject, context);
		// The music change is asked for on every Init, so coming back to the title fades to the
		// menu music again.
		Jukebox.getinstance().FadeToMusic(SK_SfxFactory.ID_MUSIC_UI);
		playBtn.addEventListener(MouseEvent.MOUSE_DOWN, new MouseEventCallable(onPlay));
		InitOkBtn(playBtn);
		_socialShareView = new SocialShareView(visual.getChildByName("socialShareView") as MovieClip);
		_sponsorLogoView = new SponsorLogoView(visual.getChildByName("sponsorLogoView") as MovieClip);
		AddViews(_socialShareView);
		AddViews(_sponsorLogoView);
	}

	public override FlashAnimation CreateVisual()
	{
		return AnimationManager.getinstance().CreateAnimation(SK_AnimationFactory.ID_TITLE_SCREEN);
	}

	private MovieClip playBtn
	{
		get { return visual.getChildByName("playBtn") as MovieClip; }
	}

	private void onPlay(MouseEvent e)
	{
		SK_ScreenManager.Transition(this, SK_ScreenFactory.ID_GAMESELECTION_SCREEN, null);
	}

	public override void RemoveListeners()
	{
		base.RemoveListeners();
		// Only play gets a listener here, so only play's listener is removed; the base call
		// handles the rest.
		playBtn.removeEventListener(MouseEvent.MOUSE_DOWN, new MouseEventCallable(onPlay));
	}
}
