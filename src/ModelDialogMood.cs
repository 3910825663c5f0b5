/*
 * A dialogue mood that adds nothing beyond the id it passes to its ModelObject base.
 */
using System;

[Serializable]
public class ModelDialogMood : ModelObject
{
	public ModelDialogMood(int id):base(id){}
}
