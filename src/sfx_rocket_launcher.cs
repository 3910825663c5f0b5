/*
 * Supplies Sound with the Sfx/SFX_ROCKET_LAUNCHER clip, loaded on first request and cached
 * statically for every instance.
 */
using UnityEngine;

[System.Serializable]
public class SFX_ROCKET_LAUNCHER : Sound
{
	[System.NonSerialized]
	static private AudioClip _audioClip;

	protected override AudioClip GetClip()
	{
		if( _audioClip == null )
			_audioClip = Resources.Load( "Sfx/SFX_ROCKET_LAUNCHER" ) as AudioClip;
		return _audioClip;
	}
}
