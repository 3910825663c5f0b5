/*
 * Saves and restores game progress as three "~"-separated sections: achievements, stats, then hero
 * progress. Decode takes the sections by position, so it and Encode must keep that order. Clear
 * resets hero progress and achievements after the base clear.
 */
using System;
using UnityEngine;
[Serializable]
public class SK_GameProgress : GameProgress {
	private string SEPARATOR;

	private MetaHeroProgress _metaHeroProgress;

	public SK_GameProgress () {
		this.SEPARATOR = "~";
		this._metaHeroProgress = new MetaHeroProgress();
	}

	public override void Init() {
		base.Init();
	}

	public override void Destroy() {
		base.Destroy();
	}

	public override void Clear() {
		base.Clear();
		this._metaHeroProgress.Clear();
		AchievementManager.getInstance().Clear();
	}

	public override string Encode() {
		return AchievementManager.getInstance().Encode() + this.SEPARATOR + StatsStatic.getInstance().Encode() + this.SEPARATOR + this._metaHeroProgress.Encode();
	}

	public override void Decode(string s) {
		UnityScript.Lang.Array sections = FlashUtils.mySplit(s, this.SEPARATOR);
		AchievementManager.getInstance().Decode((string) sections.shift());
		StatsStatic.getInstance().Decode((string) sections.shift());
		this._metaHeroProgress.Decode((string) sections.shift());
	}

	public static SK_GameProgress getGameProgess () {
		// Returns null when the file manager's current progress is not an SK_GameProgress.
		return FileManager.getinstance().crntGameProgress as SK_GameProgress;
	}

	public MetaHeroProgress metaHeroProgress {
		get {
			return this._metaHeroProgress;
		}
	}
}
