using System;

/// <summary>
/// Title	: RocketAmmo
/// Desc.	: This is the rocket launcher ammo that is launch in parabolic trajectory.
/// </summary>
[Serializable]
public class RocketAmmo : MK_Ammo {
    /// <summary>
    /// The _end.
    /// </summary>
    private Point _end;

    /// <summary>
    /// The _start.
    /// </summary>
    private Point _start;

    /// <summary>
    /// The _delta.
    /// </summary>
    private Point _delta;

    /// <summary>
    /// The _prct.
    /// </summary>
    private double _prct;

    /// <summary>
    /// The _prct speed.
    /// </summary>
    private double _prctSpeed;

    /// <summary>
    /// The _shadow.
    /// </summary>
    private GameEffect _shadow;

    /// <summary>
    /// The _smoke wait.
    /// </summary>
    private double _smokeWait;

    /// <summary>
    /// The radius.
    /// </summary>
    public double radius;

    /// <summary>
    /// Initializes a new instance of the <see cref="RocketAmmo"/> class.
    /// </summary>
    public RocketAmmo() {
        this._end = new Point();
        this._start = new Point();
        this._delta = new Point();
    }

    /// <summary>
    /// Init the specified metaObject and context.
    /// </summary>
    /// <param name='metaObject'>
    /// Meta object.
    /// </param>
    /// <param name='context'>
    /// Context.
    /// </param>
    public override void Init( MetaObject metaObject, Game context ) {
        base.Init( metaObject, context );
        // The shadow follows the rocket on the ground and is destroyed along with it.
        this._shadow = context.gameEffectManager.CreateStaticFx( SK_AnimationFactory.ID_SHADOW, GameEffectContainerId.BELOW, (int)this.px, (int)this.py, this.layer.metaLayer, -1, true );
        this._prct = 0;
        this._smokeWait = 2;
        this.radius = 2500;
    }

    /// <summary>
    /// Inits the spot.
    /// </summary>
    /// <param name='xDest'>
    /// X dest.
    /// </param>
    /// <param name='yDest'>
    /// Y dest.
    /// </param>
    public void InitSpot( int xDest, int yDest ) {
        this._end.x = xDest;
        this._end.y = yDest;
        this._start.x = this.px;
        this._start.y = this.py;
        this._delta.x = this._end.x - this._start.x;
        this._delta.y = this._end.y - this._start.y;
        // Progress speeds up by 0.005 on each update: 0.075, 0.08, and so on, which reaches 1 in
        // about 10 updates.
        this._prctSpeed = .075f;
        this.anim.rotation = EquationVecto.GetRotation( this._delta.x, 0, this._delta.y, 0 );
    }
	
	public override void Destroy ()
	{
		base.Destroy ();
		// The check lets Destroy run twice without releasing the shadow a second time.
		if(this._shadow != null)
		{
			SK_Game.getinstance().gameEffectManager.DestroyGameEffect(this._shadow);
			this._shadow = null;
		}
		
	}

    /// <summary>
    /// Update the specified context.
    /// </summary>
    /// <param name='context'>
    /// Context.
    /// </param>
    public override void Update( Game context ) {
        base.Update( context );
        this._prct += this._prctSpeed;
        this._prctSpeed += 0.005f;
        // Clamped so the rocket lands exactly on the target before it explodes.
        this._prct = Math.min( (float)_prct, 1.0f );
        this.UpdatePosFromPrct();
        this._smokeWait -= SK_Game.getinstance().speedManager.GetSpeed();
        if( !( this._smokeWait > 0 ) ) {
            this._smokeWait = 2;
            SK_Game.getinstance().gameEffectManager.CreateStaticFx( SK_AnimationFactory.ID_FX_ROCKET_SMOKE, GameEffectContainerId.BELOW, (int)this.px, (int)this.py, this.layer.metaLayer );
        }
        if( this._prct >= 1 ) {
            SK_SfxFactory.PlaySoundLimitedToOnePerFrame( SK_SfxFactory.ID_SFX_GRENADE_EXPLOSION );
            SK_Game.getinstance().camera.ShakeCamera( 10 );
            this.DoDmg();
            context.ammoManager.DestroyAmmo( this );
        }
    }

    /// <summary>
    /// Dos the dmg.
    /// </summary>
    protected void DoDmg() {
        int xPos = (int)( this.px + ( Math.random() * 20 ) - 10 );
        // The explosion sprite is jittered by up to 10 units each way; the damage still uses the
        // exact position.
        int yPos = (int)( this.py + ( Math.random() * 20 ) - 10 );
        this.context.gameEffectManager.CreateStaticFx( SK_AnimationFactory.ID_FX_ROCKET_EXPLOSION, GameEffectContainerId.BELOW, xPos, yPos, this.layer.metaLayer );
        this.MakeSplashDmg( (int)this.radius, false );
    }

    /// <summary>
    /// Updates the position from prct.
    /// </summary>
    private void UpdatePosFromPrct() {
        // The position moves in a straight line; the arc is suggested only by the shadow's scale.
        this.px = (float)( _start.x + ( _delta.x * _prct ) );
        this.py = (float)( _start.y + ( _delta.y * _prct ) );
        this._shadow.px = this.px;
        this._shadow.py = this.py;
        // rativ is 1 at mid-flight and 0 at both ends, so the shadow is 0.5 at start and end and
        // 0.25 at the apex (prct 0.5).
        double rativ = Math.pow( (float)( ( _prct - 0.5f ) * 2f ), 2f );
        rativ = 1 - rativ;
        this._shadow.animationContainer.scaleX = this._shadow.animationContainer.scaleY = (float)( .25f + ( ( 1 - rativ ) * 0.25f ) );
    }

    protected override int animId {
        get {
            return SK_AnimationFactory.ID_FX_ROCKET;
        }
    }
}
