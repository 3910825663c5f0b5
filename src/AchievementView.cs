/*
 * Shows one trophy from a movie clip and exposes its money text field.
 */
using System;
using Dalmeno;

[Serializable]
public class AchievementView : ObjectView
{
	private ModelTrophy _modelTrophy;

	public AchievementView(MovieClip visual) : base(visual)
	{
	}

	public void SetModelTrophy(ModelTrophy m)
	{
		_modelTrophy = m;
		visualMc.gotoAndStop(_modelTrophy.frame);
		// Bestowed trophies end on frame 1 and all others on frame 10, replacing the trophy's own
		// frame set just above.
		if (AchievementManager.getInstance().IsBestowed(_modelTrophy))
		{
			visualMc.gotoAndStop(1);
		}
		else
		{
			visualMc.gotoAndStop(10);
		}
	}

	public override void Refresh()
	{
		base.Refresh();
	}

	public TextField moneyTxt
	{
		get { return visual.getChildByName("moneyTxt") as TextField; }
	}
}
