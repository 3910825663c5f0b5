/*
 * Shows the upgrade shop: nine upgrade buttons linked into a navigation grid, a details panel for
 * the selected upgrade and a hero avatar preview. Every selection, whether by click or by the four
 * Select methods, goes through Select, which updates the button group, the details panel and the
 * avatar together. onBuy asks metaHeroProgress.Buy to make the purchase and, on success, flashes
 * the matching avatar part, plays purchase sounds and records an event; it then refreshes and
 * saves. Refresh rewrites the cost and wave text from the current selection and progress.
 */
using System;
using UnityScript.Lang;
using Boo.Lang.Runtime;

[Serializable]
public class ShopView : ObjectGroupView
{
    private ButtonSelectGroup _buttonSelectGroup;
    private UpgradeDetailsView _upgradeDetails;
    private ShopHeroAvatarView _shopHeroAvatarView;
    private ShopScreen _screen;

    /// <summary>
    /// The details panel and avatar view are built before the buttons because the Select call below
    /// needs both; Refresh runs last, once a selection exists.
    /// </summary>
    public ShopView(MovieClip visual, ShopScreen screen) : base(visual)
    {
        this._screen = screen;
        this._upgradeDetails = new UpgradeDetailsView(visual);
        this._shopHeroAvatarView = new ShopHeroAvatarView(this.avatarPreview);
        // The purchase fires on mouse down of buyBtn, not on a full click.
        this.buyBtn.addEventListener(MouseEvent.MOUSE_DOWN, new MouseEventCallable(this.onBuy));
        this._buttonSelectGroup = new ButtonSelectGroup();
        MetaHeroProgress heroProgress = SK_GameProgress.getGameProgess().metaHeroProgress;
        // The arguments after the upgrade are the left, right, up and down neighbours, and null
        // blocks movement in that direction. Links are set per button, one way: consHealthBtn goes
        // up to armorBtn, while armorBtn goes down to consGrenadeBtn.
        this.InitBtn(this.gunMagsBtn, heroProgress.metaGunMags, null, this.ammoDmgBtn, null, this.gunBodyBtn);
        this.InitBtn(this.ammoDmgBtn, heroProgress.metaAmmoDmg, this.gunMagsBtn, null, null, this.backpackBtn);
        this.InitBtn(this.gunBodyBtn, heroProgress.metaGunBody, null, this.backpackBtn, this.gunMagsBtn, this.armorBtn);
        this.InitBtn(this.backpackBtn, heroProgress.metaBackPack, this.gunBodyBtn, null, this.ammoDmgBtn, this.gunCanonBtn);
        this.InitBtn(this.armorBtn, heroProgress.metaArmor, null, this.gunCanonBtn, this.gunBodyBtn, this.consGrenadeBtn);
        this.InitBtn(this.gunCanonBtn, heroProgress.metaGunCanon, this.armorBtn, null, this.backpackBtn, this.consGrenadeBtn);
        this.InitBtn(this.consGrenadeBtn, heroProgress.metaConsGrenade, null, this.consHealthBtn, this.armorBtn, null);
        this.InitBtn(this.consHealthBtn, heroProgress.metaConsHealth, this.consGrenadeBtn, this.consFreezeBtn, this.armorBtn, null);
        this.InitBtn(this.consFreezeBtn, heroProgress.metaConsFreeze, this.consHealthBtn, null, this.gunCanonBtn, null);
        // If views keeps the buttons in the order they were added, index 2 is gunBodyBtn, which
        // becomes the starting selection.
        this.Select(this.views[2] as UpgradeBtnView);
        this._shopHeroAvatarView.SetLegAnim(SK_AnimationFactory.ID_HERO_SHOOTING);
        this.unlockableMC.visible = false;
        this.Refresh();
    }

    public override void Destroy()
    {
        base.Destroy();
        this._upgradeDetails.Destroy();
    }

