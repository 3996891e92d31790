/*
 * A mutable 3D vector of floats with value equality, used for locations, directions, scales and
 * Euler angles.
 */
using System;
using System.Diagnostics;

namespace melveLia.Math3D
{
    /// <summary>
    /// The debugger shows the vector as "(x; y; z)", the same form that ToString returns.
    /// </summary>
    [DebuggerDisplay("({X}; {Y}; {Z})")]
    public struct Point3D : IEquatable<Point3D>
    {
        /// <summary>
        /// Point3D is a struct, so assigning or passing it copies all three fields, and changing X
        /// on a copy leaves the source unchanged.
        /// </summary>
        public float X;
        public float Y;
        public float Z;

        public Point3D(float x, float y, float z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public static Point3D From(float x, float y, float z)
        {
            return new Point3D(x, y, z);
        }

        public static Point3D Origin
        {
            // A new zero vector on each read, equal to default(Point3D).
            get { return new Point3D(0f, 0f, 0f); }
        }

        public float LengthSquared
        {
            // Leaves out the square root: for example, (3, 4, 0) gives 25.
            get { return X * X + Y * Y + Z * Z; }
        }

        /// <summary>
        /// The zero vector stays zero.
        /// </summary>
        public Point3D Normalized
        {
            get
            {
                // For (3, 4, 0), l is 5 and the result is (0.6, 0.8, 0). Only a positive length
                // divides, so the zero vector never reaches a division by zero.
                float l = (float)Math.Sqrt(LengthSquared);
                return l > 0f ? new Point3D(X / l, Y / l, Z / l) : this;
            }
        }

        public static float Dot(Point3D a, Point3D b)
        {
            // For example, (1, 2, 3)·(4, 5, 6) = 4 + 10 + 18 = 32; perpendicular vectors give 0.
            return a.X * b.X + a.Y * b.Y + a.Z * b.Z;
        }

        /// <summary>
        /// Turns p by 90° clockwise about the Z axis (y up): (x, y, z) becomes (y, −x, z).
        /// </summary>
        public static Point3D RotationZAxisClockwise90Deg(Point3D p)
        {
            // For example, (1, 2, 3) becomes (2, −1, 3).
            return new Point3D(p.Y, -p.X, p.Z);
        }

        /// <summary>
        /// Drops Z and keeps the length and order of the input; an empty array gives an empty
        /// array, and a null array throws at points.Length.
        /// </summary>
        public static Point2D[] ToXY(Point3D[] points)
        {
            Point2D[] r = new Point2D[points.Length];
            for (int i = 0; i < points.Length; i++)
            {
                r[i] = new Point2D(points[i].X, points[i].Y);
            }
            return r;
        }

        public static Point3D operator +(Point3D a, Point3D b)
        {
            return new Point3D(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        }

        public static Point3D operator -(Point3D a, Point3D b)
        {
            return new Point3D(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        }

        public static Point3D operator -(Point3D a)
        {
            return new Point3D(-a.X, -a.Y, -a.Z);
        }

        public static Point3D operator *(Point3D a, float f)
        {
            return new Point3D(a.X * f, a.Y * f, a.Z * f);
        }

        public static bool operator ==(Point3D a, Point3D b)
        {
            // Exact float comparison with no tolerance; a NaN component makes a vector unequal
            // even to itself.
            return a.X == b.X && a.Y == b.Y && a.Z == b.Z;
        }

        public static bool operator !=(Point3D a, Point3D b)
        {
            return !(a == b);
        }

        public bool Equals(Point3D other)
        {
            return this == other;
        }

        public override bool Equals(object obj)
        {
            // Only a boxed Point3D can match; null or any other type gives false.
            return obj is Point3D && this == (Point3D)obj;
        }

        public override int GetHashCode()
        {
            // Y and Z are multiplied before the XOR, so (1, 2, 0) and (2, 1, 0) do not cancel to
            // the same hash as a plain XOR would. Equal vectors hash alike because == compares the
            // same three fields.
            return X.GetHashCode() ^ (Y.GetHashCode() * 397) ^ (Z.GetHashCode() * 7919);
        }

        public override string ToString()
        {
            // The numbers are formatted with the current culture.
            return string.Format("({0}; {1}; {2})", X, Y, Z);
        }
    }
}
