/*
 * Estimates a 2D transform made of translation, rotation and uniform scale that maps one
 * index-aligned point set onto another. FindAffine2DTransform is the closed-form least-squares
 * core, and every robust variant ends by calling it on a chosen inlier subset. LMedS, RANSAC and
 * RANSACmE build candidate models from two point pairs through EvaluatePoints and score all points
 * by their reprojection values. They then keep the best-scoring model's points. Transform2D holds
 * the result and turns itself into matrices for reprojection. The sampling paths create a new
 * Random on each call, so repeated calls on large inputs can select different inliers.
 */
using System;
using System.Diagnostics;

namespace melveLia.Math3D
{
    public static class GeometricTransformEstimator
    {
        /// <summary>
        /// Result of the estimators, with Rotation in radians; the estimators here always put the
        /// same value into Scale.X and Scale.Y.
        /// </summary>
        [DebuggerDisplay("Translate:{Translate} Rotation:{RotationDeg}° Scale:{Scale}")]
        public class Transform2D
        {
            public Point2D Translate;
            public Point2D Scale;
            public float Rotation;

            public Transform2D()
            { 
            }

            public Transform2D(Point2D translate, float rad, Point2D scale)
            {
                Translate = translate;
                Scale = scale;
                Rotation = rad;
            }

            public float RotationDeg
            {
                [DebuggerStepThrough]
                get { return Rotation * (float)(180.0 / Math.PI); }
            }

            /// <summary>
            /// Builds a 3x4 matrix whose first column is (c*sx, s*sx) and second (-s*sy, c*sy), so
            /// a point is scaled per axis, then rotated counterclockwise, then translated; Z passes
            /// through unchanged.
            /// </summary>
            public Matrix4 ToMatrix()
            {
                float s = (float)Math.Sin(Rotation);
                float c = (float)Math.Cos(Rotation);
                float sx = Scale.X;
                float sy = Scale.Y;

                return Matrix4.Matrix3x4(c * sx, -s * sy, 0, Translate.X,
                                         s * sx, c * sy, 0, Translate.Y,
                                         0, 0, 1, 0);
            }

            /// <summary>
            /// The 2D counterpart of ToMatrix, with the same layout minus the Z row and column; all
            /// ReprojectError overloads on Point2D use it.
            /// </summary>
            public Matrix4 ToMatrix2x3()
            {
                float s = (float)Math.Sin(Rotation);
                float c = (float)Math.Cos(Rotation);
                float sx = Scale.X;
                float sy = Scale.Y;

                return Matrix4.Matrix2x3(c * sx, -s * sy, Translate.X,
                                         s * sx, c * sy, Translate.Y);
            }

            /// <summary>
            /// Mean of the LengthSquared values of the residual toPoints[i] minus the transformed
            /// fromPoints[i], over all of fromPoints. toPoints must be at least as long, and empty
            /// input gives 0 instead of a division by zero.
            /// </summary>
            public float ReprojectError(Point2D[] fromPoints, Point2D[] toPoints)
            {
                if (fromPoints.Length == 0) {
                    return 0;
                }

                float refprjErr = 0f;
                Matrix4 m = ToMatrix2x3();
                
                // Runs backwards from the last index; order does not matter for a sum.
                for (int i = fromPoints.Length; --i >= 0; ) {
                    refprjErr += (toPoints[i] - m.TransformAffinePoint2D(fromPoints[i])).LengthSquared;
                }
                
                return refprjErr / fromPoints.Length;
            }

            public float ReprojectError(Point3D[] fromPoints, Point3D[] toPoints)
            {
                if (fromPoints.Length == 0)
                {
                    return 0;
                }

                float refprjErr = 0f;
                Matrix4 m = ToMatrix();

                for (int i = fromPoints.Length; --i >= 0; )
                {
                    refprjErr += (toPoints[i] - m.TransformAffinePoint3D(fromPoints[i])).LengthSquared;
                }

                return refprjErr / fromPoints.Length;
            }

