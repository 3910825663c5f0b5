using System.Collections.Generic;

namespace Dalmeno
{
    /// <summary>
    /// AS3's DisplayObjectContainer: an ordered list of children, the last one drawn on top.
    /// </summary>
    public class DisplayObjectContainer : DisplayObject
    {
        private List<DisplayObject> _children = new List<DisplayObject>();
        public bool mouseChildren = true;

        public int numChildren
        {
            get { return _children.Count; }
        }

        /// <summary>The top child; the renderer walks down from it through prevSibling.</summary>
        public DisplayObject lastChild
        {
            get { return _children.Count > 0 ? _children[_children.Count - 1] : null; }
        }

        /// <summary>
        /// Puts the child on top. A child of another container is taken from it first; one already
        /// here is only moved to the top. A child that joins the stage sends ADDED_TO_STAGE to itself
        /// and everything under it.
        /// </summary>
        public DisplayObject addChild(DisplayObject child)
        {
            if (child.parent == this)
            {
                _children.Remove(child);
                _children.Add(child);
                Relink();
                return child;
            }
            if (child.parent != null)
                child.parent.removeChild(child);
            _children.Add(child);
            child.parent = this;
            child.transform.mustUpdateConcatened = true;
            Relink();
            if (stage != null)
                SendStageEvent(child, FlashEvent.ADDED_TO_STAGE);
            return child;
        }

        /// <summary>
        /// A child that leaves the stage sends REMOVED_FROM_STAGE to itself and everything under it
        /// while still on it. An object that is not a child here is left alone.
        /// </summary>
        public DisplayObject removeChild(DisplayObject child)
        {
            if (child.parent != this)
                return child;
            if (stage != null)
                SendStageEvent(child, FlashEvent.REMOVED_FROM_STAGE);
            _children.Remove(child);
            child.parent = null;
            child.prevSibling = null;
            Relink();
            return child;
        }

        public DisplayObject getChildAt(int index)
        {
            return _children[index];
        }

        public DisplayObject getChildByName(string name)
        {
            foreach (DisplayObject child in _children)
                if (child.name == name)
                    return child;
            return null;
        }

        /// <summary>The first child whose symbol class is the one named: its own class, or the class its data names.</summary>
        public DisplayObject getChildByClassName(string className)
        {
            foreach (DisplayObject child in _children)
                if (child.GetType().Name == className || (child.meta != null && child.meta.className == className))
                    return child;
            return null;
        }

        /// <summary>Appends every shape under this container, at any depth, in drawing order.</summary>
        public void GetAllShapeRecursively(ShapeObjectArray shapes)
        {
            foreach (DisplayObject child in _children)
            {
                if (child is ShapeObject)
                    shapes.Push((ShapeObject)child);
                else if (child is DisplayObjectContainer)
                    ((DisplayObjectContainer)child).GetAllShapeRecursively(shapes);
            }
        }

        private void Relink()
        {
            for (int i = 0; i < _children.Count; i++)
                _children[i].prevSibling = i > 0 ? _children[i - 1] : null;
        }

        private static void SendStageEvent(DisplayObject d, string type)
        {
            d.dispatchEvent(new FlashEvent(type));
            DisplayObjectContainer container = d as DisplayObjectContainer;
            if (container != null)
                foreach (DisplayObject child in container._children.ToArray())
                    SendStageEvent(child, type);
        }
    }
}
