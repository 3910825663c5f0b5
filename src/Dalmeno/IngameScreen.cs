/*
 * Builds the battle HUD from its screen clip. Init moves the action layer's container under the
 * HUD, wraps the clip's named parts in views and hands them to AddViews. Each frame, Update copies
 * the hero's gun heat into the cooldown bar and hides the arrow tip once he leaves the center
 * lane. Each power button empties its charge and calls the matching hero power. Destroy detaches
 * the action layer before the base screen removes the HUD.
 */
using System;

namespace Dalmeno
{
    /// <summary>
    /// The battle's HUD over the battle's layer: the three powers, the hero's health, the gun's
    /// heat, the boss bar, the wave and the gold, and the arrow and grenade tips.
    /// </summary>
    [Serializable]
    public class IngameScreen : SK_Screen
    {
        private PowerView _healthPower;
        private PowerView _grenadePower;
        private PowerView _freezePower;
        private HpBarView _hpBar;
        private CooldownProgressBarView _cooldownBar;
        private BossProgressBarView _bossBar;
        private WaveView _waveView;
        private MoneyView _moneyView;
        /// <summary>
        /// Whether the cooldown bar is flashing now; it is kept so that FlashMode is called only
        /// when that state changes.
        /// </summary>
        private bool _heatFlash;
        /// <summary>
        /// The action layer's container, held so that Destroy can take it off the HUD's parent.
        /// </summary>
        private DisplayObject _world;

        public MovieClip arrowTuto
        {
            get { return visual.getChildByName("arrowTuto") as MovieClip; }
        }

        public MovieClip grenadeTuto
        {
            get { return visual.getChildByName("grenadeTuto") as MovieClip; }
        }

        private MovieClip GetPart(string name)
        {
            return visual.getChildByName(name) as MovieClip;
        }

        public override FlashAnimation CreateVisual()
        {
            return AnimationManager.getinstance().CreateAnimation(SK_AnimationFactory.ID_INGAME_SCREEN);
        }

        public override void Init(MetaObject metaObject, Game context)
        {
            base.Init(metaObject, context);
            // The battle's layer goes right under the HUD.
            _world = SK_Game.getinstance().actionLayer.container;
            // Taking the HUD off and adding it back after the world makes the world an earlier
            // child and the HUD the last one, so the HUD draws over the battle.
            DisplayObjectContainer parent = visual.parent;
            parent.removeChild(visual);
            parent.addChild(_world);
            parent.addChild(visual);

            _healthPower = new PowerView(GetPart("healthPower"), new Callback(onHealthPower), PowerView.HEALTH_POWERVIEW);
            _freezePower = new PowerView(GetPart("freezePower"), new Callback(onFreezePower), PowerView.EMP_POWERVIEW);
            _grenadePower = new PowerView(GetPart("grenadePower"), new Callback(onGrenadePower), PowerView.GRENADE_POWERVIEW);
            _healthPower.InitCooldown();
            _freezePower.InitCooldown();
            _grenadePower.InitCooldown();
            _hpBar = new HpBarView(GetPart("hpBar"));
            _cooldownBar = new CooldownProgressBarView(GetPart("cooldownBar"));
            _bossBar = new BossProgressBarView(GetPart("bossBar"));
            _waveView = new WaveView(GetPart("waveView"));
            _moneyView = new MoneyView(GetPart("moneyView"), this);
            // The gold view's plus button is hidden during battle.
            _moneyView.plusBtn.visible = false;
            AddViews(_healthPower);
            AddViews(_freezePower);
            AddViews(_grenadePower);
            AddViews(_hpBar);
            AddViews(_cooldownBar);
            AddViews(_bossBar);
            AddViews(_waveView);
            AddViews(_moneyView);
            _heatFlash = false;
            ShowArrowTuto(false);
            ShowGrenadeTuto(false);
        }

        public override void Refresh()
        {
            base.Refresh();
            // This also reads again whether the current level's wave manager has a boss, for the
            // boss bar.
            _bossBar.hasBoss = SK_Game.getinstance().levelEvent1.waveManager.hasBoss;
        }

        /// <summary>A hit or a heal changes the health bar alone, a pickup the gold alone: the boss bar keeps its place.</summary>
        public void RefreshHp()
        {
            _hpBar.Refresh();
        }

        public void RefreshGold()
        {
            _moneyView.Refresh();
        }

        /// <summary>The HUD follows the gun's heat every frame; the arrow tip goes once the hero leaves the middle lane.</summary>
        public override void Update(MainGame context)
        {
            SK_Game game = SK_Game.getinstance();
            // Before the game is initialised, or while there is no hero, only the base update
            // runs.
            if (game.isInit && game.hero != null)
            {
                SK_Weapon weapon = game.hero.weapon;
                _cooldownBar.SetPrct(weapon.coolDown);
                // The bar flashes while the weapon cannot start shooting, for example when it is
                // too hot after firing.
                bool flash = !weapon.canStartShooting;
                if (flash != _heatFlash)
                {
                    _heatFlash = flash;
                    _cooldownBar.FlashMode(flash);
                }
                // The arrow tip goes away for good the first time the hero is off the middle lane,
                // whether he is rolling to another lane or already on it.
                if (arrowTuto.visible && !game.hero.isOnCenter)
                    ShowArrowTuto(false);
            }
            // The base update runs last, after the cooldown bar has its new value.
            base.Update(context);
        }

        public void ShowGrenadeTuto(bool show)
        {
            grenadeTuto.visible = show;
        }

        public void ShowArrowTuto(bool show)
        {
            arrowTuto.visible = show;
        }

        private void onHealthPower()
        {
            // A hero who has died or won ignores the button, and the power keeps its charge.
            if (!SK_Game.getinstance().hero.canBehave) return;
            // The charge goes back to 0 before the power fires.
            _healthPower.SetPrct(0);
            SK_Game.getinstance().hero.HealthPower();
        }

        private void onFreezePower()
        {
            if (!SK_Game.getinstance().hero.canBehave) return;
            _freezePower.SetPrct(0);
            SK_Game.getinstance().hero.EMPPower();
        }

        private void onGrenadePower()
        {
            if (!SK_Game.getinstance().hero.canBehave) return;
            _grenadePower.SetPrct(0);
            // Using the grenade once hides its tip.
            ShowGrenadeTuto(false);
            SK_Game.getinstance().hero.GrenadePower();
        }

        public override void Destroy()
        {
            // The world was added to the HUD's parent in Init, so it has to be detached here;
            // otherwise it would stay on screen after the HUD is gone.
            Utils.LazyRemoveFromParent(_world);
            base.Destroy();
        }
    }
}