            /// <summary>
            /// Same residual as the mean overload but kept per point; the array always has
            /// fromPoints.Length entries, so index i matches input i.
            /// </summary>
            public void ReprojectError(Point2D[] fromPoints, Point2D[] toPoints, out float[] error)
            {
                error = new float[fromPoints.Length];
                if (fromPoints.Length == 0)
                {
                    return;
                }

                Matrix4 m = ToMatrix2x3();

                for (int i = fromPoints.Length; --i >= 0; )
                {
                    error[i] = (toPoints[i] - m.TransformAffinePoint2D(fromPoints[i])).LengthSquared;
                }
            }

            /// <summary>
            /// Scores only the first count pairs. This is the overload EvaluatePoints uses, so the
            /// error array lines up with masks of length count even when the input arrays are
            /// longer.
            /// </summary>
            public void ReprojectError(Point2D[] fromPoints, Point2D[] toPoints, int count, out float[] error)
            {
                error = new float[count];
                if (count == 0)
                {
                    return;
                }

                Matrix4 m = ToMatrix2x3();

                for (int i = count; --i >= 0; )
                {
                    error[i] = (toPoints[i] - m.TransformAffinePoint2D(fromPoints[i])).LengthSquared;
                }
            }

            public override string ToString()
            {
                return string.Format(
                    "R:{0:0.000}°  T:{1:0.0000}; {2:0.0000}  S:{3:0.0000}; {4:0.0000}",
                    (double)Rotation * 180.0 / Math.PI,
                    Translate.X, Translate.Y, 
                    Scale.X, Scale.Y);
            }
        }

        /// <summary>
        /// Bit flags, combinable with |. FindAffine2DTransform tests only the Rotation and Scale
        /// bits and always computes translation.
        /// </summary>
        [Flags]
        public enum Attr
        {
            None = 0,
            Translate = 1,
            Rotation  = 2,
            Scale = 4
        }

        /// <summary>
        /// Target probability passed to getK when working out how many random pairs to try in LMedS
        /// and RANSAC.
        /// </summary>
        static float Confidence = 0.995f;

        #region [Least-Squares alorithm]

        /// <summary>
        /// Rotates p about the origin counterclockwise by the angle whose sine and cosine are
        /// given, with the same sign convention as the matrices above.
        /// </summary>
        static Point2D RotatePoint(float sinF, float cosF, Point2D p)
        {
            return new Point2D(cosF * p.X - sinF * p.Y, cosF * p.Y + sinF * p.X);
        }

