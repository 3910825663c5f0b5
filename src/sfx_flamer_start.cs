/*
 * Supplies Sound with the Sfx/SFX_FLAMER_START clip, loaded on first request and cached statically
 * for every instance.
 */
using UnityEngine;

[System.Serializable]
public class SFX_FLAMER_START : Sound
{
	[System.NonSerialized]
	static private AudioClip _audioClip;

	protected override AudioClip GetClip()
	{
		if( _audioClip == null )
			_audioClip = Resources.Load( "Sfx/SFX_FLAMER_START" ) as AudioClip;
		return _audioClip;
	}
}
