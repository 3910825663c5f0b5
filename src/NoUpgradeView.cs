/*
 * One numbered marker: the id goes into both text fields, and SetOnOff only stores the state that
 * the next Refresh draws.
 */
using System;


using Boo.Lang;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

[Serializable]
public class NoUpgradeView : ObjectView
{
	
	private uint ON_COLOR = 0xedecde; 
	private uint OFF_COLOR = 0x666565;
	
	
	private int _id = 0;
	private bool _on = false;
	
	public NoUpgradeView(MovieClip visual, int id):base(visual)
	{
	
	
	_id = id;
	
	}
	
	public void SetOnOff(bool on)
	{
	
	
	_on = on;
	
	
	}
	
	public override void Refresh()
	{
	
	base.Refresh();
	
	
	noTxt0.text = noTxt1.text = _id + "";
	
	// A lit marker shows frame 1 with ON_COLOR and an unlit one shows frame 2 with OFF_COLOR; only
	// noTxt0 changes color.
	if (_on == true)
	{
		visualMc.gotoAndStop(1);
		noTxt0.textColor = ON_COLOR;
	}
	else
	{
		visualMc.gotoAndStop(2);
		noTxt0.textColor = OFF_COLOR;
	}
	}
	
	public TextField noTxt0
	{
		get { return this.visual.getChildByName("noTxt0") as TextField; }
	}
	
	public TextField noTxt1
	{
		get { return this.visual.getChildByName("noTxt1") as TextField; }
	}
	
}
