using System.Collections.Generic;
using UnityEngine;

namespace Dalmeno
{
    /// <summary>
    /// Gives each TextField and ShapeObject the one GameObject that shows it, made on its first draw
    /// and kept in its metaGo. A text's object carries a SpriteText and is made from its font's prefab;
    /// a shape's carries a four-vertex quad and a LitePackedSprite and is made from the library prefab
    /// its data's className names. Art is blank, so the prefabs are plain objects with those components.
    /// </summary>
    public class PrefabManager
    {
        private static PrefabManager _instance;
        private List<MetaCachedGO> _cached = new List<MetaCachedGO>();

        public static PrefabManager getInstance()
        {
            if (_instance == null)
                _instance = new PrefabManager();
            return _instance;
        }

        public MetaCachedGO GetPrefabByTextField(TextField txt)
        {
            if (txt.metaGo == null || txt.metaGo.go == null)
            {
                MetaCachedGO meta = Create(txt, txt.fontNameUsed);
                meta.packedSprite = meta.go.AddComponent(typeof(SpriteText));
                txt.metaGo = meta;
            }
            return txt.metaGo;
        }

        public MetaCachedGO GetPrefabByShapeObject(ShapeObject s)
        {
            if (s.metaGo == null || s.metaGo.go == null)
            {
                MetaCachedGO meta = Create(s, s.meta != null ? s.meta.className : "");
                MeshFilter filter = (MeshFilter)meta.go.AddComponent(typeof(MeshFilter));
                meta.mesh = filter.mesh;
                meta.meshVertices = new Vector3[4];
                meta.mesh.vertices = meta.meshVertices;
                meta.packedSprite = meta.go.AddComponent(typeof(LitePackedSprite));
                s.metaGo = meta;
            }
            return s.metaGo;
        }

        /// <summary>
        /// Destroys the objects made from the named prefabs; their display objects get new ones on
        /// their next draw.
        /// </summary>
        public void Unload(string[] prefabNames)
        {
            for (int i = _cached.Count - 1; i >= 0; i--)
            {
                MetaCachedGO meta = _cached[i];
                if (System.Array.IndexOf(prefabNames, meta.prefabName) < 0)
                    continue;
                Object.Destroy(meta.go);
                meta.owner.metaGo = null;
                _cached.RemoveAt(i);
            }
        }

        private MetaCachedGO Create(DisplayObject owner, string prefabName)
        {
            MetaCachedGO meta = new MetaCachedGO();
            meta.owner = owner;
            meta.prefabName = prefabName;
            meta.go = new GameObject(prefabName);
            meta.transform = meta.go.transform;
            meta.renderer = (Renderer)meta.go.AddComponent(typeof(MeshRenderer));
            _cached.Add(meta);
            return meta;
        }
    }
}
