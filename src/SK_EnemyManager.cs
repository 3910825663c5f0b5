/*
 * Builds the meta description of each enemy kind, chooses free lane heights, finds the nearest
 * enemy and reorders enemy display objects by y. Each CreateMetaX computes HP from the wave, makes
 * a behaviour meta seeded with the current camera x and y, and wraps both in an actor or gunner
 * meta through CreateMetaEnemy. Armed kinds also get a weapon meta. CreateEnemyFromId chooses
 * among these by the factory id in a ModelEnemy. Update counts frames and calls SortActor, which
 * rebuilds _allEnemiesArray on each call.
 */
using UnityEngine;
using Boo.Lang.Runtime;
using System;
using UnityScript.Lang;

[Serializable]
public class SK_EnemyManager : EnemyManager
{
    #region INIT
    public SK_EnemyManager(Game context, EnemyFactory enemyFactory) : base(context, enemyFactory)
    {
        // The sort counter starts at 0 and the scratch array for SortActor is created once here
        // and reused.
        _frameCountForSort  = 0;
        _allEnemiesArray    = new UnityScript.Lang.Array();
    }
    #endregion INIT

    #region PUBLIC METHODS
    public MetaMKActor CreateMetaEnemy(int instanceType, int x, int y, int vx, int vy, int hp, MetaBehavior metaBehavior, int type)
    {
        // Arguments are reordered for CreateCustomMetaMKActor, with hp passed before vx and vy.
        // The actor joins ENEMY1_TEAM, targets ALLY1_TEAM and sits on the action layer's meta
        // layer, and type chooses which meta class is built.
        return SK_MetaManager.getTypedInstance().CreateCustomMetaMKActor(type,instanceType, x,  y,  hp,  vx,  vy, context.teamFactory.ENEMY1_TEAM, 
            context.teamFactory.ALLY1_TEAM,  context.actionLayer.metaLayer, metaBehavior);
    }

    public MetaMKActor CreateMetaGunner(int instanceType, int x, int y, int vx, int vy, int hp, MetaBehavior metaBehavior)
    {
        // Uses the gunner meta type; the as-cast gives null if the created meta is not a
        // MetaMKGunner.
        return  CreateMetaEnemy(instanceType,x,y,vx,vy,hp,metaBehavior,SK_MetaFactory.ID_META_MK_GUNNER) as MetaMKGunner;
    }



    public MetaMKActor CreateMetaBlade(int x, int y, int wave)
    {
       // Blades use a plain actor meta and get no weapon meta.
       int hp = EnemyHp(MiscConstants.HP_CONSTANT_BLADE, (int)MiscConstants.HP_BASE_BLADE, wave);
       MetaBehavior bhv = SK_MetaManager.getTypedInstance().CreateMetaBehavior(SK_BehaviorFactory.ID_BEHAVIOR_BLADE, new float[] {this.context.camera.GetX(),this.context.camera.GetY()});
        return CreateMetaEnemy(SK_EnemyFactory.ID_BLADE, x, y, 0, 0, hp, bhv, SK_MetaFactory.ID_META_MK_ACTOR);
    }

    public MetaMKActor CreateMetaSoldier(int x, int y, int wave)
    {
        int hp = EnemyHp(MiscConstants.HP_CONSTANT_SOLDIER, (int)MiscConstants.HP_BASE_SOLDIER, wave);
        MetaBehavior bhv = SK_MetaManager.getTypedInstance().CreateMetaBehavior(SK_BehaviorFactory.ID_BEHAVIOR_SOLDIER,  new float[] {this.context.camera.GetX(),this.context.camera.GetY()});
        // The gunner meta is needed because only it carries the metaWeapon assigned below.
        MetaMKGunner metaMK   = CreateMetaGunner(SK_EnemyFactory.ID_SOLDIER, x, y, 0, 0, hp, bhv)  as MetaMKGunner;
        MetaWeapon  meta = (this.context.weaponManager as SK_WeaponManager).CreateMetaWeaponSoldierRifle((int)MiscConstants.DMG_SOLDIER);
        metaMK.metaWeapon = meta;
        
        return  metaMK;
    }

