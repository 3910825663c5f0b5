using UnityEngine;

namespace Dalmeno
{
    /// <summary>
    /// AS3's ColorTransform: each channel is multiplied, then the offset (0-255) is added. concatColor
    /// is the colour the renderer draws with, this node's transform applied over its parent's.
    /// </summary>
    public class ColorTransform
    {
        public float redMultiplier = 1;
        public float greenMultiplier = 1;
        public float blueMultiplier = 1;
        public float alphaMultiplier = 1;
        public float redOffset;
        public float greenOffset;
        public float blueOffset;
        public float alphaOffset;
        public Color concatColor = new Color(1, 1, 1, 1);

        /// <summary>Called every frame, so it starts from the parent's colour each time.</summary>
        public void Concat(ColorTransform parent)
        {
            Color p = parent.concatColor;
            concatColor = new Color(
                Channel(p.r, redMultiplier, redOffset),
                Channel(p.g, greenMultiplier, greenOffset),
                Channel(p.b, blueMultiplier, blueOffset),
                Channel(p.a, alphaMultiplier, alphaOffset));
        }

        private static float Channel(float parent, float multiplier, float offset)
        {
            return System.Math.Min(1f, System.Math.Max(0f, parent * multiplier + offset / 255f));
        }
    }
}
