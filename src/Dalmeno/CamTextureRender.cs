using UnityEngine;

namespace Dalmeno
{
    /// <summary>
    /// Sits on the camera that sees layer 8 and renders it into that camera's texture on demand:
    /// DisplayObjectRenderer puts the shapes to bake on layer 8, calls Render, then puts them back.
    /// </summary>
    public class CamTextureRender : MonoBehaviour
    {
        public static CamTextureRender instance;

        public void Awake()
        {
            instance = this;
        }

        public void Render()
        {
            ((Camera)GetComponent(typeof(Camera))).Render();
        }
    }
}
