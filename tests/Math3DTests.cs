/*
 * Checks the Math3D helpers against cases worked out by hand: spline knots and slopes, closed-form
 * polynomial roots, hull and polygon predicates, 2-D similarity fits, the camera view matrix and
 * the modifier component. The fit tests build their targets with Map from the shared Grid, so the
 * rotation, scale and shift to recover are known exactly. The robust-fit test then moves two
 * targets far away and expects each robust estimator to ignore them.
 */
using System;
using System.Drawing;
using System.Linq;
using melveLia.Math3D;
using Xunit;
using GTE = melveLia.Math3D.GeometricTransformEstimator;

namespace melveLia.Tests
{
    public class Math3DTests
    {
        [Fact]
        public void CubicSplinePassesThroughPointsWithContinuousSlope()
        {
            // Four zig-zag knots give three segments, and every knot must be reproduced to four
            // decimals.
            var s = new CubicSpline(new float[] { 0, 1, 2, 3 }, new float[] { 0, 1, 0, 1 });
            Assert.Equal(3, s.SegmCount);
            for (int i = 0; i < 4; i++) Assert.Equal(s.PY[i], s.Y(s.PX[i]), 4);
            // The slopes just left and just right of the knot at x = 1 must agree, so neighbouring
            // segments join without a kink.
            Assert.Equal(s.dY(0.9999f), s.dY(1.0001f), 2);
            // A straight line stays straight, and fixed end slopes are kept.
            var line = new CubicSpline(new float[] { 0, 2 }, new float[] { 1, 5 });
            // Through (0,1) and (2,5) the slope is 4 / 2 = 2, so Y(1) = 1 + 2 = 3.
            Assert.Equal(3f, line.Y(1f), 4);
            Assert.Equal(2f, line.dY(1.5f), 4);
            // The two extra arguments act as end slopes: dY must be 5 at x = 0 and -5 at x = 2.
            var fixedEnds = new CubicSpline(new float[] { 0, 1, 2 }, new float[] { 0, 1, 0 }, 5f, -5f);
            Assert.Equal(5f, fixedEnds.dY(0f), 3);
            Assert.Equal(-5f, fixedEnds.dY(2f), 3);
        }

        [Fact]
        public void CubicSplineRefusesTooFewPointsAndInfiniteSlopes()
        {
            // Assert.Throws<Exception> accepts only exactly System.Exception, so throwing a
            // derived exception type would fail this test.
            Assert.Throws<Exception>(() => new CubicSpline(new float[] { 0 }, new float[] { 0 }));
            Assert.Throws<Exception>(() => new CubicSpline(new float[] { 0, 1 }, new float[] { 0, 1 }, float.PositiveInfinity, 0));
        }

        [Fact]
        public void QuadraticAndCubicRoots()
        {
            var q = new float[2];
            // x² - 3x + 2 = (x-1)(x-2); the roots may come back in either order, hence the sort.
            Assert.True(Util.SolveQuadratic(ref q, 1, -3, 2));
            Assert.Equal(new[] { 1f, 2f }, q.OrderBy(v => v));
            // x² + 1 has no real root, and with a = b = 0 there is no x to solve for; both calls
            // return false.
            Assert.False(Util.SolveQuadratic(ref q, 1, 0, 1));
            Assert.False(Util.SolveQuadratic(ref q, 0, 0, 1));

            var x = new double[3];
            Assert.True(Util.SolveCubic(ref x, 1, -9, 26, -24));     // (x-2)(x-3)(x-4)
            Assert.Equal(new[] { 2.0, 3.0, 4.0 }, x.OrderBy(v => v).Select(v => Math.Round(v, 6)));
            Assert.True(Util.SolveCubic(ref x, 2, -6, 4, 0));        // 2x(x-1)(x-2)
            Assert.Equal(new[] { 0.0, 1.0, 2.0 }, x.OrderBy(v => v).Select(v => Math.Round(v, 6)));
            // x³ - 8 has one real root, 2, and that value is expected in all three slots.
            Assert.True(Util.SolveCubic(ref x, 1, 0, 0, -8));        // one real root
            Assert.All(x, v => Assert.Equal(2.0, v, 6));
            // A zero cubic term leaves x² - 3x + 2; its roots fill the first two slots, and the
            // third slot is not checked.
            Assert.True(Util.SolveCubic(ref x, 0, 1, -3, 2));        // quadratic hand-off
            Assert.Equal(new[] { 1.0, 2.0 }, x.Take(2).OrderBy(v => v));
        }

