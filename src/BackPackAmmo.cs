/*
 * Ammo that deals area damage once. Init applies splash damage over the squared radius, and the
 * next Update destroys the object through the ammo manager, so it lives for a single update.
 * MakeSplashDmgMelee runs a per-target hit test over tabTarget.
 */
using UnityEngine;

[System.Serializable]
public class BackPackAmmo : Ammo
{

	private Circle			_cercleCol;

	private bool			_bIsExplosive, _removeTargetAfterHit;
	private Point			_p;
	private UnityScript.Lang.Array	_targetOneAtTime;
	
	public BackPackAmmo()
	{
		_p = new Point();
		_targetOneAtTime = new UnityScript.Lang.Array();
	}
		
	public override void Init( MetaObject metaObject, Game context )
	{
		 base.Init( metaObject, context );
		MakeSplashDmg( (int)(rayon*rayon), false );
	}
	
	public override void Destroy()
	{
		 base.Destroy();
		_cercleCol = null;
	}
	
	public void SetIsExplosive(bool b) { _bIsExplosive = b; }
	public void SetRemoveTargetAfterHit(bool b) { _removeTargetAfterHit = b; }

	private void MakeSplashDmgMelee(Game context)
	{
		CircleCollision	cc;
		float	r2 = rayon*rayon;
		_p.x = px;
		_p.y = py;
		for ( int i=0;i<tabTarget.length;i++ )
		{
			cc = (CircleCollision)tabTarget.vectorArray[i];
			if ( cc == null ) continue;
			
			// The squared distance is compared with rayon² plus the target's radius². For example,
			// rayon 10 and radius 5 give 125, a reach of about 11.2 units.
			if ( EquationVecto.GetDistAuCarre( cc.point, _p ) <= r2+cc.rayon*cc.rayon )
			{
				cc.OnHit( this, null );
				OnHit( cc, null );
				// Decrementing i revisits this index after a removal. The loop returns if the hit
				// callbacks left tabTarget null.
				if ( _removeTargetAfterHit && RemoveTarget( cc ) ) i--;
				if ( tabTarget == null ) return;
			}
			else
			{
				// While the ammo moves, _targetOneAtTime is emptied and then holds only the latest
				// missed target.
				if ( vx == 0 && vy == 0 ) continue;
				while ( _targetOneAtTime.length > 0 ) _targetOneAtTime.shift();
				_targetOneAtTime.push( cc );
			}
		}
	}
	
	public bool IsExplosive() { return _bIsExplosive; }

	public override void Update( Game context )
	{
		base.Update( context );
		context.ammoManager.DestroyAmmo( this );
	}
}
