using System;
using Boo.Lang.Runtime;
using UnityScript.Lang;

/// <summary>
/// Achievements panel: 24 buttons named ach0 to ach23, each bound to the trophy with the same
/// reference id, with the hovered trophy's title shown.
/// </summary>
[Serializable]
public class TrophySelectorView : ObjectGroupView
{
    private UnityScript.Lang.Array _views;

    private ModelTrophy _metaTrophySelected;

    public TrophySelectorView(MovieClip visual, AchievementScreen screen) : base(visual)
    {
        this._views = new UnityScript.Lang.Array();
        // The count of 24 must match both the named children and the trophy reference ids.
        for (int i = 0; i < 24; i++)
        {
            ButtonSelect btnBj = this.GetAchVisual(i);
            ModelTrophy metaTrophy = ModelTrophyEnum.GetAchByRefId(i);
            TrophyBtnView achView = new TrophyBtnView(btnBj);
            achView.SetMetaTrophy(metaTrophy);
            ((DisplayObject)btnBj).addEventListener(MouseEvent.MOUSE_OVER, new MouseEventCallable(this.onRollOver));
            ((DisplayObject)btnBj).addEventListener(MouseEvent.MOUSE_OUT, new MouseEventCallable(this.onRollOut));
            screen.InitOkBtn(btnBj);
            this.AddView(achView);
            this._views.push(achView);
        }
    }

    public override void Destroy()
    {
        base.Destroy();
        // Views are shifted out of the array one at a time, so it is empty after destroy.
        while (this._views.length > 0)
        {
            object o = this._views.shift();
            if (!(o is TrophyBtnView))
            {
                o = RuntimeServices.Coerce(o, typeof(TrophyBtnView));
            }
            TrophyBtnView item = (TrophyBtnView)o;
            item.Destroy();
            ((DisplayObject)item.buttonVisual).removeEventListener(MouseEvent.MOUSE_OVER, new MouseEventCallable(this.onRollOver));
            ((DisplayObject)item.buttonVisual).removeEventListener(MouseEvent.MOUSE_OUT, new MouseEventCallable(this.onRollOut));
        }
    }

    private void SetMetaTrophy(ModelTrophy m)
    {
        this._metaTrophySelected = m;
    }

    private void onRollOver(MouseEvent e)
    {
        TrophyBtnView v = this.GetViewFromVisual((MovieClip)(((FlashEvent)e).target as Button)) as TrophyBtnView;
        // Hovering a visual with no registered view keeps the previous selection but still
        // refreshes.
        if (!RuntimeServices.EqualityOperator((object)v, null))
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
        if (RuntimeServices.EqualityOperator((object)this._metaTrophySelected, null) || RuntimeServices.EqualityOperator((object)this._metaTrophySelected, ModelTrophyEnum.NULL_TROPHY))
        {
            this.achTitleTxt.text = TextFactory.getinstance().GetMsg(SK_TextFactory.ID_ROLL_OVER_ACH);
            // The description is cleared in both branches; only the title changes on hover.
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
        return this.visual.getChildByName(RuntimeServices.op_Addition("ach", i)) as ButtonSelect;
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
