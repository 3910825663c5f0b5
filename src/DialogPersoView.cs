/*
 * Animates one portrait slot of a two-person dialog. SetModelPerso records the wanted character
 * and switches at once only when the slot's timeline sits at its first frame. Otherwise, Update
 * plays visualMc forward to its last frame before swapping and refreshing the avatar. A NULL
 * character makes Update step the timeline backwards. While a shake count remains, Update also
 * jitters the text around the position read in the constructor.
 */
using UnityEngine;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[System.Serializable]
public class DialogPersoView : ObjectView
{
    private ModelDialogPerso _modelPerso;
    private ModelDialogPerso _newModelPerso;
    private bool _isTalking;
    private double _tintTalk;
    private double _shake;
    private Point _startPos;

    public DialogPersoView( MovieClip visual ) : 
            base(visual)
    {
        _startPos = new Point();
        _startPos.x = txt.x;
        _startPos.y = txt.y;
        _isTalking = false;
        // Starting both as NULL makes Update rewind the timeline each frame, so an empty slot
        // stays closed.
        _newModelPerso = _modelPerso = ModelDialogPersoEnum.NULL;
        _tintTalk = 0;
        _shake = 0;
        perso.gotoAndStop( 1 );
    }

    public void  SetModelPerso( ModelDialogPerso m )
    {
        _newModelPerso = m;
        if( visualMc.currentFrame <= 1 )
        {
            _modelPerso = _newModelPerso;
            Refresh();
        }

    }

    public void  SetIsTalking( bool b )
    {
        _isTalking = b;

    }

    public void  ResetMood()
    {
        _shake = 0;

    }

    /// <summary>
    /// The jitter returns to the text's place taken in the constructor.
    /// </summary>
    public void  Shake( int numFrame )
    {
        _shake = numFrame;

    }

    public override void  Refresh()
    {
        base.Refresh();
        // A NULL character has no avatar frame, so the avatar keeps its current one.
        if( _modelPerso == null || _modelPerso.isNull )
        {
            return;
        }
        perso.gotoAndStop( _modelPerso.framePerso );

    }

    public void  Talk()
    {
    }

    public override void  Update()
    {
        base.Update();
        if( _shake > 0 )
        {
            // Counts down by game speed; the random offset lies in [-3, 3) on each axis.
            _shake -= SK_Game.getinstance().speedManager.GetSpeed();
            txt.x = (float)(_startPos.x + (Math.random() * 6 - 3));
            txt.y = (float)(_startPos.y + (Math.random() * 6 - 3));
        }
        else
        {
            txt.x = _startPos.x;
            txt.y = _startPos.y;
        }
        if( _newModelPerso.id != _modelPerso.id )
        {
            visualMc.nextFrame();
            if( visualMc.currentFrame >= visualMc.totalFrames )
            {
                _modelPerso = _newModelPerso;
                Refresh();
            }
        }
        else
        {
            if( _modelPerso.isNull )
            {
                visualMc.prevFrame();
            }
            else
            {
                if( !_isTalking )
                {
                    // Eases 5% of the gap per Update toward -100 when silent or 0 when talking;
                    // from 0, a silent slot goes to -5, then -9.75.
                    _tintTalk += (-100 - _tintTalk) * 0.05f;
                }
                else
                {
                    _tintTalk += (0 - _tintTalk) * 0.05f;
                }
                visualMc.nextFrame();
            }
        }

    }
    
    public MovieClip dialog{ get {
        return visual.getChildByName( "dialog" ) as MovieClip;
    }}

    public TextField txt{ get {
        return dialog.getChildByName( "txt" ) as TextField;
    }}

    public MovieClip perso{ get {
        return dialog.getChildByName( "avatar" ) as MovieClip;
    }}
}
