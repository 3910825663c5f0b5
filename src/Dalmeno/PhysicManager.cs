using System;
using System.Collections.Generic;

namespace Dalmeno
{
    /// <summary>Makes the collision circles of the actors, and bare actors used as probes.</summary>
    [Serializable]
    public class PhysicManager
    {
        [NonSerialized]
        private static PhysicManager _instance;

        private List<CircleCollision> _circles = new List<CircleCollision>();

        public static PhysicManager getinstance()
        {
            if (_instance == null) _instance = new PhysicManager();
            return _instance;
        }

        public CircleCollision CreateCircleCollision(float x, float y, float rayon, IHeurtableContainer owner)
        {
            CircleCollision c = new CircleCollision(x, y, rayon, owner);
            _circles.Add(c);
            return c;
        }

        public void DestroyPhysicObject(CircleCollision c)
        {
            _circles.Remove(c);
        }

        /// <summary>Gives the owner's circles the radius.</summary>
        public void SetRayonOf(object owner, float r)
        {
            for (int i = 0; i < _circles.Count; i++)
                if (_circles[i].owner == owner) _circles[i].rayon = r;
        }

        /// <summary>An actor on the layer that nothing shows or updates (a shape to sweep in CheckCollision).</summary>
        public Actor CreateActor(MetaLayer metaLayer)
        {
            Actor a = new Actor();
            a.layer = metaLayer.layer;
            return a;
        }
    }
}
