/*
 * Shows a row of up to ten numbered upgrade markers built from the child clips numUpgrade0 to
 * numUpgrade9. SetUpgrade only stores how many are lit; Refresh lights that many, hides markers at
 * or past the hero's upgrade level cap and centres the visible ones.
 */
using System;


using Boo.Lang;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

[Serializable]
public class NoUpgradeGroupView : ObjectGroupView
{
	
	private int _num = 0;
	
	private int X_CENTER = 113;
	
	public NoUpgradeGroupView(MovieClip visual):base(visual)
	{
	
	 
	for (int i = 0;i<10;i++)
	{
	NoUpgradeView n = new NoUpgradeView(GetNumUpgrade(i),i+1);
	
	AddView(n);
	

	
	}
	}
	
	public void SetUpgrade(int num)
	{
	
	_num = num;
	
	
	}
	
	public override void Refresh()
	{
	
	base.Refresh();
	
	int width = 0;
	
	
	NoUpgradeView n = null;
	
	int i;
	for (i =0 ; i< views.length;i++)
	{
	
	n = views[i] as NoUpgradeView;
	
	n.SetOnOff(i<_num); 
	
	if (i<SK_GameProgress.getGameProgess().metaHeroProgress.upgradeLevelMax)
	{
	n.visual.visible = true;
	width+=1;
	}
	else
	{
	n.visual.visible = false;
	}
	
	}
	
	int step =27; 
	
	int totalWidth = width*step;
	
	// Markers sit 27 apart and the visible run is centred on X_CENTER; with a cap of 4, totalWidth
	// is 108, currentX is 59 and the markers sit at 59, 86, 113 and 140.
	int currentX = (int)(X_CENTER - totalWidth*0.5f);
	
	for (i=0 ; i< views.length;i++)
	{
	n = views[i] as NoUpgradeView;
	n.visual.x = currentX+ i*step;
	}
	
	
	
	}
	
	public MovieClip GetNumUpgrade(int i)
	{
	
		return this.visual.getChildByName("numUpgrade"+i) as MovieClip;
	
	}
	
}
