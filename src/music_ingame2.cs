/*
 * Lazily loads and returns the Sfx/MUSIC_INGAME2 clip through the GetClip override.
 */
using UnityEngine;

[System.Serializable]
public class MUSIC_INGAME2 : Sound
{
	[System.NonSerialized]
	static private AudioClip _audioClip;

	protected override AudioClip GetClip()
	{
		// A failed load leaves null, so the next call tries again.
		if( _audioClip == null )
			_audioClip = Resources.Load( "Sfx/MUSIC_INGAME2" ) as AudioClip;
		return _audioClip;
	}
}