    public MetaMKActor CreateMetaRocket(int x, int y, int wave)
    {
        int hp =  EnemyHp(MiscConstants.HP_CONSTANT_ROCKET, (int)MiscConstants.HP_BASE_ROCKET, wave);
        MetaBehavior bhv = SK_MetaManager.getTypedInstance().CreateMetaBehavior(SK_BehaviorFactory.ID_BEHAVIOR_ROCKET,  new float[] {this.context.camera.GetX(),this.context.camera.GetY()});
        MetaMKGunner metaMK   = CreateMetaGunner(SK_EnemyFactory.ID_ROCKET, x, y, 0, 0, hp, bhv)  as MetaMKGunner;
        // The rocket weapon uses the same DMG_ROCKET constant that Rocket.damageData reports.
        MetaWeapon meta = (this.context.weaponManager as SK_WeaponManager).CreateMetaWeaponRocket((int)(MiscConstants.DMG_ROCKET));
        metaMK.metaWeapon = meta;
        
        return  metaMK;
    }

    public MetaMKActor CreateMetaKamikaze(int x, int y, int wave)
    {
        int hp =  EnemyHp(MiscConstants.HP_CONSTANT_KAMIKAZE, (int)MiscConstants.HP_BASE_KAMIKAZE, wave);
        MetaBehavior bhv = SK_MetaManager.getTypedInstance().CreateMetaBehavior(SK_BehaviorFactory.ID_BEHAVIOR_KAMIKAZE, new float[] { this.context.camera.GetX(), this.context.camera.GetY() });

        // Kamikaze gets a gunner meta but no weapon meta is attached.
        return CreateMetaGunner(SK_EnemyFactory.ID_KAMIKAZE, x, y, 0, 0, hp, bhv) as MetaMKGunner;
    }

    public MetaMKActor CreateMetaFlamer(int x, int y, int wave)
    {
        int hp = EnemyHp(MiscConstants.HP_CONSTANT_FLAMER, (int)MiscConstants.HP_BASE_FLAMER, wave);
        MetaBehavior bhv = SK_MetaManager.getTypedInstance().CreateMetaBehavior(SK_BehaviorFactory.ID_BEHAVIOR_FLAMER, new float[] { this.context.camera.GetX(), this.context.camera.GetY() });
        MetaMKGunner metaMK = CreateMetaGunner(SK_EnemyFactory.ID_FLAMER, x, y, 0, 0, hp, bhv) as MetaMKGunner;
        MetaWeapon meta  = (this.context.weaponManager as SK_WeaponManager).CreateMetaWeaponFlamer((int)MiscConstants.DMG_FLAMER);
        metaMK.metaWeapon = meta;

        return metaMK;
    }

    public MetaMKActor CreateMetaSoldier2(int x, int y, int wave)
    {
        // Soldier2 scales with the soldier HP constant but has its own base value.
        int hp = EnemyHp(MiscConstants.HP_CONSTANT_SOLDIER, (int)MiscConstants.HP_BASE_SOLDIER2, wave);
        MetaBehavior bhv = SK_MetaManager.getTypedInstance().CreateMetaBehavior(SK_BehaviorFactory.ID_BEHAVIOR_SOLDIER2, new float[] { this.context.camera.GetX(), this.context.camera.GetY() });
        MetaMKGunner metaMK   = CreateMetaGunner(SK_EnemyFactory.ID_SOLDIER2, x, y, 0, 0, hp, bhv) as MetaMKGunner;
        MetaWeapon meta = (this.context.weaponManager as SK_WeaponManager).CreateMetaWeaponSoldier2Rifle((int)MiscConstants.DMG_SOLDIER);
        metaMK.metaWeapon = meta;

        return metaMK;
    }

