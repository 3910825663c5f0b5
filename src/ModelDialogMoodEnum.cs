/*
 * Registry of dialogue moods: each static field built with Create takes the next id and is
 * appended to ALL, and GetFromId searches ALL by id, falling back to NULL. Static initializers run
 * in textual order, so NORMAL is 0 and SHAKING_BURST is 11. Inserting or reordering fields
 * renumbers every mood after that point.
 */
using System;
using UnityScript.Lang;

[Serializable]
public class ModelDialogMoodEnum
{
	[NonSerialized]
	private static int _id;
	[NonSerialized]
	public static UnityScript.Lang.Array ALL = new UnityScript.Lang.Array();
	/// <summary>
	/// Built directly rather than through Create, so it takes no id from the counter and is not in
	/// ALL.
	/// </summary>
	[NonSerialized]
	public static ModelDialogMood NULL = new ModelDialogMood(-1);
	[NonSerialized]
	public static ModelDialogMood NORMAL = Create(_id++);
	[NonSerialized]
	public static ModelDialogMood WHISPER = Create(_id++);
	[NonSerialized]
	public static ModelDialogMood VIRUSED = Create(_id++);
	[NonSerialized]
	public static ModelDialogMood VIRUSED_ALL = Create(_id++);
	[NonSerialized]
	public static ModelDialogMood QUICK = Create(_id++);
	[NonSerialized]
	public static ModelDialogMood CUT = Create(_id++);
	[NonSerialized]
	public static ModelDialogMood SKIP_TO_NEXT = Create(_id++);
	[NonSerialized]
	public static ModelDialogMood SKIP_TO_NEXT_NORMAL = Create(_id++);
	[NonSerialized]
	public static ModelDialogMood BIG = Create(_id++);
	[NonSerialized]
	public static ModelDialogMood BIG_SHAKE = Create(_id++);
	[NonSerialized]
	public static ModelDialogMood SHAKING_FOREVER = Create(_id++);
	[NonSerialized]
	public static ModelDialogMood SHAKING_BURST = Create(_id++);

	public static ModelDialogMood Create(int id)
	{
		var modelDialogMood = new ModelDialogMood(id);
		ALL.push(modelDialogMood);
		return modelDialogMood;
	}

	public static ModelDialogMood GetFromId(int id)
	{
		for(var i = 0; i < ALL.length; i++)
		{
			var modelDialogMood = (ModelDialogMood)ALL[i];
			if(id == modelDialogMood.id)
			{
				return modelDialogMood;
			}
		}

		return NULL;
	}

	/// <summary>
	/// Returns the counter, which after initialization equals the 12 moods registered in ALL.
	/// </summary>
	public static int GetNum() => _id;
}
