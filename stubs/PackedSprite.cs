// Stand-in for SpriteManager 2's PackedSprite (a sprite drawn from a packed texture). Holds its colour
// only; written from DisplayObjectRenderer's calls.
using UnityEngine;

public class PackedSprite : MonoBehaviour
{
	public Color color = Color.white;

	public void SetColor(Color c)
	{
		color = c;
	}
}
