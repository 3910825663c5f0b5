/*
 * Supplies the Sfx/MUSIC_BOSS clip through the GetClip override, loading it from Resources on
 * first request.
 */
using UnityEngine;

[System.Serializable]
public class MUSIC_BOSS : Sound
{
	[System.NonSerialized]
	static private AudioClip _audioClip;

	protected override AudioClip GetClip()
	{
		if( _audioClip == null )
			_audioClip = Resources.Load( "Sfx/MUSIC_BOSS" ) as AudioClip;
		return _audioClip;
	}
}
