using System;

/// <summary>
/// Shown when the player leaves the game: it pauses the game under a screen-wide blocker until
/// resume is pressed, and then unpauses it unless it was paused already.
/// </summary>
[Serializable]
public class LostFocusScreen : SK_Screen
{
	private bool _wasPaused;

	public override FlashAnimation CreateVisual()
	{
		return AnimationManager.getinstance().CreateAnimation(SK_AnimationFactory.ID_LOSTFOCUS_SCREEN);
	}

	public override void Init(MetaObject metaObject, Game context)
	{
		base.Init(metaObject, context);
		_wasPaused = SK_Game.getinstance().isPaused;
		SK_Game.getinstance().Pause(true);
		BlockMouseInput();
		resumeBtn.addEventListener(MouseEvent.MOUSE_DOWN, new MouseEventCallable(onResume));
		InitOkBtn(resumeBtn);
	}

	private MovieClip resumeBtn
	{
		get { return visual.getChildByName("resumeBtn") as MovieClip; }
	}

	public void onResume(MouseEvent e)
	{
		RemoveListeners();
		Close(true, new Callback(onClosed), false);
	}

	private void onClosed()
	{
		if (!_wasPaused)
			SK_Game.getinstance().Pause(false);
	}

	public override void RemoveListeners()
	{
		base.RemoveListeners();
		resumeBtn.removeEventListener(MouseEvent.MOUSE_DOWN, new MouseEventCallable(onResume));
	}

	/// <summary>Shows the screen unless it is up already.</summary>
	public static void Show()
	{
		if (ScreenManager.getinstance().GetNbActiveById(SK_ScreenFactory.ID_LOSTFOCUS_SCREEN) <= 0)
			ScreenManager.getinstance().ShowScreen(SK_ScreenFactory.ID_LOSTFOCUS_SCREEN);
	}
}
