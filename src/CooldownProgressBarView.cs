/*
 * Shows a cooldown bar with a warning light, and can blink the bar repeatedly while flash mode is
 * on. Each blink's end callback calls Blink again, so the chain continues only while flash mode
 * stays set.
 */
using System;
using UnityScript.Lang;
using Dalmeno;

[Serializable]
public class CooldownProgressBarView : ProgressBarView
{
	public bool _flashMode;
	private bool _blinking;

	public CooldownProgressBarView(MovieClip visual) : base(visual)
	{
	}

	public override void SetPrct(double n)
	{
		base.SetPrct(n);
		if (!(n >= 0.20f))
		{
			// Below 0.2, each call advances the light one frame and wraps to frame 1 after the
			// last frame; at 0.2 or above, it rests on frame 4.
			if (criticLight.currentFrame < criticLight.totalFrames)
			{
				criticLight.nextFrame();
			}
			else
			{
				criticLight.gotoAndStop(1);
			}
		}
		else
		{
			criticLight.gotoAndStop(4);
		}
	}

	public void FlashMode(bool b)
	{
		_flashMode = b;
		// A blink still running goes on by itself; a second chain is not started.
		if (!_blinking) Blink();
	}

	private void Blink()
	{
		// Copying _flashMode here ends the chain when flash mode is switched off, because the next
		// callback clears _blinking and starts no new blink.
		_blinking = _flashMode;
		if (_flashMode == true)
		{
			var blink = UIEffectBlinking.Create(bar, 30, 16777215u);
			var refBlink = new Callback(new BlinkCallable(this), this, (UnityScript.Lang.Array)null);
			blink.endCallback = refBlink;
		}
	}

	public Dalmeno.MovieClip hpPanel
	{
		get { return visual.getChildByName("cooldownPanel") as Dalmeno.MovieClip; }
	}

	public override Dalmeno.MovieClip bar
	{
		get { return hpPanel.getChildByName("bar") as Dalmeno.MovieClip; }
	}

	public Dalmeno.MovieClip criticLight
	{
		get { return visual.getChildByName("lightMc") as Dalmeno.MovieClip; }
	}

	private class BlinkCallable : Boo.Lang.ICallable
	{
		private readonly CooldownProgressBarView _owner;

		public BlinkCallable(CooldownProgressBarView owner)
		{
			_owner = owner;
		}

		public object Call(object[] args)
		{
			_owner.Blink();
			return null;
		}
	}
}