        /// <summary>
        /// Closed-form fit over the first count pairs, with count at least 1. Translation comes
        /// from the centroids, then an optional rotation, then an optional uniform scale that also
        /// resets the translation. Unrequested parts stay at the identity: rotation 0 and scale 1.
        /// </summary>
        public static Transform2D FindAffine2DTransform(Point2D[] fromPoints, Point2D[] toPoints, int count, Attr attr)
        {
            Point2D translate = Point2D.Origin;
            Point2D scale = new Point2D(1, 1);
            Point2D fromC = Point2D.Origin;
            Point2D toC = Point2D.Origin;
            float rotation = 0;
            float sinF = 0, cosF = 1;

            for (int i = 0; i < count; i++)
            {
                fromC += fromPoints[i];
                toC += toPoints[i];
            }

            fromC /= (float)count;
            toC /= (float)count;
            // With neither Rotation nor Scale requested, this centroid difference is the final
            // translation.
            translate = toC - fromC;

            // Step 1. Finding the rotation.
            if ((attr & Attr.Rotation) != 0)
            {
                // R accumulates Det and C the dot product of each centred source/target pair, Q
                // the product of their lengths; atan2(R, C) is the rotation.
                float R = 0f;
                float C = 0f;
                float Q = 0f;

                for (int i = 0; i < count; i++)
                {
                    Point2D v = fromPoints[i] - fromC;
                    Point2D w = toPoints[i] - toC;

                    R += Point2D.Det(v, w);
                    C += v.X * w.X + v.Y * w.Y;
                    Q += (float)Math.Sqrt(w.LengthSquared * v.LengthSquared);
                }

                // Q stays near zero only when all points sit on their centroids; rotation is then
                // left at 0.
                if (Q > float.Epsilon)
                {
                    // atan2 keeps the quadrant, so the angle covers the whole circle: 180° stays
                    // 180°.
                    rotation = (float)Math.Atan2(R, C);
                    sinF = (float)Math.Sin(rotation);
                    cosF = (float)Math.Cos(rotation);
                    // Rotation is about the origin, not about fromC. This term turns translate
                    // into toC − R·fromC, so the rotated source centroid still lands on toC.
                    translate += new Point2D((1f - cosF) * fromC.X + sinF * fromC.Y, (1f - cosF) * fromC.Y - sinF * fromC.X);
                }
            }

            // Step 2. Finding the scale.
            if((attr & Attr.Scale) != 0)
            {
                // Scale is the square root of the ratio of the two spreads, measured after
                // rotating the source and removing the current translation, both about the
                // rotated source centroid (toC − translate); toL four times fromL gives scale 2.
                float fromL = 0f;
                float toL = 0f;
                Point2D FromC = Point2D.Origin;
                Point2D rotatedC = toC - translate;

                for (int i = 0; i < count; i++)
                {
                    Point2D p = RotatePoint(sinF, cosF, fromPoints[i]);
                    Point2D q = toPoints[i] - translate;

                    // FromC collects the centroid of the rotated source points so that translation
                    // can be recomputed once the scale is known.
                    FromC += p;
                    p -= rotatedC;
                    q -= rotatedC;

                    fromL += p.LengthSquared;
                    toL += q.LengthSquared;
                }

                // If either spread is degenerate, scale stays 1 and the rotation-step translation
                // is kept.
                if (fromL > float.Epsilon && toL > float.Epsilon)
                {
                    float q = (float)Math.Sqrt(toL / fromL);
                    scale.X = q;
                    scale.Y = q;
                    FromC /= count;
                    FromC *= scale;
                    // The new translation puts the scaled, rotated source centroid exactly on toC.
                    translate = toC - FromC;
                }
            }

            return new Transform2D(translate, rotation, scale);
        }

        public static Transform2D FindAffine2DTransform(Point2D[] fromPoints, Point2D[] toPoints, Attr attr)
        {
            return FindAffine2DTransform(fromPoints, toPoints, fromPoints.Length, attr);
        }

        #endregion 

        #region [LMedS: Least-Median of Squares]

        /// <summary>
        /// Least-median-of-squares: the best two-pair model sets a threshold, the mask marks the
        /// points whose error is within it, and the final model is a least-squares refit on those
        /// points. The mask has count entries.
        /// </summary>
        public static Transform2D FindAffine2DTransformLMedS(Point2D[] fromPoints, Point2D[] toPoints, int count, Attr attr, out bool[] pointMask)
        {
            float[] reprjError;
            EstimateLMedS(fromPoints, toPoints, count, attr, 0, out pointMask, out reprjError);


            Point2D[] fpts = FilterOutPoints(fromPoints, pointMask);
            Point2D[] tpts = FilterOutPoints(toPoints, pointMask);

            return FindAffine2DTransform(fpts, tpts, attr);
        }

        public static Transform2D FindAffine2DTransformLMedS(Point2D[] fromPoints, Point2D[] toPoints, Attr attr, out bool[] pointMask)
        {
            return FindAffine2DTransformLMedS(fromPoints, toPoints, fromPoints.Length, attr, out pointMask);
        }

        public static Transform2D FindAffine2DTransformLMedS(Point2D[] fromPoints, Point2D[] toPoints, Attr attr)
        {
            bool[] pointMask;
            return FindAffine2DTransformLMedS(fromPoints, toPoints, fromPoints.Length, attr, out pointMask);
        }

        /// <summary>
        /// Same as the LMedS path but in mode 1, where the threshold is the best model's raw lower
        /// median itself. At least half of the count points pass it, and ties can add more.
        /// </summary>
        public static Transform2D FindAffine2DTransformLLMedS(Point2D[] fromPoints, Point2D[] toPoints, int count, Attr attr, out bool[] pointMask)
        {
            float[] reprjError;
            EstimateLMedS(fromPoints, toPoints, count, attr, 1, out pointMask, out reprjError);

            Point2D[] fpts = FilterOutPoints(fromPoints, pointMask);
            Point2D[] tpts = FilterOutPoints(toPoints, pointMask);

            return FindAffine2DTransform(fpts, tpts, attr);
        }

