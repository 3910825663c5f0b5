// Stand-in for SpriteManager 2's LitePackedSprite (the light packed sprite on shape quads). Holds its
// colour only; written from DisplayObjectRenderer's calls.
using UnityEngine;

public class LitePackedSprite : MonoBehaviour
{
	public Color color = Color.white;

	public void SetColor(Color c)
	{
		color = c;
	}
}