    public MetaMKActor CreateMetaShield(int x, int y, int wave)
    {
        int hp = EnemyHp(MiscConstants.HP_CONSTANT_SHIELD, (int)MiscConstants.HP_BASE_SHIELD, wave);
        MetaBehavior bhv = SK_MetaManager.getTypedInstance().CreateMetaBehavior(SK_BehaviorFactory.ID_BEHAVIOR_SHIELD, new float[] { this.context.camera.GetX(), this.context.camera.GetY() });
        MetaMKGunner metaMK = CreateMetaGunner(SK_EnemyFactory.ID_SHIELD, x, y, 0, 0, hp, bhv) as MetaMKGunner;
        MetaWeapon meta = (this.context.weaponManager as SK_WeaponManager).CreateMetaWeaponEnemyPistol((int)MiscConstants.DMG_SHIELD);
        metaMK.metaWeapon = meta;

        return metaMK;
    }

    public MetaMKActor CreateMetaRunner(int x, int y, int wave)
    {
        int hp = EnemyHp(MiscConstants.HP_CONSTANT_RUNNER, (int)MiscConstants.HP_BASE_RUNNER, wave);
        MetaBehavior bhv = SK_MetaManager.getTypedInstance().CreateMetaBehavior(SK_BehaviorFactory.ID_BEHAVIOR_RUNNER, new float[] { this.context.camera.GetX(), this.context.camera.GetY() });
        MetaMKGunner metaMK = CreateMetaGunner(SK_EnemyFactory.ID_RUNNER, x, y, 0, 0, hp, bhv) as MetaMKGunner;
        MetaWeapon meta = (this.context.weaponManager as SK_WeaponManager).CreateMetaWeaponEnemyShotgun((int)MiscConstants.DMG_RUNNER);
        metaMK.metaWeapon = meta;

        return metaMK;
    }

    public MetaMKActor CreateMetaBossHammer(int x, int y, int wave)
    {
        // The boss HP comes from HammerBossHp rather than EnemyHp, and the boss is built as a
        // plain actor meta with no weapon.
        int hp = HammerBossHp(wave);
        MetaBehavior bhv = SK_MetaManager.getTypedInstance().CreateMetaBehavior(SK_BehaviorFactory.ID_BEHAVIOR_BOSS_HAMMER, new float[] { this.context.camera.GetX(), this.context.camera.GetY() });


        return CreateMetaEnemy(SK_EnemyFactory.ID_BOSS_HAMMER, x, y, 0, 0, hp, bhv, SK_MetaFactory.ID_META_MK_ACTOR);
    }

    public MetaMKActor CreateMetaBossShield(int x, int y, int wave)
    {
        int hp = ShieldBossHp(wave);
        // The shield boss reuses the regular shield behaviour id.
        MetaBehavior bhv = SK_MetaManager.getTypedInstance().CreateMetaBehavior(SK_BehaviorFactory.ID_BEHAVIOR_SHIELD, new float[] { this.context.camera.GetX(), this.context.camera.GetY() });

        MetaMKGunner metaMK = CreateMetaGunner(SK_EnemyFactory.ID_BOSS_SHIELD, x, y, 0, 0, hp, bhv) as MetaMKGunner;
        MetaWeapon meta = (this.context.weaponManager as SK_WeaponManager).CreateMetaWeaponBossShield((int)MiscConstants.DMG_SHIELD_BOSS);
        metaMK.metaWeapon = meta;

        return metaMK;
    }

    public MetaMKActor CreateMetaBossShooter(int x, int y, int wave)
    {
        int hp = ShootingBossHp(wave);
        // The shooter boss reuses the rocket behaviour id.
        MetaBehavior bhv = SK_MetaManager.getTypedInstance().CreateMetaBehavior(SK_BehaviorFactory.ID_BEHAVIOR_ROCKET, new float[] { this.context.camera.GetX(), this.context.camera.GetY() });
        MetaMKGunner metaMK = CreateMetaGunner(SK_EnemyFactory.ID_BOSS_SHOOTER, x, y, 0, 0, hp, bhv) as MetaMKGunner;
        MetaWeapon meta = (this.context.weaponManager as SK_WeaponManager).CreateMetaWeaponBossShooterRifle((int)MiscConstants.DMG_SHOOTER_BOSS);
        metaMK.metaWeapon = meta;

        return metaMK;
    }
    

