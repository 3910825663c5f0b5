/*
 * A crate popup that pauses the game and blocks mouse input when it opens, then unpauses only once
 * Close has run its callback after continue is pressed.
 */
using System;

/// <summary>Shown when the hero breaks a crate: the game waits paused until continue.</summary>
[Serializable]
public class GotCrateScreen : SK_Screen
{
	public override FlashAnimation CreateVisual()
	{
		return AnimationManager.getinstance().CreateAnimation(SK_AnimationFactory.ID_GOTCRATE_SCREEN);
	}

	public override void Init(MetaObject metaObject, Game context)
	{
		base.Init(metaObject, context);
		SK_Game.getinstance().Pause(true);
		BlockMouseInput();
		continueBtn.addEventListener(MouseEvent.MOUSE_DOWN, new MouseEventCallable(onContinue));
		InitOkBtn(continueBtn);
	}

	private MovieClip continueBtn
	{
		get { return visual.getChildByName("continueBtn") as MovieClip; }
	}

	public void onContinue(MouseEvent e)
	{
		// Listeners go first, so presses during the closing run no second close.
		RemoveListeners();
		Close(true, new Callback(onClosed), false);
	}

	/// <summary>
	/// Passed to Close as its callback, so the game stays paused until the close finishes.
	/// </summary>
	private void onClosed()
	{
		SK_Game.getinstance().Pause(false);
	}

	public override void RemoveListeners()
	{
		base.RemoveListeners();
		continueBtn.removeEventListener(MouseEvent.MOUSE_DOWN, new MouseEventCallable(onContinue));
	}
}
