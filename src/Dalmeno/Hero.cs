using System;
using Boo.Lang.Runtime;
using Array = UnityScript.Lang.Array;

namespace Dalmeno
{
    /// <summary>
    /// The player's soldier: stands at the left of the field in one of three lanes (Y_SPOT), aims
    /// and fires his gun as PlayerControl says, stands up to shoot and crouches when he stops
    /// (HeroRenderer), and rolls to the next lane on a press in the left quarter of the screen.
    /// </summary>
    [Serializable]
    public class Hero : SK_Actor
    {
        /// <summary>The lanes' y, top to bottom, evenly spread over the 480 high field.</summary>
        public static Array Y_SPOT = new Array(220, 300, 380);
        /// <summary>The hero's x, at the left of the field.</summary>
        public static int X_HERO = 80;
        /// <summary>Pixels a frame of a roll to the next lane.</summary>
        public static float ROLL_SPEED = 8;

        public bool canHeroShoot;
        private HeroRenderer _renderer;
        private SK_Weapon _weapon;
        /// <summary>The grenade power's launcher (SK_WeaponManager's hero rocket) and the frames the enemies stay frozen.</summary>
        private SK_Weapon _grenade;
        private double _freezeTime;
        private int _spot;
        private int _targetSpot;
        private bool _isEnded;

        public static int GetSpotY(int spot)
        {
            return RuntimeServices.UnboxInt32(Y_SPOT[spot]);
        }

        public override void Init(MetaObject metaObject, Game context)
        {
            base.Init(metaObject, context);
            _spot = _targetSpot = 1;
            canHeroShoot = true;
            _isEnded = false;
            _renderer = new HeroRenderer(this);
            _weapon = (SK_Weapon)context.weaponManager.CreateFactoryObject(((SK_WeaponManager)context.weaponManager).CreateMetaWeapon1());
            _grenade = (SK_Weapon)context.weaponManager.CreateFactoryObject(((SK_WeaponManager)context.weaponManager).CreateMetaWeaponRocketHero());
            _freezeTime = 0;
        }

        public override void Destroy()
        {
            context.weaponManager.DestroyFactoryObject(_weapon);
            context.weaponManager.DestroyFactoryObject(_grenade);
            _renderer.Destroy();
            base.Destroy();
        }

        public override void Update(Game context)
        {
            UpdateLane();
            base.Update(context);
            _weapon.Update();
            _weapon.UpdateCoolDown();
            _grenade.Update();
            if (_freezeTime > 0)
            {
                _freezeTime -= context.speedManager.GetSpeed();
                if (_freezeTime <= 0) ((SK_EnemyManager)SK_Game.getinstance().enemyManager).UnFreezeAllEnemy();
            }
            _renderer.Update();
        }

        /// <summary>A press in the left quarter rolls one lane toward the pointer; the roll stops on the lane.</summary>
        private void UpdateLane()
        {
            if (!_isEnded && _spot == _targetSpot && KeyManager.IsMousePressed() && _renderer.canRoll
                && !(KeyManager.GetMousePos().x > 720 * 0.25f))
            {
                float y = layer.mousePosOnLayer.y;
                if (y < py - 40 && _spot > 0) _targetSpot = _spot - 1;
                else if (y > py + 40 && _spot < Y_SPOT.length - 1) _targetSpot = _spot + 1;
                if (_targetSpot != _spot) _renderer.Roll(true);
            }
            handleMove.x = 0;
            handleMove.y = 0;
            if (_targetSpot != _spot)
            {
                float dy = GetSpotY(_targetSpot) - py;
                vitesse = Math.min(ROLL_SPEED, System.Math.Abs(dy));
                handleMove.y = dy > 0 ? 1 : -1;
                if (System.Math.Abs(dy) <= ROLL_SPEED) _spot = _targetSpot;
            }
        }

        protected override void Shoot()
        {
            if (!_renderer.canShoot) return;
            _weapon.Shoot(this, (int)(px + 11), (int)(py - 60), handleAim.x, handleAim.y);
            _renderer.Shoot();
        }

