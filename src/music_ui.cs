/*
 * Lazily loads and returns the Sfx/MUSIC_UI clip through the GetClip override.
 */
using UnityEngine;

[System.Serializable]
public class MUSIC_UI : Sound
{
	[System.NonSerialized]
	static private AudioClip _audioClip;

	protected override AudioClip GetClip()
	{
		if( _audioClip == null )
			_audioClip = Resources.Load( "Sfx/MUSIC_UI" ) as AudioClip;
		// Returns the cached clip, or null when loading found nothing.
		return _audioClip;
	}
}
