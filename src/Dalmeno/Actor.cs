using System;

namespace Dalmeno
{
    /// <summary>
    /// A thing of the battle (hero, enemy, ammo, item, effect): a position and speed on a game
    /// layer, a radius for its collisions, and animationContainer, the clip that shows it there.
    /// </summary>
    [Serializable]
    public class Actor : FactoryObject, IControllable
    {
        public Game context;
        public float px;
        public float py;
        public float vx;
        public float vy;
        /// <summary>Multiplies the moves; 1 until an actor sets its own.</summary>
        public float vitesse;
        public float rayon;
        public Layer layer;
        public MovieClip animationContainer;

        public override void Init(MetaObject metaObject, Game context)
        {
            base.Init(metaObject, context);
            this.context = context;
            vitesse = 1;
            rayon = 0;
            layer = null;
            MetaActor meta = metaObject as MetaActor;
            if (meta != null)
            {
                px = meta.x;
                py = meta.y;
                vx = meta.vx;
                vy = meta.vy;
                if (meta.metaLayer != null) layer = meta.metaLayer.layer;
            }
            animationContainer = new MovieClip();
            animationContainer.x = px;
            animationContainer.y = py;
            if (layer != null) layer.AddActor(this);
        }

        /// <summary>Shows the actor where it is.</summary>
        public virtual void Update(Game context)
        {
            animationContainer.x = px;
            animationContainer.y = py;
        }

        public override void Destroy()
        {
            Utils.LazyRemoveFromParent(animationContainer);
            base.Destroy();
        }

        /// <summary>The radius of the actor and of its collision circles.</summary>
        public void SetRayon(float r)
        {
            rayon = r;
            PhysicManager.getinstance().SetRayonOf(this, r);
        }

        /// <summary>Adds a colour (0..255 each) to the actor's clip; (0, 0, 0) takes it off.</summary>
        public void SetTint(int r, int g, int b)
        {
            Utils.SetColor(animationContainer, r, g, b, 0, 1, 1, 1, 1);
        }

        /// <summary>The animation an actor shows (AnimationManager id); none here.</summary>
        protected virtual int animId
        {
            get { return -1; }
        }
    }
}
