using System;

namespace Dalmeno
{
    /// <summary>
    /// An effect on a layer: one animation that plays once and is then removed, or loops until
    /// DestroyGameEffect; a number of frames to live, when given, ends it sooner.
    /// </summary>
    [Serializable]
    public class GameEffect : Actor
    {
        public FlashAnimation animation;
        public bool loop;
        public double frameToLive;

        public override void Update(Game context)
        {
            base.Update(context);
            if (frameToLive > 0)
            {
                frameToLive -= context.speedManager.GetSpeed();
                if (frameToLive <= 0) context.gameEffectManager.DestroyGameEffect(this);
            }
            else if (!loop && animation.currentFrame >= animation.totalFrames)
            {
                context.gameEffectManager.DestroyGameEffect(this);
            }
        }

        public override void Destroy()
        {
            if (animation != null)
            {
                Utils.LazyRemoveFromParent(animation);
                AnimationManager.getinstance().Destroy(animation);
                animation = null;
            }
            base.Destroy();
        }
    }
}
