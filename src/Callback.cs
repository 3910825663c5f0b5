/// <summary>
/// Holds a callable together with an argument list so it can be run later, either directly or as an
/// event handler. The constructor converts the argument array to object[] once, and DoCallback
/// passes that snapshot. DoCallbackWithParams converts a fresh array on each call. onEvent ignores
/// the event and calls DoCallback.
/// </summary>
[System.Serializable]
public class Callback {
    protected Boo.Lang.ICallable _fct;
    protected object _scope;
    protected UnityScript.Lang.Array _params;
    protected object[] _paramsObj;

    public Callback(
        Boo.Lang.ICallable fct,
        object scope,
        UnityScript.Lang.Array @params
    ) {
        _fct = fct;
        _scope = scope;
        _params = @params;
        // The snapshot is taken here only. Assigning the params property later does not change
        // what DoCallback passes. With null params, _paramsObj stays null and Call receives null.
        if (@params != null)
            _paramsObj = (object[])@params.ToBuiltin(typeof(object));
    }

    /// <summary>
    /// The forms callers use with a plain method: no arguments, or one int passed to it.
    /// </summary>
    public Callback(System.Action fct) : this(new ActionCallable(fct), null, null) {
    }

    public Callback(
        System.Action fct,
        object scope,
        UnityScript.Lang.Array @params
    ) : this(new ActionCallable(fct), scope, @params) {
    }

    /// <summary>
    /// The int is stored as the single element of the argument array. For example, Callback(f, 3)
    /// keeps {3} and hands it to the IntCallable on each DoCallback.
    /// </summary>
    public Callback(System.Action<int> fct, int arg)
        : this(new IntCallable(fct), null, new UnityScript.Lang.Array(new object[] { arg })) {
    }

    public virtual void DoCallback() {
        _fct.Call(_paramsObj);
    }

    public virtual void DoCallbackWithParams(
        UnityScript.Lang.Array @params
    ) {
        if (@params != null)
            _fct.Call(
                (object[])@params.ToBuiltin(typeof(object))
            );
        else
            _fct.Call((object[])null);
    }

    public virtual void onEvent(FlashEvent e) {
        DoCallback();
    }

    public virtual void Destroy() {
        // _fct is null after Destroy, so a later DoCallback or onEvent throws a
        // NullReferenceException.
        _fct = null;
        _scope = null;
        _params = null;
    }

    public virtual UnityScript.Lang.Array @params {
        get => _params;
        set => _params = value;
    }

    public virtual Boo.Lang.ICallable fct {
        get => _fct;
        set => _fct = value;
    }

    public virtual object scope {
        get => _scope;
        set => _scope = value;
    }
}
