using System;
using UnityEngine;

/// <summary>
/// Title	: ShopHeroAvatarView
/// Desc.	: This is the view that displays the visual of the hero. That one has multiple 
/// animation to support the multiple visual possibility that can be achieved by upgrading models.
/// </summary>
[Serializable]
public class ShopHeroAvatarView : AnimationView
{
    /// <summary>
    /// The selected meta upgrade.
    /// </summary>
    private MetaUpgrade _selectedMetaUpgrade = null;

    /// <summary>
    /// The _in shoot.
    /// </summary>
    private bool _inShoot = false;

    public static int ARMOR_ASSET = 0;
    public static int BACKPACK_ASSET = 1;
    public static int GUN_CANON_ASSET = 2;
    public static int GUN_BODY_ASSET = 3;
    public static int GUN_MAGS_ASSET = 4;
    public static int GUN_ASSET = 5;
    public static int GUNANIM_ASSET = 6;
    public static int TORSO_ASSET = 7;

    public ShopHeroAvatarView( MovieClip visual )
        : base( visual )
    {
    }

	/// <summary>
	/// Shoot this instance.
	/// </summary>
	public void Shoot()
	{
		this._inShoot = true;
	}
	
	/// <summary>
	/// Destroy this instance.
	/// </summary>
	public override void Destroy()
	{
		base.Destroy();
	}

    /// <summary>
    /// Sets the rotation.
    /// </summary>
    /// <param name='rot'>
    /// Rot.
    /// </param>
    public void SetRotation(double rot)
    {
        // The expression reduces to (int)rot, so the rotation value is used directly as the torso
        // frame; fractions are truncated, e.g. 90.7 gives frame 90.
        var frame = (int)((180 * rot) / 180);
        if ((this.torso != null))
        {
            this.torso.gotoAndStop(frame);
        }
    }

    /// <summary>
    /// Update this instance.
    /// </summary>
    public override void Update()
    {
        base.Update();
        if ((this.torso != null))
        {
            // A shot shows the firing frame (2) for exactly one update, then the next update
            // returns gun, hands and arms to frame 1.
            if (this._inShoot)
            {
                this._inShoot = false;
                this.gun.gotoAndStop(2);
                this.handVise1.gotoAndStop(2);
                this.handVise2.gotoAndStop(2);
                this.armVise1.gotoAndStop(2);
                this.armVise2.gotoAndStop(2);
            }
            else
            {
                this.gun.gotoAndStop(1);
                this.handVise1.gotoAndStop(1);
                this.handVise2.gotoAndStop(1);
                this.armVise1.gotoAndStop(1);
                this.armVise2.gotoAndStop(1);
            }
        }
        else
        {
            // Without a torso there is nothing to animate, so a pending shot is dropped rather
            // than replayed later.
            this._inShoot = false;
        }
    }

	/// <summary>
	/// Sets the transition anim.
	/// </summary>
	/// <param name='idAnimTransition'>
	/// Identifier animation transition.
	/// </param>
	/// <param name='idAnimAfter'>
	/// Identifier animation after.
	/// </param>
	public void SetTransitionAnim(int idAnimTransition, int idAnimAfter)
	{
		// The transition plays first; when it ends, the callback switches to idAnimAfter through
		// SetLegAnim.
		this.SetLegAnim(idAnimTransition);
		base.anim.AddEndCallback(new Callback(new LegAnimCallable(this), this, new UnityScript.Lang.Array(new object[] { idAnimAfter })));
	}
	
	/// <summary>
	/// Sets the leg anim.
	/// </summary>
	public void SetLegAnim(int idAnim)
	{
		this.SetAnim(idAnim);
		// Every leg animation resets the torso to frame 90 and reapplies the equipment frames,
		// since a new animation starts with default part frames.
		this.SetRotation(90);
		this.Refresh();
	}
	
	/// <summary>
	/// Select the specified metaUpgrade.
	/// </summary>
	/// <param name='metaUpgrade'>
	/// Meta upgrade.
	/// </param>
	public void Select(MetaUpgrade metaUpgrade)
	{
		this._selectedMetaUpgrade = metaUpgrade;
	}