    // ------- CRATE ---------------

    public Crate CreateCrate(int x, int y)
    {
        // A crate has a fixed 40 HP and a null behaviour. Unlike the other creators, it also
        // builds the actor at once with CreateActor and returns it cast to Crate.
        MetaMKGunner metaActor = CreateMetaGunner(SK_EnemyFactory.ID_CRATE, x, y, 0, 0, 40, null) as MetaMKGunner; 
        return this.CreateActor(metaActor) as Crate;
    }
    // ------- HP ---------------

    public int EnemyHp(double hpConstant, int baseValue, int wave)
    {
        // HP grows with the triangular number of the wave: wave 4 gives 4*5/2 = 10, so a constant
        // of 1.5 with a base of 20 gives 35. wave*(wave+1) is always even, so the integer division
        // loses nothing.
        return (int)Math.round((float)(hpConstant * ((wave * (wave + 1)) / 2) + baseValue));
    }

    public int HammerBossHp(int wave)
    {
        int i = 0;
        // The loop body is empty; the loop advances i while the next threshold is below wave and
        // the array has a further entry. It reads index 1 first, so the threshold array needs at
        // least two entries.
        for (float w = RuntimeServices.UnboxSingle(MiscConstants.WAVE_NUMBER_FOR_HAMMER_BOSS_HP_CONST_UPDATE_ARRAY[i+1]);
            i+1 < MiscConstants.WAVE_NUMBER_FOR_HAMMER_BOSS_HP_CONST_UPDATE_ARRAY.length && w < wave; 
            i++, w = RuntimeServices.UnboxSingle(MiscConstants.WAVE_NUMBER_FOR_HAMMER_BOSS_HP_CONST_UPDATE_ARRAY[Math.min(i+1, MiscConstants.WAVE_NUMBER_FOR_HAMMER_BOSS_HP_CONST_UPDATE_ARRAY.length-1)])) 
        { }
        
        // If the thresholds were 0, 5 and 10, wave 3 would stop at i = 0, wave 7 at i = 1 and wave
        // 12 at i = 2. That entry of the exponent array raises wave, the base is added, and the
        // sum is halved and rounded.
        return (int)Math.round((MiscConstants.HP_BASE_HAMMER_BOSS + Math.pow((float)wave, RuntimeServices.UnboxSingle(MiscConstants.WAVE_HAMMER_BOSS_HP_CONST_ARRAY[i]))) / 2);
    }

    public int ShieldBossHp(int wave)
    {
        // Linear in wave: base plus wave times the constant, halved and rounded.
        return (int)Math.round((float)((MiscConstants.HP_BASE_SHIELD_BOSS + wave*MiscConstants.HP_CONSTANT_SHIELD_BOSS)/2));
    }
 
    public int ShootingBossHp(int wave)
    {
        // Base plus wave raised to the shooter constant, halved and rounded.
        return (int)Math.round((MiscConstants.HP_BASE_SHOOTER_BOSS + Math.pow((float)wave, (float)MiscConstants.HP_CONSTANT_SHOOTER_BOSS)) / 2);
    }


    // ----------------------------------
    // --- ENEMY MANAGEMENT ---
    // ----------------------------------

