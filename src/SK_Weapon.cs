/*
 * Runs one weapon's firing from two gauges kept on its MetaWeapon: a wait timer that counts down
 * between shots, and a cooldown level from 0 to 1 that each shot spends and UpdateCoolDown
 * refills. Shoot writes the owner, position and scaled velocity into the shared metaAmmo
 * description. Only when canShoot allows does it call ShootAmmo, which charges the gauges, applies
 * random spread and places the muzzle and looping effects; Shoot then plays sounds and shakes the
 * camera. Update, called once per frame, counts the timer down and calls Unshoot when no shot
 * fired since the previous Update.
 */
using System;
using UnityScript.Lang;

[Serializable]
public class SK_Weapon : Weapon
{
    private Game _context;

    private MovieClip _gunVisuel;

    private Point _point;

    private bool _isShooting;

    private Sound2D _loopSound;

    /// <summary>
    /// Looping muzzle effect, created on the first qualifying shot and only moved on later shots.
    /// Unshoot and Destroy remove it and reset this to null, so the next shot creates a new one.
    /// </summary>
    private Actor _loopFx;

    private Sound2D _loopSoundOnHit;

    private bool _loopSoundOnHitCreated;

    private bool _hasShot;

    public SK_Weapon()
    {
        this._point = new Point();
    }

    public override void Init(MetaObject metaInfo, Game context)
    {
        base.Init(metaInfo, context);
        this._context = context;
        this._hasShot = false;
        this._loopSoundOnHitCreated = false;
        this._loopSound = null;
    }

    public override void Destroy()
    {
        this.DestroySound();
        this.DestroyLoopFx();
        base.Destroy();
    }

    /// <summary>
    /// Moves the wait timer toward zero by the game speed and stops once it is zero or below, so it
    /// can end slightly negative: a timer of 1 at speed 1.5 becomes -0.5 and then stays there.
    /// </summary>
    public void UpdateWait()
    {
        if (!this.frameBetweenShotWaited)
        {
            this.waitTime = this.waitTime - this.context.speedManager.GetSpeed();
        }
    }

    /// <summary>
    /// Refills the cooldown by speed times coolDownRegen and clamps it to 1; Update does not call
    /// this, so the owner must. Example: 0.95 plus 1 * 0.1 gives 1.05, which is stored as 1.
    /// </summary>
    public void UpdateCoolDown()
    {
        if (this.coolDown < 1)
        {
            this.coolDown = this.coolDown + this.context.speedManager.GetSpeed() * this.metaWeapon.coolDownRegen;
            this.coolDown = Math.min(1, (float)this.coolDown);
        }
    }

    public void Shoot(SK_Actor owner, int px, int py, double vx, double vy)
    {
        // The ammo description is filled in before the canShoot check, so these fields are
        // overwritten even on calls that fire nothing. The direction is scaled by the ammo speed:
        // (0.6, 0.8) with speed 10 gives a velocity of (6, 8).
        this.metaWeapon.metaAmmo.owner = owner;
        this.metaWeapon.metaAmmo.metaLayer = owner.layer.metaLayer;
        this.metaWeapon.metaAmmo.targetTeam = owner.metaMKActor.targetTeam;
        this.metaWeapon.metaAmmo.x = px;
        this.metaWeapon.metaAmmo.y = py;
        this.metaWeapon.metaAmmo.vx = (float)(vx * this.metaWeapon.metaAmmo.speed);
        this.metaWeapon.metaAmmo.vy = (float)(vy * this.metaWeapon.metaAmmo.speed);
        if (this.canShoot)
        {
            this._hasShot = true;
            this.ShootAmmo();
            if (this.metaWeapon.idSound != -1 && this.metaWeapon.metaAmmo.owner is Actor)
            {
                SK_SfxFactory.PlaySoundLimitedToOnePerFrame(this.metaWeapon.idSound);
            }
            if (!this.context.camera.isShaking && this.metaMKWeapon.nShakeCamera > 0)
            {
                this.context.camera.ShakeCamera(this.metaMKWeapon.nShakeCamera);
            }
            this.PlaySoundLoop(this.metaWeapon.metaAmmo.owner as Actor);
        }
    }

