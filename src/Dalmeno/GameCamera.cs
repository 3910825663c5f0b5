/*
 * Keeps the battle view: Update moves the layer's clip so the window at (_x, _y) shows, and while
 * ShakeCamera's frame count runs down it adds a random jolt each frame.
 */
using System;

namespace Dalmeno
{
    /// <summary>
    /// The battle's view: a fixed 720x480 window on the layer at (GetX, GetY); ShakeCamera jolts
    /// the layer's clip for some frames.
    /// </summary>
    [Serializable]
    public class GameCamera
    {
        /// <summary>Pixels of a jolt.</summary>
        public static float SHAKE_AMPLITUDE = 4;

        private Layer _layer;
        private float _x;
        private float _y;
        private int _shake;
        /// <summary>
        /// Width and height stay fixed; GetBounds rewrites x and y on this one shared object on
        /// every call.
        /// </summary>
        private Rectangle _bounds = new Rectangle(0, 0, 720, 480);

        public GameCamera(Layer layer)
        {
            _layer = layer;
        }

        public float GetX() { return _x; }
        public float GetY() { return _y; }

        public Rectangle GetBounds()
        {
            _bounds.x = _x;
            _bounds.y = _y;
            return _bounds;
        }

        public float GetXRightBorder(Layer layer) { return _x + _bounds.width; }
        public float GetYUpBorder(Layer layer) { return _y; }

        public bool IsInFieldOfView(Actor a)
        {
            // Touching counts: with _x at 0, an actor at px -5 with rayon 10 reaches 5, so it is
            // in view.
            return a.px + a.rayon >= _x && a.px - a.rayon <= _x + _bounds.width
                && a.py + a.rayon >= _y && a.py - a.rayon <= _y + _bounds.height;
        }

        public void ShakeCamera(int frames)
        {
            // Replaces any frames left rather than adding to them.
            _shake = frames;
        }

        public bool isShaking
        {
            get { return _shake > 0; }
        }

        /// <summary>Places the layer's clip, jolted while shaking.</summary>
        public void Update()
        {
            float dx = 0, dy = 0;
            if (_shake > 0)
            {
                _shake--;
                // Each axis gets a jolt from -4 up to just under 4 pixels.
                dx = (float)((Math.random() * 2 - 1) * SHAKE_AMPLITUDE);
                dy = (float)((Math.random() * 2 - 1) * SHAKE_AMPLITUDE);
            }
            // The clip moves opposite to the view; once the shake ends, dx and dy are 0 again.
            _layer.container.x = -_x + dx;
            _layer.container.y = -_y + dy;
        }
    }
}
