/*
 * Holds five wave markers, built from children named numWave0 to numWave4. SetUpgrade stores a
 * count, Refresh shows only the markers before index count minus 1, and lastWaveCompleted returns
 * the marker at that index.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;

[Serializable]
public class VictoryGroupView : ObjectGroupView
{
	private int _num;

	public VictoryWaveView lastWaveCompleted
	{
		get
		{
			// Needs _num of at least 1; with _num 3 it returns marker 2.
			return views[_num - 1] as VictoryWaveView;
		}
	}

	public VictoryGroupView(MovieClip visual)
		: base(visual)
	{
		for (int i = 0; i < 5; i++)
		{
			VictoryWaveView marker = new VictoryWaveView(GetNumWave(i));
			AddView(marker);
		}
	}

	public void SetUpgrade(int num)
	{
		_num = num;
	}

	public override void Refresh()
	{
		base.Refresh();
		VictoryWaveView victoryWaveView = null;
		for (int i = 0; i < views.length; i++)
		{
			victoryWaveView = views[i] as VictoryWaveView;
			// With _num 3, markers 0 and 1 are shown and 2 to 4 are hidden.
			victoryWaveView.visual.visible = i < _num - 1;
		}
	}

	public MovieClip GetNumWave(int i)
	{
		return visual.getChildByName("numWave" + i) as MovieClip;
	}
}
