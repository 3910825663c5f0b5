using UnityEngine;

namespace Dalmeno
{
    /// <summary>
    /// Helpers the game calls: UnityScript array membership, removal from the display list, number
    /// formatting, and colour and text-size settings on display objects.
    /// </summary>
    public class Utils
    {
        /// <summary>Membership by equality, so boxed numbers match by value.</summary>
        public static bool IsInArray(UnityScript.Lang.Array array, object item)
        {
            return IndexInArray(array, item) != -1;
        }

        public static void AddInArrayIfNotIn(UnityScript.Lang.Array array, object item)
        {
            if (!IsInArray(array, item))
                array.Push(item);
        }

        /// <summary>Removes the first entry equal to item, if any.</summary>
        public static void RemoveFromArray(UnityScript.Lang.Array array, object item)
        {
            int index = IndexInArray(array, item);
            if (index != -1)
                array.RemoveAt(index);
        }

        public static void ClearArray(UnityScript.Lang.Array array)
        {
            array.Clear();
        }

        private static int IndexInArray(UnityScript.Lang.Array array, object item)
        {
            for (int i = 0; i < array.length; i++)
                if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(array[i], item))
                    return i;
            return -1;
        }

        public static void LazyRemoveFromParent(DisplayObject d)
        {
            if (d.parent != null)
                d.parent.removeChild(d);
        }

        /// <summary>The number with a comma between groups of three digits: 1234567 gives "1,234,567".</summary>
        public static string PutVirgules(int n)
        {
            return n.ToString("#,0", System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Sets the object's colour transform: offsets (0-255) first, then multipliers, the way
        /// BossProgressBarView passes a 0-255 flash and multipliers of 1.
        /// </summary>
        public static void SetColor(DisplayObject d, float redOffset, float greenOffset, float blueOffset, float alphaOffset, float redMultiplier, float greenMultiplier, float blueMultiplier, float alphaMultiplier)
        {
            ColorTransform c = d.transform.colorTransform;
            c.redOffset = redOffset;
            c.greenOffset = greenOffset;
            c.blueOffset = blueOffset;
            c.alphaOffset = alphaOffset;
            c.redMultiplier = redMultiplier;
            c.greenMultiplier = greenMultiplier;
            c.blueMultiplier = blueMultiplier;
            c.alphaMultiplier = alphaMultiplier;
        }

        /// <summary>Tints the object with a 0-255 colour and an alpha (0-1); a channel of -1 is left as it is.</summary>
        public static void SetColorUnity(DisplayObjectContainer d, int r, int g, int b, float alpha)
        {
            ColorTransform c = d.transform.colorTransform;
            if (r != -1)
                c.redMultiplier = r / 255f;
            if (g != -1)
                c.greenMultiplier = g / 255f;
            if (b != -1)
                c.blueMultiplier = b / 255f;
            c.alphaMultiplier = alpha;
        }

        /// <summary>
        /// The size the renderer starts from; it shrinks the font from there until the text fits the
        /// box.
        /// </summary>
        public static void SetMaxSizeOfTxtField(TextField txt, int maxSize)
        {
            txt.size = maxSize;
        }

        /// <summary>Opens the address (the player records it: no browser here).</summary>
        public static void navigateToURLAndRecord(string url)
        {
            Application.OpenURL(url);
        }
    }
}