        public static Transform2D FindAffine2DTransformLLMedS(Point2D[] fromPoints, Point2D[] toPoints, Attr attr, out bool[] pointMask)
        {
            return FindAffine2DTransformLLMedS(fromPoints, toPoints, fromPoints.Length, attr, out pointMask);
        }

        public static Transform2D FindAffine2DTransformLLMedS(Point2D[] fromPoints, Point2D[] toPoints, Attr attr)
        {
            bool[] pointMask;
            return FindAffine2DTransformLLMedS(fromPoints, toPoints, fromPoints.Length, attr, out pointMask);
        }

        #endregion

        #region [RANSAC]

        /// <summary>
        /// maxError is compared against the per-point ReprojectError values, which are
        /// LengthSquared residuals, not plain distances. The mask marks exactly the indices of the
        /// winning collection.
        /// </summary>
        public static Transform2D FindAffine2DTransformRANSAC(Point2D[] fromPoints, Point2D[] toPoints, int count, Attr attr, float maxError, out bool[] pointMask)
        {
            int[] pointIndex;
            float[] reprjError;
            RANSACFindBestCollection(fromPoints, toPoints, count, attr, maxError, 0, out pointIndex, out reprjError);

            Point2D[] fpts = SelectPoints(fromPoints, pointIndex);
            Point2D[] tpts = SelectPoints(toPoints, pointIndex);

            pointMask = MaskBySelectedIndex(count, pointIndex);
            return FindAffine2DTransform(fpts, tpts, attr);
        }

        public static Transform2D FindAffine2DTransformRANSAC(Point2D[] fromPoints, Point2D[] toPoints, int count, Attr attr, float maxError)
        {
            int[] pointIndex;
            float[] reprjError;
            RANSACFindBestCollection(fromPoints, toPoints, count, attr, maxError, 0, out pointIndex, out reprjError);

            Point2D[] fpts = SelectPoints(fromPoints, pointIndex);
            Point2D[] tpts = SelectPoints(toPoints, pointIndex);

            return FindAffine2DTransform(fpts, tpts, attr);
        }

        public static Transform2D FindAffine2DTransformRANSAC(Point2D[] fromPoints, Point2D[] toPoints, Attr attr, float maxError, out bool[] pointMask)
        {
            return FindAffine2DTransformRANSAC(fromPoints, toPoints, fromPoints.Length, attr, maxError, out pointMask);
        }

        public static Transform2D FindAffine2DTransformRANSAC(Point2D[] fromPoints, Point2D[] toPoints, Attr attr, float maxError)
        {
            return FindAffine2DTransformRANSAC(fromPoints, toPoints, fromPoints.Length, attr, maxError);
        }

        #endregion 

        #region [RANSACmE]

        public static Transform2D FindAffine2DTransformRANSACmE(Point2D[] fromPoints, Point2D[] toPoints, int count, Attr attr, out bool[] pointMask)
        {
            int[] pointIndex;
            // Requires a third of the points rounded up; count 10 gives 4.
            int requiredCount = (count + 2) / 3; //  !!! feels like magic 33.3% !!!
            RANSACmE(fromPoints, toPoints, count, requiredCount, attr, out pointIndex);
            
            Point2D[] fpts = SelectPoints(fromPoints, pointIndex);
            Point2D[] tpts = SelectPoints(toPoints, pointIndex);

            pointMask = MaskBySelectedIndex(count, pointIndex);
            return FindAffine2DTransform(fpts, tpts, attr);
        }

        public static Transform2D FindAffine2DTransformRANSACmE(Point2D[] fromPoints, Point2D[] toPoints, int count, Attr attr)
        {
            int[] pointIndex;
            int requiredCount = (count + 2) / 3; //  !!! feels like magic 33.3% !!!
            RANSACmE(fromPoints, toPoints, count, requiredCount, attr, out pointIndex);
            
            Point2D[] fpts = SelectPoints(fromPoints, pointIndex);
            Point2D[] tpts = SelectPoints(toPoints, pointIndex);

            return FindAffine2DTransform(fpts, tpts, attr);
        }

