/*
 * Lazily loads and returns the Sfx/MUSIC_INGAME3 clip through the GetClip override.
 */
using UnityEngine;

[System.Serializable]
public class MUSIC_INGAME3 : Sound
{
	[System.NonSerialized]
	static private AudioClip _audioClip;

	protected override AudioClip GetClip()
	{
		// The as-cast yields null if the asset isn't an AudioClip.
		if( _audioClip == null )
			_audioClip = Resources.Load( "Sfx/MUSIC_INGAME3" ) as AudioClip;
		return _audioClip;
	}
}
