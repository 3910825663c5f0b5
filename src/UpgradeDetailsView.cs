/*
 * Fills a detail panel from one upgrade: SetMetaUpgrade stores it and Refresh redraws the panel
 * from it. Locked upgrades show the unlockable box with the lock description, while unlocked ones
 * show the level group, which a NoUpgradeGroupView built once over the noUpgradeGroupMc child
 * draws. The logo clip jumps to the upgrade's frame, and the title and description come from the
 * upgrade's model.
 */
using System;

/// <summary>
/// Detail panel for the selected upgrade: title, description, logo frame, and either the unlock
/// requirement or the level group.
/// </summary>
[Serializable]
public class UpgradeDetailsView : ObjectView
{
    private NoUpgradeGroupView _noUpgradeGroupView;

    private MetaUpgrade _metaUpgrade;

    public UpgradeDetailsView(MovieClip visual) : base(visual)
    {
        // Built once and reused by every Refresh, so the noUpgradeGroupMc child must exist when
        // the panel is constructed.
        this._noUpgradeGroupView = new NoUpgradeGroupView(this.noUpgradeGroupMc);
    }

    public void SetMetaUpgrade(MetaUpgrade m)
    {
        // Only stores the upgrade; the panel keeps showing the previous one until Refresh is
        // called.
        this._metaUpgrade = m;
    }

    public override void Refresh()
    {
        base.Refresh();
        // Nothing is drawn until an upgrade has been assigned.
        if (this._metaUpgrade == null)
        {
            return;
        }
        if (this._metaUpgrade.modelUpgrade.getisLocked())
        {
            this.unlockableMC.visible = true;
            this.unlockableDesc.text = this._metaUpgrade.modelUpgrade.isLockedDesc;
        }
        else
        {
            this.unlockableMC.visible = false;
        }
        // The unlock hint and the level group never show together.
        this.noUpgradeGroupMc.visible = !this.unlockableMC.visible;
        // The group view gets the upgrade value and is refreshed even when it is hidden for a
        // locked upgrade.
        this._noUpgradeGroupView.SetUpgrade(this._metaUpgrade.value);
        this._noUpgradeGroupView.Refresh();
        // The frame comes straight from the model, so the logo clip needs a frame for each
        // upgrade's frame value.
        this.logoUpgrade.gotoAndStop(this._metaUpgrade.modelUpgrade.frame);
        // Both title fields carry the same text.
        this.titleTxt0.text = this.titleTxt1.text = this._metaUpgrade.modelUpgrade.titleStr;
        this.descTxt.text = this._metaUpgrade.modelUpgrade.descStr;
    }

    public MovieClip noUpgradeGroupMc
    {
        get
        {
            return this.visual.getChildByName("noUpgradeGroupMc") as MovieClip;
        }
    }

    public MovieClip logoUpgrade
    {
        get
        {
            return this.visual.getChildByName("logoUpgrade") as MovieClip;
        }
    }

    public MovieClip unlockableMC
    {
        get
        {
            return this.visual.getChildByName("unlockableMC") as MovieClip;
        }
    }

    public TextField unlockableDesc
    {
        get
        {
            // This descTxt is the child of unlockableMC, a different field from the descTxt under
            // textMc that holds the upgrade description.
            return this.unlockableMC.getChildByName("descTxt") as TextField;
        }
    }

    public MovieClip textMc
    {
        get
        {
            return this.visual.getChildByName("textMc") as MovieClip;
        }
    }

    public TextField titleTxt0
    {
        get
        {
            return this.textMc.getChildByName("titleTxt0") as TextField;
        }
    }

    public TextField titleTxt1
    {
        get
        {
            return this.textMc.getChildByName("titleTxt1") as TextField;
        }
    }

    public TextField descTxt
    {
        get
        {
            return this.textMc.getChildByName("descTxt") as TextField;
        }
    }

    public MetaUpgrade metaUpgrade
    {
        get
        {
            return this._metaUpgrade;
        }
    }
}
