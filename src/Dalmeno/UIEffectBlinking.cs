using System;

namespace Dalmeno
{
    /// <summary>
    /// Makes a clip blink in a colour (0xRRGGBB) for a number of frames: tinted one frame, plain the
    /// next, plain again at the end.
    /// </summary>
    [Serializable]
    public class UIEffectBlinking : UIEffect
    {
        private readonly uint _color;
        private bool _on;

        private UIEffectBlinking(MovieClip target, int frames, uint color)
            : base(target, frames)
        {
            _color = color;
        }

        public static UIEffect Create(MovieClip target, int frames, uint color)
        {
            return new UIEffectBlinking(target, frames, color);
        }

        public static UIEffect Create(MovieClip target, int frames, int color)
        {
            return Create(target, frames, (uint)color);
        }

        protected override void Step()
        {
            _on = !_on;
            if (_on)
                Utils.SetColor(target, (_color >> 16) & 255, (_color >> 8) & 255, _color & 255, 0, 0, 0, 0, 1);
            else
                Utils.SetColor(target, 0, 0, 0, 0, 1, 1, 1, 1);
        }

        public override void Destroy()
        {
            base.Destroy();
            Utils.SetColor(target, 0, 0, 0, 0, 1, 1, 1, 1);
        }
    }
}
