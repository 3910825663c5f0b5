using System;

namespace Dalmeno
{
    /// <summary>
    /// An ammo's data (MetaManager.CreateMetaAmmo): instanceType is its AmmoFactory class, then
    /// where it starts, its speed (vx, vy, and the speed a weapon scales the aim by), its damage,
    /// the team it hits and the one who fired it.
    /// </summary>
    [Serializable]
    public class MetaAmmo : MetaActor
    {
        public float dmg;
        public int speed;
        public int targetTeam;
        public IHeurtableContainer owner;

        public override void Init(MetaObject metaObject, Game context)
        {
            base.Init(metaObject, context);
            dmg = 0;
            speed = 0;
            targetTeam = -1;
            owner = null;
        }

        /// <summary>A copy of the same class and values (a weapon fires a clone of its template).</summary>
        public object clone()
        {
            MetaAmmo copy = (MetaAmmo)Activator.CreateInstance(GetType());
            copy.cloneAttributes(this);
            return copy;
        }

        public override void cloneAttributes(MetaObject metaObject)
        {
            base.cloneAttributes(metaObject);
            MetaAmmo m = (MetaAmmo)metaObject;
            x = m.x;
            y = m.y;
            vx = m.vx;
            vy = m.vy;
            metaLayer = m.metaLayer;
            dmg = m.dmg;
            speed = m.speed;
            targetTeam = m.targetTeam;
            owner = m.owner;
        }
    }
}