	/// <summary>
	/// Refresh this instance.
	/// </summary>
	public override void Refresh()
	{
		base.Refresh();
		// The part getters all read from anim, so nothing can be dressed before an animation is
		// set.
		if(base.anim == null){
			return;
		}
		// Every part is first set to the owned level; the selected upgrade then overrides only its
		// own parts.
		var heroProgress = SK_GameProgress.getGameProgess().metaHeroProgress;
		this.gunBody.gotoAndStop(heroProgress.ingameGunBodyVisual);
		this.gunMag.gotoAndStop(heroProgress.ingameGunMagsVisual);
		this.gunCanon.gotoAndStop(heroProgress.ingameGunCanonVisual);
		this.backpack.gotoAndStop(heroProgress.ingameBackpack);
		this.handType1.gotoAndStop(heroProgress.ingameArmorVisual);
		this.handType2.gotoAndStop(heroProgress.ingameArmorVisual);
		this.armType1.gotoAndStop(heroProgress.ingameArmorVisual);
		this.armType2.gotoAndStop(heroProgress.ingameArmorVisual);
		this.body.gotoAndStop(heroProgress.ingameArmorVisual);
		this.head.gotoAndStop(heroProgress.ingameArmorVisual);
		this.shoulder1.gotoAndStop(heroProgress.ingameArmorVisual);
		this.shoulder2.gotoAndStop(heroProgress.ingameArmorVisual);
		this.legs1.gotoAndStop(heroProgress.ingameArmorVisual);
		this.legs2.gotoAndStop(heroProgress.ingameArmorVisual);
		this.feet1.gotoAndStop(heroProgress.ingameArmorVisual);
		this.feet2.gotoAndStop(heroProgress.ingameArmorVisual);
		// The preview shows the next level (+1) only for an upgrade that can still be bought: not
		// maxed and not locked.
		if(((this._selectedMetaUpgrade != null) && !this._selectedMetaUpgrade.isMaxed) && !this._selectedMetaUpgrade.modelUpgrade.getisLocked())
		{
			if((this._selectedMetaUpgrade.modelUpgrade.id == ModelUpgradeEnum.ARMOR.id))
			{
				this.handType1.gotoAndStop(heroProgress.ingameArmorVisual+1);
				this.handType2.gotoAndStop(heroProgress.ingameArmorVisual+1);
				this.armType1.gotoAndStop(heroProgress.ingameArmorVisual+1);
				this.armType2.gotoAndStop(heroProgress.ingameArmorVisual+1);
				this.body.gotoAndStop(heroProgress.ingameArmorVisual+1);
				this.head.gotoAndStop(heroProgress.ingameArmorVisual+1);
				this.shoulder1.gotoAndStop(heroProgress.ingameArmorVisual+1);
				this.shoulder2.gotoAndStop(heroProgress.ingameArmorVisual+1);
				this.legs1.gotoAndStop(heroProgress.ingameArmorVisual+1);
				this.legs2.gotoAndStop(heroProgress.ingameArmorVisual+1);
				this.feet1.gotoAndStop(heroProgress.ingameArmorVisual+1);
				this.feet2.gotoAndStop(heroProgress.ingameArmorVisual+1);
			}
			else
			{
				if((this._selectedMetaUpgrade.modelUpgrade.id == ModelUpgradeEnum.BACKPACK.id))
				{
					this.backpack.gotoAndStop(heroProgress.ingameBackpack+1);
				}
				else
				{
					if((this._selectedMetaUpgrade.modelUpgrade.id == ModelUpgradeEnum.GUN_CANON.id))
					{
						this.gunCanon.gotoAndStop(heroProgress.ingameGunCanonVisual+1);
					}
					else
					{
						if((this._selectedMetaUpgrade.modelUpgrade.id == ModelUpgradeEnum.GUN_BODY.id))
						{
							this.gunBody.gotoAndStop(heroProgress.ingameGunBodyVisual+1);
						}
						else
						{
							if((this._selectedMetaUpgrade.modelUpgrade.id == ModelUpgradeEnum.GUN_MAGS.id))
							{
								this.gunMag.gotoAndStop(heroProgress.ingameGunMagsVisual+1);
							}
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Sets the anim.
	/// </summary>
	/// <param name='idAnim'>
	/// Identifier animation.
	/// </param>
	public override void SetAnim(int idAnim)
	{
		// Reapplying the same id is skipped so the running animation does not restart.
		if((idAnim == base.animId))
		{
			return;
		}
		base.SetAnim(idAnim);
	}
	
	/// <summary>
	/// Flashs the group.
	/// </summary>
	/// <param name='assetID'>
	/// Asset ID.
	/// </param>
	public void FlashGroup(int assetID)
	{
		// Each asset id from the constants above picks the group that blinks; an id with no match
		// flashes nothing.
		if((assetID == ARMOR_ASSET))
		{
			UIEffectBlinking.Create(this.handType1, 30, 16777215);
			UIEffectBlinking.Create(this.handType2, 30, 16777215);
			UIEffectBlinking.Create(this.armType1, 30, 16777215);
			UIEffectBlinking.Create(this.armType2, 30, 16777215);
			UIEffectBlinking.Create(this.body, 30, 16777215);
			UIEffectBlinking.Create(this.head, 30, 16777215);
			UIEffectBlinking.Create(this.shoulder1, 30, 16777215);
			UIEffectBlinking.Create(this.shoulder2, 30, 16777215);
			UIEffectBlinking.Create(this.legs1, 30, 16777215);
			UIEffectBlinking.Create(this.legs2, 30, 16777215);
			UIEffectBlinking.Create(this.feet1, 30, 16777215);
			UIEffectBlinking.Create(this.feet2, 30, 16777215);
		}

		if((assetID == BACKPACK_ASSET))
		{
			UIEffectBlinking.Create(this.backpack, 30, 16777215);
		}
		if((assetID == GUN_CANON_ASSET))
		{
			UIEffectBlinking.Create(this.gunCanon, 30, 16777215);
		}
		if((assetID == GUN_BODY_ASSET))
		{
			UIEffectBlinking.Create(this.gunBody, 30, 16777215);
		}
		if((assetID == GUN_MAGS_ASSET))
		{
			UIEffectBlinking.Create(this.gunMag, 30, 16777215);
		}
	}
	
	/// <summary>
	/// Gets the gun cannon end.
	/// </summary>
	/// <value>
	/// The gun cannon end.
	/// </value>
	public MovieClip gunCanonEnd
	{
    	get {
			// Only the torso layout carries a gun end point; other layouts return null.
			if(((this.torso != null) && (this.gunType != null)) && (this.gunEnd != null))
			{
				return this.gunEnd;
			}
			return null;
		}
	}
	
	/// <summary>
	/// Gets the torso.
	/// </summary>
	/// <value>
	/// The torso.
	/// </value>
	private MovieClip torso
	{
    	get {
			// Null when the current animation has no torso, and every getter with a torso branch
			// then falls back to the symbols placed directly on anim.
			return (base.anim.getChildByClassName("HERO_TORSO_VISE") as MovieClip);
		}
	}
	
	/// <summary>
	/// Gets the gun.
	/// </summary>
	/// <value>
	/// The gun.
	/// </value>
	private MovieClip gun
	{
    	get {
			if((this.torso == null))
			{
				return (base.anim.getChildByClassName("LB_ALLVISUAL_ENEMY_SYMBOL_188") as MovieClip);
			}
			return (this.torso.getChildByClassName("HERO_GUN_VISE") as MovieClip);
		}
	}
	
	/// <summary>
	/// Gets the type of the gun.
	/// </summary>
	/// <value>
	/// The type of the gun.
	/// </value>
	private MovieClip gunType
	{
    	get {
			// Reads gun without a null check, so it throws if the current layout has no gun
			// symbol.
			return (this.gun.getChildByClassName("HERO_GUNTYPE") as MovieClip);
		}
	}
	
	/// <summary>
	/// Gets the gun body.
	/// </summary>
	/// <value>
	/// The gun body.
	/// </value>
	private MovieClip gunBody
	{
    	get {
			return (this.gunType.getChildByClassName("HERO_GUN_BODY") as MovieClip);
		}
	}
	
	/// <summary>
	/// Gets the gun mag.
	/// </summary>
	/// <value>
	/// The gun mag.
	/// </value>
	private MovieClip gunMag
	{
    	get {
			return (this.gunType.getChildByClassName("HERO_GUN_MAG") as MovieClip);
		}
	}
	
	/// <summary>
	/// Gets the gun cannon.
	/// </summary>
	/// <value>
	/// The gun cannon.
	/// </value>
	private MovieClip gunCanon
	{
    	get {
			return (this.gunType.getChildByClassName("HERO_GUN_CANON") as MovieClip);
		}
	}
	
	/// <summary>
	/// Gets the gun end.
	/// </summary>
	/// <value>
	/// The gun end.
	/// </value>
	private MovieClip gunEnd
	{
    	get {
			return (this.gunType.getChildByName("gunEnd") as MovieClip);
		}
	}
	
	/// <summary>
	/// Gets the hand vise1.
	/// </summary>
	/// <value>
	/// The hand vise1.
	/// </value>
	private MovieClip handVise1
	{
    	get {
			if((this.torso == null))
			{
				return (base.anim.getChildByClassName("LB_ALLVISUAL_ENEMY_SYMBOL_189") as MovieClip);
			}
			return (this.torso.getChildByClassName("HERO_HAND01_VISE") as MovieClip);
		}
	}
	
	/// <summary>
	/// Gets the type of the hand.
	/// </summary>
	/// <value>
	/// The type of the hand.
	/// </value>
	private MovieClip handType1
	{
    	get {
			return (this.handVise1.getChildByClassName("HERO_HAND_TYPE") as MovieClip);
		}
	}
	
	/// <summary>
	/// Gets the hand vise2.
	/// </summary>
	/// <value>
	/// The hand vise2.
	/// </value>
	private MovieClip handVise2
	{
    	get {
			if((this.torso == null))
			{
				return (base.anim.getChildByClassName("LB_ALLVISUAL_ENEMY_SYMBOL_190") as MovieClip);
			}
			return (this.torso.getChildByClassName("HERO_HAND02_VISE") as MovieClip);
		}
	}
	
	/// <summary>
	/// Gets the type of the hand.
	/// </summary>
	/// <value>
	/// The type of the hand.
	/// </value>
	private MovieClip handType2
	{
    	get {
			return (this.handVise2.getChildByClassName("HERO_HAND02_TYPE") as MovieClip);
		}
	}
	
	/// <summary>
	/// Gets the arm vise1.
	/// </summary>
	/// <value>
	/// The arm vise1.
	/// </value>
	private MovieClip armVise1
	{
    	get {
			if((this.torso == null))
			{
				return (base.anim.getChildByClassName("LB_ALLVISUAL_ENEMY_SYMBOL_187") as MovieClip);
			}
			return (this.torso.getChildByClassName("HERO_ARM01_VISE") as MovieClip);
		}
	}
	
	/// <summary>
	/// Gets the type of the arm.
	/// </summary>
	/// <value>
	/// The type of the arm.
	/// </value>
	private MovieClip armType1
	{
    	get {
			return (this.armVise1.getChildByClassName("HERO_ARM01_TYPE") as MovieClip);
		}
	}
	
	/// <summary>
	/// Gets the arm vise2.
	/// </summary>
	/// <value>
	/// The arm vise2.
	/// </value>
	private MovieClip armVise2
	{
    	get {
			if((this.torso == null))
			{
				return (base.anim.getChildByClassName("LB_ALLVISUAL_ENEMY_SYMBOL_194") as MovieClip);
			}
			return (this.torso.getChildByClassName("HERO_ARM02_VISE") as MovieClip);
		}
	}
	
	/// <summary>
	/// Gets the type of the arm.
	/// </summary>
	/// <value>
	/// The type of the arm.
	/// </value>
	private MovieClip armType2
	{
    	get {
			// Looks up the same class name as armType1, under the second arm.
			return (this.armVise2.getChildByClassName("HERO_ARM01_TYPE") as MovieClip);
		}
	}
	
	/// <summary>
	/// Gets the backpack.
	/// </summary>
	/// <value>
	/// The backpack.
	/// </value>
	private MovieClip backpack
	{
    	get {
			if((this.torso == null))
			{
				return (base.anim.getChildByClassName("HERO_BACKPACK") as MovieClip);
			}
			return (this.torso.getChildByClassName("HERO_BACKPACK") as MovieClip);
		}
	}
	
	/// <summary>
	/// Gets the body.
	/// </summary>
	/// <value>
	/// The body.
	/// </value>
	private MovieClip body
	{
    	get {
			if((this.torso == null))
			{
				return (base.anim.getChildByClassName("HERO_BODY") as MovieClip);
			}
			return (this.torso.getChildByClassName("HERO_BODY") as MovieClip);
		}
	}
	
	/// <summary>
	/// Gets the head.
	/// </summary>
	/// <value>
	/// The head.
	/// </value>
	private MovieClip head
	{
    	get {
			if((this.torso == null))
			{
				return (base.anim.getChildByClassName("HERO_HEAD") as MovieClip);
			}
			return (this.torso.getChildByClassName("HERO_HEAD") as MovieClip);
		}
	}
	
	/// <summary>
	/// Gets the shoulder1.
	/// </summary>
	/// <value>
	/// The shoulder1.
	/// </value>
	private MovieClip shoulder1
	{
    	get {
			if((this.torso == null))
			{
				return (base.anim.getChildByClassName("HERO_SHOULDER01") as MovieClip);
			}
			return (this.torso.getChildByClassName("HERO_SHOULDER01") as MovieClip);
		}
	}
	
	/// <summary>
	/// Gets the shoulder2.
	/// </summary>
	/// <value>
	/// The shoulder2.
	/// </value>
	private MovieClip shoulder2
	{
    	get {
			if((this.torso == null))
			{
				return (base.anim.getChildByClassName("HERO_SHOULDER02") as MovieClip);
			}
			return (this.torso.getChildByClassName("HERO_SHOULDER02") as MovieClip);
		}
	}
	
	/// <summary>
	/// Gets the legs1.
	/// </summary>
	/// <value>
	/// The legs1.
	/// </value>
	private MovieClip legs1
	{
    	get {
			// Legs and feet are always children of anim, whether or not a torso is present.
			return (base.anim.getChildByClassName("HERO_LEG_01") as MovieClip);
		}
	}
	
	/// <summary>
	/// Gets the legs2.
	/// </summary>
	/// <value>
	/// The legs2.
	/// </value>
	private MovieClip legs2
	{
    	get {
			return (base.anim.getChildByClassName("HERO_LEG_02") as MovieClip);
		}
	}
	
	/// <summary>
	/// Gets the feet1.
	/// </summary>
	/// <value>
	/// The feet1.
	/// </value>
	private MovieClip feet1
	{
    	get {
			return (base.anim.getChildByClassName("HERO_FEET_01") as MovieClip);
		}
	}
	
	/// <summary>
	/// Gets the feet2.
	/// </summary>
	/// <value>
	/// The feet2.
	/// </value>
	private MovieClip feet2
	{
    	get {
			return (base.anim.getChildByClassName("HERO_FEET_02") as MovieClip);
		}
	}

	/// <summary>
	/// Calls SetLegAnim on the view with the animation id passed as first argument.
	/// </summary>
	private sealed class LegAnimCallable : Boo.Lang.ICallable
	{
		private readonly ShopHeroAvatarView _view;

		public LegAnimCallable(ShopHeroAvatarView view)
		{
			this._view = view;
		}

		public object Call(object[] args)
		{
			this._view.SetLegAnim(Convert.ToInt32(args[0]));
			return null;
		}
	}
}
