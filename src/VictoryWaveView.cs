/*
 * Plays a wave marker's animation once, one frame per Update, then calls the given callback.
 */
using System;

[Serializable]
public class VictoryWaveView : ObjectView
{
	private bool _on;

	private bool _playAnim;

	private Callback _playAnimCallback;

	public VictoryWaveView(MovieClip visual)
		: base(visual)
	{
		_playAnim = false;
		// Starts on the first frame so the animation runs from the beginning.
		visualMc.gotoAndStop(1);
	}

	public void SetOnOff(bool on)
	{
		_on = on;
	}

	public void PlayAnim(Callback c)
	{
		_playAnim = true;
		_playAnimCallback = c;
		// Shows the marker even if the group's Refresh hid it.
		visual.visible = true;
	}

	public override void Update()
	{
		base.Update();
		if (_playAnim && visualMc.currentFrame < visualMc.totalFrames)
		{
			visualMc.nextFrame();
			// Clearing the callback after it runs means it fires only once.
			if (visualMc.currentFrame >= visualMc.totalFrames && _playAnimCallback != null)
			{
				_playAnimCallback.DoCallback();
				_playAnimCallback = null;
			}
		}
	}

	public override void Refresh()
	{
		base.Refresh();
	}
}
