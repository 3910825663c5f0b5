using System;
using System.Collections.Generic;

namespace Dalmeno
{
    /// <summary>
    /// A symbol clip that plays at its own speed (frames per tick, fractions add up), calls its end
    /// callbacks once when it reaches its last frame, and can set the frame of its part-assets by
    /// asset group (the groups AnimationFactory.GetAnimationAssetGroup gives).
    /// </summary>
    [Serializable]
    public class FlashAnimation : MovieClip
    {
        public float speed = 1;
        private bool _playChildren = true;
        private float _elapsed;
        private readonly List<Callback> _endCallbacks = new List<Callback>();
        private readonly Dictionary<int, List<AnimationAsset>> _assetGroups = new Dictionary<int, List<AnimationAsset>>();

        /// <summary>Set to false, the clips inside stop on the frame they are on; only this timeline plays.</summary>
        public bool playChildren
        {
            get { return _playChildren; }
            set
            {
                _playChildren = value;
                if (!value)
                    StopClips(this);
            }
        }

        private static void StopClips(DisplayObjectContainer container)
        {
            for (int i = 0; i < container.numChildren; i++)
            {
                MovieClip clip = container.getChildAt(i) as MovieClip;
                if (clip != null)
                {
                    clip.stop();
                    StopClips(clip);
                }
            }
        }

        /// <summary>Called once, the next time the last frame is reached while playing.</summary>
        public void AddEndCallback(Callback c)
        {
            _endCallbacks.Add(c);
        }

        /// <summary>Jumps to the frame; the play state and the end callbacks stay as they are.</summary>
        public void SetCurrentFrame(int frame)
        {
            currentFrame = System.Math.Max(1, System.Math.Min(totalFrames, frame));
            _elapsed = 0;
        }

        public override void onEnterFrame()
        {
            if (isPlaying)
            {
                _elapsed += speed;
                while (_elapsed >= 1 && isPlaying)
                {
                    _elapsed -= 1;
                    currentFrame = currentFrame % totalFrames + 1;
                    if (currentFrame == totalFrames)
                        CallEnd();
                }
            }
            if (hasEventListener(FlashEvent.ENTER_FRAME))
                dispatchEvent(new FlashEvent(FlashEvent.ENTER_FRAME));
        }

        private void CallEnd()
        {
            if (_endCallbacks.Count == 0)
                return;
            Callback[] callbacks = _endCallbacks.ToArray();
            _endCallbacks.Clear();
            foreach (Callback c in callbacks)
                c.DoCallback();
        }

        /// <summary>
        /// Gathers the part clips inside (any depth) that the animation factory puts in that group,
        /// only those of the class named when a name is given.
        /// </summary>
        public void AddAnimationAssetGroup(string className, int group)
        {
            List<AnimationAsset> assets = new List<AnimationAsset>();
            AddAssets(this, className, group, assets);
            _assetGroups[group] = assets;
        }

        private static void AddAssets(DisplayObjectContainer container, string className, int group, List<AnimationAsset> assets)
        {
            for (int i = 0; i < container.numChildren; i++)
            {
                MovieClip clip = container.getChildAt(i) as MovieClip;
                if (clip == null)
                    continue;
                AnimationAsset asset = new AnimationAsset(clip);
                if ((className.Length == 0 || className == asset.className)
                    && AnimationManager.getinstance().factory.GetAnimationAssetGroup(asset) == group)
                    assets.Add(asset);
                AddAssets(clip, className, group, assets);
            }
        }

        /// <summary>Stops every part-asset of the group on that frame.</summary>
        public void SetFrameOfAssets(int frame, int group)
        {
            List<AnimationAsset> assets;
            if (_assetGroups.TryGetValue(group, out assets))
                foreach (AnimationAsset asset in assets)
                    asset.clip.gotoAndStop(frame);
        }

        /// <summary>A game object's tick for its animation (NormalAmmo): the clip already plays each frame (onEnterFrame), so nothing more.</summary>
        public void Update(Game context)
        {
        }

        /// <summary>Forgets the callbacks and asset groups and stops (AnimationManager.Destroy).</summary>
        public void Clear()
        {
            stop();
            _endCallbacks.Clear();
            _assetGroups.Clear();
        }
    }
}
