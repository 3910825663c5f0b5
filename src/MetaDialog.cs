/*
 * Keeps dialog sentences in order and builds a processed copy, where each sentence's text is split
 * into pieces and each piece becomes its own processed sentence; only the first piece keeps the
 * original mood, later ones get QUICK.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class MetaDialog {
    
    public MetaDialog() {
        _sentences = new UnityScript.Lang.Array();
    }
    
    public virtual void AddSentence(MetaSentence s)  {
        _sentences.push(s);
    }
    
    public virtual MetaDialog CreateProcessedDialog()  {
        var newDialog = new MetaDialog();
        {for (int i = 0; (i < numSentences); ++i) {
            var currentSentence = GetSentence(i);
            // For example, three pieces give three processed sentences, appended in order, all
            // with the original's characters.
            var pieces = currentSentence.SplitTxt();
            {for (int j = 0; (j < pieces.length); ++j) {
                var newSentence = new MetaSentenceProcessed(newDialog, -1, currentSentence.perso1, currentSentence.perso2, currentSentence.persoTalking, ((j < 1) ? currentSentence.mood : ModelDialogMoodEnum.QUICK));
                newSentence.text = ((string)(pieces[j]));
                newDialog.AddSentence(newSentence);
            }
            }
        }
        }
        return newDialog;
    }
    
    public virtual MetaSentence GetSentence(int i)  {
        // The as-cast yields null, rather than throwing, for an element that is not a
        // MetaSentence.
        return (_sentences[i] as MetaSentence);
    }
    public virtual int numSentences {
        get {
            return _sentences.length;
        }
    }
    private UnityScript.Lang.Array _sentences;
}
