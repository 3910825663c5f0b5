using System;
using System.Collections.Generic;

namespace Dalmeno
{
    /// <summary>
    /// A screen that plays its opening frames up to idleFrame, stays there (ShowIdle each frame),
    /// and on Close plays on to closeFrame; then it is removed, or, kept, goes back to frame 1.
    /// </summary>
    [Serializable]
    public class OpenCloseScreen : FlashScreen
    {
        private const int OPENING = 0;
        private const int IDLE = 1;
        private const int CLOSING = 2;
        private const int CLOSED = 3;

        private int _state = CLOSED;
        private Callback _openCallback;
        private Callback _closeCallback;
        private bool _removeOnClose;
        private MovieClip _mouseBlocker;
        private readonly List<MovieClip> _okBtns = new List<MovieClip>();
        private readonly List<ObjectView> _views = new List<ObjectView>();

        /// <summary>The frame the opening stops on; a screen with no opening is idle on frame 1.</summary>
        protected virtual int idleFrame
        {
            get { return 1; }
        }

        /// <summary>The last frame of the closing.</summary>
        protected virtual int closeFrame
        {
            get { return visual.totalFrames; }
        }

        public FlashAnimation animation
        {
            get { return visual; }
        }

        public MovieClip panel
        {
            get { return visual.getChildByName("panel") as MovieClip; }
        }

        public override void Init(MetaObject metaObject, Game context)
        {
            base.Init(metaObject, context);
            Open(null);
        }

        public void Open(Callback c)
        {
            _openCallback = c;
            _state = OPENING;
            visual.gotoAndPlay(1);
        }

        public virtual void Close(bool remove, Callback c, bool quickClose)
        {
            _closeCallback = c;
            _removeOnClose = remove;
            _state = CLOSING;
            if (quickClose || closeFrame <= idleFrame)
                FinishClose();
            else
                visual.gotoAndPlay(idleFrame + 1);
        }

        private void FinishClose()
        {
            _state = CLOSED;
            Callback c = _closeCallback;
            _closeCallback = null;
            if (_removeOnClose)
                ScreenManager.getinstance().DestroyFactoryObject(this);
            else
                visual.gotoAndStop(1);
            if (c != null) c.DoCallback();
        }

        public override void Update(MainGame context)
        {
            base.Update(context);
            if (_state == OPENING && visual.currentFrame >= idleFrame)
            {
                visual.gotoAndStop(idleFrame);
                _state = IDLE;
                Callback c = _openCallback;
                _openCallback = null;
                if (c != null) c.DoCallback();
            }
            else if (_state == CLOSING && (visual.currentFrame >= closeFrame || !visual.isPlaying))
            {
                FinishClose();
            }
            if (_state == IDLE || _state == CLOSED) ShowIdle(context);
            for (int i = 0; i < _views.Count; i++) _views[i].Update();
        }

        /// <summary>Run every frame while the screen is not playing its opening or closing.</summary>
        public virtual void ShowIdle(MainGame context)
        {
        }

        public override void Refresh()
        {
            base.Refresh();
            for (int i = 0; i < _views.Count; i++) _views[i].Refresh();
        }

        /// <summary>The view is updated and refreshed with the screen, and destroyed with it.</summary>
        public void AddViews(ObjectView view)
        {
            _views.Add(view);
        }

        /// <summary>A press on the button plays the interface's OK sound.</summary>
        public void InitOkBtn(MovieClip btn)
        {
            btn.addEventListener(MouseEvent.MOUSE_DOWN, new MouseEventCallable(onOkBtn));
            _okBtns.Add(btn);
        }

        private void onOkBtn(MouseEvent e)
        {
            Jukebox.getinstance().PlaySound(SfxFactory.getinstance().uiOkSoundId);
        }

        /// <summary>Puts a screen-wide catcher of presses under the visual, so the screens below get none.</summary>
        public void BlockMouseInput()
        {
            if (_mouseBlocker != null) return;
            // An unseen full-screen shape first: drawn, it puts the catcher's box in front of the
            // boxes of the screens below even where they draw nothing.
            MovieClip blocker = new MovieClip();
            ShapeObject back = new ShapeObject();
            back.SetSize(720, 480);
            back.alpha = 0;
            blocker.addChild(back);
            _mouseBlocker = new MovieClip();
            _mouseBlocker.hitArea.width = 720;
            _mouseBlocker.hitArea.height = 480;
            _mouseBlocker.addEventListener(MouseEvent.MOUSE_DOWN, new MouseEventCallable(onBlockedPress));
            blocker.addChild(_mouseBlocker);
            // And one after it: the boxes of the screen's own buttons come in front of the catcher's.
            ShapeObject front = new ShapeObject();
            front.SetSize(720, 480);
            front.alpha = 0;
            blocker.addChild(front);
            visual.parent.addChild(blocker);
            visual.parent.addChild(visual);
        }

        private void onBlockedPress(MouseEvent e)
        {
        }

        public void RemoveBlockMouseInput()
        {
            if (_mouseBlocker == null) return;
            _mouseBlocker.removeEventListener(MouseEvent.MOUSE_DOWN, new MouseEventCallable(onBlockedPress));
            Utils.LazyRemoveFromParent(_mouseBlocker.parent);
            _mouseBlocker = null;
        }

        public virtual void RemoveListeners()
        {
            for (int i = 0; i < _okBtns.Count; i++)
                _okBtns[i].removeEventListener(MouseEvent.MOUSE_DOWN, new MouseEventCallable(onOkBtn));
            _okBtns.Clear();
        }

        public override void Destroy()
        {
            RemoveListeners();
            RemoveBlockMouseInput();
            for (int i = 0; i < _views.Count; i++) _views[i].Destroy();
            _views.Clear();
            base.Destroy();
        }
    }
}
