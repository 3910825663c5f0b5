/*
 * Runs a team-based combatant that has hit points, a circle collision and a pluggable behavior.
 * Init registers the collision with the layer under the actor's team, loads hit points from the
 * actor's metadata and creates the behavior; Destroy undoes those steps. Each Update keeps the
 * collision on the actor's position, then runs behave, move and shoot in that order, so a behavior
 * can set handleMove and handleShoot before they are used in the same frame. Incoming ammo hits
 * lower hp through OnOwnerHit and Hit, and death is read from hp.
 */
using System;
using UnityEngine;

[System.Serializable]
public class SK_Actor : Actor, IHeurtableContainer
{
    [System.NonSerialized]
    public static double BOSS_SCALE = 1.5f;

    CircleCollision _circleCol;
    bool _isDead;
    SecureNumber _hp;

    Point _handleMove;
    Point _handleAim;
    bool _handleShoot;

    Behavior _behavior;
    double _blinkTime;

    /// <summary>
    /// Flips each frame while a blink runs, so the tint alternates between white and none.
    /// </summary>
    bool _blinkWhite;
    Callback _blinkCallback;

    SecureNumber _hpMax;

    protected FlashAnimation _shadow;
    protected Enemy _thisAsEnemy;
    protected bool _isEnemy;

    public SK_Actor()
    {
        _hp = new SecureNumber();
        _handleMove = new Point();
        _handleAim = new Point();
        _hpMax = new SecureNumber();
    }

    public override void Init(MetaObject metaObject, Game context)
    {
        base.Init(metaObject, context);

        // The collision takes this actor as its owner; RemoveCol must run before the actor goes
        // away so the physics manager drops it.
        _circleCol = PhysicManager.getinstance().CreateCircleCollision(this.px, this.py, this.rayon, this);

        _thisAsEnemy = this as Enemy;
        _isEnemy = _thisAsEnemy != null;

        SetRayon(13);

        // Registered under metaMKActor.team; RemoveCol removes it with the same team.
        layer.AddTeamCollision(_circleCol, metaMKActor.team);

        _isDead = false;
        // Max and current hp start equal, so hpPrct begins at 1.
        _hpMax.value = _hp.value = (float)metaMKActor.hp;

        _handleMove.x = _handleMove.y = _handleAim.x = _handleAim.y = 0;
        _handleShoot = false;

        _shadow = AnimationManager.getinstance().CreateAnimation(SK_AnimationFactory.ID_SHADOW);
        if (MiscConstants.SHADOW_ACTIVE != 0)
        {
            animationContainer.addChild(_shadow);
        }

        SwitchBehavior(metaMKActor.metaBehavior);
    }

    public virtual void SetMaxHp(int n)
    {
        _hpMax.value = _hp.value = n;
    }

    public virtual void SetBoss()
    {
        // Sets current hp to the doubled maximum, which also refills any damage already taken; for
        // example hpMax 40 and hp 25 both become 80.
        _hpMax.value = _hp.value = _hpMax.value * 2;
        // The negative X scale mirrors the sprite horizontally while enlarging it.
        animationContainer.scaleX = -(float)BOSS_SCALE;
        animationContainer.scaleY = (float)BOSS_SCALE;
        circleCol.rayon = circleCol.rayon * (float)BOSS_SCALE;
    }

    public override void Destroy()
    {
        RemoveCol();
        DestroyBehavior();
        base.Destroy();
        _isDead = true;
        DestroyShadow();
    }

    public void DestroyShadow()
    {
        if (_shadow != null)
        {
            Utils.LazyRemoveFromParent(_shadow);
            AnimationManager.getinstance().Destroy(_shadow);
            _shadow = null;
        }
    }

    void DestroyBehavior()
    {
        // BEHAVIOR_NULL is a shared instance from the factory, so it is kept rather than handed to
        // the behavior manager.
        if (_behavior != null && _behavior != SK_BehaviorFactory.BEHAVIOR_NULL)
        {
            context.behaviorManager.DestroyBehavior(_behavior);
            _behavior = null;
        }
    }

    void SwitchBehavior(MetaBehavior metaBehavior)
    {
        DestroyBehavior();
        if (metaBehavior == null)
            _behavior = SK_BehaviorFactory.BEHAVIOR_NULL;
        else
            _behavior = context.behaviorManager.CreateBehavior(metaBehavior);
    }

    protected void RemoveCol()
    {
        if (_circleCol != null)
        {
            layer.RemoveTeamCollision(_circleCol, metaMKActor.team);
            PhysicManager.getinstance().DestroyPhysicObject(_circleCol);
            _circleCol = null;
        }
    }

