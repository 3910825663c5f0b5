using System;

namespace Dalmeno
{
    /// <summary>The wave's start message with its number; it goes by itself after a while.</summary>
    [Serializable]
    public class StartMsgScreen : SK_Screen
    {
        /// <summary>Frames the message stays (a plain value: nothing gives it).</summary>
        public static int SHOW_FRAMES = 60;

        private int _frames;

        public TextField waveTxt
        {
            get { return visual.getChildByName("waveTxt") as TextField; }
        }

        public override FlashAnimation CreateVisual()
        {
            return AnimationManager.getinstance().CreateAnimation(SK_AnimationFactory.ID_STARTMSG_SCREEN);
        }

        public override void Init(MetaObject metaObject, Game context)
        {
            base.Init(metaObject, context);
            _frames = SHOW_FRAMES;
            waveTxt.text = SK_Game.getinstance().levelEvent1.waveManager.wave + "";
        }

        public override void ShowIdle(MainGame context)
        {
            base.ShowIdle(context);
            if (_frames > 0 && --_frames == 0)
                Close(true, null, false);
        }
    }
}
