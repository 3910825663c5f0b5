/*
 * Groups child views under one visual, passing each frame's Update and Refresh to them in the
 * order they were added. A mouse-down on a child's visual is turned back into that child view.
 * AddView stores the child and hooks its visual, RemoveView undoes both, and Destroy removes every
 * child.
 */
using System;

namespace Dalmeno
{
    /// <summary>
    /// A view holding views: Update, Refresh and Destroy go to each of them, and a press on one's
    /// visual reaches OnClickView with that view.
    /// </summary>
    [Serializable]
    public class ObjectGroupView : ObjectView
    {
        public UnityScript.Lang.Array views = new UnityScript.Lang.Array();

        public ObjectGroupView(MovieClip visual)
            : base(visual)
        {
        }

        public void AddView(ObjectView v)
        {
            views.push(v);
            v.visual.addEventListener(MouseEvent.MOUSE_DOWN, new MouseEventCallable(onClickVisual));
        }

        public void RemoveView(ObjectView v)
        {
            v.visual.removeEventListener(MouseEvent.MOUSE_DOWN, new MouseEventCallable(onClickVisual));
            views.Remove(v);
        }

        public ObjectView GetViewFromVisual(MovieClip visual)
        {
            for (int i = 0; i < views.length; i++)
            {
                ObjectView v = (ObjectView)views[i];
                if (v.visual == visual) return v;
            }
            return null;
        }

        private void onClickVisual(MouseEvent e)
        {
            // The pressed visual is matched by reference against each child's visual. A null event
            // or an unmatched visual is ignored, and if two views share a visual, the one added
            // first wins.
            ObjectView v = e == null ? null : GetViewFromVisual(e.currentTarget as MovieClip);
            if (v != null) OnClickView(v);
        }

        /// <summary>
        /// Empty here, so a press does nothing until a subclass overrides this.
        /// </summary>
        protected virtual void OnClickView(ObjectView v)
        {
        }

        public override void Update()
        {
            base.Update();
            // The group's own view is updated first, then its children in the order they were
            // added.
            for (int i = 0; i < views.length; i++) ((ObjectView)views[i]).Update();
        }

        public override void Refresh()
        {
            base.Refresh();
            for (int i = 0; i < views.length; i++) ((ObjectView)views[i]).Refresh();
        }

        /// <summary>
        /// Children are detached starting from the last entry, so the index stays valid as the
        /// array shrinks.
        /// </summary>
        public override void Destroy()
        {
            base.Destroy();
            while (views.length > 0) RemoveView((ObjectView)views[views.length - 1]);
        }
    }
}
