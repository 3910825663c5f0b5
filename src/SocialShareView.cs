/*
 * Panel of three link buttons: the constructor wires a mouse-down handler on each, each handler
 * opens its link through Utils.navigateToURLAndRecord, and Hide and Show toggle the whole panel's
 * visibility.
 */
using System;


using Boo.Lang;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;




[Serializable]
public class SocialShareView : ObjectView
{
	public SocialShareView(MovieClip visual):base(visual)
	{
	
	// The buttons are looked up by child name each time a property is read.
	eldemex.addEventListener(MouseEvent.MOUSE_DOWN,new CallableDelegate(new Action<MouseEvent>(onClickEldemex)));
	twitter.addEventListener(MouseEvent.MOUSE_DOWN,new CallableDelegate(new Action<MouseEvent>(onClickTwitter)));
	facebook.addEventListener(MouseEvent.MOUSE_DOWN,new CallableDelegate(new Action<MouseEvent>(onClickFacebook)));
	
	
	}
	
	public override void Destroy ()
	{
		base.Destroy();
		
		// These new wrappers compare equal to the ones added in the constructor, because
		// CallableDelegate.Equals compares the wrapped delegates, which match on method and
		// instance.
		eldemex.removeEventListener(MouseEvent.MOUSE_DOWN,new CallableDelegate(new Action<MouseEvent>(onClickEldemex)));
		twitter.removeEventListener(MouseEvent.MOUSE_DOWN,new CallableDelegate(new Action<MouseEvent>(onClickTwitter)));
		facebook.removeEventListener(MouseEvent.MOUSE_DOWN,new CallableDelegate(new Action<MouseEvent>(onClickFacebook)));
	
	
	}
	
	
	
	public override void Refresh ()
	{
	
	base.Refresh();
	
	
	
	}
	
	
	private void onClickFacebook (MouseEvent e)
	{
	
	
	Utils.navigateToURLAndRecord(VersionInfo.URL_ELDEMEX_FACEBOOK);
	
	
	}
	
	private void onClickTwitter (MouseEvent e)
	{
	
	Utils.navigateToURLAndRecord(VersionInfo.URL_ELDEMEX_TWITTER);
	
	
	}
	
	private void onClickEldemex (MouseEvent e)
	{
	
	Utils.navigateToURLAndRecord(VersionInfo.URL_ELDEMEX_FORUM);
	
	
	}
	
	public void Hide ()
	{
	
	this.visual.visible = false;
	
	
	}
	
	public void Show()
	{
	
	this.visual.visible = true;
	
	
	}
	
	/// <summary>
	/// Each getter searches the clip by name; a child of another type gives null.
	/// </summary>
	public Button eldemex
	{
		get { return this.visual.getChildByName("eldemex") as Button; }
	}
	
	public Button twitter
	{
		get { return this.visual.getChildByName("twitter") as Button; }
	}
	
	public Button facebook
	{
		get { return this.visual.getChildByName("facebook") as Button; }
	}
	
}