        public static Transform2D FindAffine2DTransformRANSACmE(Point2D[] fromPoints, Point2D[] toPoints, Attr attr, out bool[] pointMask)
        {
            return FindAffine2DTransformRANSACmE(fromPoints, toPoints, fromPoints.Length, attr, out pointMask);
        }

        public static Transform2D FindAffine2DTransformRANSACmE(Point2D[] fromPoints, Point2D[] toPoints, Attr attr)
        {
            return FindAffine2DTransformRANSACmE(fromPoints, toPoints, fromPoints.Length, attr);
        }

        #endregion

        #region [Noise estimation]
      
        /// <summary>
        /// Two passes: count the true entries, then copy in input order. Only the points the mask
        /// covers are looked at, so the mask may be shorter than points but not longer.
        /// </summary>
        public static Point2D[] FilterOutPoints(Point2D[] points, bool[] pointMask)
        {
            int count = 0;
            for (int i = 0; i < pointMask.Length; i++)
            {
                if (pointMask[i])
                {
                    count++;
                }
            }

            Point2D[] fpts = new Point2D[count];
            int j = 0;
            for (int i = 0; i < pointMask.Length; i++)
            {
                if (pointMask[i])
                {
                    fpts[j++] = points[i];
                }
            }

            return fpts;
        }

        /// <summary>
        /// Output follows the order of pointIndex, and a repeated index repeats its point.
        /// </summary>
        public static Point2D[] SelectPoints(Point2D[] points, int[] pointIndex)
        {
            Point2D[] fpts = new Point2D[pointIndex.Length];
            for (int i = 0; i < fpts.Length; i++)
            {
                fpts[i] = points[pointIndex[i]];
            }

            return fpts;
        }

        /// <summary>
        /// Every index must be below pointCount; duplicate indices simply set the same entry again.
        /// </summary>
        public static bool[] MaskBySelectedIndex(int pointCount, int[] pointIndex)
        {
            bool[] pointMask = new bool[pointCount];
            for (int i = 0; i < pointIndex.Length; i++)
            {
                pointMask[pointIndex[i]] = true;
            }

            return pointMask;
        }

        /// <summary>
        /// Sorts v in place, so callers that need the original index order pass a copy. An even
        /// count averages the two middle values: [1,2,3,4] gives 2.5.
        /// </summary>
        public static float Median(float[] v)
        {
            int c = v.Length;
            if (c == 0)
            {
                return 0;
            }

            if (c == 1)
            {
                return v[0];
            }

            Array.Sort(v);
            if ((c & 1) != 0)
            {
                return v[c / 2];
            }

            return (v[c / 2] + v[(c / 2) - 1]) * 0.5f;
        }

        /// <summary>
        /// Also sorts in place, but an even count takes the lower middle value: [1,2,3,4] gives 2,
        /// never more than Median.
        /// </summary>
        public static float MedianLess(float[] v)
        {
            int c = v.Length;
            if (c == 0)
            {
                return 0;
            }

            if (c == 1)
            {
                return v[0];
            }

            Array.Sort(v);
            if ((c & 1) != 0)
            {
                return v[c / 2];
            }

            return v[(c / 2) - 1];
        }

        /// <summary>
        /// Median absolute deviation, for example [1,2,3,4,100] gives median 3, deviations
        /// [2,1,0,1,97] and result 1. The call to Median reorders v. A single element returns
        /// itself rather than a deviation.
        /// </summary>
        public static float MedianMAD(float[] v)
        {
            int c = v.Length;
            if (c == 0)
            {
                return 0;
            }

            if (c == 1)
            {
                return v[0];
            }

            float m = Median(v);
            float[] d = new float[c];
            for (int i = 0; i < d.Length; i++)
            {
                d[i] = Math.Abs(m - v[i]);
            }

            return Median(d);
        }
        
        #endregion 

        #region [Internal Helper Methods]

