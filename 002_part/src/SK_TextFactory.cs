using System;

[Serializable]
public class SK_TextFactory : TextFactory
{
	[NonSerialized]
	public static Language LANGUAGE_DE;

	[NonSerialized]
	public static Language LANGUAGE_BR;

	[NonSerialized]
	public static Language LANGUAGE_PT;

	[NonSerialized]
	public static Language LANGUAGE_IT;

	[NonSerialized]
	public static Language LANGUAGE_SE;

	[NonSerialized]
	public static Language LANGUAGE_PL;

	[NonSerialized]
	public static Language LANGUAGE_ID;

	public SK_TextFactory()
	{
		// Runs on every construction, so each new instance pushes these languages again; German is
		// passed first, the other six together as one array.
		ALL_TEXT.push(LANGUAGE_DE, new object[] { LANGUAGE_BR, LANGUAGE_PT, LANGUAGE_IT, LANGUAGE_SE, LANGUAGE_PL, LANGUAGE_ID });
	}
}
