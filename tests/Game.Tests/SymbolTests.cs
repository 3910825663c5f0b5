/*
 * Checks that animations built by an AnimationManager over SK_AnimationFactory carry the nested
 * clips, frame counts, labels and end callbacks the game's views rely on. Each test gets its
 * manager from Animations(), which resets Host first, so no display state from another test is
 * seen. The class is in the "Unity" collection, so it does not run in parallel with other tests
 * that share the host.
 */
using UnityEngine;
using Dalmeno;

[Collection("Unity")]
public class SymbolTests
{
    /// <summary>
    /// Resets Host before building the manager. Calling this a second time inside one test resets
    /// the host again, so it is called only after the test is done with any earlier animation.
    /// </summary>
    static AnimationManager Animations()
    {
        Host.Reset();
        return new AnimationManager(new SK_AnimationFactory());
    }

    [Fact]
    public void OptionsScreenSymbolHasWhatOptionsScreenLooksUp()
    {
        // The options screen must come back as its own OPTIONS_SCREEN subclass with 32 frames, not
        // as a plain FlashAnimation.
        FlashAnimation options = Animations().CreateAnimation(SK_AnimationFactory.ID_OPTIONS_SCREEN);

        Assert.IsType<OPTIONS_SCREEN>(options);
        Assert.Equal(32, options.totalFrames);
        // The volume, language, title, slider and quality controls are children of the "panel"
        // clip, so they are looked up on it. cancelBtn and openBtn are direct children of the
        // screen.
        MovieClip panel = options.getChildByName("panel") as MovieClip;
        foreach (string name in new[] { "lessMusicVolume", "moreMusicVolume", "lessSFXVolume", "moreSFXVolume", "prevLanguage", "nextLanguage" })
            Assert.IsAssignableFrom<ButtonSelect>(panel.getChildByName(name));
        Assert.IsType<BTN_CANCEL>(options.getChildByName("cancelBtn"));
        Assert.IsType<BTN_OPTION>(options.getChildByName("openBtn"));
        Assert.IsType<TextField>(panel.getChildByName("langTxt0"));
        Assert.IsType<TextField>(panel.getChildByName("langTxt1"));
        Assert.Equal(2, ((MovieClip)panel.getChildByName("titleMc")).totalFrames);
        Assert.True(((MovieClip)panel.getChildByName("sfxSlider")).totalFrames > 1);
        Assert.True(((MovieClip)panel.getChildByName("musicSlider")).width > 0);
        MovieClip quality = panel.getChildByName("qualityView") as MovieClip;
        ButtonSelect high = quality.getChildByName("btnHigh") as ButtonSelect;
        // Select() moves the button to the frame whose label is "selected". The labels dictionary
        // maps a label name to its frame number.
        high.Select();
        Assert.Equal(high.labels["selected"], high.currentFrame);
    }

    [Fact]
    public void HeroPartsAreFoundByClassNameInsideTheTorso()
    {
        FlashAnimation hero = Animations().CreateAnimation(SK_AnimationFactory.ID_HERO_SHOOTING);

        // getChildByClassName matches the symbol's class rather than the instance name. Here it
        // reaches down torso, then gun, then gun type, then gun body.
        MovieClip torso = hero.getChildByClassName("HERO_TORSO_VISE") as MovieClip;
        Assert.IsType<HERO_TORSO_VISE>(torso);
        MovieClip gunType = ((MovieClip)torso.getChildByClassName("HERO_GUN_VISE")).getChildByClassName("HERO_GUNTYPE") as MovieClip;
        Assert.NotNull(gunType.getChildByName("gunEnd"));
        Assert.Equal(10, ((MovieClip)gunType.getChildByClassName("HERO_GUN_BODY")).totalFrames);
        Assert.NotNull(hero.getChildByClassName("HERO_FEET_02"));
        // The rolling pose has no torso symbol, so the lookup gives null. This uses a fresh
        // manager, which resets the host after all the checks on the shooting hero.
        Assert.Null(Animations().CreateAnimation(SK_AnimationFactory.ID_HERO_ROLLING).getChildByClassName("HERO_TORSO_VISE"));
    }

    [Fact]
    public void EndCallbackFiresOnceWhenTheLastFrameIsReached()
    {
        FlashAnimation anim = Animations().CreateAnimation(SK_AnimationFactory.ID_FX_BLOOD01);
        int calls = 0;
        anim.AddEndCallback(new Callback(() => calls++));
        // At speed 0.5 each onEnterFrame advances half a frame, so going from frame 1 to the last
        // frame takes 2 × (totalFrames − 1) calls. For 10 frames that is 18 calls: the loop runs
        // 17 without a callback, and the 18th reaches frame 10 and fires it.
        anim.speed = 0.5f;

        for (int i = 0; i < 2 * (anim.totalFrames - 1) - 1; i++)
            anim.onEnterFrame();
        Assert.Equal(0, calls);
        anim.onEnterFrame();
        Assert.Equal(anim.totalFrames, anim.currentFrame);
        Assert.Equal(1, calls);

        // Many more frames past the end must not fire the callback again: it fires once only.
        for (int i = 0; i < 4 * anim.totalFrames; i++)
            anim.onEnterFrame();
        Assert.Equal(1, calls);
    }

    [Fact]
    public void StoppedAnimationCallsNoEndCallback()
    {
        FlashAnimation anim = Animations().CreateAnimation(SK_AnimationFactory.ID_FX_BLOOD01);
        int calls = 0;
        anim.AddEndCallback(new Callback(() => calls++));
        // gotoAndStop parks the clip one frame before the end. A stopped clip does not advance, so
        // the callback waits until play() lets the next frame reach the last one.
        anim.gotoAndStop(anim.totalFrames - 1);

        anim.onEnterFrame();
        Assert.Equal(0, calls);
        anim.play();
        anim.onEnterFrame();
        Assert.Equal(1, calls);
    }

    [Fact]
    public void AssetsOfAGroupTakeTheFrame()
    {
        FlashAnimation soldier = Animations().CreateAnimation(SK_AnimationFactory.ID_SOLDIER_STANDING);
        // Both groups are registered with an empty name. SetFrameOfAssets then moves only the
        // clips of the TORSO group, and the gun clips stay on frame 1.
        soldier.AddAnimationAssetGroup(string.Empty, EnemyGunnerView.TORSO_ASSET);
        soldier.AddAnimationAssetGroup(string.Empty, EnemyGunnerView.GUN_ASSET);

        soldier.SetFrameOfAssets(45, EnemyGunnerView.TORSO_ASSET);

        Assert.Equal(45, ((MovieClip)soldier.getChildByClassName("SOLDIERENEMY_TORSO_VISE")).currentFrame);
        Assert.Equal(1, ((MovieClip)soldier.getChildByClassName("SOLDIERENEMY_GUNTYPE")).currentFrame);
        Assert.Equal(1, ((MovieClip)soldier.getChildByClassName("SOLDIERENEMY_GUN_VISE")).currentFrame);
    }
}
