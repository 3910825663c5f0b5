/*
 * Thrown knife that arcs from its spawn point to where the hero stood at Init, with a ground
 * shadow following it. Each Update spins the sprite, advances a progress fraction by speed and
 * recomputes the position, the shadow and the height. At progress 1 it applies splash damage,
 * plays the end effect and sound when that call returns false, and destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class Knife1Ammo : MK_Ammo
{

	public double speed;
	
	private Point	_end;
	private Point	_start;
	private Point	_delta;
	private double	_prct;
	private GameEffect	_shadow;
	
	public Knife1Ammo()
	{
		_end = new Point();
		_start = new Point();
		_delta = new Point();
	}
		
	public override void Init( MetaObject metaObject, Game context )
	{
		 base.Init( metaObject, context );
		_shadow = context.gameEffectManager.CreateStaticFx
			( SK_AnimationFactory.ID_SHADOW, GameEffectContainerId.BELOW, (int)px, (int)py, layer.metaLayer, -1, true );
		_prct = 0;
		anim.y = -65;
		speed = .02;
		// SetEnd must come after base.Init because it takes the current px/py as the start point.
		SetEnd( (int)SK_Game.getinstance().hero.px, (int)SK_Game.getinstance().hero.py );
	}
	
	protected override int animId { get { return SK_AnimationFactory.ID_FX_KNIFE; } }
	protected virtual int animIdEnd { get { return SK_AnimationFactory.ID_FX_KNIFE_END; } }

	public void SetEnd(int x, int y)
	{
		_end.x = x;
		_end.y = y;
		_start.x = px;
		_start.y = py;
		_delta.x = _end.x - _start.x;
		_delta.y = _end.y - _start.y;
	}


	public override void Destroy()
	{
		 base.Destroy();
		if ( _shadow != null ) { SK_Game.getinstance().gameEffectManager.DestroyGameEffect( _shadow ); _shadow = null; }
	}
	
	public override void Update( Game context )
	{
		 base.Update( context );
		anim.rotation -= 30;
		// With speed .02, progress reaches 1 after 50 updates and is clamped there.
		_prct += speed;
		_prct = System.Math.Min( 1, _prct );
		UpdatePosFromPrct();
		if ( _prct >= 1 )
		{
			if ( !MakeSplashDmg( 30*30, false ) )
			{
				GameEffect mg = context.gameEffectManager.CreateStaticFx
					( animIdEnd, GameEffectContainerId.BELOW, (int)px, (int)py, this.layer.metaLayer );
				mg.animationContainer.scaleX = mg.animationContainer.scaleY = animationContainer.scaleY;
				Jukebox.getinstance().PlaySound( SK_SfxFactory.ID_SFX_HAMMER_IMPACT );
			}
			context.ammoManager.DestroyAmmo( this );
		}
	}
	
	private void UpdatePosFromPrct()
	{
		px = (float)(_start.x + _delta.x * _prct);
		py = (float)(_start.y + _delta.y * _prct);
		// The shadow is never null-checked here, so Init must run before any Update.
		_shadow.px = px;
		_shadow.py = py;
		// dec is a parabola that is 0 at both ends and 1 midway. So anim.y goes -65, -95, -15, and
		// with scaleY 1 the shadow shrinks to 0.25 at the apex.
		double dec = Mathf.Pow( (float)((_prct-0.5)*2), 2 );
		dec = 1 - dec;
		_shadow.animationContainer.scaleX = _shadow.animationContainer.scaleY = (float)(0.25 + (1-dec)*0.25 + (animationContainer.scaleY-1));
		anim.y = (float)((1-dec) * -65 + (dec) * -120 + _prct * 50);
	}
}