    public override void Update(Game context)
    {
        base.Update(context);

        if (_circleCol != null)
        {
            _circleCol.x = px;
            _circleCol.y = py;
        }

        // Order matters: the behavior fills handleMove and handleShoot, which Move and Shoot then
        // read in this frame.
        if (canBehave)
            Behave();

        if (canMove)
            Move();

        if (canShoot && _handleShoot)
            Shoot();

        if (_blinkTime > 0)
        {
            _blinkWhite = !_blinkWhite; //we reverse blinkWhite every frame
            if (_blinkTime > 0)
            {
                BlinkAction();
            }

            // A blink of 3 toggles the tint on three frames; when it reaches 0 it is pushed to -1
            // so the next frame takes the reset branch.
            --_blinkTime;
            if (_blinkTime == 0)
                --_blinkTime;
        }
        else if (_blinkTime == -1)
        {
            _blinkTime = 0;
            SetTint(0, 0, 0);
            if (_blinkCallback != null)
                _blinkCallback.DoCallback();
            _blinkCallback = null;
        }
    }

    public void BlinkAction()
    {
        if (_blinkWhite)
            SetTint(255, 255, 255);
        else
            SetTint(0, 0, 0);
    }

    public void Blink(double time, Callback c)
    {
        this._blinkTime = time;
        this._blinkCallback = c;
    }

    public bool isBlinking { get { return _blinkTime > 0; } }

    public void Behave() { _behavior.Control(context, this); }
    public virtual void Move()
    {
        if (_isEnemy == false || _thisAsEnemy.firstHitFrame == false)
        {
            // Near the right edge of the camera, horizontal movement is 1.5 times faster while
            // vertical movement stays the same.
            if (isTooFarOnRight)
            {
                px = px + handleMove.x * vitesse * 1.5f * SK_Game.getinstance().speedManager.GetSpeed();
                py = py + handleMove.y * vitesse * SK_Game.getinstance().speedManager.GetSpeed();
            }
            else
            {
                px = px + handleMove.x * vitesse * SK_Game.getinstance().speedManager.GetSpeed();
                py = py + handleMove.y * vitesse * SK_Game.getinstance().speedManager.GetSpeed();
            }
        }
        else if (_thisAsEnemy.firstHitFrame)
        {
            // The hero's gun-body value picks the pushback entry, with value 1 reading index 0.
            int index = SK_GameProgress.getGameProgess().metaHeroProgress.metaGunBody.value - 1;
            int basePushback = (int)MiscConstants.PUSHBACK_VALUE_ARRAY[index];
            // Scaled by game speed, then truncated to an int; a base of 10 at speed 1.5 gives 15.
            int adjustedPushback = (int)(basePushback * SK_Game.getinstance().speedManager.GetSpeed()); // Use the speed manager to get the correct speed
            px += adjustedPushback; // Move the object back by the adjusted pushback value
        }
    }
    protected virtual void Shoot(){}
    protected virtual void Unshoot(){}

    public virtual void Die(Ammo ammo) { _isDead = true; }
    public virtual void respawn() { _isDead = false; }
    /// <summary>
    /// Reads hp, not _isDead, so any hp of 0 or below counts as dead.
    /// </summary>
    public virtual bool IsDead() { return !(_hp.value > 0); }

    public void OnOwnerHit(IHeurtable victimCol, IHeurtable attackerCol, CollisionFlash2D oCol)
    {
        // Only hits on this actor's own circle collision from an Ammo instance count; other
        // attackers are ignored.
        if (canBeHit && victimCol == _circleCol && attackerCol as Ammo != null)
            Hit(attackerCol as Ammo);
    }


    protected virtual void Hit(Ammo ammo)
    {
        // Damage is subtracted before the dead check, so a hit that takes hp to 0 or below calls
        // Die in the same call.
        hp -= ammo.dmg;

        if (this is Enemy) // only if is enemy
            StatsStatic.getInstance().AddValue(StatsStatic.ID_DMG_DEALT, ammo.dmg);

        AchievementManager.getInstance().CheckDamageAchievement();

        if (IsDead())
            Die(ammo);
    }

    // ------------------GETTERS-------------------------
    public int blinkTime { get { return (int)_blinkTime; } }
    public virtual bool canBehave { get { return true; } }
    public virtual bool canMove { get { return true; } }
    public virtual bool canShoot { get { return true; } }
    public virtual bool canBeHit { get { return true; } }

    public MetaMKActor metaMKActor { get { return this.metaInfo as MetaMKActor; } }
    public Point handleMove { get { return _handleMove; } }
    public Point handleAim { get { return _handleAim; } }
    public bool handleShoot { get { return _handleShoot; } set { _handleShoot = value; } }
    public double hp { get { return _hp.value; } set { _hp.value = (float)value; } }
    /// <summary>
    /// Current hp as a fraction of max; 30 out of 60 gives 0.5.
    /// </summary>
    public float hpPrct { get { return (float)(hp / (_hpMax.value + 0)); } }
    public CircleCollision circleCol { get { return _circleCol; } }
    /// <summary>
    /// True once px is past a point 50 units left of the camera's right border for this layer.
    /// </summary>
    public bool isTooFarOnRight { get { return this.px > SK_Game.getinstance().camera.GetXRightBorder(layer) - 50; } }
    public Behavior behavior { get { return _behavior; } }
}
