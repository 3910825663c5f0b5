using System;

namespace Dalmeno
{
    /// <summary>
    /// A shot on a layer, made by the AmmoManager from a MetaAmmo: it carries its damage (dmg), the
    /// team it hits (nTeam) and who fired it (owner). MakeSplashDmg hits every circle of its
    /// targets (tabTarget: the live list of that team's circles) that touches it: the circle's
    /// OnHit, then the ammo's. Fire at the enemies' team also reaches the items' team (cash the
    /// hero's shots pick up).
    /// </summary>
    [Serializable]
    public class Ammo : Actor, IHeurtable
    {
        public float dmg;
        public int nTeam;
        public IHeurtableContainer owner;
        public CircleArray tabTarget;

        public override void Init(MetaObject metaObject, Game context)
        {
            base.Init(metaObject, context);
            MetaAmmo meta = (MetaAmmo)metaObject;
            dmg = meta.dmg;
            nTeam = meta.targetTeam;
            owner = meta.owner;
            tabTarget = layer.GetRefCollisionOfTeam(nTeam);
        }

        public override void Destroy()
        {
            tabTarget = null;
            base.Destroy();
        }

        /// <summary>
        /// Hits each target circle whose centre is within sqrt(radiusSquared + its radius²) of the
        /// ammo (all of them, or the first one only). True when one was hit.
        /// </summary>
        public bool MakeSplashDmg(int radiusSquared, bool firstOnly)
        {
            bool hit = false;
            Circle[] targets = GetTargets();
            for (int i = 0; i < targets.Length && tabTarget != null; i++)
            {
                CircleCollision cc = targets[i] as CircleCollision;
                if (cc != null && HitIfTouching(cc, radiusSquared))
                {
                    hit = true;
                    if (firstOnly) break;
                }
            }
            return hit;
        }

        /// <summary>The circles it may hit, as they are now.</summary>
        internal Circle[] GetTargets()
        {
            Circle[] targets = tabTarget.vectorArray;
            if (nTeam == context.teamFactory.ENEMY1_TEAM)
            {
                Circle[] items = layer.GetRefCollisionOfTeam(context.teamFactory.ALLY_ITEM_TEAM).vectorArray;
                Circle[] both = new Circle[targets.Length + items.Length];
                targets.CopyTo(both, 0);
                items.CopyTo(both, targets.Length);
                targets = both;
            }
            return targets;
        }

        internal bool HitIfTouching(CircleCollision cc, int radiusSquared)
        {
            float dx = cc.x - px;
            float dy = cc.y - py;
            if (dx * dx + dy * dy > radiusSquared + cc.rayon * cc.rayon) return false;
            cc.OnHit(this, null);
            OnHit(cc, null);
            return true;
        }

        /// <summary>The ammo has hit other.</summary>
        public void OnHit(IHeurtable other, CollisionFlash2D c)
        {
            haveAlreadyHit = true;
        }

        /// <summary>This ammo stops aiming at the circle (its own copy of the list from then on); false when it was not a target.</summary>
        public bool RemoveTarget(CircleCollision cc)
        {
            if (tabTarget == layer.GetRefCollisionOfTeam(nTeam))
            {
                CircleArray own = new CircleArray();
                own.vectorArray = (Circle[])tabTarget.vectorArray.Clone();
                tabTarget = own;
            }
            return tabTarget.Remove(cc);
        }

        /// <summary>Kept by the ammo kinds that care (NormalAmmo): set once the ammo has hit something.</summary>
        public virtual bool haveAlreadyHit
        {
            get { return false; }
            set { }
        }
    }
}