        /// <summary>
        /// Trials needed so that, with the given probability, at least one sample of `selection`
        /// points is all inliers: log(1−p)/log(1−w^s). The clamp keeps the log finite and nonzero.
        /// For p 0.995, w 0.5 and s 2: log(0.005)/log(0.75) ≈ 18.4, cast to 18.
        /// </summary>
        static float getK(float probability, float inliners, float selection, float size)
        {
            double W = inliners / size;
            double gamma = 1.0 - Math.Pow(W, selection);
            gamma = Math.Min(gamma, 0.99999999);
            gamma = Math.Max(gamma, 0.00000001);
            return (float)(Math.Log(1f - probability) / Math.Log(gamma)); 
        }

        /// <summary>
        /// 1.4826 scales a median into a Gaussian sigma estimate, and (1+5/size) widens it for
        /// small samples. Size 10 with median 2 gives 1.4826·1.5·2 ≈ 4.45.
        /// </summary>
        static float getGaussianNoiseMedian(float size, float median)
        {
            return 1.4826f * (1.0f + 5.0f / size) * median;
        }

        /// <summary>
        /// Lets MedianLess sort a copy while err stays index-aligned with the points for the final
        /// mask.
        /// </summary>
        static float[] CloneArray(float[] v)
        {
            float[] v0 = new float[v.Length];
            Array.Copy(v, v0, v.Length);
            return v0;
        }

        #endregion 

        #region [LMedS: Least-Median of Squares]

        /// <summary>
        /// Fits a model from only the pairs at aIndex and bIndex, then scores the first count
        /// points against it.
        /// </summary>
        static void EvaluatePoints(Point2D[] fromPoints, Point2D[] toPoints, int count, Attr attr, int aIndex, int bIndex, out float[] reprjError)
        {
            Point2D[] pset1 = new Point2D[] { fromPoints[aIndex], fromPoints[bIndex] };
            Point2D[] pset2 = new Point2D[] { toPoints[aIndex], toPoints[bIndex] };

            Transform2D model = FindAffine2DTransform(pset1, pset2, attr);
            model.ReprojectError(fromPoints, toPoints, count, out reprjError);
        }

        /// <summary>
        /// Needs count at least 2 so that some pair is scored; eps is null otherwise. Up to 12
        /// points (66 pairs) every pair is tried. Above that, random pairs are drawn. Returns the
        /// threshold used for the mask.
        /// </summary>
        static float EstimateLMedS(Point2D[] fromPoints, Point2D[] toPoints, int count, Attr attr, int mode, out bool[] pointMask, out float[] reprjError)
        {
            const int maxIters = 1000;
            // Assumed outlier share, so 45% of points count as inliers. getK then gives about
            // log(0.005)/log(1−0.45²) ≈ 23 draws whatever the count, capped at 1000.
            const float confidence = 0.55f;

            float minMedian = 1e12f;
            float[] eps = null;

            int numPointsNs = count * (count - 1) / 2;

            if (numPointsNs <= 66)
            {
                for (int i = 0; i < count; i++)
                {
                    for (int j = i + 1; j < count; j++)
                    {
                        float[] err;
                        EvaluatePoints(fromPoints, toPoints, count, attr, i, j, out err);
                        float median = MedianLess(CloneArray(err));
                        if (median < minMedian)
                        {
                            minMedian = median;
                            eps = err;
                        }
                    }
                }
            }
            else
            {
                Random rnd = new Random();
                int[] used = new int[count];
                int iterations = (int)getK(Confidence, (1f - confidence) * count, 2, count);
                iterations = Math.Min(iterations, maxIters);

                for (int iter = 0; iter < iterations; iter++)
                {
                    int i, j;
                    float[] err;

                    // Draws two distinct indices and orders them so j < i. used[j] stores the last
                    // partner of j plus one (0 means none), so only a repeat of that most recent
                    // pair is redrawn; earlier pairs can recur.
                    do
                    {
                        i = rnd.Next(count);
                        j = rnd.Next(count);
                        while (j == i)
                        {
                            i = rnd.Next(count);
                        }

                        int t;
                        if (i < j)
                        {
                            t = j;
                            j = i;
                            i = t;
                        }
                    }
                    while (used[j] == (i + 1));

                    used[j] = (i + 1);
                    EvaluatePoints(fromPoints, toPoints, count, attr, j, i, out err);
                    float median = MedianLess(CloneArray(err));
                    if (median < minMedian)
                    {
                        minMedian = median;
                        eps = err;
                    }
                }
            }
            
            // Mode 0 turns the best median into a noise-based threshold, ×2.5. Mode 1 leaves the
            // raw median as the threshold.
            if (mode == 0)
            {
                minMedian = getGaussianNoiseMedian(count, minMedian) * 2.5f;
            }

            pointMask = new bool[count];
            for (int i = 0; i < count; i++)
            {
                // Errors come from the single best model, so the mask reflects that model, not the
                // later refit.
                pointMask[i] = eps[i] <= minMedian;
            }

            reprjError = eps;
            return minMedian;
        }

