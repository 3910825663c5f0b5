/*
 * Shows one save slot as either a new-game marker or the next wave to play, with play and erase
 * buttons. The constructor hooks mouse-down on both buttons and Destroy unhooks them. SetSlot must
 * run before Refresh, which reads the cached progress. Play hands the slot number to the given
 * callback, while erase asks for confirmation and then clears and saves that slot.
 */
using System;

[System.Serializable]
public class GameProgressView : ObjectView
{
	private int _slot;

	private SK_GameProgress _gameProgress;

	private Callback _onPlayCallback;

	public GameProgressView(MovieClip visual, Callback onPlayCallback)
		: base(visual)
	{
		playBtn.addEventListener(MouseEvent.MOUSE_DOWN, onPlay);
		eraseBtn.addEventListener(MouseEvent.MOUSE_DOWN, onErase);
		_onPlayCallback = onPlayCallback;
	}

	public override void Destroy()
	{
		base.Destroy();
		playBtn.removeEventListener(MouseEvent.MOUSE_DOWN, onPlay);
		eraseBtn.removeEventListener(MouseEvent.MOUSE_DOWN, onErase);
	}

	private void onPlay(MouseEvent @event)
	{
		// The callback is optional, so without one pressing play does nothing; it receives the
		// slot as its only parameter.
		if (_onPlayCallback != null)
			_onPlayCallback.DoCallbackWithParams(new UnityScript.Lang.Array(new object[] { _slot }));
	}

	private void onErase(MouseEvent @event)
	{
		// Nothing is erased here; onConfirmErase runs only after a yes in the question box.
		SK_ScreenManager.ShowMsgBox(SK_TextFactory.ID_QUESTION_ERASE_ALL, new Callback(onConfirmErase, this, null), null, QuestionBoxScreen.TYPE_YES_NO);
	}

	private void onConfirmErase()
	{
		Jukebox.getinstance().PlaySound(SK_SfxFactory.ID_SFX_GRENADE_EXPLOSION);
		ScreenManager.getinstance().CreateFlashScreen(16777215, 30);
		SK_GameProgress progress = (SK_GameProgress)FileManager.getinstance().GetGameProgress(_slot);
		progress.Clear();
		// Refresh reads isEmpty from the cached _gameProgress, so it is set here before redrawing.
		_gameProgress.isEmpty = true;
		Refresh();
		// Persists the cleared slot after the view has been updated.
		FileManager.getinstance().SaveToExternalAPI();
	}

	public void SetSlot(int slot)
	{
		// Caches the slot's progress for Refresh; the as cast leaves it null if the stored object
		// is not an SK_GameProgress.
		_gameProgress = FileManager.getinstance().GetGameProgress(slot) as SK_GameProgress;
		_slot = slot;
	}

	public override void Refresh()
	{
		base.Refresh();
		if (_gameProgress.isEmpty)
		{
			waveMc.visible = false;
			waveLbl.visible = false;
			newGameMc.visible = true;
			eraseBtn.visible = false;
		}
		else
		{
			waveMc.visible = true;
			waveLbl.visible = true;
			// Shows the wave to play next, one past the last completed, in both text fields: 4
			// completed shows 5.
			waveTxt0.text = waveTxt1.text = _gameProgress.metaHeroProgress.waveCompleted + 1 + "";
			newGameMc.visible = false;
			eraseBtn.visible = true;
		}
	}

	public MovieClip waveLbl
	{
		get
		{
			return visual.getChildByName("waveLbl") as MovieClip;
		}
	}

	public MovieClip waveMc
	{
		get
		{
			return visual.getChildByName("waveMc") as MovieClip;
		}
	}

	public TextField waveTxt0
	{
		get
		{
			return waveMc.getChildByName("txt0") as TextField;
		}
	}

	public TextField waveTxt1
	{
		get
		{
			return waveMc.getChildByName("txt1") as TextField;
		}
	}

	public MovieClip eraseBtn
	{
		get
		{
			return visual.getChildByName("eraseBtn") as MovieClip;
		}
	}

	public MovieClip newGameMc
	{
		get
		{
			return visual.getChildByName("newGameMc") as MovieClip;
		}
	}

	public MovieClip playBtn
	{
		get
		{
			return visual.getChildByName("playBtn") as MovieClip;
		}
	}

	public int slot
	{
		get
		{
			return _slot;
		}
	}
}