        protected override void Hit(Ammo ammo)
        {
            base.Hit(ammo);
            SK_Game.getinstance().ingame.RefreshHp();
        }

        /// <summary>Health gone: the hero falls, and at the end of his fall the battle is lost (with the respawn offer); no pause till then.</summary>
        public override void Die(Ammo ammo)
        {
            base.Die(ammo);
            _isEnded = true;
            SK_Game.getinstance().optionsLocked = true;
            handleShoot = false;
            _renderer.heroAvatar.SetAnim(SK_AnimationFactory.ID_HERO_DIE);
            _renderer.heroAvatar.anim.AddEndCallback(new Callback(onDieAnimEnd));
        }

        private void onDieAnimEnd()
        {
            SK_Game.getinstance().CallLose(true);
        }

        /// <summary>Back on his feet with full health after a respawn.</summary>
        public override void respawn()
        {
            base.respawn();
            _isEnded = false;
            SK_Game.getinstance().optionsLocked = false;
            SetMaxHp(SK_GameProgress.getGameProgess().metaHeroProgress.ingameMaxHp);
            _renderer.heroAvatar.SetAnim(SK_AnimationFactory.ID_HERO_CROUCH_IDLE);
            SK_Game.getinstance().ingame.Refresh();
        }

        /// <summary>A victory ends the battle for the hero: he stops shooting, can't be hit and crouches at rest; false leaves him fighting.</summary>
        public void SetVictory(bool isvictory)
        {
            _isEnded = isvictory;
            handleShoot = false;
            if (isvictory) _renderer.heroAvatar.SetTransitionAnim(SK_AnimationFactory.ID_HERO_CROUCH, SK_AnimationFactory.ID_HERO_CROUCH_IDLE);
        }

        /// <summary>The powers (IngameScreen's PowerViews): the hero stops shooting while he plays the power's animation.</summary>
        public void HealthPower()
        {
            canHeroShoot = false;
            SetMaxHp(SK_GameProgress.getGameProgess().metaHeroProgress.ingameMaxHp);
            _renderer.HealthPower();
            Jukebox.getinstance().PlaySound(SK_SfxFactory.ID_SFX_HEALING);
            UsePower(StatsStatic.ID_HEAL_USED);
            SK_Game.getinstance().ingame.RefreshHp();
        }

        /// <summary>Freezes the enemies on the field for MiscConstants.EMP_FREEZE_TIME frames.</summary>
        public void EMPPower()
        {
            canHeroShoot = false;
            _renderer.EMPPower();
            ((SK_EnemyManager)SK_Game.getinstance().enemyManager).FreezeAllEnemy();
            _freezeTime = MiscConstants.EMP_FREEZE_TIME;
            Jukebox.getinstance().PlaySound(SK_SfxFactory.ID_SFX_EMP);
            UsePower(StatsStatic.ID_EMP_USED);
        }

        /// <summary>Throws the hero's rocket straight down his lane; it blows up on the first enemy it meets.</summary>
        public void GrenadePower()
        {
            canHeroShoot = false;
            _renderer.GrenadePower();
            // The power's charge paces the throws, not the launcher's wait.
            _grenade.waitTime = 0;
            _grenade.Shoot(this, (int)(px + 11), (int)py, 1, 0);
            UsePower(StatsStatic.ID_GRENADE_USED);
        }

        private void UsePower(int statsId)
        {
            StatsStatic.getInstance().AddValue(statsId, 1);
            AchievementManager.getInstance().CheckPowerAchievement();
        }

        public override bool canBehave { get { return !_isEnded; } }
        public override bool canShoot { get { return canHeroShoot && !_isEnded; } }
        /// <summary>Only while standing to shoot (HeroRenderer.canBeHit).</summary>
        public override bool canBeHit { get { return !_isEnded && _renderer.canBeHit; } }
        public bool isCrouched { get { return _renderer.isCrouched; } }
        public bool isOnCenter { get { return _spot == 1 && _targetSpot == 1; } }
        public HeroRenderer heroRenderer { get { return _renderer; } }
        public SK_Weapon weapon { get { return _weapon; } }

    }
}