        [Fact]
        public void HullOrientationAndArea()
        {
            var tri = new[] { new PointF(0, 0), new PointF(4, 0), new PointF(0, 3) };
            // For this 4-by-3 right triangle, Area is expected to return 12, which is twice its
            // geometric area of 6.
            Assert.Equal(24f, HullUtil.Area(tri) * 2);
            // Counterclockwise order (with y pointing up) gives 1, clockwise gives 2 and collinear
            // points give 0; PolygonUtil.ConvexOrientation below answers 1 and -1 instead.
            Assert.Equal(1, HullUtil.ConvexHullOrientation(tri));
            Assert.Equal(2, HullUtil.ConvexHullOrientation(tri.Reverse().ToArray()));
            Assert.Equal(0, HullUtil.ConvexHullOrientation(new[] { new PointF(0, 0), new PointF(1, 1), new PointF(2, 2) }));

            var pts = new[] { new Point2D(0, 0), new Point2D(2, 0), new Point2D(1, 1), new Point2D(2, 2), new Point2D(0, 2) };
            var hull = HullUtil.ConvexHull(pts);
            Assert.Equal(4, hull.Length);
            Assert.DoesNotContain(new Point2D(1, 1), hull);
            Assert.Empty(HullUtil.ConvexHull(new[] { new Point2D(0, 0), new Point2D(1, 1) }));

            // The input starts at (2,2), yet the path must start at (0,0) and stay convex.
            var path = HullUtil.ClosedPath(new[] { new Point2D(2, 2), new Point2D(0, 2), new Point2D(0, 0), new Point2D(2, 0) });
            Assert.Equal(new Point2D(0, 0), path[0]);
            Assert.True(PolygonUtil.IsConvex(path));
        }

        [Fact]
        public void PointInPolygonAndConvexity()
        {
            var square = new[] { new Point2D(0, 0), new Point2D(4, 0), new Point2D(4, 4), new Point2D(0, 4) };
            Assert.True(PolygonUtil.Contains(square, new Point2D(2, 2)));
            Assert.False(PolygonUtil.Contains(square, new Point2D(5, 2)));
            Assert.True(PolygonUtil.Contains(square, new Point2D(4, 2)));   // on an edge
            // A two-point polygon has no inside, so even a point on its only segment counts as
            // outside.
            Assert.False(PolygonUtil.Contains(new[] { new Point2D(0, 0), new Point2D(1, 0) }, new Point2D(0.5f, 0)));
            Assert.True(PolygonUtil.IsConvex(square));
            var arrow = new[] { new Point2D(0, 0), new Point2D(4, 0), new Point2D(2, 1), new Point2D(4, 4) };
            // The turn at (4,0) has cross product +4, and the turn at (2,1), from (-2,1) to (2,3),
            // has -2·3 - 1·2 = -8; the sign change makes the shape non-convex.
            Assert.False(PolygonUtil.IsConvex(arrow));
            // This is also twice the enclosed area: 4 × 4 = 16, so 32.
            Assert.Equal(32f, PolygonUtil.ConvexArea(square));
            Assert.Equal(1, PolygonUtil.ConvexOrientation(square));
            Assert.Equal(-1, PolygonUtil.ConvexOrientation(square.Reverse().ToArray()));
            var ring = PolygonUtil.CloseContoure(new[] { new Point3D(0, 0, 0), new Point3D(1, 0, 0), new Point3D(1, 1, 0) });
            Assert.Equal(4, ring.Length);
            Assert.Equal(ring[0], ring[3]);
        }

        /// <summary>
        /// Rotates each point by deg about the origin, scales it uniformly, then shifts it by (tx,
        /// ty), so the fit's expected parameters are known exactly.
        /// </summary>
        static Point2D[] Map(Point2D[] p, float deg, float scale, float tx, float ty)
        {
            double r = deg * Math.PI / 180;
            return p.Select(v => new Point2D((float)(scale * (Math.Cos(r) * v.X - Math.Sin(r) * v.Y)) + tx,
                                             (float)(scale * (Math.Sin(r) * v.X + Math.Cos(r) * v.Y)) + ty)).ToArray();
        }

        /// <summary>
        /// Ten points with x = 0, 3, 6, 9 and y = i / 4 * 2 + i % 3, for example (3, 4) for i = 5.
        /// They are not collinear, so the similarity fit is fully determined.
        /// </summary>
        static readonly Point2D[] Grid = Enumerable.Range(0, 10).Select(i => new Point2D(i % 4 * 3, i / 4 * 2 + i % 3)).ToArray();
        const GTE.Attr All = GTE.Attr.Translate | GTE.Attr.Rotation | GTE.Attr.Scale;

        [Theory]
        [InlineData(30f, 2f, 10f, -5f)]
        [InlineData(180f, 1f, 0f, 0f)]
        [InlineData(-135f, 0.5f, 3f, 4f)]
        public void LeastSquaresFitRecoversSimilarity(float deg, float scale, float tx, float ty)
        {
            var t = GTE.FindAffine2DTransform(Grid, Map(Grid, deg, scale, tx, ty), All);
            Assert.Equal(scale, t.Scale.X, 3);
            // Comparing cosine and sine lets equal angles written differently, such as 180° and
            // -180°, still match.
            Assert.Equal(Math.Cos(deg * Math.PI / 180), Math.Cos(t.Rotation), 3);
            Assert.Equal(Math.Sin(deg * Math.PI / 180), Math.Sin(t.Rotation), 3);
            Assert.True(t.ReprojectError(Grid, Map(Grid, deg, scale, tx, ty)) < 1e-3f);
            // With Translate alone, the fit must find the shift of 7 and keep the rotation at
            // exactly 0.
            var onlyShift = GTE.FindAffine2DTransform(Grid, Map(Grid, 0, 1, 7, 1), GTE.Attr.Translate);
            Assert.Equal(7f, onlyShift.Translate.X, 4);
            Assert.Equal(0f, onlyShift.Rotation);
        }

