using System;

/// <summary>
/// The three save slots: play on a slot makes its progress the one played and goes on to the
/// shop; menu goes back to the title.
/// </summary>
[Serializable]
public class GameSelectionScreen : SK_Screen
{
	private GameProgressView[] _slots;

	public override FlashAnimation CreateVisual()
	{
		return AnimationManager.getinstance().CreateAnimation(SK_AnimationFactory.ID_GAMESELECTION_SCREEN);
	}

	public override void Init(MetaObject metaObject, Game context)
	{
		base.Init(metaObject, context);
		// No slot is played while the slots show: what saves here (an erase, the options) writes none.
		FileManager.getinstance().crntGameProgress = null;
		_slots = new GameProgressView[FileManager.NUM_SLOTS];
		for (int i = 0; i < _slots.Length; i++)
		{
			_slots[i] = new GameProgressView(visual.getChildByName("slot" + i) as MovieClip, new Callback(new IntCallable(onPlay), this, null));
			_slots[i].SetSlot(i);
			InitOkBtn(_slots[i].playBtn);
			InitOkBtn(_slots[i].eraseBtn);
			AddViews(_slots[i]);
		}
		menuBtn.addEventListener(MouseEvent.MOUSE_DOWN, new MouseEventCallable(onMenu));
		InitOkBtn(menuBtn);
		Refresh();
	}

	private MovieClip menuBtn
	{
		get { return visual.getChildByName("menuBtn") as MovieClip; }
	}

	private void onPlay(int slot)
	{
		if (ScreenManager.getinstance().GetNbActiveById(SK_ScreenFactory.ID_TRANSITION_SCREEN) > 0)
			return;
		FileManager.getinstance().SelectGameProgress(slot);
		SK_ScreenManager.Transition(this, SK_ScreenFactory.ID_SHOP_SCREEN, null);
	}

	public void onMenu(MouseEvent e)
	{
		SK_ScreenManager.Transition(this, SK_ScreenFactory.ID_TITLE_SCREEN, null);
	}

	public override void RemoveListeners()
	{
		base.RemoveListeners();
		menuBtn.removeEventListener(MouseEvent.MOUSE_DOWN, new MouseEventCallable(onMenu));
	}
}