        #endregion

        #region [RANSAC]

        /// <summary>
        /// Returns the mean error of the points within maxError, or 0 when none qualify. The two
        /// sample points usually qualify, since the model was fitted to them.
        /// </summary>
        static float RANSACCollectPoints(Point2D[] fromPoints, Point2D[] toPoints, int count, Attr attr, float maxError, int aIndex, int bIndex, out int[] selectedIndicies, out float[] reprjError)
        {
            int selCount = 0;
            int[] tmpIndex = new int[count];
            float sumError = 0;

            float[] reprjErrors;
            EvaluatePoints(fromPoints, toPoints, count, attr, aIndex, bIndex, out reprjErrors);

            for (int i = 0; i < count; i++)
            {
                if (reprjErrors[i] <= maxError)
                {
                    sumError += reprjErrors[i];
                    tmpIndex[selCount] = i;
                    selCount++;
                }
            }

            if (selCount > 1)
            {
                sumError /= selCount;
            }
            
            selectedIndicies = new int[selCount];
            reprjError = new float[selCount];
            Array.Copy(tmpIndex, selectedIndicies, selCount);

            for (int i = 0; i < selCount; i++)
            {
                reprjError[i] = reprjErrors[tmpIndex[i]];
            }

            return sumError;
        }

        /// <summary>
        /// The best collection is the one with the most inliers, and ties go to the lower setError.
        /// Mode 1 divides the error by sqrt(1+n), so 8 inliers divide it by 3, easing ties toward
        /// tighter fits among larger sets.
        /// </summary>
        static float RANSACFindBestCollection(Point2D[] fromPoints, Point2D[] toPoints, int count, Attr attr, float maxError, int mode, out int[] selectedIndicies, out float[] reprjError)
        {
            const int numIters = 1000;

            int numPointsNs = count * (count - 1) / 2;
            float maxSetError = 1e9f;
            int[] maxInlSelectedIndicies = null;
            int[] curInlSelectedIndicies;
            float[] maxInlReprErr = null;
            float[] curInlReprErr;

            if (numPointsNs <= 66)
            {
                for (int i = 0; i < count; i++)
                {
                    for (int j = i + 1; j < count; j++)
                    {
                        float setError = RANSACCollectPoints(fromPoints, toPoints, count, attr, maxError, i, j, out curInlSelectedIndicies, out curInlReprErr);
                        if (mode == 1)
                        {
                            setError /= (float)Math.Sqrt(1 + curInlSelectedIndicies.Length);
                        }

                        // The first candidate is always taken, even with no inliers, so the
                        // outputs are non-null whenever at least one pair is scored.
                        if (maxInlSelectedIndicies == null || curInlSelectedIndicies.Length > maxInlSelectedIndicies.Length ||
                            (curInlSelectedIndicies.Length > 0 && curInlSelectedIndicies.Length == maxInlSelectedIndicies.Length && setError < maxSetError))
                        {
                            maxInlSelectedIndicies = curInlSelectedIndicies;
                            maxSetError = setError;
                            maxInlReprErr = curInlReprErr;
                        }
                    }
                }
            }
            else
            {
                // Starts with a budget of 20 draws. Each improvement recomputes the budget from
                // the current inlier ratio with getK, adds 50% and caps it at 1000; 50 of 100
                // inliers gives 18, then 27. A budget at or below iter ends the loop.
                int[] used = new int[count];
                Random x = new Random();
                int iterations = 20;
                int iter = 0;

                do
                {
                    int i, j, t;
                    float setError;

                    do
                    {
                        i = x.Next(count);
                        j = x.Next(count);
                        while (j == i)
                        {
                            i = x.Next(count);
                        }

                        if (i < j)
                        {
                            t = j;
                            j = i;
                            i = t;
                        }
                    }
                    while (used[j] == (i + 1));

                    used[j] = (i + 1);

                    setError = RANSACCollectPoints(fromPoints, toPoints, count, attr, maxError, j, i, out curInlSelectedIndicies, out curInlReprErr);
                    if (mode == 1)
                    {
                        setError /= (float)Math.Sqrt(1 + curInlSelectedIndicies.Length);
                    }

                    if (maxInlSelectedIndicies == null || curInlSelectedIndicies.Length > maxInlSelectedIndicies.Length ||
                        (curInlSelectedIndicies.Length > 0 && curInlSelectedIndicies.Length == maxInlSelectedIndicies.Length && setError < maxSetError))
                    {
                        maxInlSelectedIndicies = curInlSelectedIndicies;
                        maxSetError = setError;
                        maxInlReprErr = curInlReprErr;

                        // update limit
                        double iters = (double)getK(Confidence, curInlSelectedIndicies.Length, 2, count);
                        iterations = (int)iters;
                        iterations += iterations / 2;
                        iterations = Math.Min(iterations, numIters);
                    }

                    ++iter;
                }
                while (iter < iterations);
            }


            // With count below 2 no pair is scored and both outputs stay null.
            selectedIndicies = maxInlSelectedIndicies;
            reprjError = maxInlReprErr;
            
            return maxSetError;
        }

