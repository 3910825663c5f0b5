/// <summary>
/// Runs a respawn offer that asks the player to watch a video ad. requestAds subscribes to the
/// events of the scene object named "RewardAds" and requests a video, and showWindow fills the
/// captions from TextFactory and opens the window half a second later. onOk plays the video, while
/// onCancel reports false to the callback given through setCb. A finished video starts a
/// five-second counter and then reports true, and a failed one reports false. The flags _shown,
/// _done and _locked stop the shared open/close animation, the counter and the callback from
/// running twice.
/// </summary>
[System.Serializable]
public class RespawnAds : UnityEngine.MonoBehaviour
{
    public virtual void Awake()
    {
        // Marks the object to persist across scene loads, so its callback and flags are kept when
        // a new scene loads.
        UnityEngine.Object.DontDestroyOnLoad(this.gameObject);
        return;
    }

    public virtual void Start()
    {
        return;
    }

    public virtual void requestAds()
    {
        // Cleared first so that onVideoDone for this request starts the counter.
        this._done = false;
        RewardAds rewardAds = (RewardAds)UnityEngine.GameObject.Find("RewardAds").GetComponent(typeof(RewardAds));
        // cleanUp is called before the three handlers are added, and again wherever a round ends.
        rewardAds.cleanUp();
        rewardAds.onVideoDone += new RewardAds.Action(this.onVideoDone);
        rewardAds.onVideoNotAvailable += new RewardAds.Action(this.onVideoFailed);
        rewardAds.onVideoAvailable += new RewardAds.Action(this.onVideoAvailable);
        rewardAds.requestRespawnAds();
    }

    public virtual void showWindow()
    {
        // Unlocks the buttons so that the first of onOk or onCancel takes effect for this showing.
        this._locked = false;
        this.StartCoroutine(this._show());
    }

    public virtual bool isAvailable()
    {
        return this._videoAvailable;
    }

    public virtual System.Collections.IEnumerator _show()
    {
        // Records that the animation is about to open, so that onVideoFailed and showCounter know
        // it still needs one matching close.
        this._shown = true;
        UnityEngine.Transform bg = this.transform.Find("bg");
        UnityEngine.GameObject caption1Object = bg.Find("caption1").gameObject;
        UnityEngine.GameObject caption2Object = bg.Find("caption2").gameObject;
        UnityEngine.UI.Text caption1 = (UnityEngine.UI.Text)caption1Object.GetComponent(typeof(UnityEngine.UI.Text));
        caption1.text = TextFactory.getinstance().GetMsg(SK_TextFactory.ID_MY_BACK_UP);
        UnityEngine.UI.Text caption2 = (UnityEngine.UI.Text)caption2Object.GetComponent(typeof(UnityEngine.UI.Text));
        caption2.text = TextFactory.getinstance().GetMsg(SK_TextFactory.ID_MY_REVIVE);
        UnityEngine.Transform watch = bg.Find("watch");
        UnityEngine.Transform cancel = bg.Find("cancel");
        UnityEngine.UI.Text watchText = (UnityEngine.UI.Text)watch.Find("Text").GetComponent(typeof(UnityEngine.UI.Text));
        UnityEngine.UI.Text cancelText = (UnityEngine.UI.Text)cancel.Find("Text").GetComponent(typeof(UnityEngine.UI.Text));
        watchText.text = TextFactory.getinstance().GetMsg(SK_TextFactory.ID_MY_GO);
        cancelText.text = TextFactory.getinstance().GetMsg(SK_TextFactory.ID_MY_PEACE_OUT);
        this._done = false;
        // Any exception from the tween call after the half-second wait is caught and ignored, so
        // the coroutine simply ends.
        yield return new UnityEngine.WaitForSeconds(0.5f);

        try
        {
            this.EasyTweenStart.OpenCloseObjectAnimation();
        }
        catch 
        {
        }
    }

    public virtual void onOk()
    {
        // Once a button has been handled, further presses are ignored until showWindow unlocks
        // again.
        if (this._locked)
        {
            return;
        }
        else
        {
            // isAvailable then reports false until RewardAds raises onVideoAvailable again.
            this._videoAvailable = false;
            this._locked = true;
            this.showAds();
            return;
        }
    }

