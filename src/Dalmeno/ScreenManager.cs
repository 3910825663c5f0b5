using System;

namespace Dalmeno
{
    /// <summary>
    /// Shows screens: ShowScreen makes the screen class registered under an id, whose visual goes on
    /// top of the screen container, and every frame each live screen is updated.
    /// </summary>
    [Serializable]
    public class ScreenManager : FactoryObjectManager
    {
        [NonSerialized]
        private static ScreenManager _instance;

        public MainGame main;
        public DisplayObjectContainer screenContainer;

        public ScreenManager(MainGame context, DisplayObjectContainer screenContainer, ScreenFactory screenFactory, Game game)
            : base(game, screenFactory)
        {
            main = context;
            this.screenContainer = screenContainer;
            _instance = this;
        }

        public static ScreenManager getinstance()
        {
            return _instance;
        }

        /// <summary>
        /// Shows the screen of that id; with removeOthers the screens already shown are destroyed first.
        /// onTop is where every new screen goes: above those already shown.
        /// </summary>
        public FlashScreen ShowScreen(int id, bool removeOthers = false, bool onTop = true)
        {
            if (removeOthers)
            {
                while (numActive > 0) DestroyFactoryObject(activeFactoryObjects[0]);
            }
            MetaObject meta = new MetaObject();
            meta.instanceType = id;
            return (FlashScreen)CreateFactoryObject(meta);
        }

        /// <summary>A full-screen flash of a colour (0xRRGGBB) that fades out over the frames given.</summary>
        public void CreateFlashScreen(uint color, int frames)
        {
            MovieClip flash = new MovieClip();
            ShapeObject shape = new ShapeObject();
            shape.SetSize(720, 480);
            flash.addChild(shape);
            Utils.SetColor(flash, (color >> 16) & 255, (color >> 8) & 255, color & 255, 0, 0, 0, 0, 1);
            screenContainer.addChild(flash);
            int left = frames;
            flash.addEventListener(FlashEvent.ENTER_FRAME, new FlashEventCallable(delegate(FlashEvent e)
            {
                left--;
                flash.alpha = left / (float)frames;
                if (left <= 0) Utils.LazyRemoveFromParent(flash);
            }));
        }

        public void CreateFlashScreen(int color, int frames)
        {
            CreateFlashScreen((uint)color, frames);
        }

        public void RefreshAll()
        {
            for (int i = 0; i < activeFactoryObjects.Length; i++)
                ((FlashScreen)activeFactoryObjects[i]).Refresh();
        }

        /// <summary>Runs each live screen's Update; a screen removed on the way is skipped.</summary>
        public void Update()
        {
            FactoryObject[] screens = activeFactoryObjects;
            for (int i = 0; i < screens.Length; i++)
            {
                if (Array.IndexOf(activeFactoryObjects, screens[i]) >= 0)
                    ((FlashScreen)screens[i]).Update(main);
            }
        }
    }
}