        [Fact]
        public void RobustFitsIgnoreOutliersAndMarkInliers()
        {
            var to = Map(Grid, 20, 1.5f, 4, 2);
            // Two of the ten targets move far away. Plain least squares is then expected to miss
            // the scale of 1.5, even at one decimal.
            to[3] = new Point2D(100, -80);
            to[7] = new Point2D(-60, 45);
            var ls = GTE.FindAffine2DTransform(Grid, to, All);
            Assert.NotEqual(1.5f, ls.Scale.X, 1);
            bool[] mask;
            foreach (var t in new[] {
                GTE.FindAffine2DTransformLMedS(Grid, to, All, out mask),
                GTE.FindAffine2DTransformLLMedS(Grid, to, Grid.Length - 1, All, out mask),
                GTE.FindAffine2DTransformRANSAC(Grid, to, All, 0.01f, out mask),
                GTE.FindAffine2DTransformRANSACmE(Grid, to, All, out mask) })
            {
                Assert.Equal(1.5f, t.Scale.X, 2);
                Assert.Equal(20f, t.RotationDeg, 1);
                // mask marks inliers: indices 3 and 7 must be out, and at least half of the ten
                // points must be in.
                Assert.False(mask[3] || mask[7]);
                Assert.True(mask.Count(m => m) >= 5);
            }
        }

        [Fact]
        public void CameraMatrixMovesCameraToOrigin()
        {
            var cam = new CameraLocation { Location = new Point3D(1, 2, 3) };
            Assert.Equal(Point3D.Origin, cam.GetMatrix() * new Point3D(1, 2, 3));
            cam.ZAxisAngle = (float)(Math.PI / 2);
            // After a quarter turn about Z, the point one unit along +Y from the camera must land
            // at (1, 0) in view space.
            var p = cam.GetMatrix() * new Point3D(1, 3, 3);      // one unit along +Y from the camera
            Assert.Equal(1f, p.X, 5);
            Assert.Equal(0f, p.Y, 5);
            // With AlternativeMatrix set, GetMatrix returns a different matrix, and the same point
            // now comes out at Y = -5.
            cam.AlternativeMatrix = Matrix4.Matrix3x4(1, 0, 0, 5, 0, 1, 0, 0, 0, 0, 1, 0);
            Assert.Equal(-5f, (cam.GetMatrix() * new Point3D(1, 3, 3)).Y, 5);
        }

        [Fact]
        public void ModifierTranslatesRotatesAndScalesAboutAnchor()
        {
            var c = new Matrix4ModifierComponent();
            int changes = 0;
            c.Translation3DChanged += (s, e) => changes++;
            c.Translation3D = new Point3D(1, 2, 3);
            Assert.Equal(new Point3D(1, 2, 3), c.Translation3D);
            Assert.Equal(1, changes);
            c.Translation3D = new Point3D(1, 2, 3);
            Assert.Equal(1, changes);

            c.Scale3D = new Point3D(2, 2, 2);
            Assert.Equal(new Point3D(2, 2, 2), c.Scale3D);
            Assert.Equal(new Point3D(1, 2, 3), c.Translation3D);

            var turn = Quaternion.FromEulerAngles(0, 0, (float)Math.PI).ToRotationMatrix4();
            foreach (var order in new[] { Matrix4Order.Prepend, Matrix4Order.Append })
            {
                // Starting from identity, both orders must give a half turn about the anchor
                // (1,0,0): the anchor stays put and the origin goes to 2 · 1 - 0 = 2 on X.
                var m = new Matrix4ModifierComponent { RotationAnchor = new Point3D(1, 0, 0) };
                m.MultiplyMatrix(turn, order);
                var a = m.Matrix * new Point3D(1, 0, 0);
                Assert.Equal(1f, a.X, 5);
                Assert.Equal(0f, a.Y, 5);
                Assert.Equal(2f, (m.Matrix * Point3D.Origin).X, 5);
            }

            var r = new Matrix4ModifierComponent();
            r.EulerAnglesDeg = new Point3D(0, 0, 90);
            Assert.Equal(90f, r.EulerAnglesDeg.Z, 3);

            // After a turn the reported translation leaves out the new offset of the anchor.
            var anchor = new Point3D(1, 0, 0);
            var pivot = new Matrix4ModifierComponent { RotationAnchor = anchor };
            pivot.EulerAnglesDeg = new Point3D(0, 0, 180);
            // A half turn moves the anchor to (-1,0,0), so offset = (2,0,0), and Translation3D.X
            // must equal T3D.X - 2.
            Point3D offset = anchor - pivot.Matrix.RotationMatrix() * anchor;
            Assert.Equal((pivot.Matrix.T3D - offset).X, pivot.Translation3D.X, 5);
        }
    }
}