        /// <summary>
        /// Tightens the RANSAC threshold step by step, starting from 10. Each round's inlier error
        /// median becomes the next threshold. The rounds stop when inliers drop below requiredCount
        /// or the error vanishes, and a final RANSAC run uses 1.2 times the last threshold that
        /// still met requiredCount.
        /// </summary>
        static void RANSACmE(Point2D[] fromPoints, Point2D[] toPoints, int count, int requiredCount, Attr attr, out int[] selectedIndicies)
        {
            const int max_RANSAC_iters = 20;
            float minMedian = 1e9f;
            float[] sqErrors;
            float maxError;

            maxError = 10;
            selectedIndicies = null;

            for (int iter = 0; iter < max_RANSAC_iters; iter++)
            {
                int[] localIndicies;
                float medianError;
                float bestError = RANSACFindBestCollection(fromPoints, toPoints, count, attr, maxError, 0, out localIndicies, out sqErrors);
                
                // Small collections use the averaged median; larger ones use the lower middle
                // value, which gives an equal or tighter next threshold.
                if (localIndicies.Length <= requiredCount)
                {
                    medianError = Median(sqErrors);
                }
                else
                {
                    medianError = MedianLess(sqErrors);
                }
                
                // Keeps the first round's indices so something is returned even if no round
                // reaches requiredCount.
                if (selectedIndicies == null)
                {
                    selectedIndicies = localIndicies;
                }
                
                if (maxError < 1e-11f || bestError < 1e-15f)
                {
                    if (localIndicies.Length >= requiredCount)
                    {
                        selectedIndicies = localIndicies;
                        minMedian = maxError;
                        break;
                    }
                }
                
                // The previous round's indices and threshold stand. If this happens in the first
                // round, minMedian is still 1e9, so the final threshold of 1.2e9 admits
                // essentially every point.
                if (localIndicies.Length < requiredCount)
                {
                    break;
                }
                
                selectedIndicies = localIndicies;
                minMedian = maxError;
                // If the median already equals the threshold, the threshold is shrunk to 67% so
                // that the next round can still tighten.
                if (Math.Abs(maxError - medianError) < 1e-6f)
                {
                    maxError = medianError * 0.67f;
                }
                else
                {
                    maxError = medianError;
                }
            }

            // The 20% margin re-admits points just above the last accepted threshold. This final
            // run overwrites selectedIndicies.
            maxError = 1.2f * minMedian;
            RANSACFindBestCollection(fromPoints, toPoints, count, attr, maxError, 0, out selectedIndicies, out sqErrors);
        }

        #endregion
    }
}
