/*
 * Tracks three active trophy missions at a time, measures each against game statistics, and shows
 * a popup when one is met. GetNextMission fills the slots in the interleaved order built by
 * InitMissionOrder. PrepareMission then records a baseline stat, so counter-based missions count
 * only the progress made after assignment. CheckAllAchievement runs the per-type checks, which
 * update _missionProgress and call BestowAchievement once a target is reached; popups show one at
 * a time and later ones wait in _nextAch. CloseAchievements moves completed slots into _achDone,
 * and Encode and Decode save and restore slot ids, baselines and the done list as one delimited
 * string.
 */
using System;

[System.Serializable]
public class AchievementManager
{
    /// <summary>
    /// SEPARATOR splits the seven top-level fields written by Encode, and SEPARATOR_DONE splits the
    /// done ids inside the last field.
    /// </summary>
    [System.NonSerialized]
    public static string SEPARATOR_DONE = "[MISSDONE]";
    [System.NonSerialized]
    public static string SEPARATOR = "[MISS]";
    /// <summary>
    /// Lazily created by getInstance.
    /// </summary>
    [System.NonSerialized]
    static AchievementManager _instance;
    /// <summary>
    /// The popup currently on screen; while it is non-null, BestowAchievement queues new trophies
    /// instead of opening another popup.
    /// </summary>
    [System.NonSerialized]
    static AchPopupScreen _popup;

    /// <summary>
    /// Trophies waiting for the current popup to close, shown in push order by CheckForNextPopup;
    /// static, so it is shared by every instance.
    /// </summary>
    [System.NonSerialized]
    static UnityScript.Lang.Array _nextAch = new UnityScript.Lang.Array();
    [System.NonSerialized]
    static UnityScript.Lang.Array _achDone = new UnityScript.Lang.Array();
    [System.NonSerialized]
    static bool _hasNew;

    /// <summary>
    /// The arrays below are indexed by slot 0 to 2: trophy index (-1 when empty), completed flag,
    /// baseline stat, and progress since the baseline.
    /// </summary>
    private UnityScript.Lang.Array _idMission;
    private UnityScript.Lang.Array _missionCompleted;
    private UnityScript.Lang.Array _missionInitialValue;
    private UnityScript.Lang.Array _missionProgress;
    /// <summary>
    /// Trophy indices in the order GetNextMission tries them.
    /// </summary>
    private UnityScript.Lang.Array _missionOrder;

    public AchievementManager ()
    {
        _idMission = new UnityScript.Lang.Array();
        _missionCompleted = new UnityScript.Lang.Array ();
        _missionInitialValue = new UnityScript.Lang.Array ();
        _missionProgress = new UnityScript.Lang.Array ();

        // Slots start at -1 and are filled later by RefreshMission or Clear.
        InitMissionOrder ();

        for(int i=0; i < 3; i++)
        {
            _idMission.push(-1);
            _missionProgress.push(0);
            _missionInitialValue.push(0);
        }
    }

    /// <summary>
    /// Each check looks only at slots whose trophy type it handles, so running all six covers every
    /// type they list.
    /// </summary>
    public virtual void CheckAllAchievement ()
    {
        CheckKillAchievement ();
        CheckWaveAchievement ();
        CheckPowerAchievement ();
        CheckDamageAchievement ();
        CheckExpensesAchievement ();
        CheckGoldAchievement ();
    }

    public virtual void CheckWaveAchievement ()
    {
        for (int i=0; i < 3; i++)
        {
            ModelTrophy model = null;
            // A slot of -1 is empty and is skipped.
            if ((int)_idMission[i] == -1)
                model = null;
            else
                model = ModelTrophyEnum.getAllTrophies () [(int)_idMission[i]] as ModelTrophy;

            int actual = 0;
            if (model == null)
                continue;

            if (model.type == ModelTrophyEnum.TYPE_WAVE)
                actual = SK_GameProgress.getGameProgess().metaHeroProgress.waveCompleted;
            else
                continue;

            // Wave missions store the absolute counter, with no baseline subtracted.
            _missionProgress[i] = actual;
            if (model.value <= actual)
                BestowAchievement (model);
        }
    }