    public void Update()
    {
        // The counter runs from 0 to NB_OF_FRAME_BEFORE_SORT + 1 before a sort, so a sort happens
        // every NB + 2 calls; with NB = 3, the fifth call sorts.
        if (_frameCountForSort > MiscConstants.NB_OF_FRAME_BEFORE_SORT)
        {
            _frameCountForSort = 0;
            SortActor();
        }
        else
            _frameCountForSort++;
    }
    public Actor GetNearestEnemy(int x, int y)
    {
        // The comparison uses squared distances, so no square root is needed.
        int dist            = System.Int32.MaxValue;
        Actor nearestEnemy  = null;
        Actor a;              
        int dx;
        int dy;

        // This loop covers the full length of activeFactoryObjects, not just numActive entries.
        for (int ei = 0; ei < this.activeFactoryObjects.Length; ei++)
        {
            a  = ((this.activeFactoryObjects)[ei]) as Actor;
            dx = (int)(a.px - x);
            dy = (int)(a.py - y);

            int sqrDist = dx * dx + dy * dy;

            // The strict comparison keeps the first of several equally near enemies. With no
            // entries the method returns null.
            if (sqrDist < dist)
            {
                nearestEnemy = a;
                dist = sqrDist;
            }         
        }
      
        return nearestEnemy;
    }

    // ------------------------
    // ------- FACTORIES ------
    // ------------------------

    public MetaMKActor CreateEnemyFromId(ModelEnemy modelEnemy, int x, int y, int wave)
    {
        // The ids are compared in this order. Any id that matches none of them, ID_CRATE included,
        // falls through to a blade.
        int id = modelEnemy.enemyFactoryInstance;
        return  (id == SK_EnemyFactory.ID_ROCKET)    ? CreateMetaRocket(x, y, wave)
                : (id == SK_EnemyFactory.ID_BLADE)   ? CreateMetaBlade(x, y, wave)
                : (id == SK_EnemyFactory.ID_SOLDIER) ?  CreateMetaSoldier(x, y, wave)
                : (id == SK_EnemyFactory.ID_SOLDIER2) ? CreateMetaSoldier2(x, y, wave)
                : (id == SK_EnemyFactory.ID_SHIELD)  ? CreateMetaShield(x, y, wave)
                : (id == SK_EnemyFactory.ID_RUNNER)  ? CreateMetaRunner(x, y, wave)
                : (id == SK_EnemyFactory.ID_KAMIKAZE) ? CreateMetaKamikaze(x, y, wave)
                : (id == SK_EnemyFactory.ID_FLAMER)  ? CreateMetaFlamer(x, y, wave)
                : (id == SK_EnemyFactory.ID_BOSS_HAMMER) ? CreateMetaBossHammer(x, y, wave)
                : (id == SK_EnemyFactory.ID_BOSS_SHIELD) ?  CreateMetaBossShield(x, y, wave)
                : (id == SK_EnemyFactory.ID_BOSS_SHOOTER) ? CreateMetaBossShooter(x, y, wave)
                : CreateMetaBlade(x, y, wave);
    }

    // ------------------------
    // -------- OTHER ------
    // --------------------------

    // + CUSTOM
    public int GetSpotYForEnemy(ModelEnemy modelEnemy)
    {
        UnityScript.Lang.Array possibleSpot = new UnityScript.Lang.Array();

        // Candidate heights are the first three entries of Hero.Y_SPOT.
        possibleSpot.Push(Hero.Y_SPOT[0]);
        possibleSpot.Push(Hero.Y_SPOT[1]);
        possibleSpot.Push(Hero.Y_SPOT[2]);

        int posY = 0;
        int spotIndex = 0;
        for (int i = 0; i < this.numActive; i++)
        {
            Enemy enemy = this.activeFactoryObjects[i] as Enemy;
            if (enemy == null)
                continue;

            // Only active enemies of the same factory kind claim a height, and an enemy claims one
            // when its destination.y equals that height.
            if (enemy.metaInfo.instanceType == modelEnemy.enemyFactoryInstance)
            {
                for (int j = 0; j < possibleSpot.length; j++)
                {
                    int tryed = RuntimeServices.UnboxInt32(possibleSpot[j]);
                    if (enemy.destination.y == tryed)
                    {
                        possibleSpot.splice(j, 1);
                        // After splice shifts later entries left, stepping j back re-checks the
                        // same index, so duplicate heights are all removed.
                        j--;
                    }
                }
            }
        }

        // When every candidate is taken, the pick comes from all of Hero.Y_SPOT, which may hold
        // more than three entries, so heights can be shared.
        if (possibleSpot.length <= 0)
        {
            spotIndex = (int)(Math.random() * Hero.Y_SPOT.length);
            posY = RuntimeServices.UnboxInt32(Hero.Y_SPOT[spotIndex]);
           
        }

        else
        {
            // The random value is scaled by the count and truncated to an index. If another enemy
            // of this kind holds the middle height, the result is the first or the third.
            spotIndex = (int)(Math.random() * possibleSpot.length);
            posY = RuntimeServices.UnboxInt32(possibleSpot[spotIndex]);
        }

        return posY;
    }

