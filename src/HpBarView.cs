/*
 * Shows the hero's health as a progress bar built on the hpPanel child, passing Refresh and Update
 * on to it.
 */
using System;

[System.Serializable]
public class HpBarView : ObjectView
{
	private ProgressBarView _progressBarView;

	public HpBarView(MovieClip visual)
		: base(visual)
	{
		_progressBarView = new ProgressBarView(hpPanel);
	}

	public override void Refresh()
	{
		base.Refresh();
		_progressBarView.Refresh();
		// Each refresh puts the light clip on frame 3, then sets the bar from the hero's current
		// hpPrct.
		lightMc.gotoAndStop(3);
		_progressBarView.SetPrct(SK_Game.getinstance().hero.hpPrct);
	}

	public override void Update()
	{
		base.Update();
		_progressBarView.Update();
	}

	public MovieClip lightMc
	{
		get
		{
			return visual.getChildByName("lightMc") as MovieClip;
		}
	}

	public MovieClip hpPanel
	{
		get
		{
			return visual.getChildByName("hpPanel") as MovieClip;
		}
	}

	public MovieClip bar
	{
		get
		{
			return hpPanel.getChildByName("bar") as MovieClip;
		}
	}
}
