/*
 * Describes one purchasable upgrade: icon frame, title and description text ids, and the wave that
 * unlocks it. Text getters resolve ids through TextFactory on each access. The lock state is read
 * live from the game progress's completed wave.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable()]
public class ModelUpgrade : ModelObject
{
	private int _frame;
	private int _titleId;
	private int _descId;
	private int _wave;

	public ModelUpgrade(int id, int frame, int titleId, int descId, int wave) : base(id)
	{
		this._frame = frame;
		this._titleId = titleId;
		this._descId = descId;
		this._wave = wave;
	}

	public virtual string descStr
	{
		get
		{
			return TextFactory.getinstance().GetMsg(_descId);
		}
	}

	public virtual string titleStr
	{
		get
		{
			return TextFactory.getinstance().GetMsg(_titleId);
		}
	}

	public virtual string unlockedStr
	{
		get
		{
			string _msg = TextFactory.getinstance().GetMsg(SK_TextFactory.ID_NEW_UPGRADE_UNLOCKED);
			string _title = titleStr;
			// Puts the localized title into the "[x]" placeholder of the unlock message.
			return FlashUtils.myReplace(_msg, "[x]", _title);
		}
	}

	public virtual int descId
	{
		get
		{
			return _descId;
		}
	}

	public virtual int titleId
	{
		get
		{
			return _titleId;
		}
	}

	public virtual int frame
	{
		get
		{
			return _frame;
		}
	}

	public virtual int waveUnlocked
	{
		get
		{
			return _wave;
		}
	}

	public virtual string isLockedDesc
	{
		get
		{
			string _desc = TextFactory.getinstance().GetMsg(SK_TextFactory.ID_UNLOCKABLE_AT_LVL);
			// Splitting on "[x]" and joining with the wave number replaces every occurrence of the
			// placeholder.
			_desc = FlashUtils.mySplit(_desc, "[x]").join(_wave.ToString());
			return _desc;
		}
	}

	/// <summary>
	/// Locked while the completed wave is below the unlock wave. Example: ARMOR (wave 10) is locked
	/// at 9 and unlocked at 10.
	/// </summary>
	public virtual bool getisLocked()
	{
		return SK_GameProgress.getGameProgess().metaHeroProgress.waveCompleted < _wave;
	}

	/// <summary>
	/// True only at the exact unlock wave. ARMOR reports true at 10 and false again at 11.
	/// </summary>
	public virtual bool isNewlyUnlocked
	{
		get
		{
			return SK_GameProgress.getGameProgess().metaHeroProgress.waveCompleted == _wave;
		}
	}
}
