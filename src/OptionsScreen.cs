/*
 * Runs an options overlay for sound and music volume, language choice and quality buttons, opened
 * by a button or the START key. Every handler writes into the shared SK_GamePrefs and then calls
 * Refresh, which pushes those prefs back into the sliders and language text, so the prefs hold the
 * state and the widgets only mirror it. Opening pauses the game, sets optionScreenIsOn, blocks
 * mouse input and shows the panel. Cancelling closes the screen, and the close callback saves
 * prefs, unpauses and hides the content.
 */
using System;
using UnityEngine;

[Serializable]
public class OptionsScreen : SK_Screen
{
    protected override int idleFrame { get { return 31; } }
    protected override int closeFrame { get { return 32; } }

    private Slider _soundSlider;
    private Slider _musicSlider;

    private QualityWidget _qualityWidget;

    public override void Init(MetaObject metaObject, Game context) {
        base.Init(metaObject, context);

        // A slider's callback runs the matching SetXFromSlider method, which writes its position
        // into prefs.
        _musicSlider = new Slider(musicSlider, new Callback(new ActionCallable(SetMusicVolumeFromSlider), this, null));
        _soundSlider = new Slider(sfxSlider, new Callback(new ActionCallable(SetSfxVolumeFromSlider), this, null));

        _qualityWidget = new QualityWidget(qualityView);

        cancelBtn.addEventListener(MouseEvent.MOUSE_DOWN, new MouseEventCallable(onClickCancel));
        InitOkBtn(cancelBtn);

        InitOkBtn(_qualityWidget.btnHigh);
        InitOkBtn(_qualityWidget.btnLow);
        InitOkBtn(_qualityWidget.btnMed);

        lessMusicVolume.addEventListener(MouseEvent.MOUSE_DOWN, new MouseEventCallable(onLessMusic));
        moreMusicVolume.addEventListener(MouseEvent.MOUSE_DOWN, new MouseEventCallable(onMoreMusic));

        lessSFXVolume.addEventListener(MouseEvent.MOUSE_DOWN, new MouseEventCallable(onLessSFX));
        moreSFXVolume.addEventListener(MouseEvent.MOUSE_DOWN, new MouseEventCallable(onMoreSFX));

        InitOkBtn(lessMusicVolume);
        InitOkBtn(moreMusicVolume);

        InitOkBtn(lessSFXVolume);
        InitOkBtn(moreSFXVolume);

        qualityView.visible = false;

        prevLanguage.addEventListener(MouseEvent.MOUSE_DOWN, new MouseEventCallable(onPrev));
        nextLanguage.addEventListener(MouseEvent.MOUSE_DOWN, new MouseEventCallable(onNext));

        openBtn.addEventListener(MouseEvent.MOUSE_DOWN, new MouseEventCallable(onOpen));

        InitOkBtn(prevLanguage);
        InitOkBtn(nextLanguage);
        InitOkBtn(openBtn);

        this.animation.playChildren = false;

        // Only openBtn is shifted, by the offsets ResolutionManager reports.
        int y = ResolutionManager.GetYOffsetUp() ;
        int x = ResolutionManager.GetXOffsetLeft() ;
        ResolutionManager.MoveDisplayObjectOf(openBtn, x, y);

        // Refresh needs the sliders and quality widget built above. Frame 1 is the closed state
        // that ShowIdle checks.
        Refresh();
        ShowContent(false);
        this.visual.gotoAndStop(1);
    }

    /// <summary>
    /// Buttons step by 10 and clamp to 0..100, so 95 + 10 gives 100. They do not switch the channel
    /// on, so while it is off the slider still shows 0.
    /// </summary>
    void onMoreSFX(MouseEvent event_sender) {
        gamePrefs.soundVolume += 10;
        if (gamePrefs.soundVolume > 100) gamePrefs.soundVolume = 100;
        Refresh();
    }

    void onLessSFX(MouseEvent event_sender) {
        gamePrefs.soundVolume -= 10;
        if (gamePrefs.soundVolume < 0) gamePrefs.soundVolume = 0;
        Refresh();
    }

    void onMoreMusic(MouseEvent event_sender) {
        gamePrefs.musicVolume += 10;
        if (gamePrefs.musicVolume > 100) gamePrefs.musicVolume = 100;
        Refresh();
    }

    /// <summary>
    /// START toggles the screen. The else binds to the inner if, so it cancels only when START is
    /// pressed off frame 1.
    /// </summary>
    public override void ShowIdle(MainGame context) {
        base.ShowIdle(context);
        if (KeyManager.isButtonPressed(KeyManager.START)) 
            if (visual.currentFrame == 1) onOpen (null);
            else onClickCancel(null);
    }

    void onLessMusic(MouseEvent event_sender) {
        gamePrefs.musicVolume -= 10;
        if (gamePrefs.musicVolume < 0) gamePrefs.musicVolume = 0;
        Refresh();
    }

    /// <summary>
    /// Converts prefs to slider fractions. A channel that is off shows 0 whatever its stored
    /// volume.
    /// </summary>
    void UpdateAll()
    {
        if (!gamePrefs.soundOn) _soundSlider.prct = 0;
        else _soundSlider.prct = gamePrefs.soundVolume / 100.0f;

        if (!gamePrefs.musicOn) _musicSlider.prct = 0;
        else _musicSlider.prct = gamePrefs.musicVolume / 100.0f;
    }

