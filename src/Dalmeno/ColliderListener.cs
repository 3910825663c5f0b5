using System.Collections.Generic;
using UnityEngine;

namespace Dalmeno
{
    /// <summary>
    /// The touch side of a display object that listens for the mouse: a GameObject with a BoxCollider,
    /// one per display object, that DisplayObjectRenderer sizes on every draw and KeyManager's raycasts
    /// hit. A touch is the pointer over the object while pressed, so a press sends MOUSE_OVER then
    /// MOUSE_DOWN and a release MOUSE_UP then MOUSE_OUT, as Flash does on a touch screen.
    /// </summary>
    public class ColliderListener : MonoBehaviour
    {
        private static Dictionary<DisplayObject, ColliderListener> _listeners =
            new Dictionary<DisplayObject, ColliderListener>(ReferenceEqualityComparer.Instance);

        public DisplayObject displayObject;
        public BoxCollider boxCollider;

        public static ColliderListener GetColliderListener(DisplayObject d)
        {
            ColliderListener listener;
            if (_listeners.TryGetValue(d, out listener) && listener != null)
                return listener;
            GameObject go = new GameObject("listeners_" + d.name);
            listener = (ColliderListener)go.AddComponent(typeof(ColliderListener));
            listener.boxCollider = (BoxCollider)go.AddComponent(typeof(BoxCollider));
            listener.displayObject = d;
            _listeners[d] = listener;
            return listener;
        }

        /// <summary>
        /// The box answers raycasts only while its object is still drawn with listeners: on the stage,
        /// shown all the way up and mouse-enabled. A hidden object keeps its last box otherwise, in
        /// front of what is drawn now; a removed one's touch object goes, so that a name finds the
        /// object drawn now (a new one is made if it comes back).
        /// </summary>
        public void Update()
        {
            if (displayObject.stage == null)
            {
                _listeners.Remove(displayObject);
                Destroy(gameObject);
                return;
            }
            boxCollider.enabled = IsDrawnWithMouse(displayObject);
        }

        private static bool IsDrawnWithMouse(DisplayObject d)
        {
            if (!d.hasMouseEvent || !d.mouseEnabled)
                return false;
            for (; d != null; d = d.parent)
            {
                if (!d.visible)
                    return false;
                if (d is Stage)
                    return true;
            }
            return false;
        }

        public void OnTouchDown()
        {
            displayObject.dispatchEvent(new MouseEvent(MouseEvent.MOUSE_OVER));
            displayObject.dispatchEvent(new MouseEvent(MouseEvent.MOUSE_DOWN));
        }

        public void OnTouchUp()
        {
            displayObject.dispatchEvent(new MouseEvent(MouseEvent.MOUSE_UP));
            displayObject.dispatchEvent(new MouseEvent(MouseEvent.MOUSE_OUT));
        }
    }
}