    /// <summary>
    /// Progress here is the stat's current value minus the baseline PrepareMission stored, e.g. 12
    /// heals now minus a baseline of 9 gives 3.
    /// </summary>
    public virtual void CheckPowerAchievement ()
    {
        for (int i=0; i < 3; i++)
        {
            int actual = 0;

            ModelTrophy model = null;
            if ((int)_idMission[i] == -1)
                model = null;
            else
                model = ModelTrophyEnum.getAllTrophies () [(int)_idMission[i]] as ModelTrophy;

            if (model == null)
                continue;


            if (model.type == ModelTrophyEnum.TYPE_EMP)
                actual = (int)StatsStatic.getInstance ().GetValue (StatsStatic.ID_EMP_USED);
            else if (model.type == ModelTrophyEnum.TYPE_GRENADE)
                actual = (int)StatsStatic.getInstance ().GetValue (StatsStatic.ID_GRENADE_USED);
            else if (model.type == ModelTrophyEnum.TYPE_HEAL)
                actual = (int)StatsStatic.getInstance ().GetValue (StatsStatic.ID_HEAL_USED);
            else
                continue;

            // Decode stores baselines as boxed floats, and an unboxing (int) cast would fail on
            // those, so Convert.ToInt32 is used here.
            int initial = Convert.ToInt32 (_missionInitialValue [i]);
            _missionProgress[i] = actual - initial;
            int prog = (int)_missionProgress[i];
            if (model.value <= prog)
                BestowAchievement (model);
        }
    }

    /// <summary>
    /// Uses the absolute goldCollected, which PrepareMission resets to 0 when a gold mission is
    /// assigned, so it counts from that point.
    /// </summary>
    public virtual void CheckGoldAchievement ()
    {
        for (int i=0; i < 3; i++)
        {
            ModelTrophy model = null;
            if ((int)_idMission[i] == -1)
                model = null;
            else
                model = ModelTrophyEnum.getAllTrophies () [(int)_idMission[i]] as ModelTrophy;

            int actual = 0;
            if (model == null)
                continue;

            if (model.type == ModelTrophyEnum.TYPE_COLLECT_GOLD)
                actual = SK_GameProgress.getGameProgess().metaHeroProgress.goldCollected;
            else
                continue;

            _missionProgress[i] = actual;
            if (model.value <= actual)
                BestowAchievement (model);
        }
    }

    /// <summary>
    /// Uses the absolute expenses counter; PrepareMission neither resets it nor records a baseline
    /// for it.
    /// </summary>
    public virtual void CheckExpensesAchievement ()
    {
        for (int i=0; i < 3; i++)
        {
            ModelTrophy model = null;
            if ((int)_idMission[i] == -1)
                model = null;
            else
                model = ModelTrophyEnum.getAllTrophies () [(int)_idMission[i]] as ModelTrophy;

            int actual = 0;
            if (model == null)
                continue;

            if (model.type == ModelTrophyEnum.TYPE_SPEND_GOLD)
                actual = SK_GameProgress.getGameProgess().metaHeroProgress.expenses;
            else
                continue;

            _missionProgress[i] = actual;
            if (model.value <= actual)
                BestowAchievement (model);
        }
    }

    public virtual void CheckDamageAchievement ()
    {
        for (int i=0; i < 3; i++)
        {
            int actual = 0;

            ModelTrophy model = null;
            if ((int)_idMission[i] == -1)
                model = null;
            else
                model = ModelTrophyEnum.getAllTrophies () [(int)_idMission[i]] as ModelTrophy;

            if (model == null)
                continue;

            if (model.type == ModelTrophyEnum.TYPE_DAMAGE)
                actual = (int)StatsStatic.getInstance ().GetValue (StatsStatic.ID_DMG_DEALT);
            else
                continue;

            int initial = Convert.ToInt32 (_missionInitialValue [i]);
            _missionProgress[i] = actual - initial;
            int prog = (int)_missionProgress[i];
            if (model.value <= prog)
                BestowAchievement (model);
        }
    }

