/*
 * One chat line: a chat-quote animation from the animation manager, added to the list's container,
 * with a ChatPersoView on its clip that handles the sentence text. It starts hidden. Each Update
 * fades it by 0.1 per frame: in while it fits in view, out when it does not, or out for removal,
 * calling the removal callback with itself once fully faded.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

[Serializable]
public class QuoteView : ObjectView
{
	
	private readonly  int MAX_HEIGHT = 188;
	
	private FlashAnimation _anim;
	
	
	
	private MetaSentence _metaQuote = null;
	
	private bool _animToDestroy = false;
	private Callback _animToDestroyCallback = null;
	
	private bool _animToShow = false;
	
	private ChatPersoView _dialogPersoView = null;
	
	
	/// <summary>
	/// The public constructor creates the animation so the private one can pass it to the base and
	/// also keep it in _anim.
	/// </summary>
	public QuoteView(DisplayObjectContainer visualContainer):this(visualContainer, AnimationManager.getinstance().CreateAnimation(SK_AnimationFactory.ID_FX_CHATQUOTE))
	{
	}
	
	private QuoteView(DisplayObjectContainer visualContainer, FlashAnimation anim):base(anim)
	{
	_anim = anim;
	
	visualContainer.addChild(_anim);
	
	_animToShow = false;
	
	_animToDestroy = false;
	
	visual.alpha = 0;
	visual.visible = false;
	
	_dialogPersoView = new ChatPersoView(visualMc);
	
		
	}
	
	public void AddQuoteTextToVisual()
	{
	visual.addChild(quoteTxt);
	
	}
	
	public void QuickFinish ()
	{
	
	
	_dialogPersoView.QuickFinish();
	
	
	}
	
	public override void Destroy()
	{
	_dialogPersoView.Destroy();
	
	// The animation is detached and returned to the animation manager before the base teardown.
	Utils.LazyRemoveFromParent(_anim);
	AnimationManager.getinstance().Destroy(_anim);
	
	base.Destroy();
	}
	
	public void AnimToDestroy(Callback c)
	{
	// Only the first request counts; later ones keep the original callback.
	if (_animToDestroy)
	{
	return;
	}
	
	_animToDestroy = true;
	_animToDestroyCallback = c;
	}
	
	public void AnimToShow()
	{
	_animToShow = true;
	}
	
	public void SetMetaQuote(MetaSentence m,Callback endCalback)
	{
	_metaQuote = m;
	_dialogPersoView.SetMetaSentence(m);
	_dialogPersoView.callbackOnEndQuote = endCalback;
	}
	
	public void SetVirused ()
	{
	_dialogPersoView.SetVirus();
	}
	
	
	public override void Update()
	{
	base.Update();
	
	

	
	
	_dialogPersoView.Update();
	
	
	
	if (_animToDestroy)
	{
	visual.alpha -= 0.1f;
	if (visual.alpha<=0)
	{
	visual.visible = false;
	
	
	if (_animToDestroyCallback!=null)
	{
	_animToDestroyCallback.DoCallbackWithParams(new QuoteView[] { this });
	}
	
	
	
	}
	}
	else if (isInSight == true)
	{
	if (visual.alpha<1)
	{
	visual.visible = true;
	visual.alpha += 0.1f;
	if (visual.alpha>=1)
	{
	visual.alpha = 1;
	}
	}
	
	
	}
	else
	{
	if (visual.alpha>0)
	{
	visual.alpha -= 0.1f;
	if (visual.alpha<=0)
	{
	visual.alpha = 0;
	visual.visible = false;
	}
	}
	
	}
	
	
	}
	
	public override void Refresh()
	{
	base.Refresh();
	

	
	
	}
	
	public TextField  quoteTxt {
		get { return  _dialogPersoView.txt;}
	}
	public MovieClip  avatar {
		get {return this.visual.getChildByName("avatar") as MovieClip;}
	}
	public int myHeight{
		// These heights, 62 or 35 for CUT sentences, are what the list uses to stack its entries.
		get { return _metaQuote.mood.id != ModelDialogMoodEnum.CUT.id ? 62 : 35;}
	}
	public MetaSentence  metaQuote{
		get { return _metaQuote;}
	}
	
	public bool  isInSight{
		// The entry is in sight while its bottom edge is above 188; y 130 with height 62 reaches
		// 192, so it counts as out.
		get { return visual.y+myHeight<MAX_HEIGHT;}
	}
	
	public bool animToDestroy {
		get { return _animToDestroy; }
	}
	
	public ChatPersoView  dialogPersoView{
		get { return _dialogPersoView ;}
	}
	
	

}
