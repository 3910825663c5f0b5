using System;

namespace Dalmeno
{
    /// <summary>
    /// A screen: a FactoryObject whose metaInfo.instanceType is its screen id and whose visual
    /// stands in ScreenManager's screen container while it lives.
    /// </summary>
    [Serializable]
    public class FlashScreen : FactoryObject
    {
        public FlashAnimation visual;
        protected Game context;

        public override void Init(MetaObject metaObject, Game context)
        {
            base.Init(metaObject, context);
            this.context = context;
            visual = CreateVisual();
            ScreenManager.getinstance().screenContainer.addChild(visual);
        }

        public virtual FlashAnimation CreateVisual()
        {
            return new FlashAnimation();
        }

        /// <summary>Run by ScreenManager once a frame.</summary>
        public virtual void Update(MainGame context)
        {
        }

        public virtual void Refresh()
        {
        }

        public override void Destroy()
        {
            base.Destroy();
            Utils.LazyRemoveFromParent(visual);
            AnimationManager.getinstance().Destroy(visual);
        }
    }
}
