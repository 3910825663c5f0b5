/*
 * Checks the display widgets on their own, outside a running battle: button states, a selection
 * group, a slider, the loading overlay, listener removal, callbacks, the child tree and symbol
 * loading. Widgets are built from MetaDisplayObject data with Loaded. They are driven by
 * dispatching MouseEvents straight to an object through Send, or by calling onEnterFrame by hand,
 * so no Host frames are advanced.
 */
using System.Collections.Generic;
using UnityEngine;
using Dalmeno;

[Collection("Unity")]
public class DisplayTests
{
    // A button symbol as the data gives it: its frame labels only.
    static MetaDisplayObject ButtonMeta(string name = "")
    {
        // Frames 1 to 5 are up, over, down, out and selected, each with a stop, so a jump to a
        // state stays there.
        return new MetaDisplayObject
        {
            name = name,
            totalFrames = 5,
            labels = new Dictionary<string, int> { { "up", 1 }, { "over", 2 }, { "down", 3 }, { "out", 4 }, { "selected", 5 } },
            stops = new List<int> { 1, 2, 3, 4, 5 },
        };
    }

    static T Loaded<T>(T clip, MetaDisplayObject meta) where T : MovieClip
    {
        // Returns the same clip with its own type so it can sit inside array initializers.
        clip.LoadFromMeta(meta);
        return clip;
    }

    static void Send(DisplayObject d, string type)
    {
        // The event goes to the object itself, with no hit test.
        d.dispatchEvent(new MouseEvent(type));
    }

    [Fact]
    public void ButtonShowsMouseStatesAndHoldsWhenCanGotoIsOff()
    {
        Host.Reset();
        Button b = Loaded(new Button(), ButtonMeta());
        Send(b, MouseEvent.MOUSE_OVER);
        Assert.Equal(2, b.currentFrame);
        // Over goes to frame 2, and two enter-frames leave it there.
        b.onEnterFrame();
        b.onEnterFrame();
        Assert.Equal(2, b.currentFrame);
        Send(b, MouseEvent.MOUSE_DOWN);
        Assert.Equal(3, b.currentFrame);
        Send(b, MouseEvent.MOUSE_UP);
        // Mouse up returns to up (frame 1), not to over.
        Assert.Equal(1, b.currentFrame);
        Send(b, MouseEvent.MOUSE_OUT);
        Assert.Equal(4, b.currentFrame);

        // With canGoto off, over and down leave the frame on out (frame 4).
        b.canGoto = false;
        Send(b, MouseEvent.MOUSE_OVER);
        Send(b, MouseEvent.MOUSE_DOWN);
        Assert.Equal(4, b.currentFrame);
        Assert.False(b.buttonMode);
    }

    [Fact]
    public void ButtonSelectGroupKeepsOneSelectionAndWraps()
    {
        Host.Reset();
        ButtonSelect[] btns = { Loaded(new ButtonSelect(), ButtonMeta()), Loaded(new ButtonSelect(), ButtonMeta()), Loaded(new ButtonSelect(), ButtonMeta()) };
        ButtonSelectGroup group = new ButtonSelectGroup();
        foreach (ButtonSelect b in btns)
            group.AddButton(b);
        // Adding a button already in the group doesn't grow it.
        group.AddButton(btns[0]);
        Assert.Equal(3, group.length);

        group.SelectButton(btns[2]);
        // Next from the last button wraps to the first. The new selection shows frame 5, and the
        // old one drops back to frame 1 and is unselected.
        group.SelectNext();
        Assert.Same(btns[0], group.selectedButton);
        Assert.Equal(5, btns[0].currentFrame);
        Assert.Equal(1, btns[2].currentFrame);
        Assert.False(btns[2].isSelected);

        group.SelectPrev();
        Assert.Same(btns[2], group.selectedButton);

        ButtonSelect stranger = Loaded(new ButtonSelect(), ButtonMeta());
        // A button outside the group isn't selected, and the selection stays where it was.
        group.SelectButton(stranger);
        Assert.Same(btns[2], group.selectedButton);
        Assert.False(stranger.isSelected);

        // An emptied group has no selection to move.
        group.Clear();
        group.SelectNext();
        Assert.Null(group.selectedButton);
    }

