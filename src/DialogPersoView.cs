using UnityEngine;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityScript.Lang;

/// <summary>
/// Portrait and text for one side of a two-speaker dialog. A change of speaker plays visualMc
/// forward to its last frame before the new portrait is shown.
/// </summary>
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
            base(( ((DisplayObjectContainer)(visual)) ))
    {
        _startPos = new Point();
        _startPos.x = ((DisplayObject)txt).x;
        _startPos.y = ((DisplayObject)txt).y;
        _isTalking = false;
        // Starts as NULL, so the first real speaker counts as a change and plays the transition.
        _newModelPerso = _modelPerso = ModelDialogPersoEnum.NULL;
        _tintTalk = 0;
        _shake = 0;
        ((MovieClip)perso).gotoAndStop( 1 );
    }

    public void  SetModelPerso( ModelDialogPerso m )
    {
        _newModelPerso = m;
        // At frame 1 or below the transition is closed, so the new speaker is shown at once.
        // Otherwise Update swaps it in at the end of the transition.
        if( ((MovieClip)visualMc).currentFrame <= 1 )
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
        if( Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_modelPerso, null) || _modelPerso.isNull )
        {
            return;
        }
        ((MovieClip)perso).gotoAndStop( _modelPerso.framePerso );

    }

    public void  Talk()
    {
    }

    public override void  Update()
    {
        base.Update();
        if( _shake > 0 )
        {
            _shake -= SK_Game.getinstance().speedManager.GetSpeed();
            ((DisplayObject)txt).x = (float)(_startPos.x + (Math.random() * 6 - 3));
            ((DisplayObject)txt).y = (float)(_startPos.y + (Math.random() * 6 - 3));
        }
        else
        {
            ((DisplayObject)txt).x = _startPos.x;
            ((DisplayObject)txt).y = _startPos.y;
        }
        if( ((ModelObject)_newModelPerso).id != ((ModelObject)_modelPerso).id )
        {
            ((MovieClip)visualMc).nextFrame();
            // The swap happens only at the last frame, so the old portrait stays visible during
            // the transition.
            if( ((MovieClip)visualMc).currentFrame >= ((MovieClip)visualMc).totalFrames )
            {
                _modelPerso = _newModelPerso;
                Refresh();
            }
        }
        else
        {
            // With no speaker, the transition rewinds toward frame 1. A later SetModelPerso can
            // then apply at once.
            if( ((ModelObject)_modelPerso).isNull )
            {
                ((MovieClip)visualMc).prevFrame();
            }
            else
            {
                if( !_isTalking )
                {
                    // Eases 5% of the way per update, e.g. from 0 to -5, then to -9.75 toward
                    // -100.
                    _tintTalk += (-100 - _tintTalk) * 0.05f;
                }
                else
                {
                    _tintTalk += (0 - _tintTalk) * 0.05f;
                }
                ((MovieClip)visualMc).nextFrame();
            }
        }

    }
    
    public MovieClip dialog{ get {
        return ((DisplayObjectContainer)(visual)).getChildByName( "dialog" ) as MovieClip;
    }}

    public TextField txt{ get {
        return ((MovieClip)dialog).getChildByName( "txt" ) as TextField;
    }}

    public MovieClip perso{ get {
        return ((MovieClip)dialog).getChildByName( "avatar" ) as MovieClip;
    }}
}