    /// <summary>
    /// Example: a soldier mission taken at 120 kills with a target of 20 reaches progress 25 at 145
    /// kills, and 20 &lt;= 25 bestows it.
    /// </summary>
    public virtual void CheckKillAchievement ()
    {
        for (int i=0; i < 3; i++)
        {
            int actual = 0;

            ModelTrophy model = null;
            if ((int)_idMission[i] == -1)
                model = null;
            else
                model = ModelTrophyEnum.getAllTrophies () [(int)_idMission[i]] as ModelTrophy;

            if (model == null)
                continue;

            if (model.type == ModelTrophyEnum.TYPE_SOLDIER)
                actual = (int)StatsStatic.getInstance ().GetValue (StatsStatic.ID_SOLDIER_KILL);
            else if (model.type == ModelTrophyEnum.TYPE_SOLDIER2)
                actual = (int)StatsStatic.getInstance ().GetValue (StatsStatic.ID_SOLDIER2_KILL);
            else if (model.type == ModelTrophyEnum.TYPE_SHIELD)
                actual = (int)StatsStatic.getInstance ().GetValue (StatsStatic.ID_SHIELD_KILL);
            else if (model.type == ModelTrophyEnum.TYPE_RUNNER)
                actual = (int)StatsStatic.getInstance ().GetValue (StatsStatic.ID_RUNNER_KILL);
            else if (model.type == ModelTrophyEnum.TYPE_BLADE)
                actual = (int)StatsStatic.getInstance ().GetValue (StatsStatic.ID_BLADE_KILL);
            else if (model.type == ModelTrophyEnum.TYPE_BOSS_HAMMER)
                actual = (int)StatsStatic.getInstance ().GetValue (StatsStatic.ID_BOSS_HAMMER_KILL);
            else if (model.type == ModelTrophyEnum.TYPE_BOSS_SHIELD)
                actual = (int)StatsStatic.getInstance ().GetValue (StatsStatic.ID_BOSS_SHIELD_KILL);
            else if (model.type == ModelTrophyEnum.TYPE_GRENADE_KILL)
                actual = (int)StatsStatic.getInstance ().GetValue (StatsStatic.ID_GRENADE_KILL);
            else
                continue;

            // Convert.ToInt32 is used for the same boxed-float reason as in CheckPowerAchievement.
            int initial = Convert.ToInt32 (_missionInitialValue [i]);
            _missionProgress[i] = actual - initial;
            int prog = (int)_missionProgress[i];
            if (model.value <= prog)
                BestowAchievement (model);
        }
    }

    /// <summary>
    /// Interleaves trophy indices by stride 3; with 9 trophies the order is 0,3,6,1,4,7,2,5,8.
    /// </summary>
    private void InitMissionOrder ()
    {
        _missionOrder = new UnityScript.Lang.Array();
        for(int i=0; i < 3; i++)
        {
            // Integer division, so the inner loop runs once for each full group of three trophies.
            for (int j=0; j < ModelTrophyEnum.getNumTrophies () / 3; j++)
            {
                _missionOrder.push (i + j * 3);
            }
        }
    }

    /// <summary>
    /// Scans _missionOrder for the first trophy that is neither done nor held by any slot, puts it
    /// in slot index with fresh state and baseline, and returns it; it returns -1 when none is
    /// left.
    /// </summary>
    public virtual int GetNextMission (int index)
    {
        for (int i =0; i < ModelTrophyEnum.getNumTrophies (); i++)
        {

            int trophyIndex = (int)_missionOrder[i];

            ModelTrophy model = ModelTrophyEnum.getAllTrophies () [trophyIndex] as ModelTrophy;

            // The check covers all three slots, including the one being refilled, so a slot never
            // gets back the trophy it currently holds.
            if (!IsBestowed(model) && trophyIndex != missionID1 && trophyIndex != missionID2 && trophyIndex != missionID3)
            {
                _idMission [index] = trophyIndex;
                _missionCompleted [index] = false;
                _missionProgress [index] = 0;
                _missionInitialValue [index] = 0;

                // Must run after _idMission[index] is set, because PrepareMission reads the model
                // from that slot.
                PrepareMission (index);

                return trophyIndex;
            }
        }
        // No eligible trophy remains, so the slot is marked empty.
        _idMission [index] = -1;
        return -1;
    }