    protected virtual void ShootAmmo()
    {
        this._isShooting = true;
        // If the cooldown cannot pay the shot cost, the shot still fires, but the wait is tripled
        // and the cooldown drops to 0. Example: waitBetweenShot 4, cooldown 0.1 and cost 0.2 give
        // a wait of 12 and a cooldown of 0.
        this.waitTime = this.metaWeapon.waitBetweenShot;
        if (!this.enoughCoolDown)
        {
            this.waitTime = this.waitTime * 3;
            this.coolDown = 0;
        }
        else
        {
            this.coolDown = this.coolDown - this.metaWeapon.coolDownCost;
        }
        if (this.metaWeapon.angleErreur != 0)
        {
            // Spread adds Math.random() times angleErreur, minus half of angleErreur, to the
            // current angle. The velocity is rebuilt from the new angle and the old length held in
            // _point, so the direction changes but the speed does not.
            double rot = EquationVecto.GetRotation(this.metaWeapon.metaAmmo.vx, 0, this.metaWeapon.metaAmmo.vy, 0) + Math.random() * this.metaWeapon.angleErreur - this.metaWeapon.angleErreur / 2;
            this._point.x = this.metaWeapon.metaAmmo.vx;
            this._point.y = this.metaWeapon.metaAmmo.vy;
            this.metaWeapon.metaAmmo.vx = EquationVecto.MyCos((float)rot) * this._point.length;
            this.metaWeapon.metaAmmo.vy = EquationVecto.MySin((float)rot) * this._point.length;
        }
        if (this.metaWeapon.idFx != -1)
        {
            Actor fx = this.context.gameEffectManager.CreateStaticFx(this.metaWeapon.idFx, GameEffectContainerId.ABOVE, (int)this.metaWeapon.metaAmmo.x, (int)this.metaWeapon.metaAmmo.y, this.metaWeapon.metaAmmo.metaLayer);
            fx.animationContainer.rotation = EquationVecto.GetRotation(0, this.metaWeapon.metaAmmo.vx, 0, this.metaWeapon.metaAmmo.vy) + 180;
        }
        if (this.metaWeapon.idFxLoop != -1)
        {
            if (this._loopFx != null)
            {
                this._loopFx.px = this.metaWeapon.metaAmmo.x;
                this._loopFx.py = this.metaWeapon.metaAmmo.y;
                this._loopFx.animationContainer.rotation = EquationVecto.GetRotation(0, this.metaWeapon.metaAmmo.vx, 0, this.metaWeapon.metaAmmo.vy) + 180;
            }
            else
            {
                this._loopFx = this.context.gameEffectManager.CreateStaticFx(this.metaWeapon.idFxLoop, GameEffectContainerId.ABOVE, (int)this.metaWeapon.metaAmmo.x, (int)this.metaWeapon.metaAmmo.y, this.metaWeapon.metaAmmo.metaLayer, -1, true);
                this._loopFx.animationContainer.rotation = EquationVecto.GetRotation(0, this.metaWeapon.metaAmmo.vx, 0, this.metaWeapon.metaAmmo.vy) + 180;
            }
        }
    }

    /// <summary>
    /// A frame in which Shoot was not called, or was called while canShoot was false, leaves
    /// _hasShot false, so this Update removes the loop sound and the loop effect.
    /// </summary>
    public virtual void Update()
    {
        this.UpdateWait();
        if (this._hasShot)
        {
            this._hasShot = false;
        }
        else
        {
            this.Unshoot(true);
        }
    }

    public virtual void Unshoot(bool stopSound)
    {
        if (stopSound)
        {
            this.DestroySound();
        }
        this._isShooting = false;
        if (this._gunVisuel != null)
        {
            this._gunVisuel.gotoAndStop(0);
        }
        this.DestroyLoopFx();
    }

