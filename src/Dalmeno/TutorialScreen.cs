/*
 * Shows the tutorial panel with a play button and blocks mouse input beneath it. Pressing play
 * detaches the listener, lifts the block, unpauses the game and closes the panel.
 */
using System;

namespace Dalmeno
{
    /// <summary>Wave 1's how-to-play, over the paused battle; play closes it and the battle goes on.</summary>
    [Serializable]
    public class TutorialScreen : SK_Screen
    {
        public MovieClip playBtn
        {
            get { return visual.getChildByName("playBtn") as MovieClip; }
        }

        public override FlashAnimation CreateVisual()
        {
            return AnimationManager.getinstance().CreateAnimation(SK_AnimationFactory.ID_TUTORIAL_SCREEN);
        }

        public override void Init(MetaObject metaObject, Game context)
        {
            base.Init(metaObject, context);
            playBtn.addEventListener(MouseEvent.MOUSE_DOWN, new MouseEventCallable(onPlay));
            InitOkBtn(playBtn);
            BlockMouseInput();
        }

        public override void RemoveListeners()
        {
            base.RemoveListeners();
            playBtn.removeEventListener(MouseEvent.MOUSE_DOWN, new MouseEventCallable(onPlay));
        }

        public void onPlay(MouseEvent e)
        {
            // The press handler is detached before the screen starts closing.
            RemoveListeners();
            RemoveBlockMouseInput();
            // The battle stays paused until the player presses play.
            SK_Game.getinstance().Pause(false);
            Close(true, null, false);
        }
    }
}