    /// <summary>
    /// Registers the visual in the selection group, wraps it in an UpgradeBtnView bound to its
    /// upgrade, and stores the neighbour visuals that the Select methods follow.
    /// </summary>
    private void InitBtn(ButtonSelect b, MetaUpgrade metaUpgrade, MovieClip left, MovieClip right, MovieClip up, MovieClip down)
    {
        this._buttonSelectGroup.AddButton(b);
        UpgradeBtnView upgradeBtn = new UpgradeBtnView(b);
        upgradeBtn.SetMetaUpgrade(metaUpgrade);
        upgradeBtn.left = left;
        upgradeBtn.right = right;
        upgradeBtn.up = up;
        upgradeBtn.down = down;
        this.AddView(upgradeBtn);
    }

    /// <summary>
    /// The one place where a selection takes effect: highlight it in the group, point the details
    /// panel and avatar at its upgrade, then redraw.
    /// </summary>
    private void Select(UpgradeBtnView uv)
    {
        this._buttonSelectGroup.SelectButton(uv.visualBtn);
        this._upgradeDetails.SetMetaUpgrade(uv.metaUpgrade);
        this._shopHeroAvatarView.Select(uv.metaUpgrade);
        this.Refresh();
    }

    /// <summary>
    /// Any clicked view triggers a Refresh; upgrade buttons are also selected first.
    /// </summary>
    protected override void OnClickView(ObjectView v)
    {
        base.OnClickView(v);
        if (v is UpgradeBtnView)
        {
            this.Select(v as UpgradeBtnView);
        }
        this.Refresh();
    }

    public void SelectLeft()
    {
        // Looks up the view for the group's current selection; the cast expects every selectable
        // visual to belong to an UpgradeBtnView.
        UpgradeBtnView viewSelected = (UpgradeBtnView)this.GetViewFromVisual(this._buttonSelectGroup.selectedButton);
        if (viewSelected.left == null)
        {
            return;
        }
        // Moving calls OnClickView, the same path a mouse click takes, so the selection and
        // refresh happen the same way.
        UpgradeBtnView newBtn = this.GetViewFromVisual(viewSelected.left) as UpgradeBtnView;
        this.OnClickView(newBtn);
        // Locked buttons are skipped by moving again in the same direction. A locked button with
        // no further neighbour stays selected.
        if (newBtn.metaUpgrade.modelUpgrade.getisLocked())
        {
            this.SelectLeft();
        }
    }

    public void SelectRight()
    {
        // Same steps as SelectLeft, following the right link.
        UpgradeBtnView viewSelected = (UpgradeBtnView)this.GetViewFromVisual(this._buttonSelectGroup.selectedButton);
        if (viewSelected.right == null)
        {
            return;
        }
        UpgradeBtnView newBtn = this.GetViewFromVisual(viewSelected.right) as UpgradeBtnView;
        this.OnClickView(newBtn);
        if (newBtn.metaUpgrade.modelUpgrade.getisLocked())
        {
            this.SelectRight();
        }
    }

    public void SelectUp()
    {
        // Same steps as SelectLeft, following the up link.
        UpgradeBtnView viewSelected = (UpgradeBtnView)this.GetViewFromVisual(this._buttonSelectGroup.selectedButton);
        if (viewSelected.up == null)
        {
            return;
        }
        UpgradeBtnView newBtn = this.GetViewFromVisual(viewSelected.up) as UpgradeBtnView;
        this.OnClickView(newBtn);
        if (newBtn.metaUpgrade.modelUpgrade.getisLocked())
        {
            this.SelectUp();
        }
    }

    public void SelectDown()
    {
        // Same steps as SelectLeft, following the down link.
        UpgradeBtnView viewSelected = (UpgradeBtnView)this.GetViewFromVisual(this._buttonSelectGroup.selectedButton);
        if (viewSelected.down == null)
        {
            return;
        }
        UpgradeBtnView newBtn = this.GetViewFromVisual(viewSelected.down) as UpgradeBtnView;
        this.OnClickView(newBtn);
        if (newBtn.metaUpgrade.modelUpgrade.getisLocked())
        {
            this.SelectDown();
        }
    }