    /// <summary>
    /// Switching the channel on first makes UpdateAll show the dragged position rather than 0. A
    /// fraction of 0.734 is stored as 73.
    /// </summary>
    void SetSfxVolumeFromSlider() {
        gamePrefs.SetSoundOn(true);
        gamePrefs.soundVolume = Mathf.Round((float)(_soundSlider.prct * 100));
        UpdateAll();
    }

    void SetMusicVolumeFromSlider() {
        gamePrefs.SetMusicOn(true);
        gamePrefs.musicVolume = Mathf.Round((float)(_musicSlider.prct * 100));
        UpdateAll();
    }

    /// <summary>
    /// Does nothing while the game has options locked. Refresh runs before Open so the panel shows
    /// current prefs.
    /// </summary>
    public void onOpen(MouseEvent event_sender) {
        if (SK_Game.getinstance().optionsLocked) return;
        Refresh();

        Open(null);
        SK_Game.getinstance().optionScreenIsOn = true;
        SK_Game.getinstance().Pause(true);
        this.BlockMouseInput();
        ShowContent(true);
    }

    void onPrev(MouseEvent event_sender) {
        (FileManager.getinstance().gamePrefs as SK_GamePrefs).PrevLanguage();
        Refresh();
    }

    void onNext(MouseEvent event_sender) {
        (FileManager.getinstance().gamePrefs as SK_GamePrefs).NextLanguage();
        Refresh();
    }

   /// <summary>
   /// Clears the open flag and mouse block at once. Unpausing and saving happen only in the cancel
   /// callback, after the close.
   /// </summary>
   public override void Close(bool remove, Callback c, bool quickClose) {
        base.Close(remove, c, quickClose);
        SK_Game.getinstance().optionScreenIsOn = false;
        this.RemoveBlockMouseInput ();
    }


    void onClickCancel(MouseEvent event_sender) {
        Close(false, new Callback(new ActionCallable(onClosedByCancel), this, null), false);
    }

    /// <summary>
    /// Runs after the close finishes. It saves prefs externally before unpausing and hiding the
    /// panel.
    /// </summary>
    public virtual void onClosedByCancel() {
        FileManager.getinstance().SaveToExternalAPI();
        SK_Game.getinstance().Pause(false);
        ShowContent(false);
    }

    public override void Destroy() {
        base.Destroy();

        _soundSlider.Destroy();
        _musicSlider.Destroy();

        // Nulling the sliders means Refresh or UpdateAll must not run after Destroy.
        _soundSlider = null;
        _musicSlider = null;
    }

    public override void Refresh() {
        base.Refresh();

        _qualityWidget.Refresh();

        // Sliders take a fraction, so a volume of 70 shows as 0.7; a channel that is off shows 0.
        UpdateAll();
        _soundSlider.Refresh();
        _musicSlider.Refresh();

        // Both text fields show the same current language name.
        langTxt0.text = langTxt1.text = TextFactory.getinstance().language.fullName;
        
        titleMc.gotoAndStop(1);
    }

    public override FlashAnimation CreateVisual() { return AnimationManager.getinstance().CreateAnimation(SK_AnimationFactory.ID_OPTIONS_SCREEN); }

    /// <summary>
    /// cancelBtn is hidden with the panel. openBtn lives on visual and stays visible.
    /// </summary>
    public virtual void ShowContent(bool b) {
        panel.visible = b;
        cancelBtn.visible = b;
    }

    /// <summary>
    /// Each property searches children by name on every access and yields null if the child is
    /// missing or of another type.
    /// </summary>
    public MovieClip qualityView { get { return panel.getChildByName("qualityView") as MovieClip; } }
    public MovieClip sfxSlider { get { return panel.getChildByName("sfxSlider") as MovieClip; } }
    public MovieClip musicSlider { get { return panel.getChildByName("musicSlider") as MovieClip; } }

    public MovieClip lessMusicVolume { get { return panel.getChildByName("lessMusicVolume") as MovieClip; } }
    public MovieClip moreMusicVolume { get { return panel.getChildByName("moreMusicVolume") as MovieClip; } }

    public MovieClip lessSFXVolume { get { return panel.getChildByName("lessSFXVolume") as MovieClip; } }
    public MovieClip moreSFXVolume { get { return panel.getChildByName("moreSFXVolume") as MovieClip; } }

    public MovieClip cancelBtn { get { return visual.getChildByName("cancelBtn") as MovieClip; } }

    public MovieClip optionsMc { get { return panel.getChildByName("optionsMc") as MovieClip; } }

    public TextField langTxt0 { get { return panel.getChildByName("langTxt0") as TextField; } }
    public TextField langTxt1{ get { return panel.getChildByName("langTxt1") as TextField; } }

    public MovieClip nextLanguage { get { return panel.getChildByName("nextLanguage") as MovieClip; } }
    public MovieClip prevLanguage { get { return panel.getChildByName("prevLanguage") as MovieClip; } }

    public MovieClip openBtn { get { return visual.getChildByName("openBtn") as MovieClip; } }

    public MovieClip titleMc { get { return panel.getChildByName("titleMc") as MovieClip; } }

    private SK_GamePrefs gamePrefs { get{ return FileManager.getinstance().gamePrefs as SK_GamePrefs; }}
}
