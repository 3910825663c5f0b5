/*
 * Supplies Sound with the Sfx/SFX_TALK_4 clip, loaded on first request and cached statically for
 * every instance.
 */
using UnityEngine;

[System.Serializable]
public class SFX_TALK_4 : Sound
{
	[System.NonSerialized]
	static private AudioClip _audioClip;

	protected override AudioClip GetClip()
	{
		if( _audioClip == null )
			_audioClip = Resources.Load( "Sfx/SFX_TALK_4" ) as AudioClip;
		return _audioClip;
	}
}
