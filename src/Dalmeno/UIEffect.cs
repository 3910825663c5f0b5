using System;

namespace Dalmeno
{
    /// <summary>
    /// An effect running on a clip, one step per frame of the clip; endCallback runs when it ends
    /// by itself, not when it is destroyed.
    /// </summary>
    [Serializable]
    public class UIEffect
    {
        public Callback endCallback;
        protected MovieClip target;
        protected int framesLeft;

        public UIEffect(MovieClip target, int frames)
        {
            this.target = target;
            framesLeft = frames;
            target.addEventListener(FlashEvent.ENTER_FRAME, new FlashEventCallable(onFrame));
        }

        private void onFrame(FlashEvent e)
        {
            Step();
            if (--framesLeft > 0) return;
            Destroy();
            if (endCallback != null) endCallback.DoCallback();
        }

        protected virtual void Step()
        {
        }

        public virtual void Destroy()
        {
            target.removeEventListener(FlashEvent.ENTER_FRAME, new FlashEventCallable(onFrame));
        }
    }
}
