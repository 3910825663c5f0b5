/*
 * Builds the single static meta level from the level XML; call Init before reading A1_Outside.
 */
using System;

[System.Serializable]
public class AllMetaLevels
{
	[NonSerialized]
	public static MetaLevel A1_Outside;

	
	public static void Init(Game context)
	{
		A1_Outside = MetaManager.getinstance().CreateMetaLevel(LevelXML.LEVEL_XML, context);
	}
	
}
