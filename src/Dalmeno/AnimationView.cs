using System;

namespace Dalmeno
{
    /// <summary>
    /// Shows one animation at a time in a container: SetAnim replaces the running animation with a
    /// new one of that id.
    /// </summary>
    [Serializable]
    public class AnimationView
    {
        public MovieClip container;
        public FlashAnimation anim;
        /// <summary>The id of the running animation, -1 before the first.</summary>
        public int animId = -1;

        public AnimationView(MovieClip container)
        {
            this.container = container;
        }

        public virtual void SetAnim(int idAnim)
        {
            if (anim != null)
                AnimationManager.getinstance().Destroy(anim);
            animId = idAnim;
            anim = AnimationManager.getinstance().CreateAnimation(idAnim);
            if (anim != null)
                container.addChild(anim);
        }

        public virtual void Update()
        {
        }

        public virtual void Refresh()
        {
        }

        public virtual void Destroy()
        {
            if (anim != null)
                AnimationManager.getinstance().Destroy(anim);
            anim = null;
            animId = -1;
        }
    }
}
