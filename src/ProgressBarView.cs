/*
 * Draws a bar whose horizontal scale follows a target fraction set by SetPrct.
 */
using System;

[Serializable]
public class ProgressBarView : ObjectView
{
	private double _goto;

	private double _flash;

	public double speed;

	public virtual MovieClip bar
	{
		get
		{
			return visual.getChildByName("bar") as MovieClip;
		}
	}

	public ProgressBarView(MovieClip visual)
		: base(visual)
	{
		speed = 0.05f;
	}

	public virtual void SetPrct(double n)
	{
		_goto = n;
	}

	public void Flash()
	{
		UIEffectBlinking.Create(bar, 30, 16777215u);
	}

	public override void Refresh()
	{
		base.Refresh();
		// Refresh jumps straight to the target.
		bar.scaleX = (float)_goto;
	}

	public override void Update()
	{
		base.Update();
		// Each Update closes a speed fraction of the remaining gap, so with scale 0, target 1 and
		// speed 0.05, one Update gives 0.05.
		bar.scaleX = (float)(bar.scaleX + (_goto - bar.scaleX) * speed);
	}
}
