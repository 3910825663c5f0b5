/*
 * Shows one chat bubble for a MetaSentence. SetMetaSentence sizes the text and sets a shake from
 * the mood, hides the text and refreshes the avatar. Each Update then reveals one more character,
 * paced by the game speed, and moves the text around the shared static start point. The text
 * jitters while a shake count remains, or wobbles for the BIG and SKIP_TO_NEXT moods. Once every
 * character is shown, a second countdown runs and callbackOnEndQuote fires once. QuickFinish
 * shortens either stage.
 */
using UnityEngine;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[System.Serializable]
public class ChatPersoView : ObjectView
{
    private MetaSentence _metaSentence;
    private double _tintTalk;
    private double _shake = 0;
    private int _charIndex;
    private double _waitBetweenChar;
    private double _waitAfterQuote;
    /// <summary>
    /// Fired once when the post-quote wait reaches zero, then cleared, so it must be assigned again
    /// for each sentence.
    /// </summary>
    public Callback callbackOnEndQuote;
    
    private string _textToWrite;
    private int _maxHeight;
    private int _size;
    private int _rotX;
    private int _rotY;
    private bool _virused = false;
    private UIEffect _uiBlink;
    
    public ChatPersoView( MovieClip visual ) : 
            base(visual)
    {
        _maxHeight = 55;
        _size = 20;
        _metaSentence = null;
        _tintTalk = 0;
        _shake = 0;
        _waitBetweenChar = 10;
        _charIndex = 0;
        _waitAfterQuote = 0;
        visualMc.gotoAndStop( 1 );
        perso.gotoAndStop( 1 );
    }
    
    [System.NonSerialized]
    private static Point _startPos = new Point( 0, 0 );
    public override void Destroy()
    {
        base.Destroy();
        
        if(_uiBlink!= null)_uiBlink.Destroy();
    }
    
    public void SetMetaSentence( MetaSentence m )
    {
        txt.color.r = 255;
        txt.color.b = 255;
        txt.color.g = 255;
        txt.color.a = 1;
        
        _textToWrite = m.textStr;
        _metaSentence = m;
        txt.text = _textToWrite;
        // The floor of 1 keeps the wait positive, which Update needs before it counts down and
        // fires the callback; a sentence with waitAfterQuote 0 still waits 1 speed unit.
        _waitAfterQuote = Math.max( (float)m.waitAfterQuote, (float)1 );
        SetSize();
        if( _metaSentence.mood.id == ModelDialogMoodEnum.NORMAL.id )
        {
        }
        else
        {
            if( _metaSentence.mood.id == ModelDialogMoodEnum.SHAKING_BURST.id )
            {
                Shake( 120 );
            }
            else
            {
                if( _metaSentence.mood.id == ModelDialogMoodEnum.SHAKING_FOREVER.id || _metaSentence.mood.id == ModelDialogMoodEnum.BIG_SHAKE.id )
                {
                    // A count this large outlasts any normal display, so the text keeps shaking
                    // until ResetMood clears it.
                    Shake( 99999999 );
                }
            }
        }
        // The field still holds the whole sentence from the sizing step; Update shows it again
        // only after replacing it with the first character.
        txt.visible = false;
        
        Refresh();
        
    }

    public void  SetSize()
    {
        // Called while txt holds the whole sentence; the size read back into _size is reapplied
        // after every partial reveal in Update, so partial text uses the same size as the full
        // sentence.
        if( _metaSentence.mood.id == ModelDialogMoodEnum.BIG.id || _metaSentence.mood.id == ModelDialogMoodEnum.BIG_SHAKE.id )
        {
            Utils.SetMaxSizeOfTxtField( txt, 40);
        }
        else
        {
            if( _metaSentence.mood.id == ModelDialogMoodEnum.WHISPER.id )
            {
                Utils.SetMaxSizeOfTxtField( txt, 12);
            }
            else
            {
                Utils.SetMaxSizeOfTxtField( txt, 16);
            }
        }
        _size = (int)txt.size;

    }

    public void  QuickFinish()
    {
        // When all characters are shown, a wait of 1 fires the callback on the next Update at
        // speed 1 or more; otherwise, jumping to the last index lets the next reveal tick show the
        // rest at once.
        if( isLastChar )
        {
            _waitAfterQuote = 1;
        }
        else
        {
            _charIndex = _textToWrite.Length - 1;
        }

    }

    public void  ResetMood()
    {
        _shake = 0;

    }