    public void onBuy(MouseEvent @event)
    {
        // A maxed or locked upgrade returns before anything else, with no refresh or save.
        if (this._upgradeDetails.metaUpgrade.isMaxed)
        {
            return;
        }
        if (this._upgradeDetails.metaUpgrade.modelUpgrade.getisLocked())
        {
            return;
        }
        // Buy decides whether the purchase happens; the flash, sounds and record below run only
        // when it returns true.
        if (SK_GameProgress.getGameProgess().metaHeroProgress.Buy(this._upgradeDetails.metaUpgrade, this._screen))
        {
            int id = this._upgradeDetails.metaUpgrade.modelUpgrade.id;
            // Only the five upgrades drawn on the avatar flash a part; ammo damage and the three
            // skills do not.
            if (id == ModelUpgradeEnum.BACKPACK.id)
            {
                this._shopHeroAvatarView.FlashGroup(ShopHeroAvatarView.BACKPACK_ASSET);
            }
            else if (id == ModelUpgradeEnum.ARMOR.id)
            {
                this._shopHeroAvatarView.FlashGroup(ShopHeroAvatarView.ARMOR_ASSET);
            }
            else if (id == ModelUpgradeEnum.GUN_BODY.id)
            {
                this._shopHeroAvatarView.FlashGroup(ShopHeroAvatarView.GUN_BODY_ASSET);
            }
            else if (id == ModelUpgradeEnum.GUN_CANON.id)
            {
                this._shopHeroAvatarView.FlashGroup(ShopHeroAvatarView.GUN_CANON_ASSET);
            }
            else if (id == ModelUpgradeEnum.GUN_MAGS.id)
            {
                this._shopHeroAvatarView.FlashGroup(ShopHeroAvatarView.GUN_MAGS_ASSET);
            }
            Jukebox.getinstance().PlaySound(SK_SfxFactory.ID_SFX_BUY);
            Jukebox.getinstance().PlaySound(SK_SfxFactory.ID_SFX_UI_BUY_ITEM);
            id = this._upgradeDetails.metaUpgrade.modelUpgrade.id;
            // Records one named event per upgrade type; an id that matches none of these records
            // nothing.
            if (id == ModelUpgradeEnum.BACKPACK.id)
            {
                SK_Main.getInstance().Record("Backpack Upgrade");
            }
            else if (id == ModelUpgradeEnum.ARMOR.id)
            {
                SK_Main.getInstance().Record("Armor Upgrade");
            }
            else if (id == ModelUpgradeEnum.AMMO_DMG.id)
            {
                SK_Main.getInstance().Record("Ammo Dmg Upgrade");
            }
            else if (id == ModelUpgradeEnum.GUN_BODY.id)
            {
                SK_Main.getInstance().Record("Gun Body Upgrade");
            }
            else if (id == ModelUpgradeEnum.GUN_CANON.id)
            {
                SK_Main.getInstance().Record("Gun Canon Upgrade");
            }
            else if (id == ModelUpgradeEnum.GUN_MAGS.id)
            {
                SK_Main.getInstance().Record("Gun Mags Upgrade");
            }
            else if (id == ModelUpgradeEnum.SKILL_HEALTH.id)
            {
                SK_Main.getInstance().Record("Skill Health Upgrade");
            }
            else if (id == ModelUpgradeEnum.SKILL_GRENADE.id)
            {
                SK_Main.getInstance().Record("Skill Grenade Upgrade");
            }
            else if (id == ModelUpgradeEnum.SKILL_FREEZE.id)
            {
                SK_Main.getInstance().Record("Skill Freeze Upgrade");
            }
        }
        // Refresh and save run even when Buy returned false.
        this.Refresh();
        FileManager.getinstance().SaveToExternalAPI();
    }

