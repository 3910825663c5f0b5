using System;

namespace Dalmeno
{
    /// <summary>
    /// Makes the ammo class a MetaAmmo names (its instanceType) and keeps the live ones; the battle
    /// updates them (Update) once a frame. DoDamageAt hits at once whatever is near a place.
    /// </summary>
    [Serializable]
    public class AmmoManager : FactoryObjectManager
    {
        public AmmoManager(Game context, AmmoFactory ammoFactory)
            : base(context, ammoFactory)
        {
        }

        public Ammo CreateAmmo(MetaAmmo metaAmmo)
        {
            return (Ammo)CreateFactoryObject(metaAmmo);
        }

        public void DestroyAmmo(Actor ammo)
        {
            DestroyFactoryObject(ammo);
        }

        /// <summary>
        /// Deals dmg, as owner's shot, to each circle of targetTeam (and the items, as for any
        /// ammo) within radius of the box from (x, y) to (x + width, y + height): a point when the
        /// size is 0, a line when one side is 0.
        /// </summary>
        public void DoDamageAt(Game context, int x, int y, int width, int height, int radius, int dmg, int targetTeam, IHeurtableContainer owner, MetaLayer metaLayer)
        {
            Ammo blast = new Ammo();
            blast.context = context;
            blast.layer = metaLayer.layer;
            blast.dmg = dmg;
            blast.nTeam = targetTeam;
            blast.owner = owner;
            blast.tabTarget = metaLayer.layer.GetRefCollisionOfTeam(targetTeam);
            Circle[] targets = blast.GetTargets();
            for (int i = 0; i < targets.Length; i++)
            {
                CircleCollision cc = targets[i] as CircleCollision;
                if (cc == null) continue;
                blast.px = System.Math.Max(x, System.Math.Min(x + width, cc.x));
                blast.py = System.Math.Max(y, System.Math.Min(y + height, cc.y));
                blast.HitIfTouching(cc, radius * radius);
            }
        }
    }
}