    [Fact]
    public void SliderDraggedSetsItsFrameAndCallsBack()
    {
        Host.Reset();
        Stage stage = new Stage();
        // With 11 frames over width 100, the slider starts full on frame 11. A press at mouseX 50
        // is halfway: frame 1 + 0.5 * 10 = 6.
        MovieClip visual = Loaded(new MovieClip(), new MetaDisplayObject { totalFrames = 11, width = 100 });
        stage.addChild(visual);
        int calls = 0;
        Slider slider = new Slider(visual, new Callback(() => calls++));
        Assert.Equal(11, visual.currentFrame);

        stage.mouseX = 50;
        Send(visual, MouseEvent.MOUSE_DOWN);
        Assert.Equal(6, visual.currentFrame);
        Assert.Equal(1, calls);

        stage.mouseX = 250;
        // While dragging, moves come from the stage. At 250, past the width, prct clamps to 1 and
        // the frame to 11.
        Send(stage, MouseEvent.MOUSE_MOVE);
        Assert.Equal(1.0, slider.prct);
        Assert.Equal(11, visual.currentFrame);
        Assert.Equal(2, calls);

        // After mouse up, moves change neither the frame nor the call count.
        Send(stage, MouseEvent.MOUSE_UP);
        stage.mouseX = 0;
        Send(stage, MouseEvent.MOUSE_MOVE);
        Assert.Equal(11, visual.currentFrame);
        Assert.Equal(2, calls);
    }

    [Fact]
    public void LoadingShowerFadesInOnStageOutOnHideAndStopsOnceRemoved()
    {
        Host.Reset();
        Stage stage = new Stage();
        MovieClip root = new MovieClip();
        stage.addChild(root);
        LoadingShower shower = new LoadingShower();
        // Show adds the overlay as root's last child, centred at 720 / 2, with a back as wide as
        // the screen.
        shower.Show(root, 720, 480);
        MovieClip screen = (MovieClip)root.lastChild;
        Assert.Equal(360f, shower.centerMc.x);
        Assert.Equal(720f, shower.back.width);

        // Each enter-frame adds 0.1 alpha: 3 frames give 0.3, and 10 more cap it at 1.
        for (int i = 0; i < 3; i++)
            screen.onEnterFrame();
        Assert.Equal(0.3, screen.alpha, 3);
        for (int i = 0; i < 10; i++)
            screen.onEnterFrame();
        Assert.Equal(1f, screen.alpha);

        // Hide takes 0.1 a frame off: after 5 frames it is still visible, and after 10 alpha is 0
        // and it hides.
        shower.Hide();
        for (int i = 0; i < 5; i++)
            screen.onEnterFrame();
        Assert.True(screen.visible);
        for (int i = 0; i < 5; i++)
            screen.onEnterFrame();
        Assert.Equal(0f, screen.alpha);
        Assert.False(screen.visible);

        // Shown again, it starts from 0 and reaches 0.1. Once removed from root, a further frame
        // changes nothing and the listener is gone.
        shower.Show(root, 720, 480);
        screen.onEnterFrame();
        root.removeChild(screen);
        screen.onEnterFrame();
        Assert.Equal(0.1, screen.alpha, 3);
        Assert.False(screen.hasEventListener(FlashEvent.ENTER_FRAME));
    }

    [Fact]
    public void ListenerRemovedWithANewWrapperNoLongerFires()
    {
        Host.Reset();
        ButtonSelect b = Loaded(new ButtonSelect(), ButtonMeta());
        b.toggleButtonMode = true;
        // Setting toggle mode twice must not add a second listener. Each press toggles once:
        // selected (5), then up (1), then selected again.
        b.toggleButtonMode = true;
        Send(b, MouseEvent.MOUSE_DOWN);
        Assert.Equal(5, b.currentFrame);
        Send(b, MouseEvent.MOUSE_DOWN);
        Assert.Equal(1, b.currentFrame);
        Send(b, MouseEvent.MOUSE_DOWN);
        Assert.True(b.isSelected);

        // Turning toggle mode off must remove the listener even though the removal wraps it anew.
        // After Destroy, neither down nor out change the selection or frame.
        b.toggleButtonMode = false;
        b.Destroy();
        Send(b, MouseEvent.MOUSE_DOWN);
        Send(b, MouseEvent.MOUSE_OUT);
        Assert.True(b.isSelected);
        Assert.Equal(5, b.currentFrame);
        Assert.False(b.hasMouseEvent);
    }

