using Boo.Lang.Runtime;

/// <summary>
/// A full-screen loading overlay that fades in on Show and fades out on Hide, driven by ENTER_FRAME
/// while it is on stage.
/// </summary>
[System.Serializable]
public class LoadingShower {
    private MovieClip _loadingScreen;
    private DisplayObjectContainer _parent;
    private bool _show;

    public LoadingShower() {
        _loadingScreen = new LOADING_SCREEN();
        ((DisplayObject)_loadingScreen).x = (float)0;
        ((DisplayObject)_loadingScreen).y = (float)0;
        ((DisplayObject)_loadingScreen).addEventListener(
            FlashEvent.ADDED_TO_STAGE,
            new FlashEventCallable(onAdded),
            false,
            0,
            true
        );
        // Clears the text field and starts the icon's animations as soon as the overlay is
        // created.
        SetText(string.Empty);
    }

    /// <summary>
    /// The frame listener exists only while on stage, and the add listener is swapped for a remove
    /// listener so each runs once per stay on stage.
    /// </summary>
    private void onAdded(FlashEvent @event) {
        ((DisplayObject)_loadingScreen).removeEventListener(
            FlashEvent.ADDED_TO_STAGE,
            new FlashEventCallable(onAdded)
        );
        ((DisplayObject)_loadingScreen).addEventListener(
            FlashEvent.ENTER_FRAME,
            new UnityEventCallable(onUpdate),
            false,
            0,
            true
        );
        ((DisplayObject)_loadingScreen).addEventListener(
            FlashEvent.REMOVED_FROM_STAGE,
            new FlashEventCallable(onRemove),
            false,
            0,
            true
        );
    }

    /// <summary>
    /// The add listener is put back so the overlay works again if it is shown a second time.
    /// </summary>
    private void onRemove(FlashEvent @event) {
        ((DisplayObject)_loadingScreen).removeEventListener(
            FlashEvent.ENTER_FRAME,
            new UnityEventCallable(onUpdate)
        );
        ((DisplayObject)_loadingScreen).removeEventListener(
            FlashEvent.REMOVED_FROM_STAGE,
            new FlashEventCallable(onRemove)
        );
        ((DisplayObject)_loadingScreen).addEventListener(
            FlashEvent.ADDED_TO_STAGE,
            new FlashEventCallable(onAdded),
            false,
            0,
            true
        );
    }

    public virtual void Destroy() {
        ((DisplayObject)_loadingScreen).removeEventListener(
            FlashEvent.ADDED_TO_STAGE,
            new FlashEventCallable(onAdded)
        );
        ((DisplayObject)_loadingScreen).removeEventListener(
            FlashEvent.ENTER_FRAME,
            new UnityEventCallable(onUpdate)
        );
        ((DisplayObject)_loadingScreen).removeEventListener(
            FlashEvent.REMOVED_FROM_STAGE,
            new FlashEventCallable(onRemove)
        );
        // Takes the overlay off its parent as well; afterwards Show and SetText cannot be used
        // because the clip is null.
        if (!global::Boo.Lang.Runtime.RuntimeServices.EqualityOperator(
                (object)_loadingScreen.parent,
                (object)null
            ))
            _loadingScreen.parent.removeChild((DisplayObject)_loadingScreen);
        _loadingScreen = null;
        _parent = null;
    }

    /// <summary>
    /// Resizes the background to w by h and centers centerMc; alpha starts at 0 so the fade-in
    /// begins from fully hidden.
    /// </summary>
    public virtual void Show(MovieClip parent, int w, int h) {
        _parent = parent;
        ((DisplayObjectContainer)parent).addChild(
            (DisplayObject)_loadingScreen
        );
        ((DisplayObject)back).width = (float)w;
        ((DisplayObject)back).height = (float)h;
        ((DisplayObject)centerMc).x = w * 0.5f;
        ((DisplayObject)centerMc).y = h * 0.5f;
        RecurPlay(icon);
        ((DisplayObject)_loadingScreen).alpha = (float)0;
        _show = true;
    }

    public virtual void SetText(string txt) {
        tf.text = txt;
        RecurPlay(icon);
    }

    /// <summary>
    /// Plays every nested MovieClip at any depth, not only the top-level clip.
    /// </summary>
    private void RecurPlay(DisplayObjectContainer d) {
        for (int index = 0; index < d.numChildren; index++)
        {
            DisplayObject child = d.getChildAt(index);
            if (!global::Boo.Lang.Runtime.RuntimeServices.EqualityOperator(
                    (object)((object)child as MovieClip),
                    (object)null
                ))
                ((object)child as MovieClip).play();
            if (!global::Boo.Lang.Runtime.RuntimeServices.EqualityOperator(
                    (object)((object)child as DisplayObjectContainer),
                    (object)null
                ))
                RecurPlay((object)child as DisplayObjectContainer);
        }
    }

    /// <summary>
    /// Only sets the flag; the fade out and the hiding happen in onUpdate.
    /// </summary>
    public virtual void Hide() {
        _show = false;
    }

    /// <summary>
    /// Changes alpha by 0.1 a frame, so a full fade takes about 10 frames, clamped to between 0 and
    /// 1.
    /// </summary>
    private void onUpdate(global::UnityEngine.Event @event) {
        ((DisplayObject)_loadingScreen).alpha += !_show ? -0.1f : 0.1f;
        ((DisplayObject)_loadingScreen).alpha =
            global::System.Math.Min(
                1,
                global::System.Math.Max(
                    0,
                    ((DisplayObject)_loadingScreen).alpha
                )
            );
        MovieClip screen = _loadingScreen;
        bool visible = _show;
        // Stays visible while fading out, until alpha reaches 0.
        if (!visible)
        {
            visible = ((DisplayObject)_loadingScreen).alpha > 0;
        }
        screen.visible = visible;
    }

    public virtual MovieClip back {
        get => ((DisplayObjectContainer)_loadingScreen)
            .getChildByName("back") as MovieClip;
    }

    public virtual MovieClip centerMc {
        get => ((DisplayObjectContainer)_loadingScreen)
            .getChildByName("centerMc") as MovieClip;
    }

    public virtual MovieClip icon {
        get => ((DisplayObjectContainer)centerMc)
            .getChildByName("icon") as MovieClip;
    }

    public virtual TextField tf {
        get => ((DisplayObjectContainer)centerMc)
            .getChildByName("txt") as TextField;
    }
}
