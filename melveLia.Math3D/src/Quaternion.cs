/*
 * A unit rotation quaternion. Euler angles are in radians and mean the rotation about X first,
 * then about Y, then about Z: R = Rz·Ry·Rx for column vectors.
 */
using System;

namespace melveLia.Math3D
{
    /// <summary>
    /// A class, unlike Point3D: passing it shares one instance, so a change to W, X, Y or Z is seen
    /// by every holder.
    /// </summary>
    public class Quaternion
    {
        public float W;
        public float X;
        public float Y;
        public float Z;

        public Quaternion(float w, float x, float y, float z)
        {
            W = w;
            X = x;
            Y = y;
            Z = z;
        }

        public static Quaternion FromEulerAngles(float x, float y, float z)
        {
            // Each angle is halved. cr and sr belong to the X angle, cp and sp to Y, cy and sy to
            // Z. For example, x = π with y = z = 0 gives cr = 0 and sr = 1, so the result is (0,
            // 1, 0, 0), a half turn about X.
            double cr = Math.Cos(x / 2), sr = Math.Sin(x / 2);
            double cp = Math.Cos(y / 2), sp = Math.Sin(y / 2);
            double cy = Math.Cos(z / 2), sy = Math.Sin(z / 2);
            return new Quaternion((float)(cr * cp * cy + sr * sp * sy),
                                  (float)(sr * cp * cy - cr * sp * sy),
                                  (float)(cr * sp * cy + sr * cp * sy),
                                  (float)(cr * cp * sy - sr * sp * cy));
        }

        /// <summary>
        /// Reads the rotation of the 3x3 part; a scale in the columns is divided out first.
        /// </summary>
        public static Quaternion FromRotationMatrix(Matrix4 m)
        {
            Point3D s = m.S3D;
            float[] k = { s.X, s.Y, s.Z };
            // k holds each column's divisor from S3D; a column whose divisor is not positive reads
            // as the identity column instead of dividing by it.
            Func<int, int, double> r = (row, col) => k[col] > 0f ? m[row, col] / k[col] : (row == col ? 1.0 : 0.0);
            double w, x, y, z;
            // With a positive trace, f stays at least 2. For the identity, t = 3 and f = 4, giving
            // w = 1 and x = y = z = 0. Otherwise the branch for the largest diagonal entry keeps
            // the square root, and so f, away from zero.
            double t = r(0, 0) + r(1, 1) + r(2, 2);
            if (t > 0)
            {
                double f = Math.Sqrt(t + 1.0) * 2;
                w = 0.25 * f;
                x = (r(2, 1) - r(1, 2)) / f;
                y = (r(0, 2) - r(2, 0)) / f;
                z = (r(1, 0) - r(0, 1)) / f;
            }
            else if (r(0, 0) > r(1, 1) && r(0, 0) > r(2, 2))
            {
                double f = Math.Sqrt(1.0 + r(0, 0) - r(1, 1) - r(2, 2)) * 2;
                w = (r(2, 1) - r(1, 2)) / f;
                x = 0.25 * f;
                y = (r(0, 1) + r(1, 0)) / f;
                z = (r(0, 2) + r(2, 0)) / f;
            }
            else if (r(1, 1) > r(2, 2))
            {
                double f = Math.Sqrt(1.0 + r(1, 1) - r(0, 0) - r(2, 2)) * 2;
                w = (r(0, 2) - r(2, 0)) / f;
                x = (r(0, 1) + r(1, 0)) / f;
                y = 0.25 * f;
                z = (r(1, 2) + r(2, 1)) / f;
            }
            else
            {
                double f = Math.Sqrt(1.0 + r(2, 2) - r(0, 0) - r(1, 1)) * 2;
                w = (r(1, 0) - r(0, 1)) / f;
                x = (r(0, 2) + r(2, 0)) / f;
                y = (r(1, 2) + r(2, 1)) / f;
                z = 0.25 * f;
            }
            return new Quaternion((float)w, (float)x, (float)y, (float)z);
        }

        public Point3D ToEulerAngles()
        {
            // sinp is clamped to [−1, 1] so that rounding just past 1 gives ±90° from Asin instead
            // of NaN.
            double sinp = 2.0 * (W * Y - Z * X);
            return new Point3D((float)Math.Atan2(2.0 * (W * X + Y * Z), 1.0 - 2.0 * (X * X + Y * Y)),
                               (float)Math.Asin(Math.Max(-1.0, Math.Min(1.0, sinp))),
                               (float)Math.Atan2(2.0 * (W * Z + X * Y), 1.0 - 2.0 * (Y * Y + Z * Z)));
        }

        public Matrix4 ToRotationMatrix4()
        {
            // The rotation fills the 3x3 part and the fourth column is zero, so the matrix
            // translates nothing. The formula gives a pure rotation only for a unit quaternion.
            return Matrix4.Matrix3x4(1 - 2 * (Y * Y + Z * Z), 2 * (X * Y - W * Z), 2 * (X * Z + W * Y), 0,
                                     2 * (X * Y + W * Z), 1 - 2 * (X * X + Z * Z), 2 * (Y * Z - W * X), 0,
                                     2 * (X * Z - W * Y), 2 * (Y * Z + W * X), 1 - 2 * (X * X + Y * Y), 0);
        }
    }
}
