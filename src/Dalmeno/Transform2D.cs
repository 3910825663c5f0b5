using UnityEngine;

namespace Dalmeno
{
    /// <summary>
    /// A display object's place: x, y, scale and rotation (degrees, clockwise on screen), the local
    /// matrix built from them, and the world matrix the renderer concatenates. Matrices are in Unity's
    /// y-up space, so y is negated and the rotation turns the other way.
    /// </summary>
    public class Transform2D
    {
        public float x;
        public float y;
        public float scaleX = 1;
        public float scaleY = 1;
        public float rotation;
        /// <summary>The local matrix needs CalcMatrix.</summary>
        public bool _isDirty = true;
        /// <summary>The world matrix needs rebuilding (for this node and, through the renderer, its children).</summary>
        public bool mustUpdateConcatened = true;
        public Matrix4x4 _matrix = Matrix4x4.identity;
        public Matrix4x4 concatenedMatrix = Matrix4x4.identity;
        public float concatenedRot;
        public ColorTransform colorTransform = new ColorTransform();

        public void SetDirty()
        {
            _isDirty = true;
            mustUpdateConcatened = true;
        }

        public void CalcMatrix()
        {
            double angle = -rotation * System.Math.PI / 180;
            float cos = (float)System.Math.Cos(angle);
            float sin = (float)System.Math.Sin(angle);
            Matrix4x4 m = Matrix4x4.identity;
            m.m00 = cos * scaleX;
            m.m01 = -sin * scaleY;
            m.m10 = sin * scaleX;
            m.m11 = cos * scaleY;
            m.m03 = x;
            m.m13 = -y;
            _matrix = m;
            _isDirty = false;
        }

        /// <summary>The horizontal scale of the world matrix.</summary>
        public float scaleXFromMatrix
        {
            get { return (float)System.Math.Sqrt(concatenedMatrix.m00 * concatenedMatrix.m00 + concatenedMatrix.m10 * concatenedMatrix.m10); }
        }

        /// <summary>The vertical scale of the world matrix.</summary>
        public float scaleYFromMatrix
        {
            get { return (float)System.Math.Sqrt(concatenedMatrix.m01 * concatenedMatrix.m01 + concatenedMatrix.m11 * concatenedMatrix.m11); }
        }
    }
}
