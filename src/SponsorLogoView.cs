/*
 * Clickable sponsor logo: a mouse-down on the clip opens either this game's sponsor page or the
 * sponsor site, chosen by linkToGame, and then refreshes every screen.
 */
using System;
using Boo.Lang;
using UnityEngine;

[System.Serializable]
public class SponsorLogoView : ObjectView
{
	
	private bool _linkToGame;
	
	public SponsorLogoView(MovieClip visual):base(visual)
	{
	
	visual.addEventListener(MouseEvent.MOUSE_DOWN,new CallableDelegate(new Action<MouseEvent>(onClickLogo)));
	
	Refresh();
	}
	
	private void onClickLogo(MouseEvent e)
	{
	// An empty link makes the click do nothing and skips the screen refresh too; linkToGame
	// defaults to false.
	if (linkToGame == true)
	{
	if (VersionInfo.sponsorSiteThisGameUrl==String.Empty)
	{
	return;
	}
	VersionInfo.OnClickSponsorThisGame(null);
	
	}
	else{
	if (VersionInfo.sponsorSiteUrl==String.Empty)
	{
	return;
	}
	VersionInfo.OnClickSponsorSite(null);
	
	}
	ScreenManager.getinstance().RefreshAll();
	}
	
	public override void Destroy ()
	{
		base.Destroy();
		
		this.visual.removeEventListener(MouseEvent.MOUSE_DOWN,new CallableDelegate(new Action<MouseEvent>(onClickLogo)));
	}
	
	public override void Refresh ()
	{
	
	base.Refresh();
	}
	
	public bool linkToGame
	{
		get { return _linkToGame; }
		set { _linkToGame = value; }
	}
}
