/*
 * Shows the current wave number, one past the completed waves, so 3 completed waves show 4.
 */
using System;


using Boo.Lang;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

[Serializable]
public class WaveView : ObjectView
{
	
	public WaveView(MovieClip visual):base( visual )
	{
	}
	
	public override void Refresh ()
	{
	
	base.Refresh();
	
	
	// Before the game is initialized, the text is left as it was.
	if (!SK_Game.getinstance ().isInit)
	{
	return;
	}
	
	waveTxt.text = SK_GameProgress.getGameProgess().metaHeroProgress.waveCompleted + 1 +""; 
	
	}
	
	/// <summary>
	/// Update only forwards to the base class; the text changes only through Refresh.
	/// </summary>
	public override void Update ()
	{
		base.Update();
	}
	
	public TextField waveTxt
	{
		get { return this.visual.getChildByName("waveTxt") as TextField; }
	}
	
	public MovieClip bossMc
	{
		get { return this.visual.getChildByName("bossMc") as MovieClip; }
	}
	
	public MovieClip meterMc
	{
		get { return this.visual.getChildByName("meterMc") as MovieClip; }
	}
}
