/*
 * Moves and turns the object from three input axes, each step growing the longer its axis is held
 * and resetting on release; pressing button A puts the attached Rigidbody to sleep.
 */
using System;

[Serializable]
public class xbox360_Controller_Setup : UnityEngine.MonoBehaviour
{
    public xbox360_Controller_Setup()
    {
    }
    /// <summary>
    /// Per-frame step multipliers, one per axis, kept between frames so a held input speeds up.
    /// </summary>
    public float accelX;
    public float accelZ;
    public float accelR;
    public virtual void Update()
    {
        float translationX = 0;
        float translationZ = 0;
        float rotation = 0;
        if (UnityEngine.Input.GetAxis("DPadHorizontal") != 0)
        {
            // From a reset, holding full right moves 0.001, then 0.003, then 0.005 units.
            translationX = UnityEngine.Input.GetAxis("DPadHorizontal") * accelX;
            accelX += 0.002f;
        }
        else
            accelX = 0.001f;

        if (UnityEngine.Input.GetAxis("DPadVDepth") != 0)
        {
            translationZ = UnityEngine.Input.GetAxis("DPadVDepth") * accelZ;
            accelZ += 0.002f;
        }
        else
            accelZ = 0.001f;

        if (UnityEngine.Input.GetAxis("Rotation") != 0)
        {
            rotation = UnityEngine.Input.GetAxis("Rotation") * accelR;
            accelR += 0.04f;
            // Only rotation has a cap, so its step never exceeds 1 times the axis value.
            if (accelR > 1)
                accelR = 1;

        }
        else
            accelR = 0.01f;

        // GetButtonDown is true only on the frame the button is pressed.
        if (UnityEngine.Input.GetButtonDown("ButtonA"))
        {
            GetComponent<UnityEngine.Rigidbody>().Sleep();
        }
        // Translate without a Space argument moves along the object's local axes.
        transform.Translate(translationX, 0, translationZ);
        transform.Rotate(0, rotation, 0);
    }
    public virtual void Main()
    {
    }
}