    /// <summary>
    /// Creates the loop sound once per firing run when idSoundLoop is not -1, or restarts it if it
    /// exists but has stopped.
    /// </summary>
    public void PlaySoundLoop(Actor emetteur)
    {
        if (this._loopSound == null && this.metaWeapon.idSoundLoop != -1)
        {
            this._loopSound = Jukebox.getinstance().PlaySound(this.metaWeapon.idSoundLoop);
        }
        else if (this._loopSound != null && !this._loopSound.isPlaying)
        {
            this._loopSound.Play(true);
        }
    }

    /// <summary>
    /// Also releases the on-hit loop sound and resets its created flag, so both sounds start fresh
    /// on the next shot.
    /// </summary>
    public void DestroySound()
    {
        if (this._loopSound != null)
        {
            if (this._loopSound.isPlaying)
            {
                this._loopSound.Stop();
            }
            Jukebox.getinstance().DestroySound(this._loopSound);
            this._loopSound = null;
        }
        if (this._loopSoundOnHit != null)
        {
            Jukebox.getinstance().DestroySound(this._loopSoundOnHit);
            this._loopSoundOnHit = null;
        }
        this._loopSoundOnHitCreated = false;
    }

    private void DestroyLoopFx()
    {
        if (this._loopFx != null)
        {
            this.context.gameEffectManager.DestroyGameEffect(this._loopFx);
            this._loopFx = null;
        }
    }

    public bool canShoot
    {
        get
        {
            return this.frameBetweenShotWaited && this.canStartShooting;
        }
    }

    public bool frameBetweenShotWaited
    {
        get
        {
            return !(this.waitTime > 0);
        }
    }

    public bool enoughCoolDown
    {
        get
        {
            return !(this.coolDown < this.metaWeapon.coolDownCost);
        }
    }

    /// <summary>
    /// Once _isShooting is set, firing continues regardless of this threshold. With a threshold of
    /// 0.5 and a cooldown of 0.3, a stopped weapon cannot start, but one that is already firing
    /// keeps going.
    /// </summary>
    public bool canStartShooting
    {
        get
        {
            return this._isShooting || !(this.coolDown < this.metaWeapon.coolDownMinToStartShooting);
        }
    }

    /// <summary>
    /// The cooldown and wait values live on the MetaWeapon, not on this object, so anything holding
    /// the same MetaWeapon sees and changes them; stored values are narrowed to float.
    /// </summary>
    public double coolDown
    {
        get
        {
            return this.metaWeapon.coolDown;
        }
        set
        {
            this.metaWeapon.coolDown = (float)value;
        }
    }

    public double waitTime
    {
        get
        {
            return this.metaWeapon.waitTime;
        }
        set
        {
            this.metaWeapon.waitTime = (float)value;
        }
    }

    public Game context
    {
        get
        {
            return this._context;
        }
    }

    /// <summary>
    /// Both casts give null when metaInfo is not of that type. Shoot reads metaWeapon and also
    /// metaMKWeapon for the camera shake, so metaInfo must be usable as both.
    /// </summary>
    public MetaWeapon metaWeapon
    {
        get
        {
            return this.metaInfo as MetaWeapon;
        }
    }

    public MetaMKWeapon metaMKWeapon
    {
        get
        {
            return this.metaInfo as MetaMKWeapon;
        }
    }

    public MovieClip gunVisuel
    {
        get
        {
            return this._gunVisuel;
        }
        set
        {
            this._gunVisuel = value;
        }
    }

    public bool isShooting
    {
        get
        {
            return this._isShooting;
        }
        set
        {
            this._isShooting = value;
        }
    }

    /// <summary>
    /// With a shot interval, this is the remaining wait. Without one, it is the number of updates
    /// needed to refill the cooldown to 1: a cooldown of 0.4 with regen 0.05 gives 12.
    /// </summary>
    public float numFrameBeforeShoot
    {
        get
        {
            return (this.metaWeapon.waitBetweenShot > 0 ? this.metaWeapon.waitTime : (1 - this.metaWeapon.coolDown) / this.metaWeapon.coolDownRegen);
        }
    }

    public override bool hasShot
    {
        get
        {
            return this._hasShot;
        }
    }

    public bool hasHitTarget
    {
        get
        {
            return false;
        }
    }
}
