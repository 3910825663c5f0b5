using System;
using System.Collections.Generic;
using Boo.Lang;

namespace Dalmeno
{
    /// <summary>
    /// AS3's DisplayObject: a node of the display tree with its place, its listeners, and the fields
    /// DisplayObjectRenderer reads each frame (hitArea, regX/regY, transform, metaGo, the kind flags,
    /// the text batch flags, and prevSibling/tempNext for its walk).
    /// </summary>
    public class DisplayObject
    {
        public string name = "";
        /// <summary>The symbol data this object was made from, if any.</summary>
        public MetaDisplayObject meta;
        public DisplayObjectContainer parent;
        /// <summary>The child before this one in its parent (null for the first).</summary>
        public DisplayObject prevSibling;
        /// <summary>The renderer's stack link while it walks the tree; null between frames.</summary>
        public DisplayObject tempNext;
        public Transform2D transform = new Transform2D();
        public MetaCachedGO metaGo;
        /// <summary>The box the mouse collider covers, in own coordinates.</summary>
        public Rectangle hitArea = new Rectangle();
        public float regX;
        public float regY;
        public bool visible = true;
        public bool mouseEnabled = true;
        public bool isBitmap;
        public bool isShapeObject;
        public bool isTextField;
        public bool startTextFieldBatch;
        public bool endTextFieldBatch;
        /// <summary>Unscaled size of the object's box.</summary>
        protected float _width;
        protected float _height;
        private Dictionary<string, List<ICallable>> _listeners = new Dictionary<string, List<ICallable>>();

        public float x
        {
            get { return transform.x; }
            set { transform.x = value; transform.SetDirty(); }
        }

        public float y
        {
            get { return transform.y; }
            set { transform.y = value; transform.SetDirty(); }
        }

        public float scaleX
        {
            get { return transform.scaleX; }
            set { transform.scaleX = value; transform.SetDirty(); }
        }

        public float scaleY
        {
            get { return transform.scaleY; }
            set { transform.scaleY = value; transform.SetDirty(); }
        }

        /// <summary>Degrees, clockwise on screen.</summary>
        public float rotation
        {
            get { return transform.rotation; }
            set { transform.rotation = value; transform.SetDirty(); }
        }

        public float alpha
        {
            get { return transform.colorTransform.alphaMultiplier; }
            set { transform.colorTransform.alphaMultiplier = value; }
        }

        /// <summary>The box width times scaleX; setting it scales the object (or sizes an empty box).</summary>
        public float width
        {
            get { return _width * scaleX; }
            set
            {
                if (_width == 0)
                    _width = value;
                else
                    scaleX = value / _width;
            }
        }

        public float height
        {
            get { return _height * scaleY; }
            set
            {
                if (_height == 0)
                    _height = value;
                else
                    scaleY = value / _height;
            }
        }

        /// <summary>Sets the unscaled box, which is also the hit area.</summary>
        public void SetSize(float w, float h)
        {
            _width = w;
            _height = h;
            hitArea.width = w;
            hitArea.height = h;
        }

        /// <summary>The stage at the root of this object's tree, or null while it is off the stage.</summary>
        public Stage stage
        {
            get
            {
                DisplayObject root = this;
                while (root.parent != null)
                    root = root.parent;
                return root as Stage;
            }
        }

        public Point localToGlobal(Point p)
        {
            float px = p.x;
            float py = p.y;
            for (DisplayObject d = this; d != null; d = d.parent)
            {
                double angle = d.rotation * System.Math.PI / 180;
                float cos = (float)System.Math.Cos(angle);
                float sin = (float)System.Math.Sin(angle);
                float sx = px * d.scaleX;
                float sy = py * d.scaleY;
                px = d.x + sx * cos - sy * sin;
                py = d.y + sx * sin + sy * cos;
            }
            return new Point(px, py);
        }

        public Point globalToLocal(Point p)
        {
            List<DisplayObject> path = new List<DisplayObject>();
            for (DisplayObject d = this; d != null; d = d.parent)
                path.Insert(0, d);
            float px = p.x;
            float py = p.y;
            foreach (DisplayObject d in path)
            {
                double angle = d.rotation * System.Math.PI / 180;
                float cos = (float)System.Math.Cos(angle);
                float sin = (float)System.Math.Sin(angle);
                float dx = px - d.x;
                float dy = py - d.y;
                px = (dx * cos + dy * sin) / d.scaleX;
                py = (-dx * sin + dy * cos) / d.scaleY;
            }
            return new Point(px, py);
        }

        /// <summary>
        /// A listener already registered for the type (equal by the method it wraps) is not added
        /// twice. Capture, priority and weak references are not used by the game and are ignored.
        /// </summary>
        public void addEventListener(string type, ICallable listener, bool useCapture = false, int priority = 0, bool useWeakReference = false)
        {
            List<ICallable> list;
            if (!_listeners.TryGetValue(type, out list))
                _listeners[type] = list = new List<ICallable>();
            if (!list.Contains(listener))
                list.Add(listener);
        }

        public void addEventListener(string type, Action<MouseEvent> listener)
        {
            addEventListener(type, new MouseEventCallable(listener));
        }

        /// <summary>Removes the registered listener equal to the one given (callers pass a new wrapper).</summary>
        public void removeEventListener(string type, ICallable listener, bool useCapture = false)
        {
            List<ICallable> list;
            if (_listeners.TryGetValue(type, out list))
                list.Remove(listener);
        }

        public void removeEventListener(string type, Action<MouseEvent> listener)
        {
            removeEventListener(type, new MouseEventCallable(listener));
        }

        public bool hasEventListener(string type)
        {
            List<ICallable> list;
            return _listeners.TryGetValue(type, out list) && list.Count > 0;
        }

        /// <summary>Whether a mouse listener is registered, so the renderer gives the object a collider.</summary>
        public bool hasMouseEvent
        {
            get
            {
                return hasEventListener(MouseEvent.MOUSE_DOWN) || hasEventListener(MouseEvent.MOUSE_UP)
                    || hasEventListener(MouseEvent.MOUSE_OVER) || hasEventListener(MouseEvent.MOUSE_OUT)
                    || hasEventListener(MouseEvent.MOUSE_MOVE);
            }
        }

        /// <summary>
        /// Calls the listeners of the event's type on this object, then, for a bubbling event, on each
        /// parent up to the stage. Listeners added or removed during a call take effect from the next
        /// dispatch.
        /// </summary>
        public virtual bool dispatchEvent(FlashEvent e)
        {
            if (e.target == null)
                e.target = this;
            for (DisplayObject d = this; d != null; d = e.bubbles ? d.parent : null)
            {
                List<ICallable> list;
                if (!d._listeners.TryGetValue(e.type, out list) || list.Count == 0)
                    continue;
                e.currentTarget = d;
                object[] args = new object[] { e };
                foreach (ICallable listener in list.ToArray())
                    listener.Call(args);
            }
            return true;
        }

        /// <summary>Run by the renderer once a frame for every visible object: sends ENTER_FRAME.</summary>
        public virtual void onEnterFrame()
        {
            if (hasEventListener(FlashEvent.ENTER_FRAME))
                dispatchEvent(new FlashEvent(FlashEvent.ENTER_FRAME));
        }
    }
}
