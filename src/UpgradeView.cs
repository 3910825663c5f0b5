/*
 * Shows an upgrade bar, a buy button and a cost label. Refresh sets the bar to its first frame and
 * writes a localized cost label followed by the text from Utils.PutVirgules for 0.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;

[Serializable]
public class UpgradeView : ObjectView
{
	public virtual MovieClip upgradeBar
	{
		get
		{
			return visual.getChildByName("upgradeBar") as MovieClip;
		}
	}

	public virtual MovieClip buyBtn
	{
		get
		{
			return visual.getChildByName("buyBtn") as MovieClip;
		}
	}

	public virtual TextField costTxt
	{
		get
		{
			return visual.getChildByName("costTxt") as TextField;
		}
	}

	public UpgradeView(MovieClip visual)
		: base(visual)
	{
	}

	public override void Refresh()
	{
		base.Refresh();
		upgradeBar.gotoAndStop(1);
		costTxt.text = TextFactory.getinstance().GetMsg(SK_TextFactory.ID_COST) + " : " + Utils.PutVirgules(0);
	}
}