    public void  Shake( int numFrame )
    {
        _shake = numFrame;

    }

    public void  SetVirus()
    {
        perso.gotoAndStop(2);
        _uiBlink = UIEffectBlinking.Create( perso, 9999, (uint)0xFF0000 );
        _virused = true;
    }
    public override void  Refresh()
    {
        base.Refresh();
        if( _metaSentence == null )
        {
            return;
        }
        // The hero as first speaker uses frame 1 with the avatar at x 5; any other speaker uses
        // frame 2 with it at x 284.
        if( _metaSentence.perso1.id == ModelDialogPersoEnum.HERO.id )
        {
            visualMc.gotoAndStop( 1 );
            perso.x = 5;
        }
        else
        {
            visualMc.gotoAndStop( 2 );
            perso.x = 284;
        }
        if(_virused)perso.gotoAndStop(ModelDialogPersoEnum.ENEMY_VIRUSED.framePerso);
        else perso.gotoAndStop( _metaSentence.persoTalking.framePerso );
        

    }

    public override void  Update()
    {
        base.Update();
        // Shake counts down by game speed, not frames, so at speed 2 a count of 120 lasts 60
        // Updates; while positive, the text gets a random offset in [-3, 3) on each axis.
        if( _shake > 0 )
        {
            _shake -= SK_Game.getinstance().speedManager.GetSpeed();
            txt.x = (float)(_startPos.x + (Math.random() * 6 - 3));
            txt.y = (float)(_startPos.y + (Math.random() * 6 - 3));
        }
        else
        {
            // Requires SetMetaSentence to have run. The angle counters step 7 and 10 per Update
            // and reset to 0 once past 360, so x and y wobble at different rates.
            if( _metaSentence.mood.id == ModelDialogMoodEnum.BIG.id || _metaSentence.mood.id == ModelDialogMoodEnum.SKIP_TO_NEXT.id )
            {
                txt.x = (_startPos.x + (EquationVecto.MySin( _rotX ) * 5));
                txt.y = (_startPos.y + (EquationVecto.MySin( _rotY ) * 5));
                _rotX += 7;
                _rotY += 10;
                if( _rotX > 360 )
                {
                    _rotX = 0;
                }
                if( _rotY > 360 )
                {
                    _rotY = 0;
                }
            }
            else
            {
                txt.x = _startPos.x;
                txt.y = _startPos.y;
            }
        }
        txt.y += (txt.height - txt.textHeight)*.5f;
        if(txt.align == "c")
        {
            txt.x += txt.width*.5f;
            txt.y += txt.height*.25f;
        }
        if( txt.metaGo != null )
        {
            txt.metaGo.firstDrawPerCache = true;
        }
        if( !isLastChar )
        {
            _waitBetweenChar -= SK_Game.getinstance().speedManager.GetSpeed();
            // The first reveal comes 10 speed units after construction and later ones 2 apart;
            // each tick also plays the speaker's speech sound unless it is -1.
            if( _waitBetweenChar <= 0 )
            {
                txt.visible = true;
                _charIndex++;
                _waitBetweenChar = 2;
                txt.text = _textToWrite.Substring( 0, _charIndex );
                Utils.SetMaxSizeOfTxtField( txt, _size);
                txt.align = _metaSentence.align;
                if( _metaSentence.persoTalking.sfxSpeech != -1 ) Jukebox.getinstance().PlaySound( _metaSentence.persoTalking.sfxSpeech );
            }
        }
        else
        {
            if( _waitAfterQuote > 0 )
            {
                _waitAfterQuote -= SK_Game.getinstance().speedManager.GetSpeed();
                if( _waitAfterQuote <= 0 )
                {
                    if( callbackOnEndQuote != null )
                    {
                        callbackOnEndQuote.DoCallback();
                        callbackOnEndQuote = null;
                    }
                }
            }
        }

    }
    
    public TextField txt{ get {
        return txtMc.getChildByName( "txt" ) as TextField;
    }}

    public MovieClip txtMc{ get {
        return visual.getChildByName( "txtMc" ) as MovieClip;
    }}

    public MovieClip perso{ get {
        return visual.getChildByName( "avatar" ) as MovieClip;
    }}

    public bool isLastChar{ get {
        // False until a sentence is set, so an idle view never starts the post-quote countdown.
        return _metaSentence != null && _charIndex >= _textToWrite.Length;
    }}
    
    
}
