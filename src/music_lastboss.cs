/*
 * Lazily loads and returns the Sfx/MUSIC_LASTBOSS clip through the GetClip override.
 */
using UnityEngine;

[System.Serializable]
public class MUSIC_LASTBOSS : Sound
{
	/// <summary>
	/// Kept out of serialization; the clip comes from Resources.Load below.
	/// </summary>
	[System.NonSerialized]
	static private AudioClip _audioClip;

	protected override AudioClip GetClip()
	{
		if( _audioClip == null )
			_audioClip = Resources.Load( "Sfx/MUSIC_LASTBOSS" ) as AudioClip;
		return _audioClip;
	}
}