    /// <summary>
    /// Records the stat value the new mission is measured from; the slot must hold a valid trophy
    /// index.
    /// </summary>
    void PrepareMission (int index)
    {
        ModelTrophy model = GetMissionModel(index);
        if (model.type == ModelTrophyEnum.TYPE_BLADE)
            _missionInitialValue [index] = StatsStatic.getInstance ().GetValue (StatsStatic.ID_BLADE_KILL);
        else if (model.type == ModelTrophyEnum.TYPE_BOSS_HAMMER)
            _missionInitialValue [index] = StatsStatic.getInstance ().GetValue (StatsStatic.ID_BOSS_HAMMER_KILL);
        else if (model.type == ModelTrophyEnum.TYPE_COLLECT_GOLD)
            SK_GameProgress.getGameProgess().metaHeroProgress.goldCollected = 0 ;
        else if (model.type == ModelTrophyEnum.TYPE_BOSS_SHIELD)
            _missionInitialValue [index] = StatsStatic.getInstance ().GetValue (StatsStatic.ID_BOSS_SHIELD_KILL);
        else if (model.type == ModelTrophyEnum.TYPE_GRENADE_KILL)
            _missionInitialValue [index] = 0;
        else if (model.type == ModelTrophyEnum.TYPE_RUNNER)
            _missionInitialValue [index] = StatsStatic.getInstance ().GetValue (StatsStatic.ID_RUNNER_KILL);
        else if (model.type == ModelTrophyEnum.TYPE_SHIELD)
            _missionInitialValue [index] = StatsStatic.getInstance ().GetValue (StatsStatic.ID_SHIELD_KILL);
        else if (model.type == ModelTrophyEnum.TYPE_SOLDIER)
            _missionInitialValue [index] = StatsStatic.getInstance ().GetValue (StatsStatic.ID_SOLDIER_KILL);
        else if (model.type == ModelTrophyEnum.TYPE_SOLDIER2)
            _missionInitialValue [index] = StatsStatic.getInstance ().GetValue (StatsStatic.ID_SOLDIER2_KILL);
        else if (model.type == ModelTrophyEnum.TYPE_EMP)
            _missionInitialValue [index] = StatsStatic.getInstance ().GetValue (StatsStatic.ID_EMP_USED);
        else if (model.type == ModelTrophyEnum.TYPE_HEAL)
            _missionInitialValue [index] = StatsStatic.getInstance ().GetValue (StatsStatic.ID_HEAL_USED);
        else if (model.type == ModelTrophyEnum.TYPE_GRENADE)
            _missionInitialValue [index] = StatsStatic.getInstance ().GetValue (StatsStatic.ID_GRENADE_USED);
        else if (model.type == ModelTrophyEnum.TYPE_DAMAGE)
            _missionInitialValue [index] = StatsStatic.getInstance ().GetValue (StatsStatic.ID_DMG_DEALT);
        else
            _missionInitialValue[index] = 0;
    }

    /// <summary>
    /// Marks the trophy's slot completed once, then either shows its popup or queues it, and
    /// reports it to the external achievement API if it has an external counterpart.
    /// </summary>
    public virtual void BestowAchievement (ModelTrophy metaAch)
    {
        var index = GetMissionIndex(metaAch);
        // Repeated checks on an already completed slot stop here, so one mission is bestowed only
        // once until CloseAchievement clears the flag.
        if ((bool)_missionCompleted [index])
            return;

        _missionCompleted [index] = true;
        // A trophy already in _achDone and not waiting in the queue gets neither a popup nor an
        // external report.
        if (Utils.IsInArray (_achDone, metaAch.id) && !Utils.IsInArray(_nextAch, metaAch))
            return;
        
        // With no popup open it is shown at once; otherwise onEndAchPopup shows it later.
        if (_popup == null)
            ShowNextAchPopup (metaAch);
        else
            _nextAch.push (metaAch);		
        // A queued trophy is reported now too, not when its popup shows.
        if(metaAch.externalAch != null)
            ExternalAPIManager.getachievementAPI().bestowAchievement(metaAch.externalAch);
    }

    /// <summary>
    /// Adds the slot's trophy to _achDone at most once and clears its completed flag; the slot
    /// keeps its trophy id.
    /// </summary>
    public virtual void CloseAchievement (int index)
    {
        Utils.AddInArrayIfNotIn (_achDone, _idMission [index]);
        _missionCompleted [index] = false;
    }

    /// <summary>
    /// Closes only slots whose flag is set.
    /// </summary>
    public virtual void CloseAchievements ()
    {
        for (int i = 0; i < 3; i++)
            if ((bool)_missionCompleted [i])
                CloseAchievement (i);

    }

    /// <summary>
    /// True when the trophy's id is in _achDone.
    /// </summary>
    public virtual bool IsBestowed (ModelTrophy metaAch)
    {
        return Utils.IsInArray (_achDone, metaAch.id);
    }
    /// <summary>
    /// Shows the oldest queued trophy and removes it from the queue.
    /// </summary>
    void CheckForNextPopup ()
    {
        if (_nextAch.length > 0)
        {
            ShowNextAchPopup (_nextAch [0] as ModelTrophy);
            Utils.RemoveFromArray (_nextAch, _nextAch [0]);
        }
    }

