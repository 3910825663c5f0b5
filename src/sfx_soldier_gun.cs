/*
 * Supplies Sound with the Sfx/SFX_SOLDIER_GUN clip, loaded on first request and cached statically
 * for every instance.
 */
using UnityEngine;

[System.Serializable]
public class SFX_SOLDIER_GUN : Sound
{
	[System.NonSerialized]
	static private AudioClip _audioClip;

	protected override AudioClip GetClip()
	{
		if( _audioClip == null )
			_audioClip = Resources.Load( "Sfx/SFX_SOLDIER_GUN" ) as AudioClip;
		return _audioClip;
	}
}
