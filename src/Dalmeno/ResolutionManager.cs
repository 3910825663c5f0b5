using UnityEngine;

namespace Dalmeno
{
    /// <summary>
    /// Fits the 720x480 layout to the screen the way KeyManager scales the mouse: by the larger of the
    /// two ratios, so the layout covers the screen and the part that overflows is cut evenly on both
    /// sides. Example: on 1280x720 the ratio is 1.78, 720x405 of the layout shows and 37 is cut at the
    /// top. Values are in layout pixels.
    /// </summary>
    public class ResolutionManager
    {
        public static int GetGameWidth()
        {
            return (int)(Screen.width / KeyManager.GetHighestRatio());
        }

        private static int GetGameHeight()
        {
            return (int)(Screen.height / KeyManager.GetHighestRatio());
        }

        public static int GetXOffsetLeft()
        {
            return (720 - GetGameWidth()) / 2;
        }

        public static int GetYOffsetUp()
        {
            return (480 - GetGameHeight()) / 2;
        }

        /// <summary>Moves a clip by an offset, e.g. to keep it inside the shown part.</summary>
        public static void MoveDisplayObjectOf(MovieClip mc, int x, int y)
        {
            mc.x += x;
            mc.y += y;
        }
    }
}
