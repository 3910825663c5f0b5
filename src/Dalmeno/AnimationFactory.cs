using System;

namespace Dalmeno
{
    /// <summary>The registry of animation classes, and the asset group of each part class.</summary>
    [Serializable]
    public class AnimationFactory : ObjectFactory
    {
        /// <summary>-1: the part belongs to no group.</summary>
        public virtual int GetAnimationAssetGroup(AnimationAsset a)
        {
            return -1;
        }
    }
}
