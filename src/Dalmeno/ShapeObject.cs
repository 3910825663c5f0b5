namespace Dalmeno
{
    /// <summary>
    /// A vector shape drawn from a cached prefab (PrefabManager): the texture's size, the Unity layer
    /// to draw it on (-1 = keep), and whether it takes its own depth step.
    /// </summary>
    public class ShapeObject : DisplayObject
    {
        public float textureWidth;
        public float textureHeight;
        public int layerGO = -1;
        public bool addDepth = true;

        public ShapeObject()
        {
            isShapeObject = true;
        }
    }
}
