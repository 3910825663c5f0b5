/*
 * Draws one shop upgrade button: level text, a light, and a headLock overlay shown for locked
 * upgrades. The light is on frame 1 when the upgrade can be bought and on frame 2 otherwise. For
 * an upgrade flagged as newly unlocked, Update waits out a short delay, then steps the headLock
 * animation until it ends and hides the overlay.
 */
using System;
using UnityScript.Lang;

[Serializable]
public class UpgradeBtnView : ObjectView
{
    /// <summary>
    /// Neighbour visuals set by ShopView for directional selection; null means no move in that
    /// direction.
    /// </summary>
    public MovieClip left;

    public MovieClip right;

    public MovieClip down;

    public MovieClip up;

    private MetaUpgrade _metaUpgrade;

    private bool _newlyUnlocked;

    private float _wait;

    public UpgradeBtnView(MovieClip visual) : base(visual)
    {
        this.light.gotoAndStop(1);
        this.headLock.gotoAndStop(1);
    }

    /// <summary>
    /// The newly-unlocked flag is read only here. The delay of 15 shrinks by the game speed on each
    /// Update: at speed 2 it takes 8 updates, from 15 down to -1, before the animation starts.
    /// </summary>
    public void SetMetaUpgrade(MetaUpgrade m)
    {
        this._metaUpgrade = m;
        this._newlyUnlocked = this._metaUpgrade.modelUpgrade.isNewlyUnlocked;
        this._wait = 15;
    }

    public override void Update()
    {
        base.Update();
        if (!this._newlyUnlocked)
        {
            return;
        }
        if (this._wait > 0)
        {
            this._wait -= SK_Game.getinstance().speedManager.GetSpeed();
            return;
        }
        // Frame 8 plays the healing sound, and reaching the last frame hides the overlay.
        this.headLock.nextFrame();
        if (this.headLock.currentFrame == 8)
        {
            SK_SfxFactory.PlaySoundLimitedToOnePerFrame(SK_SfxFactory.ID_SFX_HEALING);
        }
        else if (this.headLock.currentFrame >= this.headLock.totalFrames)
        {
            this.headLock.visible = false;
        }
    }

    public override void Refresh()
    {
        base.Refresh();
        // The overlay stays visible while the upgrade is locked, or while a newly-unlocked
        // animation still has frames left.
        this.headLock.visible = this._metaUpgrade.modelUpgrade.getisLocked() || (this._newlyUnlocked && (this.headLock.currentFrame < this.headLock.totalFrames));
        if (this._metaUpgrade.modelUpgrade.getisLocked())
        {
            this.visualBtn.gotoAndPlay("locked");
            this.visualBtn.canGoto = false;
            this.lvlTxt.text = "-";
            this.light.gotoAndStop(2);
        }
        else
        {
            this.lvlTxt.text = this._metaUpgrade.valueStr;
            // An unlocked upgrade lights up only if it can be bought and is not maxed.
            if (this._metaUpgrade.getcanBuy() && !this._metaUpgrade.isMaxed)
            {
                this.light.gotoAndStop(1);
            }
            else
            {
                this.light.gotoAndStop(2);
            }
        }
    }

    public ButtonSelect visualBtn
    {
        get
        {
            return this.visual as ButtonSelect;
        }
    }

    public MetaUpgrade metaUpgrade
    {
        get
        {
            return this._metaUpgrade;
        }
    }

    public MovieClip headLock
    {
        get
        {
            return this.visual.getChildByName("headLock") as MovieClip;
        }
    }

    public MovieClip light
    {
        get
        {
            return this.visual.getChildByName("light") as MovieClip;
        }
    }

    public MovieClip lvlMc
    {
        get
        {
            return this.visual.getChildByName("lvlMc") as MovieClip;
        }
    }

    public TextField lvlTxt
    {
        get
        {
            return this.lvlMc.getChildByName("lvlTxt") as TextField;
        }
    }
}