    /// <summary>
    /// Passes ShowAch a callback wrapping EndPopupCallable, whose Call runs onEndAchPopup to chain
    /// to the next queued trophy.
    /// </summary>
    void ShowNextAchPopup (ModelTrophy metaAch)
    {
        _popup = ScreenManager.getinstance ().ShowScreen (SK_ScreenFactory.ID_ACHIEVEMENT_POPUP_SCREEN, false, true) as AchPopupScreen;
        _popup.ShowAch (metaAch, new Callback (new EndPopupCallable (this), this, null));
    }

    /// <summary>
    /// Clearing _popup first lets the next BestowAchievement show directly if the queue is empty.
    /// </summary>
    void onEndAchPopup ()
    {
        _popup = null;
        CheckForNextPopup ();
    }

    /// <summary>
    /// Adapts onEndAchPopup to the Boo ICallable interface that Callback takes.
    /// </summary>
    private class EndPopupCallable : Boo.Lang.ICallable
    {
        private readonly AchievementManager _owner;

        public EndPopupCallable (AchievementManager owner)
        {
            _owner = owner;
        }

        public object Call (object[] args)
        {
            _owner.onEndAchPopup ();
            return null;
        }
    }

    /// <summary>
    /// Resets all missions and the done list, then assigns three fresh missions.
    /// </summary>
    public virtual void Clear ()
    {
        Utils.ClearArray (_missionInitialValue);
        Utils.ClearArray (_idMission);
        Utils.ClearArray (_missionCompleted);
        // _achDone is emptied before GetNextMission runs, so every trophy is eligible again.
        Utils.ClearArray (_achDone);
        for (int i = 0; i < 3; i++)
        {
            // Slots are refilled with -1 so the missionID accessors work and the exclusion check
            // in GetNextMission skips no stale ids.
            _idMission.push (-1);
            _missionCompleted.push (false);
            _missionInitialValue.push (0);
            // _missionProgress is overwritten by index rather than cleared, keeping the three
            // entries the constructor pushed.
            _missionProgress [i] = 0;
        }

        // Slots fill in order 0, 1, 2, each excluding those filled before it.
        for (int i = 0; i < 3; i++)
            GetNextMission (i);
    }

    /// <summary>
    /// Fills empty slots, then writes ids, baselines and the done list; for example ids 0,3,6,
    /// baselines 5,0,0 and done 1,4 give "0[MISS]3[MISS]6[MISS]5[MISS]0[MISS]0[MISS]1[MISSDONE]4".
    /// Completed flags and progress are not saved.
    /// </summary>
    public virtual string Encode ()
    {
        RefreshMission ();
        string s = string.Empty;
        s += missionID1 + SEPARATOR;
        s += missionID2 + SEPARATOR;
        s += missionID3 + SEPARATOR;
        s += _missionInitialValue [0] + SEPARATOR;
        s += _missionInitialValue [1] + SEPARATOR;
        s += _missionInitialValue [2] + SEPARATOR;
        s += _achDone.join (SEPARATOR_DONE);    
        return s;
    }

    /// <summary>
    /// Reads fields in the same order Encode writes them; every value is parsed as a float.
    /// </summary>
    public virtual void Decode (string s)
    {
        // Empty slots are filled first, then overwritten by the parsed ids.
        RefreshMission ();
        UnityScript.Lang.Array data = FlashUtils.mySplit (s, SEPARATOR);
        missionID1 = (int)FlashUtils.myParseFloat ((string)data.shift ());
        missionID2 = (int)FlashUtils.myParseFloat ((string)data.shift ());
        missionID3 = (int)FlashUtils.myParseFloat ((string)data.shift ());
        _missionInitialValue [0] = FlashUtils.myParseFloat ((string)data.shift ());
        _missionInitialValue [1] = FlashUtils.myParseFloat ((string)data.shift ());
        _missionInitialValue [2] = FlashUtils.myParseFloat ((string)data.shift ());
        string doneStr = ((string)data.shift ());

        // The old list is always discarded; an empty or missing last field leaves no trophy done.
        Utils.ClearArray(_achDone);
        if (doneStr == null || doneStr == string.Empty)
            return;

        UnityScript.Lang.Array doneIds = FlashUtils.mySplit (doneStr, SEPARATOR_DONE);
        while (doneIds.length > 0)
            _achDone.push (FlashUtils.myParseFloat ((string)doneIds.shift ()));

    }

    public virtual void RefreshMission ()
    {
        for(int i=0; i < 3; i++)
        {
            if ((int)_idMission[i] == -1)
                GetNextMission (i);
        }
    }

