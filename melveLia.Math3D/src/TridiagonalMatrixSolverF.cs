/*
 * Solves a tridiagonal system with the Thomas algorithm. Row i reads
 * A[i]·x[i−1] + B[i]·x[i] + C[i]·x[i+1] = rhs[i]; A[0] and C[n−1] are not used.
 */
namespace melveLia.Math3D
{
    public class TridiagonalMatrixSolverF
    {
        public float[] A;
        public float[] B;
        public float[] C;

        public TridiagonalMatrixSolverF(int n)
        {
            A = new float[n];
            B = new float[n];
            C = new float[n];
        }

        public float[] Solve(float[] rhs)
        {
            int n = B.Length;
            float[] c = new float[n];
            float[] x = new float[n];
            float m = B[0];
            x[0] = rhs[0] / m;
            for (int i = 1; i < n; i++)
            {
                c[i - 1] = C[i - 1] / m;
                m = B[i] - A[i] * c[i - 1];
                x[i] = (rhs[i] - A[i] * x[i - 1]) / m;
            }
            for (int i = n - 2; i >= 0; i--)
            {
                x[i] -= c[i] * x[i + 1];
            }
            return x;
        }
    }
}
