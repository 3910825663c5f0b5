/// <summary>
/// A MovieClip that acts as a clickable button by jumping its timeline to the frames labelled "up",
/// "over", "out" and "down" as the pointer enters, leaves, presses and releases it. The constructor
/// sets the display flags and calls Init, which registers the four mouse handlers and starts on the
/// up frame. Destroy removes those handlers. Each handler first checks canGoto, whose setter also
/// switches buttonMode and the hand cursor, so turning it off freezes the current frame and drops
/// the button look.
/// </summary>
[System.Serializable]
public class Button : MovieClip {
    private bool _canGoto;

    public Button() {
        _canGoto = true;
        buttonMode = true;
        useHandCursor = true;
        mouseEnabled = mouseChildren = true;
        // Init is virtual and is called from here, so an override in a subclass runs before that
        // subclass's own constructor body.
        Init();
    }

    protected virtual void Init() {
        addEventListener(
            MouseEvent.MOUSE_OVER,
            new MouseEventCallable(onMouseOver),
            false,
            0,
            true
        );
        addEventListener(
            MouseEvent.MOUSE_OUT,
            new MouseEventCallable(onMouseOut),
            false,
            0,
            true
        );
        addEventListener(
            MouseEvent.MOUSE_DOWN,
            new MouseEventCallable(onMouseDown),
            false,
            0,
            true
        );
        addEventListener(
            MouseEvent.MOUSE_UP,
            new MouseEventCallable(onMouseUp),
            false,
            0,
            true
        );
        // This overrides the mouseChildren = true set in the constructor. Because Init runs after
        // that assignment, this false is the value the button keeps.
        mouseChildren = false;
        gotoUp();
    }

    public virtual void gotoUp() {
        gotoAndPlay("up");
    }

    public virtual void gotoDown() {
        gotoAndPlay("down");
    }

    public virtual void Destroy() {
        removeEventListener(
            MouseEvent.MOUSE_OVER,
            new MouseEventCallable(onMouseOver)
        );
        removeEventListener(
            MouseEvent.MOUSE_OUT,
            new MouseEventCallable(onMouseOut)
        );
        removeEventListener(
            MouseEvent.MOUSE_DOWN,
            new MouseEventCallable(onMouseDown)
        );
        removeEventListener(
            MouseEvent.MOUSE_UP,
            new MouseEventCallable(onMouseUp)
        );
        buttonMode = false;
    }

    private void onMouseOver(MouseEvent e) {
        // The handlers read the virtual property rather than _canGoto, so a subclass that
        // overrides canGoto also changes this gate.
        if (!canGoto) return;
        gotoAndPlay("over");
    }

    private void onMouseOut(MouseEvent e) {
        if (!canGoto) return;
        gotoAndPlay("out");
    }

    private void onMouseDown(MouseEvent e) {
        if (!canGoto) return;
        gotoAndPlay("down");
    }

    private void onMouseUp(MouseEvent e) {
        if (!canGoto) return;
        gotoAndPlay("up");
    }

    public virtual bool canGoto {
        get => _canGoto;
        // A disabled button loses buttonMode and the hand cursor along with frame changes. Setting
        // it back to true restores both.
        set {
            _canGoto = value;
            buttonMode = value;
            useHandCursor = value;
        }
    }
}