    private int sortOnY(MovieClip a, MovieClip b)
    {
        // A null on either side counts as equal, so nulls keep no set place in the order.
        if (a == null || b == null)
            return 0;


        if (a.y < b.y)
            return -1;
        else if (a.y > b.y)
            return 1;
        else
            return 0;
    }

    public void SortActor()
    {
        // The shared array is emptied first because it is reused on every call.
        while (_allEnemiesArray.length > 0)
            _allEnemiesArray.pop();

        for (int i = 0; i < this.context.actionLayer.GetEnemyContainer().numChildren; i++)
            _allEnemiesArray.push(this.context.actionLayer.GetEnemyContainer().getChildAt(i));

        // The clips are sorted by ascending y.
        _allEnemiesArray.sort((first, second) => sortOnY(first as MovieClip, second as MovieClip));

        for (int i = 0; i < _allEnemiesArray.length; i++)
        {
            MovieClip mC = (_allEnemiesArray[i]) as MovieClip;
            if (mC == null)
                continue;

            // addChild is called for each clip in ascending y, so the clip with the largest y is
            // added last.
            this.context.actionLayer.GetEnemyContainer().addChild(mC);
        }
    }


    // + CUSTOM
    public void DieAllEnemy()
    {
        // Because i-- and i++ cancel out, i stays 0: each pass calls Die on the first active
        // entry, and the loop continues while numActive is above zero.
        for (int i = 0; i < this.numActive; i--, i++)
        {
            Enemy   a = this.activeFactoryObjects[i] as Enemy;
            a.Die(null);
        }
    }
    // + CUSTOM
    public void FreezeAllEnemy()
    {
        // Only the first numActive entries are disabled; UnFreezeAllEnemy walks the same range to
        // enable them again.
        for (int i = 0; i < this.numActive; i++)
        {
            Enemy a = this.activeFactoryObjects[i] as Enemy;
            a.SetEnable(false);
        }
    }
    // + CUSTOM
    public void UnFreezeAllEnemy()
    {
        for (int i = 0; i < this.numActive; i++)
        {
            Enemy a = this.activeFactoryObjects[i] as Enemy;
            a.SetEnable(true);
        }
    }
    // + CUSTOM
    public int GetNumEnemyActiveByModel(ModelEnemy model)
    {
        int sum = 0;
        for (int i = 0; i < this.numActive; i++)
        {
            Enemy enemy = this.activeFactoryObjects[i] as Enemy;
            // The count uses the same instanceType match that GetSpotYForEnemy uses.
            if (enemy.metaInfo.instanceType == model.enemyFactoryInstance)
                sum++;
        }
        
       

        return sum;

    }
    #endregion PUBLIC METHODS

    #region PROTECTED METHODS VARIABLES
    /// <summary>
    /// Counts Update calls since the last SortActor call.
    /// </summary>
    private int _frameCountForSort;
    /// <summary>
    /// Scratch list of enemy display objects, rebuilt on each sort.
    /// </summary>
    private UnityScript.Lang.Array _allEnemiesArray;

    #endregion PROTECTED METHODS VARIABLES
}
