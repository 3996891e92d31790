/*
 * A mutable 2D vector of floats with value equality. The geometry code uses it for points and
 * directions alike: sums, differences, component-wise products, determinants and turn signs.
 */
using System;
using System.Diagnostics;

namespace melveLia.Math3D
{
    /// <summary>
    /// The debugger shows the point in the same "(X; Y)" form as ToString.
    /// </summary>
    [DebuggerDisplay("({X}; {Y})")]
    public struct Point2D : IEquatable<Point2D>
    {
        public float X;
        public float Y;

        public Point2D(float x, float y)
        {
            X = x;
            Y = y;
        }

        public static Point2D Origin
        {
            get { return new Point2D(0f, 0f); }
        }

        /// <summary>
        /// The square of the length, without a root: (3, 4) gives 25.
        /// </summary>
        public float LengthSquared
        {
            get { return X * X + Y * Y; }
        }

        public static float Distance(Point2D a, Point2D b)
        {
            // Takes the root once of the squared difference: from (1, 1) to (4, 5) the difference
            // is (3, 4), its square 25, the distance 5.
            return (float)Math.Sqrt((b - a).LengthSquared);
        }

        /// <summary>
        /// a.X·b.Y − a.Y·b.X, the z of the cross product.
        /// </summary>
        public static float Det(Point2D a, Point2D b)
        {
            return a.X * b.Y - a.Y * b.X;
        }

        /// <summary>
        /// Positive for a counterclockwise turn a→b→c (y up), negative for clockwise, 0 when collinear.
        /// </summary>
        public static float CrossLength(Point2D a, Point2D b, Point2D c)
        {
            // From the edge vectors a→b and b→c: for (0, 0), (1, 0), (1, 1) they are (1, 0) and
            // (0, 1), and Det gives 1·1 − 0·0 = 1, a counterclockwise turn.
            return Det(b - a, c - b);
        }

        public static void Swap(ref Point2D a, ref Point2D b)
        {
            Point2D t = a;
            a = b;
            b = t;
        }

        /// <summary>
        /// Z becomes 0.
        /// </summary>
        public static Point3D[] ToXYZ(Point2D[] points)
        {
            Point3D[] r = new Point3D[points.Length];
            for (int i = 0; i < points.Length; i++)
            {
                r[i] = new Point3D(points[i].X, points[i].Y, 0f);
            }
            return r;
        }

        public static Point2D operator +(Point2D a, Point2D b)
        {
            return new Point2D(a.X + b.X, a.Y + b.Y);
        }

        public static Point2D operator -(Point2D a, Point2D b)
        {
            return new Point2D(a.X - b.X, a.Y - b.Y);
        }

        /// <summary>
        /// Multiplies component by component, not a dot product: (2, 3) times (4, 5) is (8, 15).
        /// </summary>
        public static Point2D operator *(Point2D a, Point2D b)
        {
            return new Point2D(a.X * b.X, a.Y * b.Y);
        }

        /// <summary>
        /// Float division throws nothing for d = 0; the components become infinity or NaN.
        /// </summary>
        public static Point2D operator /(Point2D a, float d)
        {
            return new Point2D(a.X / d, a.Y / d);
        }

        public static bool operator ==(Point2D a, Point2D b)
        {
            // Compares exactly, with no tolerance.
            return a.X == b.X && a.Y == b.Y;
        }

        public static bool operator !=(Point2D a, Point2D b)
        {
            return !(a == b);
        }

        public bool Equals(Point2D other)
        {
            return this == other;
        }

        public override bool Equals(object obj)
        {
            return obj is Point2D && this == (Point2D)obj;
        }

        public override int GetHashCode()
        {
            // Multiplying Y's hash by 397 keeps the hash from being symmetric, so (1, 2) and (2,
            // 1) differ, as XOR alone would not.
            return X.GetHashCode() ^ (Y.GetHashCode() * 397);
        }

        public override string ToString()
        {
            // The numbers follow the current culture, so German gives "(1,5; 2)"; the semicolon
            // keeps the two values apart.
            return string.Format("({0}; {1})", X, Y);
        }
    }
}