    [Fact]
    public void CallbackFormsPassTheirArgumentAndXMLCallbackIgnoresEvents()
    {
        Host.Reset();
        List<int> got = new List<int>();
        // The argument 7 reaches got both through DoCallback and as an event listener. The
        // XMLCallback's onEvent adds nothing, so 8 never appears.
        Callback c = new Callback(got.Add, 7);
        c.DoCallback();
        c.onEvent(null);
        new XMLCallback(new IntCallable(got.Add), null, new UnityScript.Lang.Array(8)).onEvent(null);
        new Callback(() => got.Add(9)).DoCallback();
        Assert.Equal(new[] { 7, 7, 9 }, got);
    }

    // The tree rules the widgets rest on: a re-added child goes on top without leaving the stage,
    // a subtree joining or leaving the stage tells every node in it, and a mouse event bubbles up.
    [Fact]
    public void TreeOrdersChildrenAndTellsSubtreesAboutTheStage()
    {
        Host.Reset();
        Stage stage = new Stage();
        MovieClip screen = new MovieClip();
        MovieClip a = new MovieClip();
        MovieClip b = new MovieClip();
        screen.addChild(a);
        screen.addChild(b);
        List<string> seen = new List<string>();
        a.addEventListener(FlashEvent.ADDED_TO_STAGE, new FlashEventCallable(e => seen.Add("a+")));
        b.addEventListener(FlashEvent.REMOVED_FROM_STAGE, new FlashEventCallable(e => seen.Add("b-")));
        stage.addEventListener(MouseEvent.MOUSE_DOWN, e => seen.Add("stage down"));

        // Joining the stage sends a its added event. Re-adding a to the same parent moves it last
        // without a second event, so seen holds one "a+".
        stage.addChild(screen);
        screen.addChild(a);
        Assert.Same(a, screen.lastChild);
        Assert.Same(b, a.prevSibling);
        Assert.Null(b.prevSibling);
        // The down on a bubbles to the stage's listener.
        Send(a, MouseEvent.MOUSE_DOWN);
        // Removing the screen tells b it left the stage and clears a's stage.
        stage.removeChild(screen);
        Assert.Null(a.stage);
        Assert.Equal(new[] { "a+", "stage down", "b-" }, seen);
    }

    // Symbol data: a child naming a class with no symbol of its own gets that class loaded from the
    // entry; others become plain objects of their kind. The timeline loops while playing.
    [Fact]
    public void LoadFromMetaBuildsNamedChildrenAndTheTimelineRuns()
    {
        Host.Reset();
        // The named child with className ButtonSelect becomes a ButtonSelect with its own x and 5
        // frames. A child of kind "text" becomes a TextField, and LB_PART is found by class name.
        MetaDisplayObject btn = ButtonMeta("btnHigh");
        btn.className = "ButtonSelect";
        btn.x = 10;
        MovieClip clip = Loaded(new MovieClip(), new MetaDisplayObject
        {
            totalFrames = 3,
            labels = new Dictionary<string, int> { { "end", 3 } },
            children = { btn, new MetaDisplayObject { name = "txt", kind = "text" }, new MetaDisplayObject { className = "LB_PART", name = "part" } },
        });

        ButtonSelect b = clip.getChildByName("btnHigh") as ButtonSelect;
        Assert.NotNull(b);
        Assert.Equal(10f, b.x);
        Assert.Equal(5, b.totalFrames);
        Assert.IsType<TextField>(clip.getChildByName("txt"));
        Assert.Same(clip.getChildByName("part"), clip.getChildByClassName("LB_PART"));

        // Playing from the last frame wraps to frame 1. An unknown label leaves the frame as it
        // is, and after stop an enter-frame doesn't move it.
        clip.gotoAndPlay("end");
        clip.onEnterFrame();
        Assert.Equal(1, clip.currentFrame);
        clip.gotoAndPlay("no such label");
        clip.stop();
        clip.onEnterFrame();
        Assert.Equal(1, clip.currentFrame);
    }
}
