/*
 * Drives a recharging power button for one of three power types, with the charge _prct running
 * from 0 to 1. InitCooldown sets the per-frame gain from the hero's level for that power and fills
 * the charge. Update adds that gain each unpaused frame and calls Refresh, which shows the button
 * when the charge is full and an eight-segment meter otherwise. Pressing the button runs the
 * callback only while the button is visible; callers reset the charge through SetPrct.
 */
using UnityEngine;
using System;
using Boo.Lang;
using Boo.Lang.Runtime;

[System.Serializable]
public class PowerView : ObjectView
{
	
	public static int HEALTH_POWERVIEW = 0;
	public static int EMP_POWERVIEW = 1;
	public static int GRENADE_POWERVIEW = 2;
	
	
	
	private double _prct = 0;
	private Callback _callback = null;
	
	
	private double _cooldownReduce = 0;
	private int _type = 0;
	
	private bool _notInitialized = false;
	
	public PowerView(MovieClip visual, Callback c, int type):base(visual)
	{
	
	// The eight meter segments are looked up once here; GetQuart reads this cache, so i must be 0
	// to 7.
	_quarts = new MovieClip[8];
	
	// A new view starts fully charged, with no recharge rate until InitCooldown runs.
	_prct = 1;
	
	btn.addEventListener(MouseEvent.MOUSE_DOWN, new CallableDelegate(new Action<MouseEvent>(onBtn)));
	
	_callback = c;
	
	_type = type;
	
	_cooldownReduce = 0;
	
	_quarts[0] = quart0;
	_quarts[1] = quart1;
	_quarts[2] = quart2;
	_quarts[3] = quart3;
	_quarts[4] = quart4;
	_quarts[5] = quart5;
	_quarts[6] = quart6;
	_quarts[7] = quart7;
	
	
	
	}
	
	public void InitCooldown ()
	{
	float powerTime = 0;
	
	int i;
	
	// Progress levels are 1-based while the arrays are 0-based; level 0 or lower leaves powerTime at 0,
	// so the power never recharges.
	if (_type == HEALTH_POWERVIEW)
	{
		
		i = SK_GameProgress.getGameProgess().metaHeroProgress.metaConsHealth.value - 1;
		
		if (i >=0)
		{
		powerTime = RuntimeServices.UnboxSingle(MiscConstants.HP_POWER_TIME_ARRAY[i]);
		}
		
	}
	else if (_type == EMP_POWERVIEW)
	{
		
		i = SK_GameProgress.getGameProgess().metaHeroProgress.metaConsFreeze.value - 1;
		
		if (i >=0)
		{
		powerTime = RuntimeServices.UnboxSingle(MiscConstants.EMP_POWER_TIME_ARRAY[i]);
		}
		
	}
	else if (_type == GRENADE_POWERVIEW)
	{
		
		i = SK_GameProgress.getGameProgess().metaHeroProgress.metaConsGrenade.value - 1;
		
		if (i >=0)
		{
		powerTime = RuntimeServices.UnboxSingle(MiscConstants.GRENADE_POWER_TIME_ARRAY[i]);
		}
		
	}
	
	// Charge added per frame; for example powerTime = 36 gives 0.01, a full recharge in 100 frames.
	_cooldownReduce = powerTime/100/36;
	_prct = 1;
	}
	
	public override void Destroy ()
	{
		base.Destroy();
		
		btn.removeEventListener(MouseEvent.MOUSE_DOWN, new CallableDelegate(new Action<MouseEvent>(onBtn)));
	}
	
	public void SetPrct(double p)
	{
	_prct = p;
	}
	
	private void onBtn(MouseEvent e)
	{
	activate();
	}
	
	public void activate ()
	{
	// The button is hidden while charging, so this also blocks use before the charge is full.
	if (btn.visible == true && _callback!=null)
	{
	_callback.DoCallback();
	}
	}
	
	public override void Refresh ()
	{
	
	base.Refresh();
	

	
	if (_prct>=1)
	{
	
	// The button's up animation replays only on the frame it reappears, not on every full frame.
	if (btn.visible == false)
	{
		
	btn.gotoAndPlay("up");
		
		
	}
	btn.visible = true;
	meterMc.visible = false;
	
	
	}
	else
	{
	
		btn.visible = false;
		meterMc.visible = true;
	
	
	}
	
	float step = 0.125f;
	// Each segment covers an eighth of the charge; for _prct 0.3, segments 0 and 1 are full,
	// segment 2 gets 0.4 of its frames and the rest are hidden.
	for (int i=0; i<8; i++)
	{
	MovieClip q = GetQuart(i);
	
	float pr = (float)((_prct - step*i) / step);
	pr = Math.min(Math.max(pr,0f),1f);
	// Frame numbers start at 1, so an empty segment stops on frame 1.
	int frame = (int)Math.max(1f,pr*q.totalFrames);
	q.gotoAndStop(frame);
	
	q.visible = (pr > 0);
	}
	
	
	}
	
	public override void Update()
	{
		// Cooldown is paused while the options screen is on or the game is paused.
		if (SK_Game.getinstance().optionScreenIsOn==true || SK_Game.getinstance().isPaused)
		{
			return;
		}
		
		base.Update();
		
		
		_prct += _cooldownReduce;
		// The clamp keeps the charge at exactly 1 once full, so the full state in Refresh holds
		// steady.
		if (_prct>1)
		{
		_prct = 1;
		}
		
		Refresh();
	}
	
	public ButtonSelect btn
	{
		get { return this.visual.getChildByName("btn") as ButtonSelect; }
	}
	
	public MovieClip meterMc
	{
		get { return this.visual.getChildByName("meterMc") as MovieClip; }
	}
	
	public MovieClip quart0
	{
		get { return meterMc.getChildByName("quart0") as MovieClip; }
	}
	
	public MovieClip quart1
	{
		get { return meterMc.getChildByName("quart1") as MovieClip; }
	}
	
	public MovieClip quart2
	{
		get { return meterMc.getChildByName("quart2") as MovieClip; }
	}
	
	public MovieClip quart3
	{
		get { return meterMc.getChildByName("quart3") as MovieClip; }
	}
	
	public MovieClip quart4
	{
		get { return meterMc.getChildByName("quart4") as MovieClip; }
	}
	
	public MovieClip quart5
	{
		get { return meterMc.getChildByName("quart5") as MovieClip; }
	}
	
	public MovieClip quart6
	{
		get { return meterMc.getChildByName("quart6") as MovieClip; }
	}
	
	public MovieClip quart7
	{
		get { return meterMc.getChildByName("quart7") as MovieClip; }
	}
	
	public MovieClip GetQuart(int i)
	{
		return _quarts[i];
	}
	
	public double prct
	{
		get { return _prct; }
	}
	
	private MovieClip[] _quarts;
}
