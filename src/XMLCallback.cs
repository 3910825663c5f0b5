/// <summary>
/// A Callback whose event handler does nothing. It fires only through DoCallback or
/// DoCallbackWithParams.
/// </summary>
[System.Serializable]
public class XMLCallback : Callback {
    public XMLCallback(
        Boo.Lang.ICallable fct,
        object scope,
        UnityScript.Lang.Array @params
    ) : base(fct, scope, @params) {
    }

    public override void onEvent(FlashEvent e) {
    }
}
