/*
 * The same gliding collectible as the first cash bonus, but its target is kept on screen and
 * collecting it adds CASH2_BONUS experience.
 */
using System;

[System.Serializable]
public class CashBonus2 : SK_Item
{
	int _gotoX;
	int _gotoY;

	public override void Init (MetaObject metaObject, Game context)
	{
		base.Init (metaObject, context);

		_gotoX = (int)(this.px + this.vx);
		_gotoY = (int)(this.py + this.vy);
		
		// Limits the target to 0..700 horizontally and 0..550 vertically, so a target at 750, -20
		// becomes 700, 0.
		_gotoX = Math.max(Math.min(_gotoX, 700), 0);
		_gotoY = Math.max(Math.min(_gotoY, 550), 0);
	}
	
	public override void Update (Game context)
	{
		base.Update (context);
		this.px += (_gotoX - this.px) * 0.05f;
		this.py += (_gotoY - this.py) * 0.05f;
	}
	
	protected override void Collect (Hero hero)
	{
		base.Collect (hero);
		(context as SK_Game).AddXp((int)MiscConstants.CASH2_BONUS);
	}

	protected override int animId
	{
		get
		{
			return SK_AnimationFactory.ID_FX_CASH2;
		}
	}
}
