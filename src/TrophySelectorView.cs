/*
 * Shows a grid of 24 trophy buttons and a title line that follows the pointer. The buttons are
 * named ach0 to ach23, and each is bound to the ModelTrophy with the same ref id. Rolling over a
 * button makes its trophy the selection, and rolling out clears it. Refresh then shows that
 * trophy's title, or a roll-over prompt when nothing is selected.
 */
using System;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class TrophySelectorView : ObjectGroupView
{
    /// <summary>
    /// This view's own list of the trophy views, emptied by Destroy as it tears each one down.
    /// </summary>
    private UnityScript.Lang.Array _views;

    private ModelTrophy _metaTrophySelected;

    public TrophySelectorView(MovieClip visual, AchievementScreen screen) : base(visual)
    {
        this._views = new UnityScript.Lang.Array();
        // The count is fixed, so the visual must hold every child from ach0 to ach23; GetAchVisual
        // gives null for a missing one.
        for (int i = 0; i < 24; i++)
        {
            ButtonSelect achBtn = this.GetAchVisual(i);
            ModelTrophy metaTrophy = ModelTrophyEnum.GetAchByRefId(i);
            TrophyBtnView achView = new TrophyBtnView(achBtn);
            achView.SetMetaTrophy(metaTrophy);
            achBtn.addEventListener(MouseEvent.MOUSE_OVER, new MouseEventCallable(this.onRollOver));
            achBtn.addEventListener(MouseEvent.MOUSE_OUT, new MouseEventCallable(this.onRollOut));
            screen.InitOkBtn(achBtn);
            this.AddView(achView);
            this._views.push(achView);
        }
    }

    public override void Destroy()
    {
        base.Destroy();
        while (this._views.length > 0)
        {
            TrophyBtnView item = (TrophyBtnView)this._views.shift();
            item.Destroy();
            item.buttonVisual.removeEventListener(MouseEvent.MOUSE_OVER, new MouseEventCallable(this.onRollOver));
            item.buttonVisual.removeEventListener(MouseEvent.MOUSE_OUT, new MouseEventCallable(this.onRollOut));
        }
    }

    private void SetMetaTrophy(ModelTrophy m)
    {
        this._metaTrophySelected = m;
    }

    private void onRollOver(MouseEvent e)
    {
        // A target that maps to no trophy view leaves the selection unchanged, but the text is
        // still redrawn.
        TrophyBtnView v = this.GetViewFromVisual(e.target as Button) as TrophyBtnView;
        if (v != null)
        {
            this.SetMetaTrophy(v.metaTrophy);
        }
        this.Refresh();
    }

    private void onRollOut(MouseEvent e)
    {
        this.SetMetaTrophy(null);
        this.Refresh();
    }

    public override void Refresh()
    {
        base.Refresh();
        // Both null and NULL_TROPHY count as no selection; the description is cleared in either
        // branch.
        if (this._metaTrophySelected == null || this._metaTrophySelected == ModelTrophyEnum.NULL_TROPHY)
        {
            this.achTitleTxt.text = TextFactory.getinstance().GetMsg(SK_TextFactory.ID_ROLL_OVER_ACH);
            this.achDescTxt.text = string.Empty;
        }
        else
        {
            this.achTitleTxt.text = TextFactory.getinstance().GetMsg(this._metaTrophySelected.titleId);
            this.achDescTxt.text = string.Empty;
        }
    }

    public ButtonSelect GetAchVisual(int i)
    {
        return this.visual.getChildByName("ach" + i) as ButtonSelect;
    }

    public int numViews
    {
        get
        {
            return this._views.length;
        }
    }

    public TextField achTitleTxt
    {
        get
        {
            return this.visual.getChildByName("achTitleTxt") as TextField;
        }
    }

    public TextField achDescTxt
    {
        get
        {
            return this.visual.getChildByName("achDescTxt") as TextField;
        }
    }
}
