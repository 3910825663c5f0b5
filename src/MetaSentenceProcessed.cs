using System;

/// <summary>
/// Sentence whose text is set directly through the text field instead of being looked up by id. Its
/// alignment is always null.
/// </summary>
[Serializable]
public class MetaSentenceProcessed : MetaSentence
{
	// Empty, not null, while MetaSentence's constructor reads textStr for the hold time.
	public string text = string.Empty;

	public MetaSentenceProcessed(MetaDialog metaDialog, int textId, ModelDialogPerso perso1, ModelDialogPerso perso2, ModelDialogPerso persoTalking, ModelDialogMood mood):base(metaDialog, textId, perso1, perso2, persoTalking, mood, null){}

	public override string textStr
	{
		get {
			return text;
		}
	}
}
