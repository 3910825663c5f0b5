using UnityEngine;

namespace Dalmeno
{
    /// <summary>
    /// A text box drawn by a SpriteText (see DisplayObjectRenderer.DrawTextField): the text, its
    /// alignment ("l", "c", "r"), font size and colour, and the fields the renderer keeps on it.
    /// </summary>
    public class TextField : DisplayObject
    {
        private string _text = "";
        /// <summary>The text changed since the renderer last passed it on.</summary>
        public bool textDirty;
        public string align = TextFormatAlign.LEFT;
        /// <summary>Font size in points; the renderer shrinks it until the text fits the box. 12 is AS3's default.</summary>
        public int size = 12;
        /// <summary>Black, AS3's default text colour.</summary>
        public Color color = new Color(0, 0, 0, 1);
        /// <summary>The renderer has applied color (cleared when the colour changes or a tint replaced it).</summary>
        public bool textColorUsed;
        public int xOffset;
        public int yOffset;
        public bool centerInY;
        public string fontNameUsed = "";
        /// <summary>Height of the laid-out text.</summary>
        public float textHeight;

        public TextField()
        {
            isTextField = true;
        }

        public string text
        {
            get { return _text; }
            set
            {
                _text = value;
                textDirty = true;
            }
        }

        public string GetText()
        {
            return _text;
        }

        /// <summary>The colour as 0xRRGGBB (opaque).</summary>
        public uint textColor
        {
            get { return ((uint)(color.r * 255) << 16) | ((uint)(color.g * 255) << 8) | (uint)(color.b * 255); }
            set
            {
                color = new Color(((value >> 16) & 0xFF) / 255f, ((value >> 8) & 0xFF) / 255f, (value & 0xFF) / 255f, 1);
                textColorUsed = false;
            }
        }
    }
}
