/*
 * Binds one achievement trophy to a button visual and, on each Refresh, sets the button's
 * visibility and its unlock marker from that trophy and the achievement manager. SetMetaTrophy
 * only stores the trophy, so nothing changes on screen until Refresh runs.
 */
using System;
using Boo.Lang.Runtime;

/// <summary>
/// Achievement button; hidden when no trophy or the null trophy is assigned.
/// </summary>
[Serializable]
public class TrophyBtnView : ObjectView
{
    private ModelTrophy _metaTrophy;

    public TrophyBtnView(MovieClip visual) : base(visual)
    {
    }

    public void SetMetaTrophy(ModelTrophy metaTrophy)
    {
        this._metaTrophy = metaTrophy;
    }

    public override void Refresh()
    {
        base.Refresh();
        if (this._metaTrophy == null || this._metaTrophy == ModelTrophyEnum.NULL_TROPHY)
        {
            this.visual.visible = false;
        }
        else
        {
            this.visual.visible = true;
            // The unlock marker shows only for trophies already bestowed.
            this.achUnlockMc.visible = AchievementManager.getInstance().IsBestowed(this._metaTrophy);
        }
    }

    public Button buttonVisual
    {
        get
        {
            // Null when the visual is not a Button; TrophySelectorView goes through this to remove
            // its listeners.
            return this.visual as Button;
        }
    }

    public MovieClip achUnlockMc
    {
        get
        {
            // Looked up by child name on every access, so a child named achUnlockMc is needed
            // whenever a real trophy is set.
            return this.visual.getChildByName("achUnlockMc") as MovieClip;
        }
    }

    public ModelTrophy metaTrophy
    {
        get
        {
            return this._metaTrophy;
        }
    }
}
