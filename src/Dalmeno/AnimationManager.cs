using System;

namespace Dalmeno
{
    /// <summary>Makes the animations registered in its factory, by id.</summary>
    [Serializable]
    public class AnimationManager
    {
        private static AnimationManager _instance;
        public AnimationFactory factory;

        public AnimationManager(AnimationFactory factory)
        {
            this.factory = factory;
            _instance = this;
        }

        public static AnimationManager getinstance()
        {
            return _instance;
        }

        /// <summary>The animation registered under id; null for an id with none (a model's -1).</summary>
        public FlashAnimation CreateAnimation(int id)
        {
            if (factory.GetClassLink(id) == null)
                return null;
            return (FlashAnimation)factory.CreateInstance(id);
        }

        /// <summary>Takes the animation off the display list and stops it.</summary>
        public void Destroy(FlashAnimation anim)
        {
            Utils.LazyRemoveFromParent(anim);
            anim.Clear();
        }
    }
}
