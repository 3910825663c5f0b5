/*
 * Registry of dialogue characters. Field initializers set up ALL, NULL and offsetFrame first. The
 * static constructor then builds each character through Create, which appends it to ALL, while ids
 * come from the counter in statement order, HERO 0 through ENEMY_VIRUSED 12. GetFromId scans ALL
 * linearly and returns NULL when no id matches. NULL itself carries id -1 and is never in ALL.
 */
using System;
using UnityScript.Lang;

[Serializable]
public class ModelDialogPersoEnum
{
	[NonSerialized]
	private static int _id;
	[NonSerialized]
	public static UnityScript.Lang.Array ALL = new UnityScript.Lang.Array();
	[NonSerialized]
	public static ModelDialogPerso NULL = new ModelDialogPerso(-1, -1, -1);
	/// <summary>
	/// Added to each regular enemy's frameWhenDying to get its dialogue portrait frame, so a
	/// frameWhenDying of 3 would give frame 5. C# runs field initializers before the static
	/// constructor body, so this is set in time.
	/// </summary>
	[NonSerialized]
	private static int offsetFrame = 2;
	[NonSerialized]
	public static ModelDialogPerso HERO;
	[NonSerialized]
	public static ModelDialogPerso ENEMY_SOLDIER1;
	[NonSerialized]
	public static ModelDialogPerso ENEMY_SOLDIER2;
	[NonSerialized]
	public static ModelDialogPerso ENEMY_BLADE;
	[NonSerialized]
	public static ModelDialogPerso ENEMY_RUNNER;
	[NonSerialized]
	public static ModelDialogPerso ENEMY_KAMIKAZE;
	[NonSerialized]
	public static ModelDialogPerso ENEMY_FLAMER;
	[NonSerialized]
	public static ModelDialogPerso ENEMY_ROCKET;
	[NonSerialized]
	public static ModelDialogPerso ENEMY_SHIELD;
	[NonSerialized]
	public static ModelDialogPerso ENEMY_BOSS1;
	[NonSerialized]
	public static ModelDialogPerso ENEMY_BOSS2;
	[NonSerialized]
	public static ModelDialogPerso ENEMY_BOSS3;
	[NonSerialized]
	public static ModelDialogPerso ENEMY_VIRUSED;

	public static ModelDialogPerso Create(int id, int frame, int sfxSpeech)
	{
		var modelDialogPerso = new ModelDialogPerso(id, frame, sfxSpeech);
		ALL.push(modelDialogPerso);
		return modelDialogPerso;
	}

	public static ModelDialogPerso GetFromId(int id)
	{
		for(var i = 0; i < ALL.length; i++)
		{
			var modelDialogPerso = (ModelDialogPerso)ALL[i];
			if(id == modelDialogPerso.id)
			{
				return modelDialogPerso;
			}
		}

		return NULL;
	}

	static ModelDialogPersoEnum()
	{
		HERO = Create(_id++, 1, SK_SfxFactory.ID_SFX_TALK_1);
		// Regular enemies take their frames from ModelEnemyEnum, and their speech sounds rotate
		// through talk ids 1 to 4 in order.
		ENEMY_SOLDIER1 = Create(_id++, ModelEnemyEnum.SOLDIER.frameWhenDying + offsetFrame, SK_SfxFactory.ID_SFX_TALK_2);
		ENEMY_SOLDIER2 = Create(_id++, ModelEnemyEnum.SOLDIER2.frameWhenDying + offsetFrame, SK_SfxFactory.ID_SFX_TALK_3);
		ENEMY_BLADE = Create(_id++, ModelEnemyEnum.BLADE.frameWhenDying + offsetFrame, SK_SfxFactory.ID_SFX_TALK_4);
		ENEMY_RUNNER = Create(_id++, ModelEnemyEnum.RUNNER.frameWhenDying + offsetFrame, SK_SfxFactory.ID_SFX_TALK_1);
		ENEMY_KAMIKAZE = Create(_id++, ModelEnemyEnum.KAMIKAZE.frameWhenDying + offsetFrame, SK_SfxFactory.ID_SFX_TALK_2);
		ENEMY_FLAMER = Create(_id++, ModelEnemyEnum.FLAMER.frameWhenDying + offsetFrame, SK_SfxFactory.ID_SFX_TALK_3);
		ENEMY_ROCKET = Create(_id++, ModelEnemyEnum.ROCKET.frameWhenDying + offsetFrame, SK_SfxFactory.ID_SFX_TALK_4);
		ENEMY_SHIELD = Create(_id++, ModelEnemyEnum.SHIELD.frameWhenDying + offsetFrame, SK_SfxFactory.ID_SFX_TALK_1);
		// The three bosses and the virused enemy use fixed frames instead of the offset rule.
		ENEMY_BOSS1 = Create(_id++, 11, SK_SfxFactory.ID_SFX_TALK_3);
		ENEMY_BOSS2 = Create(_id++, 12, SK_SfxFactory.ID_SFX_TALK_3);
		ENEMY_BOSS3 = Create(_id++, 13, SK_SfxFactory.ID_SFX_TALK_3);
		ENEMY_VIRUSED = Create(_id++, 2, SK_SfxFactory.ID_SFX_TALK_5);
	}
}
