/*
 * Pause menu built on the options screen that adds restart and quit buttons, each guarded by a
 * confirmation box. Pressing a button opens a question box whose yes-callback closes this screen,
 * and only the close callback then acts: restart unpauses and transitions back into play, while
 * quit calls the lose path. Both fade out the music and hide the menu content. Init wires the two
 * buttons and RemoveListeners unwires them with fresh wrappers, which match because the callable
 * wrappers compare their wrapped delegates.
 */
using System;

[Serializable]
public class PauseScreen : OptionsScreen
{
	public PauseScreen()
	{
	}

	public MovieClip restartBtn
	{
		get
		{
			return visual.getChildByName("restartBtn") as MovieClip;
		}
	}

	public MovieClip quitBtn
	{
		get
		{
			return visual.getChildByName("quitBtn") as MovieClip;
		}
	}

	public override void Init(MetaObject metaObject, Game context)
	{
		base.Init(metaObject, context);
		restartBtn.addEventListener(MouseEvent.MOUSE_DOWN, new MouseEventCallable(onRestart));
		quitBtn.addEventListener(MouseEvent.MOUSE_DOWN, new MouseEventCallable(onQuit));
		InitOkBtn(restartBtn);
		InitOkBtn(quitBtn);
	}

	public override void RemoveListeners()
	{
		base.RemoveListeners();
		restartBtn.removeEventListener(MouseEvent.MOUSE_DOWN, new MouseEventCallable(onRestart));
		quitBtn.removeEventListener(MouseEvent.MOUSE_DOWN, new MouseEventCallable(onQuit));
	}

	public override void Refresh()
	{
		base.Refresh();
		// Runs after base.Refresh, so the frame chosen here is the one left showing on the title
		// clip.
		titleMc.gotoAndStop(2);
	}

	/// <summary>
	/// Cancelling resumes play and hides the menu's content; restart and quit resume or end it in
	/// their own close callbacks instead.
	/// </summary>
	public override void onClosedByCancel()
	{
		SK_Game.getinstance().Pause(false);
		ShowContent(false);
	}

	private void onRestart(MouseEvent @event)
	{
		SK_ScreenManager.ShowMsgBox(SK_TextFactory.ID_QUESTION_RESTART, new Callback(new ActionCallable(onRestartYes), this, null), null, QuestionBoxScreen.TYPE_AUTO);
	}

	public void onQuit(MouseEvent @event)
	{
		SK_ScreenManager.ShowMsgBox(SK_TextFactory.ID_QUESTION_QUIT, new Callback(new ActionCallable(onQuitYes), this, null), null, QuestionBoxScreen.TYPE_AUTO);
	}

	private void onRestartYes()
	{
		// Closing first and deferring the restart to onClosedRestart means the game is unpaused
		// and reloaded only once this screen's close has finished.
		Close(false, new Callback(new ActionCallable(onClosedRestart), this, null), false);
	}

	public void onClosedRestart()
	{
		SK_Game.getinstance().Pause(false);
		SK_ScreenManager.TransitionIngame(null);
		Jukebox.getinstance().FadeAllMusicToDestroy(36);
		ShowContent(false);
	}

	private void onQuitYes()
	{
		Close(false, new Callback(new ActionCallable(onClosedQuit), this, null), false);
	}

	public void onClosedQuit()
	{
		SK_Game.getinstance().CallLose(false);
		Jukebox.getinstance().FadeAllMusicToDestroy(36);
		ShowContent(false);
	}

	public override void ShowContent(bool b)
	{
		base.ShowContent(b);
		restartBtn.visible = b;
		quitBtn.visible = b;
	}

	public override FlashAnimation CreateVisual()
	{
		return AnimationManager.getinstance().CreateAnimation(SK_AnimationFactory.ID_PAUSE_SCREEN);
	}
}
