using System;

namespace Dalmeno
{
    /// <summary>A part clip inside an animation, known by its symbol class name.</summary>
    [Serializable]
    public class AnimationAsset
    {
        public string className;
        public MovieClip clip;

        public AnimationAsset(MovieClip clip)
        {
            this.clip = clip;
            className = clip.meta != null && clip.meta.className.Length > 0 ? clip.meta.className : clip.GetType().Name;
        }
    }
}
