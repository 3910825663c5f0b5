using System.Reflection;
using UnityEngine;
using Dalmeno;

[Collection("Unity")]
public class RenderTests
{
    // A stage with the root clip and two clips under it: a (100, 50, 80x40) listens for MOUSE_DOWN,
    // b (300, 200) listens for nothing.
    static MainGame main;
    static MovieClip a, b;
    static int downs;

    static MovieClip Clip(string name, float x, float y)
    {
        MovieClip mc = new MovieClip();
        mc.LoadFromMeta(new MetaDisplayObject { name = name, width = 80, height = 40 });
        mc.name = name;
        mc.x = x;
        mc.y = y;
        main.addChild(mc);
        return mc;
    }

    // The renderer as a component on the scene: its Start (run by the first frame) sets the stage
    // matrix, and it draws from the display object it is given.
    static DisplayObjectRenderer Build()
    {
        Host.Reset();
        Stage stage = new Stage();
        main = new MainGame();
        stage.addChild(main);
        a = Clip("a", 100, 50);
        b = Clip("b", 300, 200);
        downs = 0;
        a.addEventListener(MouseEvent.MOUSE_DOWN, e => downs++);
        DisplayObjectRenderer renderer = (DisplayObjectRenderer)new GameObject("FlashManager").AddComponent(typeof(DisplayObjectRenderer));
        renderer.displayObject = stage;
        Host.Frame();
        return renderer;
    }

    [Fact]
    public void DrawConcatenatesMovedClipsOnlyAndSizesMouseColliders()
    {
        DisplayObjectRenderer renderer = Build();
        renderer.Draw();
        Assert.Equal(-380, a.transform.concatenedMatrix.m03);
        Assert.Equal(270, a.transform.concatenedMatrix.m13);
        Assert.Equal(-180, b.transform.concatenedMatrix.m03);
        BoxCollider box = ColliderListener.GetColliderListener(a).boxCollider;
        Assert.Equal(new Vector3(-340, 250, 0), box.center);
        Assert.Equal(80, box.size.x);
        Assert.Equal(40, System.Math.Abs(box.size.y));
        Assert.Null(GameObject.Find("listeners_b"));

        a.x = 120;                 // moved: flagged for a rebuild
        b.transform.x = 999;       // changed without the flag: not rebuilt
        renderer.Draw();
        Assert.Equal(-360, a.transform.concatenedMatrix.m03);
        Assert.Equal(-180, b.transform.concatenedMatrix.m03);
        Assert.Equal(-320, ColliderListener.GetColliderListener(a).boxCollider.center.x);
    }

    [Fact]
    public void TextTurnsAndScalesWithItsTree()
    {
        DisplayObjectRenderer renderer = Build();
        TextField txt = new TextField();
        txt.text = "x";
        a.addChild(txt);
        a.rotation = 90;
        a.scaleX = 2;
        a.scaleY = 3;
        renderer.Draw();
        Transform t = txt.metaGo.transform;
        // A quarter turn clockwise on the screen is -90 (270) degrees about Unity's z.
        Assert.Equal(270, t.localRotation.eulerAngles.z, 2);
        Assert.Equal(2, t.localScale.x, 3);
        Assert.Equal(3, t.localScale.y, 3);
    }

    [Fact]
    public void MousePressReachesTheClipUnderItThroughKeyManager()
    {
        DisplayObjectRenderer renderer = Build();
        renderer.Draw();
        // A camera showing the 720x480 layout at one unit per layout pixel on a 1440x960 screen.
        GameObject cam = new GameObject("Main Camera");
        ((Camera)cam.AddComponent(typeof(Camera))).orthographicSize = 240;
        cam.transform.position = new Vector3(-120, 80, -10);
        Host.SetScreen(1440, 960);

        Host.SetMouse(1000, 100);  // layout (500, 430): on no clip with a listener
        Host.SetMouseButton(0, true);
        KeyManager.Update();
        Assert.Equal(0, downs);
        Host.Frame();
        Host.SetMouseButton(0, false);
        KeyManager.Update();
        Host.Frame();

        Host.SetMouse(280, 820);   // layout (140, 70): inside a
        Host.SetMouseButton(0, true);
        KeyManager.Update();
        Assert.Equal(1, downs);
    }

    [Fact]
    public void KeyManagerScalesTheMouseAndLetsGoOnDeactivate()
    {
        Build();
        KeyManager.Init(main);
        // Init runs once a process: the stage it listens on may be an earlier test's.
        Stage stage = (Stage)typeof(KeyManager).GetField("_stage", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        Host.SetScreen(1440, 960);
        Host.SetMouse(200, 100);
        Host.SetMouseButton(0, true);
        Host.Frame();
        KeyManager.Update();
        Assert.Equal(100, KeyManager.GetMousePos().x);
        Assert.Equal(430, KeyManager.GetMousePos().y);
        Assert.True(KeyManager.IsMouseDown());

        stage.dispatchEvent(new FlashEvent(FlashEvent.DEACTIVATE));
        Assert.False(KeyManager.IsMouseDown());
    }
}
