/*
 * Spins its object about the y axis each frame by spin plus the frame time, in degrees. Presses
 * and releases of the left and right bumper buttons change spin.
 */
using UnityEngine;

[System.Serializable]
public class RotateObject : MonoBehaviour
{
    public int spin;

    public virtual void Update()
    {
        float left = 1.0f; float ltr = 0.1f;
        float right = -1.0f; float rtr = -0.1f;
        float turn = spin + Time.deltaTime;
        transform.Rotate(0, turn, 0); //Rotate the object that has the script

        if (Input.GetButtonDown("LtBumpers"))
            spin = (int)left;

        if (Input.GetButtonUp("LtBumpers"))
            spin = (int)ltr;

        if (Input.GetButtonDown("RtBumpers"))
            spin = (int)right;

        if (Input.GetButtonUp("RtBumpers"))
            spin = (int)rtr;
    }
}
