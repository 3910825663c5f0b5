/*
 * Plays a two-person dialog in two DialogPersoView slots. StartDialog processes the MetaDialog and
 * calls NextSentence, which splits each sentence into parts with SplitTxt and sets both slots'
 * characters, talking flags and shake. Update types the current part into the talking slot's text
 * one character per tick. After a pause it calls NextSentence again, which moves to the next part
 * or, after the last part, to the next sentence. Past the final sentence, both slots are set to
 * NULL and typing stops while the slots animate closed.
 */
using UnityEngine;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[System.Serializable]
public class DialogView : ObjectView
{
    private DialogPersoView _perso1view;
    private DialogPersoView _perso2view;
    private MetaDialog _metaDialog;
    private int _sentenceIndex;
    private int _charIndex;
    private int _sentencePartIndex;
    private float _waitBetweenChar = 2;
    /// <summary>
    /// Parts of the current sentence; empty at first, so the first NextSentence goes straight to
    /// sentence 0.
    /// </summary>
    private UnityScript.Lang.Array _textStr = new UnityScript.Lang.Array();
    private Callback _closeCallback;
    private Callback _nextSentenceCallback;
    private double _musicVolume;
    private double _waitBetweenSentence;
    private bool _hasDialog;

    public DialogView( MovieClip visual ) : 
            base(visual)
    {
        _perso1view = new DialogPersoView( perso1 );
        _perso2view = new DialogPersoView( perso2 );
        // Zero lets the first character of the first dialog appear on its first Update.
        _waitBetweenChar = 0;
        _sentencePartIndex = 0;
        _charIndex = 0;
        _sentenceIndex = 0;
        _closeCallback = null;
        _perso1view.Refresh();
        _perso2view.Refresh();
        _musicVolume = 1;
        _waitBetweenSentence = 120;
        _hasDialog = false;
    }
    
    public override void  Update()
    {
        base.Update();
        // The slots update before the _hasDialog check, so their closing animation continues after
        // the dialog ends.
        _perso1view.Update();
        _perso2view.Update();
        if( !_hasDialog )
        {
            return;
        }
        if( !isLastChar )
        {
            _waitBetweenChar -= SK_Game.getinstance().speedManager.GetSpeed();
            if( _waitBetweenChar <= 0 )
            {
                _charIndex++;
                // waitBetweenChar is always 1, so one character appears per speed unit.
                _waitBetweenChar = waitBetweenChar;
                textTxt.text = sentencePart.Substring( 0, _charIndex );
            }
        }
        else
        {
            // The pause starts from the 90 set by NextSentence and counts down by game speed.
            _waitBetweenSentence -= SK_Game.getinstance().speedManager.GetSpeed();
            if( _waitBetweenSentence <= 0 )
            {
                NextSentence();
            }
        }

    }

    public void  StartDialog( MetaDialog m )
    {
        _metaDialog = m.CreateProcessedDialog();
        // NextSentence increments before reading, so -1 lands on sentence 0.
        _sentenceIndex = -1;
        // Set before NextSentence, which clears it again when the dialog has no sentence.
        _hasDialog = true;
        NextSentence();
        _perso1view.Refresh();
        _perso2view.Refresh();

    }

    public void  NextSentence()
    {
        _waitBetweenSentence = 90;
        // With three parts, indexed 0 to 2, calls step to 1 and then 2; the next call finds 2 + 1
        // not below 3 and moves to the following sentence.
        if( _sentencePartIndex + 1 < _textStr.length )
        {
            _sentencePartIndex++;
            _charIndex = 0;
        }
        else
        {
            _sentenceIndex++;
            if( isLastSentence )
            {
                // NULL on both slots makes their Update rewind the timelines.
                _perso1view.SetModelPerso( ModelDialogPersoEnum.NULL );
                _perso2view.SetModelPerso( ModelDialogPersoEnum.NULL );
                _perso1view.SetIsTalking( false );
                _perso2view.SetIsTalking( false );
                _hasDialog = false;
            }
            else
            {
                _charIndex = 0;
                _sentencePartIndex = 0;
                _textStr = metaSentence.SplitTxt();
                _perso1view.SetModelPerso( metaSentence.perso1 );
                _perso2view.SetModelPerso( metaSentence.perso2 );
                _perso1view.SetIsTalking( metaSentence.isPerso1Talking );
                _perso2view.SetIsTalking( !metaSentence.isPerso1Talking );
                // Clears any shake left from the previous sentence. Only the speaker then shakes:
                // for 120 speed units on SHAKING_BURST, or with a count of 99999999 on
                // SHAKING_FOREVER. Other moods add nothing here.
                _perso1view.ResetMood();
                _perso2view.ResetMood();
                DialogPersoView talkingPerso = !metaSentence.isPerso1Talking ? _perso2view : _perso1view;
                if( metaSentence.mood.id == ModelDialogMoodEnum.NORMAL.id )
                {

                }
                else
                {
                    if( metaSentence.mood.id == ModelDialogMoodEnum.SHAKING_BURST.id )
                    {
                        talkingPerso.Shake( 120 );
                    }
                    else
                    {
                        if( metaSentence.mood.id == ModelDialogMoodEnum.SHAKING_FOREVER.id )
                        {
                            talkingPerso.Shake( 99999999 );
                        }
                    }
                }
            }
        }
        // Runs on every call, including the one that ends the dialog.
        if( _nextSentenceCallback != null )
        {
            _nextSentenceCallback.DoCallback();
        }

    }

    public string sentencePart{ get {
        return (string)_textStr[_sentencePartIndex];
    }}

    public bool isLastChar{ get {
        return _charIndex >= sentencePart.Length;
    }}

    public bool isLastSentence{ get {
        return _sentenceIndex >= _metaDialog.numSentences;
    }}

    public MetaSentence metaSentence{ get {
        return _metaDialog.GetSentence(_sentenceIndex);
    }}

    public DialogPersoView talkingView{ get {
        // perso2 speaks whenever perso1 is not talking, so textTxt is the speaker's text field.
        return !metaSentence.isPerso1Talking ? _perso2view : _perso1view;
    }}

    public TextField textTxt{ get {
        return talkingView.txt;
    }}

    public MovieClip perso1{ get {
        return visual.getChildByName( "dialog1" ) as MovieClip;
    }}

    public MovieClip perso2{ get {
        return visual.getChildByName( "dialog2" ) as MovieClip;
    }}

    public Callback closeCallback{ 
		get {
        return _closeCallback;
    }
        set {
        _closeCallback = value;
    }}

    public Callback nextSentenceCallback{ 
		get {
        return _nextSentenceCallback;
    }
        set {
        _nextSentenceCallback = value;
    }}

    public int sentenceIndex{ get {
        return _sentenceIndex;
    }}

    public int waitBetweenChar{ get {
        return 1;
    }}
}
