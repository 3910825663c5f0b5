using System;

namespace Dalmeno
{
    /// <summary>
    /// The curtain into a battle: once it covers the screen, the screen left is closed, the level
    /// starts at the wave after the last one completed, the caller is called back, and the
    /// curtain opens on the battle.
    /// </summary>
    [Serializable]
    public class ToIngameScreen : SK_Screen
    {
        private SK_Screen _screenToClose;
        private Callback _callback;

        /// <summary>The curtain's covering frame: the middle of its 10 frames (a plain value: nothing gives it).</summary>
        protected override int idleFrame
        {
            get { return 5; }
        }

        public override FlashAnimation CreateVisual()
        {
            return AnimationManager.getinstance().CreateAnimation(SK_AnimationFactory.ID_TRANSITION_SCREEN);
        }

        public override void Init(MetaObject metaObject, Game context)
        {
            base.Init(metaObject, context);
            BlockMouseInput();
        }

        public void SetScreenToClose(SK_Screen screenToClose, Callback c)
        {
            _screenToClose = screenToClose;
            _callback = c;
            Open(new Callback(onCovered));
        }

        private void onCovered()
        {
            if (_screenToClose != null)
                _screenToClose.Close(true, null, true);
            SK_Game.getinstance().StartLevel();
            if (_callback != null)
                _callback.DoCallback();
            // Back on top of the battle just shown, for the rest of the curtain.
            RemoveBlockMouseInput();
            BlockMouseInput();
            Close(true, null, false);
        }
    }
}
