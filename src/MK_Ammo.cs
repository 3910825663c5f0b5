/*
 * Base for ammo drawn with one FlashAnimation. Init builds it from the animId a subclass overrides
 * and adds it to animationContainer, and Destroy returns it to AnimationManager.
 */
using UnityEngine;

[System.Serializable]
public class MK_Ammo : Ammo
{

	private	FlashAnimation _anim;
	
	public override void Init(MetaObject metaObject, Game context)
	{
		 base.Init(metaObject, context );
		_anim = AnimationManager.getinstance().CreateAnimation( animId );
		animationContainer.addChild( _anim );
	}
	
	public override void Destroy()
	{
		 base.Destroy();
		DestroyAnimation();
	}
	
	protected override int animId { get { return -1; } }
	public FlashAnimation anim { get { return _anim; } }
	
	private void DestroyAnimation()
	{
		if ( _anim != null ) { AnimationManager.getinstance().Destroy( _anim ); _anim = null; }
	}
}