    public virtual void onCancel()
    {
        if (this._locked)
        {
            return;
        }
        else
        {
            this._locked = true;
            // Has no null check, so setCb must have been called before the player can cancel.
            this._cb.Call(new object[] {false});
            this.hideWindow();
            RewardAds rewardAds = (RewardAds)UnityEngine.GameObject.Find("RewardAds").GetComponent(typeof(RewardAds));
            rewardAds.cleanUp();
            return;
        }
    }

    public virtual void setCb(object cb)
    {
        object callable = cb;
        // Boo callables pass through unchanged, and any other object is converted by the Boo
        // runtime.
        if (!(cb is Boo.Lang.ICallable))
        {
            callable = Boo.Lang.Runtime.RuntimeServices.Coerce(callable, typeof(Boo.Lang.ICallable));
        }
        this._cb = (Boo.Lang.ICallable)callable;
    }

    public virtual void hideWindow()
    {
        this.EasyTweenStart.OpenCloseObjectAnimation();
    }

    public virtual void showAds()
    {
        // The window closes below, before a failing video can close it a second time.
        this._shown = false;
        RewardAds rewardAds = (RewardAds)UnityEngine.GameObject.Find("RewardAds").GetComponent(typeof(RewardAds));
        rewardAds.playRespawnVideo();

        try
        {
            this.EasyTweenStart.OpenCloseObjectAnimation();
        }
        catch 
        {
        }
    }

    public virtual System.Collections.IEnumerator TmpTimer()
    {
        yield return new UnityEngine.WaitForSeconds(3);
        this.onVideoDone();
    }

    private void onVideoAvailable()
    {
        this._videoAvailable = true;
    }

    public virtual void onVideoDone()
    {
        // A second done event for the same round returns here, so the counter and the true result
        // happen once.
        if (this._done)
        {
            return;
        }
        else
        {
            this._done = true;
            RewardAds rewardAds = (RewardAds)UnityEngine.GameObject.Find("RewardAds").GetComponent(typeof(RewardAds));
            rewardAds.cleanUp();
            this.StartCoroutine(this.showCounter());
            return;
        }
    }

    public virtual void onVideoFailed()
    {
        this._videoAvailable = false;
        // Checked because showCounter sets _cb to null after reporting, so a later failure reports
        // nothing.
        if (this._cb != null)
        {
            this._cb.Call(new object[] {false});
        }

        RewardAds rewardAds = (RewardAds)UnityEngine.GameObject.Find("RewardAds").GetComponent(typeof(RewardAds));
        rewardAds.cleanUp();
        // When showAds has already closed the window, _shown is false and the window is left
        // alone.
        if (!this._shown)
        {
            return;
        }
        else
        {
            this._shown = false;

            try
            {
                this.EasyTweenStart.OpenCloseObjectAnimation();
            }
            catch 
            {
            }

            return;
        }
    }

    public virtual System.Collections.IEnumerator showCounter()
    {
        UnityEngine.UI.Text counter = (UnityEngine.UI.Text)this.counterTween.transform.Find("bg").Find("caption").GetComponent(typeof(UnityEngine.UI.Text));
        // Shows 0 through 4, one value per second, calling the counter's animation once for each
        // value, about five seconds in all.
        for (int i = 0; i < 5; i++)
        {
            counter.text = i.ToString();
            this.counterTween.OpenCloseObjectAnimation();
            yield return new UnityEngine.WaitForSeconds(1);
        }

        // This same call both opens and closes the window, so every open needs exactly one
        // matching close: only a window still open (not closed by showAds) is closed here.
        if (this._shown)
        {
            this._shown = false;
            this.EasyTweenStart.OpenCloseObjectAnimation();
        }
        // Resets the round so that the next requestAds and onVideoAvailable start from a clean
        // state.
        this._done = false;
        this._videoAvailable = false;
        if (this._cb == null)
        {
            yield break;
        }
        else
        {
            this._cb.Call(new object[] {true});
            // Cleared after one call, so each round needs a new setCb before it can report again.
            this._cb = null;
            yield break;
        }
    }

    public virtual void Main()
    {
    }

    /// <summary>
    /// Receives one bool: true after the counter completes, false on cancel or failure.
    /// </summary>
    private Boo.Lang.ICallable _cb;

    private bool _videoAvailable;

    /// <summary>
    /// Set by the first done event in a round, and cleared by requestAds, _show and showCounter.
    /// </summary>
    private bool _done;

    public EasyTween EasyTweenStart;

    public EasyTween counterTween;

    private bool _shown;

    /// <summary>
    /// True from the first button press until the next showWindow.
    /// </summary>
    private bool _locked;
}
