/*
 * Holds one line of dialogue: a text id, the two characters on screen, which of them speaks, a
 * mood and an alignment string. The constructor fixes the speaker and computes waitAfterQuote from
 * the mood and the text length. It reads the text through the virtual textStr, so a subclass
 * override is what gets measured. SplitTxt wraps that same text into display lines, and
 * GetSplittedText picks one of them.
 */
using System;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class MetaSentence
{
	private MetaDialog _metaDialog;

	private int _textId = -1;

	private ModelDialogPerso _perso1;

	private ModelDialogPerso _perso2;

	private bool _perso1Talking = true;

	private ModelDialogMood _mood;

	private string _align;

	public int waitAfterQuote = 120;

	public MetaSentence(MetaDialog metaDialog, int textId, ModelDialogPerso perso1, ModelDialogPerso perso2, ModelDialogPerso persoTalking, ModelDialogMood mood, string align)
	{
		_metaDialog = metaDialog;
		_textId = textId;
		_perso1 = perso1;
		_perso2 = perso2;
		// A null speaker (isNull) counts as perso1. Any other speaker that is not perso1 makes
		// persoTalking report perso2.
		_perso1Talking = persoTalking == perso1 || persoTalking.isNull;
		_mood = mood;
		_align = align;
		// Cut and virused moods hold for only 15. Otherwise the hold is the text length times 3,
		// floored at 120, so 30 characters give 120 and 50 give 150.
		if((_mood.id == ModelDialogMoodEnum.CUT.id) || (_mood.id == ModelDialogMoodEnum.VIRUSED.id))
			waitAfterQuote = 15; 
		else 
			waitAfterQuote = (int) Math.max(120, textStr.Length * 3);
	}

	public virtual int textId
	{
		get {
			return _textId;
		}
	}

	public virtual string textStr
	{
		get {
			return TextFactory.getinstance().GetMsg(_textId);
		}
	}

	public virtual ModelDialogPerso perso1
	{
		get {
			return _perso1;
		}
	}

	public virtual ModelDialogPerso perso2
	{
		get {
			return _perso2;
		}
	}

	public virtual UnityScript.Lang.Array SplitTxt()
	{
		var lines = new UnityScript.Lang.Array();
		var words = FlashUtils.mySplit(textStr, " ");
		var line = string.Empty;
		var lineLength = 0;
		while(words.length > 0)
		{
			var word = (string) words.shift();
			var wordLength = word.Length;
			// Width counts only word characters, not the appended spaces, and a word that brings
			// it to 60 or more starts a new line. With ten-letter words that gives five per line,
			// since the sixth reaches 60. A first word of 60 or more characters pushes an empty
			// line first.
			if((lineLength + wordLength) >= 60)
			{
				lines.push(line);
				lineLength = 0;
				line = string.Empty;
			}
			line = line + word + " ";
			lineLength += wordLength;
		}

		lines.push(line);
		return lines;
	}

	public virtual string GetSplittedText(int i)
	{
		// Re-splits the whole text on every call.
		return (string) SplitTxt()[i];
	}

	public virtual bool isPerso1Talking
	{
		get {
			return _perso1Talking;
		}
	}

	public virtual ModelDialogPerso persoTalking
	{
		get {
			return _perso1Talking ? _perso1 : _perso2;
		}
	}

	public virtual MetaDialog metaDialog
	{
		get {
			return _metaDialog;
		}
	}

	public virtual ModelDialogMood mood
	{
		get {
			return _mood;
		}
	}

	public virtual string align
	{
		get {
			return _align;
		}
	}
}
