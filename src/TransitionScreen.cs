using System;

/// <summary>
/// The curtain between two screens: it covers the screen (its opening frames), then at the middle
/// closes the screen it comes from, shows the screen it goes to, runs the callback it was given
/// (SK_ScreenManager's, with its (to, callback) parameters) and uncovers (its closing frames).
/// </summary>
[Serializable]
public class TransitionScreen : SK_Screen
{
	private SK_Screen _from;
	private int _to = -1;
	private Callback _mid;
	private bool _swapped;

	/// <summary>The middle of the symbol's 10 frames (a plain value: nothing gives it).</summary>
	protected override int idleFrame
	{
		get { return 5; }
	}

	public override FlashAnimation CreateVisual()
	{
		return AnimationManager.getinstance().CreateAnimation(SK_AnimationFactory.ID_TRANSITION_SCREEN);
	}

	public void SetMeta(SK_Screen from, int to, Callback mid)
	{
		_from = from;
		_to = to;
		_mid = mid;
	}

	public override void Init(MetaObject metaObject, Game context)
	{
		base.Init(metaObject, context);
		BlockMouseInput();
	}

	/// <summary>
	/// Covered: the swap happens once, then the curtain plays out and removes itself.
	/// </summary>
	public override void ShowIdle(MainGame context)
	{
		base.ShowIdle(context);
		if (_swapped)
			return;
		_swapped = true;
		if (_from != null)
			_from.Close(true, null, true);
		// The screen gone to is the current one, which TransitionToBuyMore and
		// CloseMoreGoldScreen leave.
		SK_ScreenManager.ShowScreenAndSetCrnt(_to);
		if (_mid != null)
			_mid.DoCallback();
		// Back on top of the screen just shown, for the rest of the curtain.
		RemoveBlockMouseInput();
		BlockMouseInput();
		Close(true, null, false);
	}
}
