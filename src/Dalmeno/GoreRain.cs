/*
 * Every update while waitBetweenGore is above 0, a count runs down by the game's speed. When it
 * runs out, the count restarts and one random gore effect drops at a random point of the camera's
 * view, above the actors.
 */
using System;

namespace Dalmeno
{
    /// <summary>Gore falling over the battle: one piece every waitBetweenGore frames, none while it is 0.</summary>
    [Serializable]
    public class GoreRain
    {
        public int waitBetweenGore;
        private double _wait;

        public void Update(Game context)
        {
            if (waitBetweenGore <= 0) return;
            _wait -= context.speedManager.GetSpeed();
            // _wait starts at 0, so the first piece falls on the first update. With
            // waitBetweenGore 30 at speed 1, a piece falls every 30 updates.
            if (_wait > 0) return;
            _wait = waitBetweenGore;
            int[] gore = { SK_AnimationFactory.ID_FX_GORE_BODY01, SK_AnimationFactory.ID_FX_GORE_ARM01, SK_AnimationFactory.ID_FX_GORE_FEET01, SK_AnimationFactory.ID_FX_GORE_HEAD01, SK_AnimationFactory.ID_FX_GORE_RANDOM01, SK_AnimationFactory.ID_FX_GORE_SHOULDER01 };
            Rectangle b = context.camera.GetBounds();
            context.gameEffectManager.CreateStaticFx(gore[(int)(Math.random() * gore.Length)], GameEffectContainerId.ABOVE, (int)(b.x + Math.random() * b.width), (int)(b.y + Math.random() * b.height), context.actionLayer.metaLayer);
        }
    }
}
