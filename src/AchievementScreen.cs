/*
 * Opens the missions overlay. Init builds the trophy view from the visual's named clip, hooks the
 * close button to a press and blocks mouse input beneath. A press on close detaches that listener,
 * then closes the screen with no end callback.
 */
using System;

/// <summary>
/// The missions overlay: every trophy's medal (TrophySelectorView) and the hovered one's title;
/// close takes it away.
/// </summary>
[Serializable]
public class AchievementScreen : SK_Screen
{
	private TrophySelectorView _trophySelectorView;

	public override FlashAnimation CreateVisual()
	{
		return AnimationManager.getinstance().CreateAnimation(SK_AnimationFactory.ID_MICROGOAL_POPUP);
	}

	public override void Init(MetaObject metaObject, Game context)
	{
		base.Init(metaObject, context);
		_trophySelectorView = new TrophySelectorView(visual.getChildByName("trophySelectorView") as MovieClip, this);
		AddViews(_trophySelectorView);
		closeBtn.addEventListener(MouseEvent.MOUSE_DOWN, new MouseEventCallable(onClose));
		InitOkBtn(closeBtn);
		BlockMouseInput();
		Refresh();
	}

	/// <summary>
	/// Looked up by name on every access, so Init and RemoveListeners both reach whatever clip
	/// named closeBtn the visual holds at that moment.
	/// </summary>
	private MovieClip closeBtn
	{
		get { return visual.getChildByName("closeBtn") as MovieClip; }
	}

	private void onClose(MouseEvent e)
	{
		RemoveListeners();
		Close(true, null, false);
	}

	public override void RemoveListeners()
	{
		base.RemoveListeners();
		closeBtn.removeEventListener(MouseEvent.MOUSE_DOWN, new MouseEventCallable(onClose));
	}
}
