/*
 * Moves a boss head marker along a bar as the current level's wave manager reports completion. It
 * starts a warning light once, when less than 0.2 remains and a boss is set, and fades a flash on
 * the head after Flash is called. Refresh snaps the head to the end of the range, and Update eases
 * it toward its target.
 */
using System;
using Dalmeno;

[Serializable]
public class BossProgressBarView : ObjectView
{
	private double _flash;
	private float _minValue;
	private float _maxValue;
	private int _numberOfEnemy;
	private int _currentNumberOfEnemy;
	private bool _hasBoss;
	private bool _isFlashing;

	public BossProgressBarView(MovieClip visual) : base(visual)
	{
		_minValue = -135f;
		_maxValue = 130f;
		_isFlashing = false;
		_hasBoss = false;
	}

	public void Flash()
	{
		_flash = 1;
	}

	public override void Refresh()
	{
		base.Refresh();
		bossHead.x = (float)GetPosition(1);
	}

	private double GetPosition(double value)
	{
		// Maps 0..1 linearly onto -135..130, so 1 gives 130 and 0.5 gives -2.5.
		return value * (_maxValue - _minValue) + _minValue;
	}

	public override void Update()
	{
		base.Update();
		if (!Dalmeno.SK_Game.getinstance().isInit)
		{
			return;
		}
		var waveManager = Dalmeno.SK_Game.getinstance().levelEvent1.waveManager;
		float dist = (float)(waveManager.lvlPrctCompletion);
		if(dist < 0.20f && _hasBoss == true && !_isFlashing)
		{
			criticLight.gotoAndPlay(1);
			_isFlashing = true;
		}
		
		// Covers 5% of the remaining gap per update, so with completion 0.4 the head eases toward
		// GetPosition(0.6) = 24.
		bossHead.x = (float)(bossHead.x + (GetPosition(1 - dist) - bossHead.x) * 0.05f);

		if (!(_flash <= 0))
		{
			// Starting from 1, the flash reaches zero after about ten updates.
			_flash -= 0.1f;
			Utils.SetColor(bossHead, (float)(_flash * 255), (float)(_flash * 255), (float)(_flash * 255), 1f, 1f, 1f, 1f, 1f);
		}
	}

	public int currentNbOfEnemy
	{
		get { return _currentNumberOfEnemy; }
		set { _currentNumberOfEnemy = value; }
	}

	public int nbOfEnemy
	{
		get { return _numberOfEnemy; }
		set { _numberOfEnemy = value; }
	}

	public Dalmeno.DisplayObject bossHead
	{
		get { return visual.getChildByName("bossMc") as Dalmeno.DisplayObject; }
	}

	public Dalmeno.MovieClip criticLight
	{
		get { return visual.getChildByName("lightMc") as Dalmeno.MovieClip; }
	}

	public object hasBoss
	{
		set { _hasBoss = Boo.Lang.Runtime.RuntimeServices.UnboxBoolean(value); }
	}
}
