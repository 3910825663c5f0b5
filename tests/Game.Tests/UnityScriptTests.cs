/*
 * Runs the MonoBehaviour scripts RotateObject, xbox360_Controller_Setup, GameControllerUITest and
 * InitGame through Host's frame loop and checks their transforms, fields, GUI text and logged
 * errors. The constructor resets Host, so each test starts with no objects, input or resources
 * path left from another. Input set with SetButton or SetAxis is read by the scripts on the
 * following Host.Frame calls, and FrameTime is the per-frame time used to predict how far an
 * object turns.
 */
using System;
using System.IO;
using UnityEngine;

// The first commit's UnityScript behaviours, run by the stand-in's player loop.
[Collection("Unity")]
public class UnityScriptTests
{
	public UnityScriptTests()
	{
		Host.Reset();
	}

	/// <summary>
	/// The yaw in degrees of the local rotation, used to measure how far a script turned its
	/// object.
	/// </summary>
	static float Yaw(Component c)
	{
		return c.transform.localRotation.eulerAngles.y;
	}

	[Fact]
	public void RotateObjectTurnsAndTheBumpersSetItsSpin()
	{
		RotateObject r = new GameObject("spinner").AddComponent<RotateObject>();
		Host.Frame();
		// On its first frame, before any bumper is pressed, the object turns by exactly FrameTime
		// degrees.
		Assert.Equal(Host.FrameTime, Yaw(r), 3);

		// The press is read after the turn, so the new spin shows from the next frame.
		Host.SetButton("LtBumpers", true);
		Host.Frames(2);
		Assert.Equal(1, r.spin);
		Assert.Equal(1 + 3 * Host.FrameTime, Yaw(r), 3);

		Host.SetButton("LtBumpers", false);
		Host.SetButton("RtBumpers", true);
		Host.Frame();
		Assert.Equal(-1, r.spin);

		// Releasing sets -0.1, which the int spin holds as 0: the object stops.
		Host.SetButton("RtBumpers", false);
		Host.Frame();
		Assert.Equal(0, r.spin);
	}

	[Fact]
	public void PadMovesTheObjectFasterEachHeldFrame()
	{
		xbox360_Controller_Setup pad = new GameObject("pad").AddComponent<xbox360_Controller_Setup>();
		Host.Frame();
		Host.SetAxis("DPadHorizontal", 1);
		Host.Frames(10);
		// accelX starts at 0.001 and grows by 0.002 for each held frame: after 10 frames it is
		// 0.001 + 10 × 0.002 = 0.021. Each frame the position moves by accelX before it grows,
		// which gives the sum below.
		Assert.Equal(0.021f, pad.accelX, 4);
		// 0.001 + 0.003 + ... + 0.019
		Assert.Equal(0.1f, pad.transform.position.x, 4);

		// One frame with the axis back at 0 resets accelX to its starting 0.001.
		Host.SetAxis("DPadHorizontal", 0);
		Host.Frame();
		Assert.Equal(0.001f, pad.accelX, 4);
	}

	[Fact]
	public void PadTurnsNoFasterThanTheAxis()
	{
		xbox360_Controller_Setup pad = new GameObject("pad").AddComponent<xbox360_Controller_Setup>();
		Host.SetAxis("Rotation", 1);
		// After 30 held frames accelR has reached 1, the axis value. One more frame then turns the
		// object by exactly 1 degree.
		Host.Frames(30);
		float before = Yaw(pad);
		Host.Frame();
		Assert.Equal(1, pad.accelR);
		Assert.Equal(1, Yaw(pad) - before, 3);
	}

	[Fact]
	public void ControllerTestScreenReportsTheAxesAndButtonsItReads()
	{
		GameControllerUITest ui = new GameObject("ui").AddComponent<GameControllerUITest>();
		Host.SetAxis("Axis3", 0.5f);
		Host.SetButton(KeyManager.A, true);
		Host.Frame();
		string text = Host.guiTexts[0];
		// Each axis prints as "Axis name:value" and each button as "Btn name:true|false", each
		// ending in a newline. An axis that was never set reads 0, and the text ends with a final
		// line "1".
		Assert.Contains("Axis Axis1:0\n", text);
		Assert.Contains("Axis Axis3:0.5\n", text);
		Assert.Contains("Btn A:true\n", text);
		Assert.EndsWith("\n1", text);

		// A key that is not a string names the axis by its text.
		Host.SetAxis("7", 1);
		Assert.Equal("Axis 7:1\n", ui.AxisToStr(7));
	}

	/// <summary>
	/// The component named in the prefab file written below. Its static counter shows how many
	/// instances were awakened, so the test sets it to zero before using it.
	/// </summary>
	public class FlashManagerProbe : MonoBehaviour
	{
		public static int awakened;

		public void Awake()
		{
			awakened++;
		}
	}

	[Fact]
	public void InitGameInstantiatesTheFlashManagerPrefab()
	{
		string dir = Directory.CreateTempSubdirectory().FullName;
		// The prefab file holds only the probe's full type name. Loading it from
		// Host.resourcesPath and instantiating it must give one "FlashManager(Clone)" object
		// carrying the probe.
		File.WriteAllText(Path.Combine(dir, "FlashManager.prefab"), typeof(FlashManagerProbe).FullName + "\n");
		Host.resourcesPath = dir;
		FlashManagerProbe.awakened = 0;
		new GameObject("init").AddComponent<InitGame>();
		Host.Frame();
		Assert.Equal(1, FlashManagerProbe.awakened);
		Assert.NotNull(GameObject.Find("FlashManager(Clone)").GetComponent<FlashManagerProbe>());
	}

	[Fact]
	public void WithoutThePrefabInitGameFailsAndTheFramesGoOn()
	{
		// An empty directory, so no prefab is found and Instantiate is handed null.
		Host.resourcesPath = Directory.CreateTempSubdirectory().FullName;
		new GameObject("init").AddComponent<InitGame>();
		RotateObject r = new GameObject("spinner").AddComponent<RotateObject>();
		StringWriter log = new StringWriter();
		// Console.Error is swapped out to capture the logged exception. It is restored in finally
		// so later tests write to the real stream even if Frames throws.
		TextWriter err = Console.Error;
		Console.SetError(log);
		try
		{
			Host.Frames(2);
		}
		finally
		{
			Console.SetError(err);
		}
		Assert.Contains("ArgumentException: The Object you want to instantiate is null.", log.ToString());
		// The spinner still turned on both frames, so InitGame's exception did not stop the other
		// behaviours from updating.
		Assert.Equal(2 * Host.FrameTime, Yaw(r), 3);
	}
}
