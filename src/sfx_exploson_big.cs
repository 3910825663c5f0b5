/*
 * Supplies Sound with the Sfx/SFX_EXPLOSON_BIG clip, loaded on first request and cached statically
 * for every instance.
 */
using UnityEngine;

[System.Serializable]
public class SFX_EXPLOSON_BIG : Sound
{
	[System.NonSerialized]
	static private AudioClip _audioClip;

	protected override AudioClip GetClip()
	{
		if( _audioClip == null )
			_audioClip = Resources.Load( "Sfx/SFX_EXPLOSON_BIG" ) as AudioClip;
		return _audioClip;
	}
}
