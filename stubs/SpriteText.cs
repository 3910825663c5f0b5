// Stand-in for EZGUI's SpriteText (text drawn as a mesh). Holds its values; its box is one line of
// the character size per line of text, top-left at (0, 0). Written from DisplayObjectRenderer's calls.
using UnityEngine;

public class SpriteText : MonoBehaviour
{
	public enum Anchor_Pos { Upper_Left, Upper_Center, Upper_Right }
	public enum Alignment_Type { Left, Center, Right }

	public string Text = "";
	public float maxWidth;
	public Anchor_Pos anchor;
	public Alignment_Type alignment;
	public Color color = Color.white;
	public float characterSize;

	public void SetCharacterSize(float size)
	{
		characterSize = size;
	}

	public void SetColor(Color c)
	{
		color = c;
	}

	public Vector3 TopLeft
	{
		get { return Vector3.zero; }
	}

	public Vector3 BottomRight
	{
		get { return new Vector3(maxWidth, -characterSize * ((Text ?? "").Split('\n').Length), 0); }
	}
}
