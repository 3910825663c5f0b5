/*
 * The between-waves shop screen, built from a ShopView and a MoneyView that share the whole
 * visual. It also wires three buttons: play starts the battle through
 * SK_ScreenManager.TransitionIngame, menu transitions to the game-selection screen, and medal
 * shows the mission overlay over this screen.
 */
using System;

/// <summary>
/// The upgrade shop between waves: the upgrades (ShopView) and the gold (MoneyView); play goes
/// into the battle, menu back to the save slots, the medal opens the missions overlay.
/// </summary>
[Serializable]
public class ShopScreen : SK_Screen
{
	private ShopView _shopView;
	private MoneyView _moneyView;

	public override FlashAnimation CreateVisual()
	{
		return AnimationManager.getinstance().CreateAnimation(SK_AnimationFactory.ID_SHOP_SCREEN);
	}

	public override void Init(MetaObject metaObject, Game context)
	{
		base.Init(metaObject, context);
		_shopView = new ShopView(visual, this);
		_moneyView = new MoneyView(visual, this);
		AddViews(_shopView);
		AddViews(_moneyView);
		// The money view's plus button gets the button setup, but this class adds no listener for
		// it.
		InitOkBtn(_moneyView.plusBtn);
		playBtn.addEventListener(MouseEvent.MOUSE_DOWN, new MouseEventCallable(onPlay));
		menuBtn.addEventListener(MouseEvent.MOUSE_DOWN, new MouseEventCallable(onMenu));
		medalBtn.addEventListener(MouseEvent.MOUSE_DOWN, new MouseEventCallable(onMedal));
		InitOkBtn(playBtn);
		InitOkBtn(menuBtn);
		InitOkBtn(medalBtn);
		Refresh();
	}

	private MovieClip playBtn
	{
		get { return visual.getChildByName("playBtn") as MovieClip; }
	}

	private MovieClip menuBtn
	{
		get { return visual.getChildByName("menuBtn") as MovieClip; }
	}

	private MovieClip medalBtn
	{
		get { return visual.getChildByName("medalBtn") as MovieClip; }
	}

	private void onMedal(MouseEvent e)
	{
		SK_ScreenManager.ShowMission(this);
	}

	private void onPlay(MouseEvent e)
	{
		// The listeners come off before the transition starts, so further presses on these buttons
		// no longer run their handlers while the battle loads.
		RemoveListeners();
		SK_ScreenManager.TransitionIngame(this);
	}

	public void onMenu(MouseEvent e)
	{
		// No callback is passed, so the transition only swaps screens.
		SK_ScreenManager.Transition(this, SK_ScreenFactory.ID_GAMESELECTION_SCREEN, null);
	}

	public override void RemoveListeners()
	{
		base.RemoveListeners();
		playBtn.removeEventListener(MouseEvent.MOUSE_DOWN, new MouseEventCallable(onPlay));
		menuBtn.removeEventListener(MouseEvent.MOUSE_DOWN, new MouseEventCallable(onMenu));
		// Each removal passes a new wrapper around the same handler, as each add in Init did.
		medalBtn.removeEventListener(MouseEvent.MOUSE_DOWN, new MouseEventCallable(onMedal));
	}
}
