/*
 * Shows a live input readout on screen. Each GUI pass builds one text block with the values of ten
 * named input axes, the pressed state of six buttons whose input names come from KeyManager, and a
 * pass counter, then draws it in a text field.
 */
using UnityEngine;
using System;
using Boo.Lang;
using Boo.Lang.Runtime;

[Serializable]
public class GameControllerUITest : MonoBehaviour
{
    public int cpt;

    public GameControllerUITest()
    {
    }

    // Use this for initialization
    public virtual void Start()
    {
    }

    public virtual void OnGUI()
    {
        // cpt counts OnGUI calls, which Unity can make several times per frame, so it is not a
        // frame count.
        cpt++;
        string text = string.Empty;
        text = text + AxisToStr("Axis1");
        text = text + AxisToStr("Axis2");
        text = text + AxisToStr("Axis3");
        text = text + AxisToStr("Axis4");
        text = text + AxisToStr("Axis5");
        text = text + AxisToStr("Axis6");
        text = text + AxisToStr("Axis7");
        text = text + AxisToStr("Axis8");
        text = text + AxisToStr("Axis9");
        text = text + AxisToStr("Axis10");
        text = text + BtnToStr("A", KeyManager.A);
        text = text + BtnToStr("B", KeyManager.B);
        text = text + BtnToStr("X", KeyManager.X);
        text = text + BtnToStr("Y", KeyManager.Y);
        text = text + BtnToStr("SELECT", KeyManager.SELECT);
        text = text + BtnToStr("START", KeyManager.START);
        text = text + cpt;
        GUI.TextField(new Rect(30f, 70f, 800f, 600f), text);
    }

    public virtual string AxisToStr(object key)
    {
        string text = "Axis " + key + ":";
        // Keys that are not strings are coerced to a string through the Boo runtime before the
        // axis lookup.
        return text + Input.GetAxis((!(key is string)) ? ((string) RuntimeServices.Coerce(key, typeof(string))) : ((string) key)) + "\n";
    }

    public virtual string BtnToStr(string varName, string key)
    {
        // The button state is written as the literal text true or false.
        return "Btn " + varName + ":" + ((!Input.GetButton(key)) ? "false" : "true") + "\n";
    }

    public virtual void Main()
    {
    }
}
