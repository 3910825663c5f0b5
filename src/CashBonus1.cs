/*
 * A collectible that glides to a target fixed at Init as position plus velocity, closing 5% of the
 * remaining gap each Update, and adds CASH1_BONUS experience when collected.
 */
using System;

[System.Serializable]
public class CashBonus1 : SK_Item
{
	int _gotoX;
	int _gotoY;

	public override void Init (MetaObject metaObject, Game context)
	{
		base.Init (metaObject, context);
		
		_gotoX = (int)(this.px + this.vx);
		_gotoY = (int)(this.py + this.vy);
	}
	
	public override void Update (Game context)
	{
		base.Update (context);
		// Each frame covers 5% of what is left: 100 units away it moves 5, then 4.75, so it slows
		// down near the target.
		this.px += (_gotoX - this.px) * 0.05f;
		this.py += (_gotoY - this.py) * 0.05f;
	}
	
	protected override void Collect (Hero hero)
	{
		base.Collect (hero);
		(context as SK_Game).AddXp((int)MiscConstants.CASH1_BONUS);
	}

	protected override int animId
	{
		get
		{
			return SK_AnimationFactory.ID_FX_CASH;
		}
	}
}
