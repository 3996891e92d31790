/*
 * A 4x4 affine matrix for column vectors: a point p maps to M·p, so column 3 holds the
 * translation. Prepend puts a new factor on the right (it acts on a point first), Append on the
 * left (it acts last), as System.Drawing's MatrixOrder does for its matrices.
 */
using System;

namespace melveLia.Math3D
{
    public enum Matrix4Order
    {
        Prepend = 0,
        Append = 1
    }

    public class Matrix4
    {
        private readonly float[,] m = new float[4, 4];

        public float this[int row, int col]
        {
            get { return m[row, col]; }
            set { m[row, col] = value; }
        }

        /// <summary>
        /// A new identity matrix on every call, so callers may change it.
        /// </summary>
        public static Matrix4 Identity
        {
            get
            {
                Matrix4 r = new Matrix4();
                for (int i = 0; i < 4; i++)
                {
                    r.m[i, i] = 1f;
                }
                return r;
            }
        }

        public Matrix4 Clone()
        {
            Matrix4 r = new Matrix4();
            Array.Copy(m, r.m, 16);
            return r;
        }

        public float[] GetColumn4D(int col)
        {
            return new float[] { m[0, col], m[1, col], m[2, col], m[3, col] };
        }

        public void SetColumn(int col, float[] v)
        {
            for (int row = 0; row < 4; row++)
            {
                m[row, col] = v[row];
            }
        }

        /// <summary>
        /// The translation column.
        /// </summary>
        public Point3D T3D
        {
            get { return new Point3D(m[0, 3], m[1, 3], m[2, 3]); }
        }

        /// <summary>
        /// The lengths of the three axis columns; setting rescales each column to the new length.
        /// </summary>
        public Point3D S3D
        {
            get { return new Point3D(ColumnLength(0), ColumnLength(1), ColumnLength(2)); }
            set
            {
                ScaleColumn(0, value.X);
                ScaleColumn(1, value.Y);
                ScaleColumn(2, value.Z);
            }
        }

        private float ColumnLength(int col)
        {
            return (float)Math.Sqrt(m[0, col] * m[0, col] + m[1, col] * m[1, col] + m[2, col] * m[2, col]);
        }

        private void ScaleColumn(int col, float length)
        {
            float l = ColumnLength(col);
            for (int row = 0; row < 3; row++)
            {
                m[row, col] = l > 0f ? m[row, col] * length / l : (row == col ? length : 0f);
            }
        }

        /// <summary>
        /// The 3x3 part without the translation.
        /// </summary>
        public Matrix4 RotationMatrix()
        {
            Matrix4 r = Clone();
            r.m[0, 3] = r.m[1, 3] = r.m[2, 3] = 0f;
            return r;
        }

        private static Matrix4 TranslationMatrix(Point3D t)
        {
            Matrix4 r = Identity;
            r.m[0, 3] = t.X;
            r.m[1, 3] = t.Y;
            r.m[2, 3] = t.Z;
            return r;
        }

        /// <summary>
        /// M about the pivot a: T(a)·M·T(−a).
        /// </summary>
        public static Matrix4 ShiftedOperation(Matrix4 M, Point3D anchor)
        {
            return TranslationMatrix(anchor) * M * TranslationMatrix(-anchor);
        }

        public void Translate(Point3D t, Matrix4Order order)
        {
            Multiply(TranslationMatrix(t), order);
        }

        public void Multiply(Matrix4 n, Matrix4Order order)
        {
            Matrix4 r = order == Matrix4Order.Append ? n * this : this * n;
            Array.Copy(r.m, m, 16);
        }

        /// <summary>
        /// Rows 0 to 2 from twelve values given row by row; row 3 is (0, 0, 0, 1).
        /// </summary>
        public static Matrix4 Matrix3x4(float m00, float m01, float m02, float m03,
                                        float m10, float m11, float m12, float m13,
                                        float m20, float m21, float m22, float m23)
        {
            Matrix4 r = Identity;
            float[] v = { m00, m01, m02, m03, m10, m11, m12, m13, m20, m21, m22, m23 };
            for (int i = 0; i < 12; i++)
            {
                r.m[i / 4, i % 4] = v[i];
            }
            return r;
        }

        /// <summary>
        /// The 2D affine map (a·x + b·y + tx, c·x + d·y + ty); Z passes through.
        /// </summary>
        public static Matrix4 Matrix2x3(float a, float b, float tx, float c, float d, float ty)
        {
            return Matrix3x4(a, b, 0, tx, c, d, 0, ty, 0, 0, 1, 0);
        }

        public Point2D TransformAffinePoint2D(Point2D p)
        {
            return new Point2D(m[0, 0] * p.X + m[0, 1] * p.Y + m[0, 3],
                               m[1, 0] * p.X + m[1, 1] * p.Y + m[1, 3]);
        }

        public Point3D TransformAffinePoint3D(Point3D p)
        {
            return new Point3D(m[0, 0] * p.X + m[0, 1] * p.Y + m[0, 2] * p.Z + m[0, 3],
                               m[1, 0] * p.X + m[1, 1] * p.Y + m[1, 2] * p.Z + m[1, 3],
                               m[2, 0] * p.X + m[2, 1] * p.Y + m[2, 2] * p.Z + m[2, 3]);
        }

        public static Matrix4 operator *(Matrix4 a, Matrix4 b)
        {
            Matrix4 r = new Matrix4();
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    float s = 0f;
                    for (int k = 0; k < 4; k++)
                    {
                        s += a.m[i, k] * b.m[k, j];
                    }
                    r.m[i, j] = s;
                }
            }
            return r;
        }

        public static Point3D operator *(Matrix4 a, Point3D p)
        {
            return a.TransformAffinePoint3D(p);
        }
    }
}
