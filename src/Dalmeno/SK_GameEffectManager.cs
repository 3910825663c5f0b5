using System;
using System.Collections.Generic;

namespace Dalmeno
{
    /// <summary>Makes the battle's effects (one animation each, on a layer) and updates and ends them.</summary>
    [Serializable]
    public class SK_GameEffectManager
    {
        private Game _context;
        private List<GameEffect> _effects = new List<GameEffect>();
        public GoreRain goreRain = new GoreRain();

        public SK_GameEffectManager(Game context)
        {
            _context = context;
        }

        /// <summary>
        /// Plays animation animId at (x, y) above or below the layer's actors; it lives frameToLive
        /// frames when that is over 0, else until its last frame, or, looping, until destroyed.
        /// </summary>
        public GameEffect CreateStaticFx(int animId, int containerId, int x, int y, MetaLayer layer, int frameToLive = -1, bool loop = false)
        {
            GameEffect fx = new GameEffect();
            // A live effect holds a meta (WeaponFlameThrower only destroys the effects that do).
            fx.Init(new MetaObject(), _context);
            fx.px = x;
            fx.py = y;
            fx.layer = layer.layer;
            fx.loop = loop;
            fx.frameToLive = frameToLive;
            fx.animation = AnimationManager.getinstance().CreateAnimation(animId);
            fx.animationContainer.addChild(fx.animation);
            fx.animation.gotoAndPlay(1);
            layer.layer.GetFxContainer(containerId == GameEffectContainerId.ABOVE).addChild(fx.animationContainer);
            fx.animationContainer.x = x;
            fx.animationContainer.y = y;
            _effects.Add(fx);
            return fx;
        }

        public void DestroyGameEffect(Actor fx)
        {
            GameEffect effect = fx as GameEffect;
            if (effect == null || !_effects.Remove(effect)) return;
            effect.Destroy();
        }

        public void Update()
        {
            goreRain.Update(_context);
            GameEffect[] effects = _effects.ToArray();
            for (int i = 0; i < effects.Length; i++)
                if (_effects.Contains(effects[i])) effects[i].Update(_context);
        }

        public void DestroyAll()
        {
            while (_effects.Count > 0) DestroyGameEffect(_effects[0]);
            goreRain.waitBetweenGore = 0;
        }
    }
}
