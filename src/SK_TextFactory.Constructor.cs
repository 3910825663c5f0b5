/*
 * The constructor passes LANGUAGE_DE and an array of six other language constants to
 * ALL_TEXT.push.
 */
using System;

public partial class SK_TextFactory : TextFactory
{
	public SK_TextFactory()
	{
		ALL_TEXT.push(LANGUAGE_DE, new object[] { LANGUAGE_BR, LANGUAGE_PT, LANGUAGE_IT, LANGUAGE_SE, LANGUAGE_PL, LANGUAGE_ID });
	}
}
