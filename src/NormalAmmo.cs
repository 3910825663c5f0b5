using System;

/// <summary>
/// Title	: NormalAmmo
/// Desc.	: This is a simple ammunition. When it hit something it is destroy with a little animation.
/// </summary>
[Serializable]
public class NormalAmmo : MK_Ammo {
    private float _maxScale;
    private float _scale;

    /// <summary>
    /// The _rayon dmg.
    /// </summary>
    private int _rayonDmg;

    /// <summary>
    /// The _wait between detection.
    /// </summary>
    private double _waitBetweenDetection;

    /// <summary>
    /// The _have already hit.
    /// </summary>
    private bool _haveAlreadyHit;

    /// <summary>
    /// The _is enemy fire.
    /// </summary>
    private bool _isEnemyFire;

    public override void Init( MetaObject metaObject, Game context ) {
        base.Init( metaObject, context );
        this._rayonDmg = 49;
        // The sprite points along its velocity.
        this.anim.rotation = EquationVecto.GetRotation( 0, vx, 0, vy );
        this._scale = 1;
        this._maxScale = 2;
        this._waitBetweenDetection = 2;
        this._haveAlreadyHit = false;
        // Any owner that is not a Hero counts as enemy fire.
        this._isEnemyFire = ( owner as Hero ) == null;
    }

    /// <summary>
    /// Update this instance.
    /// </summary>
    /// <param name='context'>
    /// Context.
    /// </param>
    public override void Update( Game context ) {
        base.Update( context );
        this.anim.Update( context );
        this.px += this.vx * context.speedManager.GetSpeed();
        this.py += this.vy * context.speedManager.GetSpeed();
        // Hits are tested only every 2 speed units, not on every frame.
        this._waitBetweenDetection -= context.speedManager.GetSpeed();
        if( !( this._waitBetweenDetection > 0 ) ) {
			this._waitBetweenDetection = 2;
            // Enemy bullets pass over a crouching hero without testing for a hit.
            if( ( this._isEnemyFire && ( !SK_Game.getinstance().hero.isCrouched ) ) ||
                ( !this._isEnemyFire ) ) {
				// The bullet is removed on the first test that hits; otherwise it flies on until
				// it leaves the view.
				if(this.MakeSplashDmg(this._rayonDmg, false)){
					context.ammoManager.DestroyAmmo(this);
					return;
				}
            }
        }
        if( !context.camera.IsInFieldOfView( this ) ) {
            context.ammoManager.DestroyAmmo( this );
        }
    }

    protected override int animId {
        get {
            return SK_AnimationFactory.ID_FX_AMMO;
        }
    }

    public override bool haveAlreadyHit {
        set {
            this._haveAlreadyHit = value;
        }

        get {
            return this._haveAlreadyHit;
        }
    }
}
