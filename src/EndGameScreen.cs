using System;

/// <summary>
/// The end of the game, after the wave 30 finale: the final dialog plays on its backdrop, then the
/// end message; its OK goes on to the end-win screen.
/// </summary>
[Serializable]
public class EndGameScreen : SK_Screen
{
	private DialogView _dialogView;
	private bool _msgShown;

	public override void Init(MetaObject metaObject, Game context)
	{
		base.Init(metaObject, context);
		_msgShown = false;
		_dialogView = new DialogView(visual);
		_dialogView.nextSentenceCallback = new Callback(new ActionCallable(onNextSentence), this, null);
		AddViews(_dialogView);
		_dialogView.StartDialog(MetaDialogEnum.DIALOG_END_GAME);
	}

	public override FlashAnimation CreateVisual()
	{
		return AnimationManager.getinstance().CreateAnimation(SK_AnimationFactory.ID_END_BG);
	}

	private void onNextSentence()
	{
		if (_dialogView.isLastSentence)
			onEndMsg();
	}

	/// <summary>The dialog is over (or skipped with back): the end message, once.</summary>
	public void onEndMsg()
	{
		if (_msgShown)
			return;
		_msgShown = true;
		SK_ScreenManager.ShowMsgBox(SK_TextFactory.ID_MSG_END_GAME, new Callback(new ActionCallable(onMsgOk), this, null), null, QuestionBoxScreen.TYPE_OK);
	}

	private void onMsgOk()
	{
		SK_ScreenManager.Transition(this, SK_ScreenFactory.ID_ENDWIN_SCREEN, null);
	}
}
