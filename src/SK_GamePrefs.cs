/*
 * Stores player settings (quality, language, music and sound switches, a premium-save flag, and
 * sound and music volumes) as one separator-joined string and applies them on load. Encode writes
 * the fields in a fixed order, and Decode reads them back in that same order before pushing each
 * value into language, quality and the Jukebox. Volumes are kept on a 0 to 100 scale here and are
 * divided by 100 whenever they are handed to the Jukebox.
 */
using System;
using UnityEngine;
[Serializable]
public class SK_GamePrefs : GamePrefs {
	private double _soundVolume;
	private double _musicVolume;

	public SK_GamePrefs(MainGame main) : base(main) {
		this._soundVolume = 100f;
		this._musicVolume = 100f;
	}

	public override string Encode() {
		// The field order here must match the shift order in Decode; booleans are written as "1"
		// or "0", and a trailing separator ends the string.
		return this.quality + GamePrefs.SEPARATOR + this.language + GamePrefs.SEPARATOR + (this.musicOn ? "1" : "0") + GamePrefs.SEPARATOR + (this.soundOn ? "1" : "0") + GamePrefs.SEPARATOR + (this.haveASaveFileOnPremiumAPI ? "1" : "0") + GamePrefs.SEPARATOR + this._soundVolume + GamePrefs.SEPARATOR + this._musicVolume + GamePrefs.SEPARATOR;
	}

	public override void Decode(string s) {
		UnityScript.Lang.Array array = FlashUtils.mySplit(s, GamePrefs.SEPARATOR);
		this.quality = (int) FlashUtils.myParseFloat((string) array.shift());
		this.language = (string) array.shift();
		this.musicOn = "1".Equals(array.shift());
		this.soundOn = "1".Equals(array.shift());
		this.haveASaveFileOnPremiumAPI = "1".Equals(array.shift());
		this._soundVolume = FlashUtils.myParseFloat((string) array.shift());
		this._musicVolume = FlashUtils.myParseFloat((string) array.shift());
		if (this.language == "null" || this.language == null || VersionInfo.defaultLanguageForcedOnLoad) {
			this.language = VersionInfo.defaultLanguage;
		}
		this.SetLanguage(this.language);
		this.SetQuality(this.quality);
		// A stored volume of 50, for example, reaches the Jukebox as 0.5.
		Jukebox.getinstance().SetFxVolume((float) (this._soundVolume / 100.0));
		Jukebox.getinstance().SetMusicVolume((float) (this._musicVolume / 100.0));
		this.SetMusicOn(this.musicOn);
		this.SetSoundOn(this.soundOn);
	}

	public override void SetQuality(int iQuality) {
		base.SetQuality(iQuality);
		this.UpdateQuality(iQuality);
	}

	public void UpdateQuality(int i) {
		if (i == GamePrefs.QUALITY_LOW) {
			return;
		}
		if (i == GamePrefs.QUALITY_MED) {
			return;
		}
		if (i != GamePrefs.QUALITY_HIGH) {
			new Error("Wrong QualityId : Use GamePrefs.QUALITY_XXX");
		}
	}

	public double soundVolume {
		get {
			return this._soundVolume;
		}
		set {
			this._soundVolume = value;
			Jukebox.getinstance().SetFxVolume((float) (value / 100.0));
		}
	}

	public double musicVolume {
		get {
			return this._musicVolume;
		}
		set {
			this._musicVolume = value;
			Jukebox.getinstance().SetMusicVolume((float) (value / 100.0));
		}
	}
}