    /// <summary>
    /// Equals the number of entries in _achDone.
    /// </summary>
    public virtual int numBestowed {
        get {
            int result = 0;
            for (int i=0; i < _achDone.length; i++)
                result++;
            return result;
        }
    }

    /// <summary>
    /// Total trophy count minus those done.
    /// </summary>
    public virtual int numNonBestowed {
        get {
            return ModelTrophyEnum.getNumTrophies () - numBestowed;
        }
    }

    /// <summary>
    /// Sums numPoints over done trophies; Convert.ToInt32 handles the float ids that Decode stores.
    /// </summary>
    public virtual int numPoints {
        get {
            int result = 0;
            for (int i=0; i < _achDone.length; i++)
            {
                int id = Convert.ToInt32 (_achDone [i]);
                ModelTrophy model = ModelTrophyEnum.GetAchById (id);
                result += model.numPoints;
            }
            return result;
        }
    }

    /// <summary>
    /// Created on first call and reused after that.
    /// </summary>
    public static AchievementManager getInstance ()
    {
        if (_instance == null)
          _instance = new AchievementManager ();
        return _instance;
    }

    public static bool hasNew {
        get {
            return _hasNew;
        }
        set {
            _hasNew = value;
        }
    }

    public virtual int missionID1 {
        get {
            return (int)_idMission [0];
        }
        set {
            _idMission [0] = value;
        }
    }

    public virtual int missionID2 {
        get {
            return (int)_idMission [1];
        }
        set {
            _idMission [1] = value;
        }
    }

    public virtual int missionID3 {
        get {
            return (int)_idMission [2];
        }
        set {
            _idMission [2] = value;
        }
    }

    /// <summary>
    /// Unlike missionModel1 to 3, this does not check for -1, so the slot must be filled.
    /// </summary>
    public virtual ModelTrophy GetMissionModel(int index)
    {
        int id = (int)_idMission[index];
        return ModelTrophyEnum.getAllTrophies()[id]  as ModelTrophy;
    }

    public virtual ModelTrophy missionModel1 {
        get {
            return (missionID1 != -1) ? ModelTrophyEnum.getAllTrophies () [missionID1] as ModelTrophy : null;
        }
    }

    public virtual ModelTrophy missionModel2 {
        get {
            return (missionID2 != -1) ? ModelTrophyEnum.getAllTrophies () [missionID2] as ModelTrophy : null;
        }
    }

    public virtual ModelTrophy missionModel3 {
        get {
            return (missionID3 != -1) ? ModelTrophyEnum.getAllTrophies () [missionID3] as ModelTrophy : null;
        }
    }

    /// <summary>
    /// Returns progress capped at the target, e.g. progress 73 on a target of 50 returns 50; if the
    /// trophy is in no slot, it returns -1337.
    /// </summary>
    public virtual int getMissionProgress (ModelTrophy modelMission)
    {
        for(int i=0; i < 3; i++)
        {
            int id = (int)_idMission[i];
            int missionProgress = (int)_missionProgress[i];
            if (id == modelMission.id)
               return (missionProgress <= modelMission.value) ? missionProgress : modelMission.value;
        }
            
        return -1337;
    }

    /// <summary>
    /// Raw progress, not capped at the target as getMissionProgress does.
    /// </summary>
    public virtual int missionProgress1 {
        get {
            return (int)_missionProgress [0];
        }
    }

    public virtual int missionProgress2 {
        get {
            return (int)_missionProgress [1];
        }
    }

    public virtual int missionProgress3 {
        get {
            return (int)_missionProgress [2];
        }
    }

    /// <summary>
    /// Returns the slot holding the trophy's id, or -1 if none holds it.
    /// </summary>
    public virtual int GetMissionIndex (ModelTrophy model)
    {
        for (int i=0; i < 3; i++)
            if (model.id == (int)_idMission [i])
                return i;
        return -1;
    }

    /// <summary>
    /// Returns the live array, so changes made by callers affect the slots.
    /// </summary>
    public virtual UnityScript.Lang.Array missionCompleted {
        get {
            return _missionCompleted;
        }
    }

    /// <summary>
    /// True if any slot is flagged completed and not yet closed.
    /// </summary>
    public virtual bool aMissionCompleted {
        get {
            
            for(int i=0; i < 3; i++)
                if ((bool)_missionCompleted [i])
                    return true;

            return false;
        }
    }
}
