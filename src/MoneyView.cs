/*
 * Shows the player's gold and opens the more-gold screen from a plus button. Child clips are
 * looked up by name on each access. Refresh rewrites the amount from the saved game progress, and
 * the constructor stores the screen that the transition starts from.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class MoneyView : ObjectView
{
	private SK_Screen _crntScreen;

	public virtual MovieClip moneyMc
	{
		get
		{
			return visual.getChildByName("moneyMc") as MovieClip;
		}
	}

	public virtual TextField moneyTxt
	{
		get
		{
			return moneyMc.getChildByName("moneyTxt") as TextField;
		}
	}

	public virtual MovieClip plusBtn
	{
		get
		{
			return moneyMc.getChildByName("plusBtn") as MovieClip;
		}
	}

	public MoneyView(MovieClip visual, SK_Screen crntScreen)
		: base(visual)
	{
		// The listener can be attached before the screen is stored because it only runs on a later
		// click.
		plusBtn.addEventListener(MouseEvent.MOUSE_DOWN, onPlus);
		_crntScreen = crntScreen;
	}

	public void onPlus(MouseEvent @event)
	{
		SK_ScreenManager.TransitionToMoreGold(_crntScreen);
	}

	public override void Refresh()
	{
		base.Refresh();
		// Concatenating with an empty string turns the gold number into text.
		moneyTxt.text = SK_GameProgress.getGameProgess().metaHeroProgress.gold + string.Empty;
	}
}
