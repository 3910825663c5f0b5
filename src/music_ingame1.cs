/*
 * Lazily loads and returns the Sfx/MUSIC_INGAME1 clip through the GetClip override.
 */
using UnityEngine;

[System.Serializable]
public class MUSIC_INGAME1 : Sound
{
	/// <summary>
	/// Static, so every instance shares one loaded clip.
	/// </summary>
	[System.NonSerialized]
	static private AudioClip _audioClip;

	protected override AudioClip GetClip()
	{
		if( _audioClip == null )
			_audioClip = Resources.Load( "Sfx/MUSIC_INGAME1" ) as AudioClip;
		return _audioClip;
	}
}
