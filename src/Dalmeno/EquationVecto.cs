using System;

namespace Dalmeno
{
    /// <summary>Vector maths in degrees (y down, as on the stage).</summary>
    public class EquationVecto
    {
        /// <summary>The angle in degrees of the vector (x1 - x2, y1 - y2): (1, 0) is 0, (0, 1) is 90.</summary>
        public static float GetRotation(float x1, float x2, float y1, float y2)
        {
            return (float)(System.Math.Atan2(y1 - y2, x1 - x2) * 180.0 / System.Math.PI);
        }

        public static float MyCos(float deg)
        {
            return (float)System.Math.Cos(deg * System.Math.PI / 180.0);
        }

        public static float MySin(float deg)
        {
            return (float)System.Math.Sin(deg * System.Math.PI / 180.0);
        }

        public static float GetDistAuCarre(Point a, Point b)
        {
            float dx = a.x - b.x;
            float dy = a.y - b.y;
            return dx * dx + dy * dy;
        }

        /// <summary>
        /// Sweeps the actor's circle (px, py, rayon) along its speed (vx, vy) and returns the first
        /// of the circles it touches, or null: pFirstCollision is the actor's centre at the first
        /// touch, pointOfCollision the centre of the circle touched. The result is written into
        /// result when one is given. Circles with no radius are skipped (maxHits: callers pass 1,
        /// the first touch only).
        /// </summary>
        public static CollisionFlash2D CheckCollision(Actor actor, CollisionFlash2D result, Circle[] circles, int maxHits)
        {
            float bestT = float.MaxValue;
            Circle best = null;
            double vx = actor.vx, vy = actor.vy;
            double a = vx * vx + vy * vy;
            for (int i = 0; i < circles.Length; i++)
            {
                Circle c = circles[i];
                if (c == null || c.rayon <= 0) continue;
                double r = actor.rayon + c.rayon;
                double dx = actor.px - c.x, dy = actor.py - c.y;
                double cc = dx * dx + dy * dy - r * r;
                double t;
                if (cc <= 0) t = 0;
                else
                {
                    if (a == 0) continue;
                    double b = 2 * (dx * vx + dy * vy);
                    double disc = b * b - 4 * a * cc;
                    if (disc < 0) continue;
                    t = (-b - System.Math.Sqrt(disc)) / (2 * a);
                    if (t < 0 || t > 1) continue;
                }
                if (t < bestT)
                {
                    bestT = (float)t;
                    best = c;
                }
            }
            if (best == null) return null;
            if (result == null) result = new CollisionFlash2D();
            result.circle = best;
            result.pFirstCollision.x = actor.px + (float)(vx * bestT);
            result.pFirstCollision.y = actor.py + (float)(vy * bestT);
            result.pointOfCollision.x = best.x;
            result.pointOfCollision.y = best.y;
            return result;
        }
    }
}
