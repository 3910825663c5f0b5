using UnityEngine;

namespace Dalmeno
{
    /// <summary>
    /// A GameObject that draws one text field or shape, kept by PrefabManager, with the parts the
    /// renderer writes to.
    /// </summary>
    public class MetaCachedGO
    {
        public GameObject go;
        public Transform transform;
        public Renderer renderer;
        public Mesh mesh;
        public Vector3[] meshVertices;
        /// <summary>The SpriteText or LitePackedSprite on go.</summary>
        public object packedSprite;
        public bool firstDraw = true;
        /// <summary>Set to force a relayout on the next draw.</summary>
        public bool firstDrawPerCache = true;
        /// <summary>The display object it draws, and the prefab it is made from (what Unload names).</summary>
        public DisplayObject owner;
        public string prefabName;
    }
}
