using System;
using System.Collections.Generic;

namespace Dalmeno
{
    /// <summary>
    /// AS3's MovieClip: a container with a timeline of totalFrames frames (1-based) and frame labels,
    /// advanced one frame per onEnterFrame while playing, looping from the last frame to the first.
    /// </summary>
    public class MovieClip : DisplayObjectContainer
    {
        public int totalFrames = 1;
        public int currentFrame = 1;
        /// <summary>Frame label to its frame.</summary>
        public Dictionary<string, int> labels = new Dictionary<string, int>();
        public bool buttonMode;
        public bool useHandCursor;
        protected bool _isPlaying = true;
        private bool _loaded;

        /// <summary>
        /// Builds the clip from symbol data: frames, labels, box, then one child per entry (see the
        /// header of Resources/symbols.txt), named and placed as the entry says, added in order.
        /// </summary>
        public void LoadFromMeta(MetaDisplayObject meta)
        {
            _loaded = true;
            this.meta = meta;
            totalFrames = meta.totalFrames;
            labels = new Dictionary<string, int>(meta.labels);
            SetSize(meta.width, meta.height);
            foreach (MetaDisplayObject childMeta in meta.children)
            {
                DisplayObject child = MakeChild(childMeta);
                child.name = childMeta.name;
                child.x = childMeta.x;
                child.y = childMeta.y;
                addChild(child);
            }
        }

        private static DisplayObject MakeChild(MetaDisplayObject childMeta)
        {
            DisplayObject child;
            if (childMeta.kind == "text")
                child = new TextField();
            else if (childMeta.kind == "shape")
                child = new ShapeObject { textureWidth = childMeta.width, textureHeight = childMeta.height };
            else if (childMeta.kind == "bitmap")
                child = new Bitmap();
            else
            {
                Type type = SymbolClass(childMeta.className);
                child = type != null ? (DisplayObject)Activator.CreateInstance(type) : new MovieClip();
                // A class with no symbol of its own (ButtonSelect, say) takes the entry's own data.
                MovieClip clip = child as MovieClip;
                if (clip != null && !clip._loaded)
                    clip.LoadFromMeta(childMeta);
            }
            if (child.meta == null)
            {
                child.meta = childMeta;
                child.SetSize(childMeta.width, childMeta.height);
            }
            return child;
        }

        /// <summary>The display class of this assembly with that name, if there is one.</summary>
        private static Type SymbolClass(string className)
        {
            if (string.IsNullOrEmpty(className))
                return null;
            Type type = typeof(MovieClip).Assembly.GetType(className) ?? typeof(MovieClip).Assembly.GetType("Dalmeno." + className);
            return type != null && typeof(DisplayObject).IsAssignableFrom(type) ? type : null;
        }

        public virtual void play()
        {
            _isPlaying = true;
        }

        public virtual void stop()
        {
            _isPlaying = false;
        }

        public virtual void gotoAndPlay(int frame)
        {
            GoTo(frame);
            _isPlaying = true;
        }

        /// <summary>An unknown label leaves the clip as it is.</summary>
        public virtual void gotoAndPlay(string label)
        {
            int frame;
            if (labels.TryGetValue(label, out frame))
                gotoAndPlay(frame);
        }

        public virtual void gotoAndStop(int frame)
        {
            GoTo(frame);
            _isPlaying = false;
        }

        public virtual void gotoAndStop(string label)
        {
            int frame;
            if (labels.TryGetValue(label, out frame))
                gotoAndStop(frame);
        }

        /// <summary>Goes one frame on and stops; stays on the last frame.</summary>
        public virtual void nextFrame()
        {
            gotoAndStop(currentFrame + 1);
        }

        public virtual void prevFrame()
        {
            gotoAndStop(currentFrame - 1);
        }

        /// <summary>Frames out of range are held to the first or last frame.</summary>
        private void GoTo(int frame)
        {
            currentFrame = System.Math.Max(1, System.Math.Min(totalFrames, frame));
        }

        public bool isPlaying
        {
            get { return _isPlaying; }
        }

        /// <summary>The mouse position on the stage, in this clip's coordinates.</summary>
        public float mouseX
        {
            get { return globalToLocal(new Point(stage.mouseX, stage.mouseY)).x; }
        }

        public float mouseY
        {
            get { return globalToLocal(new Point(stage.mouseX, stage.mouseY)).y; }
        }

        /// <summary>
        /// Advances the timeline (while playing; a frame whose script stops it holds it there), then
        /// sends ENTER_FRAME.
        /// </summary>
        public override void onEnterFrame()
        {
            if (_isPlaying && meta != null && meta.stops.Contains(currentFrame))
                _isPlaying = false;
            if (_isPlaying && totalFrames > 1)
                currentFrame = currentFrame % totalFrames + 1;
            base.onEnterFrame();
        }
    }
}
