/*
 * A loading overlay that fades in and out. Show adds it to a parent, sizes its "back" clip to w by
 * h, centres "centerMc", restarts the icon's nested animations, and starts the fade from alpha 0.
 * While the overlay is on the stage, onUpdate moves alpha by 0.1 each frame towards 1 or 0,
 * depending on _show. Hide only clears _show, so the overlay fades out and becomes invisible but
 * remains a child of the parent until Destroy removes it. The handlers cycle between
 * ADDED_TO_STAGE and the pair ENTER_FRAME plus REMOVED_FROM_STAGE, so the per-frame fade runs only
 * while the overlay is on the stage.
 */
using Boo.Lang.Runtime;

[System.Serializable]
public class LoadingShower {
    private MovieClip _loadingScreen;
    private DisplayObjectContainer _parent;
    /// <summary>
    /// The fade direction: true fades towards alpha 1 and false fades towards alpha 0.
    /// </summary>
    private bool _show;

    public LoadingShower() {
        _loadingScreen = new LOADING_SCREEN();
        _loadingScreen.x = 0;
        _loadingScreen.y = 0;
        _loadingScreen.addEventListener(
            FlashEvent.ADDED_TO_STAGE,
            new FlashEventCallable(onAdded),
            false,
            0,
            true
        );
        // tf is found through centerMc, so the screen must contain "centerMc" with a "txt"
        // TextField inside. Otherwise this line throws while the constructor is still running.
        SetText(string.Empty);
    }

    private void onAdded(FlashEvent @event) {
        // The overlay swaps this one-shot handler for the frame and removal handlers. Because
        // onRemove adds it back, the cycle repeats on every re-add.
        _loadingScreen.removeEventListener(
            FlashEvent.ADDED_TO_STAGE,
            new FlashEventCallable(onAdded)
        );
        _loadingScreen.addEventListener(
            FlashEvent.ENTER_FRAME,
            new UnityEventCallable(onUpdate),
            false,
            0,
            true
        );
        _loadingScreen.addEventListener(
            FlashEvent.REMOVED_FROM_STAGE,
            new FlashEventCallable(onRemove),
            false,
            0,
            true
        );
    }

    private void onRemove(FlashEvent @event) {
        _loadingScreen.removeEventListener(
            FlashEvent.ENTER_FRAME,
            new UnityEventCallable(onUpdate)
        );
        _loadingScreen.removeEventListener(
            FlashEvent.REMOVED_FROM_STAGE,
            new FlashEventCallable(onRemove)
        );
        _loadingScreen.addEventListener(
            FlashEvent.ADDED_TO_STAGE,
            new FlashEventCallable(onAdded),
            false,
            0,
            true
        );
    }

    public virtual void Destroy() {
        _loadingScreen.removeEventListener(
            FlashEvent.ADDED_TO_STAGE,
            new FlashEventCallable(onAdded)
        );
        _loadingScreen.removeEventListener(
            FlashEvent.ENTER_FRAME,
            new UnityEventCallable(onUpdate)
        );
        _loadingScreen.removeEventListener(
            FlashEvent.REMOVED_FROM_STAGE,
            new FlashEventCallable(onRemove)
        );
        // The overlay is removed from its parent only if it is still attached. After Destroy the
        // object cannot be shown again, because _loadingScreen is null.
        if (_loadingScreen.parent != null)
            _loadingScreen.parent.removeChild(_loadingScreen);
        _loadingScreen = null;
        _parent = null;
    }

    public virtual void Show(MovieClip parent, int w, int h) {
        _parent = parent;
        parent.addChild(_loadingScreen);
        back.width = w;
        back.height = h;
        centerMc.x = w * 0.5f;
        centerMc.y = h * 0.5f;
        RecurPlay(icon);
        // The fade starts from invisible. At 0.1 per frame it reaches full opacity after about ten
        // frames.
        _loadingScreen.alpha = 0;
        _show = true;
    }

    public virtual void SetText(string txt) {
        tf.text = txt;
        RecurPlay(icon);
    }

    /// <summary>
    /// The walk is depth first. It plays every MovieClip below d, at any depth, but not d itself.
    /// </summary>
    private void RecurPlay(DisplayObjectContainer d) {
        for (int index = 0; index < d.numChildren; index++)
        {
            DisplayObject child = d.getChildAt(index);
            if (child is MovieClip clip)
                clip.play();
            if (child is DisplayObjectContainer container)
                RecurPlay(container);
        }
    }

    public virtual void Hide() {
        _show = false;
    }

    private void onUpdate(global::UnityEngine.Event @event) {
        // Alpha steps by 0.1 and is clamped to the range 0 to 1. The overlay stays visible while
        // it is shown or still fading, so after Hide from alpha 1 it disappears after about ten
        // frames.
        _loadingScreen.alpha += !_show ? -0.1f : 0.1f;
        _loadingScreen.alpha =
            global::System.Math.Min(
                1,
                global::System.Math.Max(
                    0,
                    _loadingScreen.alpha
                )
            );
        _loadingScreen.visible = _show || _loadingScreen.alpha > 0;
    }

    public virtual MovieClip back {
        // These parts are looked up by name on each access. The result is null when the child is
        // missing or has another type.
        get => _loadingScreen.getChildByName("back") as MovieClip;
    }

    public virtual MovieClip centerMc {
        get => _loadingScreen.getChildByName("centerMc") as MovieClip;
    }

    public virtual MovieClip icon {
        get => centerMc.getChildByName("icon") as MovieClip;
    }

    public virtual TextField tf {
        get => centerMc.getChildByName("txt") as TextField;
    }
}
