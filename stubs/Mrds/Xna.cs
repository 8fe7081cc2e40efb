// Stand-in for the game framework's vector and matrix math that the simulator's camera code uses:
// row vectors, transformed by v * M.
using System;

namespace Microsoft.Xna.Framework
{
    public struct Vector3
    {
        public float X;
        public float Y;
        public float Z;

        public Vector3(float x, float y, float z) { X = x; Y = y; Z = z; }

        public void Normalize()
        {
            float length = (float)Math.Sqrt(X * X + Y * Y + Z * Z);
            // A zero vector is left unchanged in this stub; XNA's Normalize scales by the
            // reciprocal of the zero length and gives NaN components.
            if (length == 0) return;
            X /= length; Y /= length; Z /= length;
        }

        public static float Dot(Vector3 a, Vector3 b) { return a.X * b.X + a.Y * b.Y + a.Z * b.Z; }

        public static Vector3 Cross(Vector3 a, Vector3 b)
        {
            return new Vector3(a.Y * b.Z - a.Z * b.Y, a.Z * b.X - a.X * b.Z, a.X * b.Y - a.Y * b.X);
        }

        public static Vector3 Multiply(Vector3 v, float scale) { return new Vector3(v.X * scale, v.Y * scale, v.Z * scale); }

        public static Vector3 Transform(Vector3 v, Matrix m)
        {
            return new Vector3(
                v.X * m.M11 + v.Y * m.M21 + v.Z * m.M31 + m.M41,
                v.X * m.M12 + v.Y * m.M22 + v.Z * m.M32 + m.M42,
                v.X * m.M13 + v.Y * m.M23 + v.Z * m.M33 + m.M43);
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.X + b.X, a.Y + b.Y, a.Z + b.Z); }

        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.X - b.X, a.Y - b.Y, a.Z - b.Z); }
    }

    public struct Matrix
    {
        /// <summary>
        /// Internal in this stub; XNA's Matrix exposes M11 to M44 as public fields.
        /// </summary>
        internal float M11, M12, M13, M14, M21, M22, M23, M24, M31, M32, M33, M34, M41, M42, M43, M44;

        /// <summary>Rotation by angle radians about axis (a unit vector), right-handed.</summary>
        public static Matrix CreateFromAxisAngle(Vector3 axis, float angle)
        {
            float x = axis.X, y = axis.Y, z = axis.Z;
            float s = (float)Math.Sin(angle), c = (float)Math.Cos(angle), t = 1 - c;
            Matrix m = new Matrix();
            m.M11 = c + x * x * t; m.M12 = x * y * t + z * s; m.M13 = x * z * t - y * s;
            m.M21 = x * y * t - z * s; m.M22 = c + y * y * t; m.M23 = y * z * t + x * s;
            m.M31 = x * z * t + y * s; m.M32 = y * z * t - x * s; m.M33 = c + z * z * t;
            m.M44 = 1;
            return m;
        }
    }
}
