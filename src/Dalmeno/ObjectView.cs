using System;

namespace Dalmeno
{
    /// <summary>
    /// A piece of logic bound to a visual: the screen or group that holds it calls Update every
    /// frame, Refresh when what it shows changed, and Destroy when it goes.
    /// </summary>
    [Serializable]
    public class ObjectView
    {
        public DisplayObjectContainer visual;

        public ObjectView(DisplayObjectContainer visual)
        {
            this.visual = visual;
        }

        public MovieClip visualMc
        {
            get { return visual as MovieClip; }
        }

        public virtual void Update()
        {
        }

        public virtual void Refresh()
        {
        }

        public virtual void Destroy()
        {
        }
    }
}