    public override void Refresh()
    {
        base.Refresh();
        // A locked upgrade shows --- instead of a price.
        if (this._upgradeDetails.metaUpgrade.modelUpgrade.getisLocked())
        {
            this.costTxt.text = "---";
        }
        else
        {
            this.costTxt.text = this._upgradeDetails.metaUpgrade.costStr;
        }
        // Shows the next wave number: with 3 waves completed, the text is 4.
        this.waveTxt.text = SK_GameProgress.getGameProgess().metaHeroProgress.waveCompleted + 1 + "";
        this._upgradeDetails.Refresh();
        this._shopHeroAvatarView.Refresh();
        // The dummy placeholder inside the avatar preview is hidden on every refresh.
        this.dummy.visible = false;
    }

    public override void Update()
    {
        base.Update();
        this._shopHeroAvatarView.Update();
    }

    /// <summary>
    /// Each accessor below looks its child up by name on every call and returns null if the child
    /// is missing or of another type. Nested ones such as costTxt and dummy chain through their
    /// parents, so a missing parent throws on access.
    /// </summary>
    public MovieClip buyBtn
    {
        get
        {
            return this.visual.getChildByName("buyBtn") as MovieClip;
        }
    }

    public MovieClip costMc
    {
        get
        {
            return this.buyBtn.getChildByName("costMc") as MovieClip;
        }
    }

    public TextField costTxt
    {
        get
        {
            return this.costMc.getChildByName("moneyTxt") as TextField;
        }
    }

    public MovieClip unlockableMC
    {
        get
        {
            return this.visual.getChildByName("unlockableMC") as MovieClip;
        }
    }

    public TextField unlockableTxt
    {
        get
        {
            return this.unlockableMC.getChildByName("descTxt") as TextField;
        }
    }

    public TextField waveTxt
    {
        get
        {
            return this.visual.getChildByName("waveTxt") as TextField;
        }
    }

    public ButtonSelect gunCanonBtn
    {
        get
        {
            return this.visual.getChildByName("gunCanonBtn") as ButtonSelect;
        }
    }

    public ButtonSelect gunBodyBtn
    {
        get
        {
            return this.visual.getChildByName("gunBodyBtn") as ButtonSelect;
        }
    }

    public ButtonSelect gunMagsBtn
    {
        get
        {
            return this.visual.getChildByName("gunMagsBtn") as ButtonSelect;
        }
    }

    public ButtonSelect ammoDmgBtn
    {
        get
        {
            return this.visual.getChildByName("ammoDmgBtn") as ButtonSelect;
        }
    }

    public ButtonSelect backpackBtn
    {
        get
        {
            return this.visual.getChildByName("backpackBtn") as ButtonSelect;
        }
    }

    public ButtonSelect armorBtn
    {
        get
        {
            return this.visual.getChildByName("armorBtn") as ButtonSelect;
        }
    }

    public ButtonSelect consHealthBtn
    {
        get
        {
            return this.visual.getChildByName("consHealthBtn") as ButtonSelect;
        }
    }

    public ButtonSelect consGrenadeBtn
    {
        get
        {
            return this.visual.getChildByName("consGrenadeBtn") as ButtonSelect;
        }
    }

    public ButtonSelect consFreezeBtn
    {
        get
        {
            return this.visual.getChildByName("consFreezeBtn") as ButtonSelect;
        }
    }

    public MovieClip avatarPanel
    {
        get
        {
            return this.visual.getChildByName("avatarPanel") as MovieClip;
        }
    }

    public MovieClip avatarPreview
    {
        get
        {
            return this.avatarPanel.getChildByName("avatarPreview") as MovieClip;
        }
    }

    public MovieClip dummy
    {
        get
        {
            return this.avatarPreview.getChildByName("dummy") as MovieClip;
        }
    }

    public ShopHeroAvatarView shopHeroAvatarView
    {
        get
        {
            return this._shopHeroAvatarView;
        }
    }
}
