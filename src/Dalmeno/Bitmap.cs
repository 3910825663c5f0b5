using UnityEngine;

namespace Dalmeno
{
    /// <summary>
    /// A picture drawn on its own GameObject (with PackedSprite and MeshFilter components), which the
    /// renderer places and sizes from the bitmap's box.
    /// </summary>
    public class Bitmap : DisplayObject
    {
        public GameObject go;

        public Bitmap()
        {
            isBitmap = true;
        }
    }
}
