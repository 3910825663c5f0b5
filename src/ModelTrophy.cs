/*
 * Describes one trophy: text id, points, frame, external achievement link, type, value and reward.
 * The constructor appends the new instance to refArray when one is given, so a registry fills
 * itself just by constructing trophies against it. Passing null leaves the trophy unregistered.
 */
using System;
using UnityScript.Lang;

[Serializable]
public class ModelTrophy
{
	private int _id = -1;

	private int _titleId;

	private int _numPoints;

	private MetaExternalAchievement _externalAch;

	private int _frame;

	private int _value;
	
	private int _reward;
	
	private int _type;

	private int _skipCost;

	public ModelTrophy(int id, UnityScript.Lang.Array refArray, int titleId, int numPoints, int frame, MetaExternalAchievement metaExtAch, int type, int skipCost, int value, int reward)
	{
		_id = id;
		_titleId = titleId;
		_numPoints = numPoints;
		_externalAch = metaExtAch;
		_frame = frame;
		_value = value;
		_reward = reward;
		_type = type;
		_skipCost = skipCost;
		if(refArray != null)
		{
			refArray.push(this);
		}
	}

	public virtual int titleId {
		get {
			return _titleId;
		}
	}

	public virtual int id {
		get {
			return _id;
		}
	}

	public virtual MetaExternalAchievement externalAch {
		get {
			return _externalAch;
		}
	}

	public virtual int numPoints {
		get {
			return _numPoints;
		}
	}

	public virtual int frame {
		get {
			return _frame;
		}
	}

	public virtual int value {
		get {
			return _value;
		}
	}

	public virtual int reward {
		get {
			return _reward;
		}
	}

	public virtual int type {
		get {
			return _type;
		}
	}

	public virtual int skipCost {
		get {
			// Reads the cost from MISSION_SKIP_COST_ARRAY at the hero's current skipCostIndex, so
			// the result follows game progress and is the same for every trophy at a given moment.
			return Boo.Lang.Runtime.RuntimeServices.UnboxInt32(
				MiscConstants.MISSION_SKIP_COST_ARRAY[
				SK_GameProgress.getGameProgess().metaHeroProgress.skipCostIndex]);
		}
	}
}
