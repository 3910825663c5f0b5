/*
 * Turns a clip into a drag slider whose value, a fraction from 0 to 1, picks which frame of the
 * clip is shown. Pressing on the clip attaches move and release listeners to the stage, so
 * dragging keeps working when the pointer leaves the clip. Each move sets the value and fires the
 * callback; release removes the stage listeners.
 */
using System;
using Boo.Lang.Runtime;

[Serializable]
public class Slider
{
	private MovieClip _visual;

	private Callback _slideCallback;

	private double _prct;

	private Stage _stage;

	public virtual double prct
	{
		get
		{
			return _prct;
		}
		set
		{
			// Clamps to the range 0 to 1, then redraws.
			_prct = Math.max(0, Math.min(1, (float)value));
			UpdateVisual();
		}
	}

	public Slider(MovieClip visual, Callback slideCallback)
	{
		_prct = 1;
		_visual = visual;
		_visual.addEventListener(MouseEvent.MOUSE_DOWN, onClickSlider);
		_visual.buttonMode = true;
		_slideCallback = slideCallback;
		UpdateVisual();
	}

	public virtual void Refresh()
	{
		UpdateVisual();
		_slideCallback.DoCallback();
	}

	public virtual void Destroy()
	{
		_visual.removeEventListener(MouseEvent.MOUSE_DOWN, onClickSlider);
		// Called with null to drop any stage listeners left from a drag that is still in progress.
		StopSoundSlider(null);
		_stage = null;
		_visual = null;
		_slideCallback.Destroy();
		_slideCallback = null;
	}

	private void UpdateVisual()
	{
		// Maps 0 to frame 1 and 1 to the last frame; with 11 frames, 0.5 gives floor(0.5 × 10 + 1)
		// = 6.
		int gotoFrame = (int)Math.floor((float)(prct * (_visual.totalFrames - 1) + 1));
		_visual.gotoAndStop(gotoFrame);
	}

	private void onClickSlider(MouseEvent @event)
	{
		if (_stage == null)
		{
			_stage = _visual.stage;
		}
		_stage.addEventListener(MouseEvent.MOUSE_MOVE, SetPrctOnMove);
		_stage.addEventListener(MouseEvent.MOUSE_UP, StopSoundSlider);
		// Applies the press position at once, before any move happens.
		SetPrctOnMove(null);
	}

	private void StopSoundSlider(FlashEvent e)
	{
		if (_stage != null)
		{
			_stage.removeEventListener(MouseEvent.MOUSE_MOVE, SetPrctOnMove);
			_stage.removeEventListener(MouseEvent.MOUSE_UP, StopSoundSlider);
		}
	}

	private void SetPrctOnMove(FlashEvent e)
	{
		// The pointer x is divided by the clip's unscaled width, plus one frame's share, before
		// the setter clamps it.
		prct = _visual.mouseX / (_visual.width / _visual.scaleX) + 1f / _visual.totalFrames;
		_slideCallback.DoCallback();
	}
}
