/*
 * Tests a point against a polygon by counting crossings of a horizontal ray. Also checks convexity
 * from turn signs, sums an edge Det area, finds orientation from the lowest vertex, and closes a
 * contour by repeating its first point. Polygons are vertex arrays with an implied edge from the
 * last vertex back to the first.
 */
using System.Collections.Generic;
using System.Linq;

namespace melveLia.Math3D
{
    public static class PolygonUtil
    {
        #region [Polygon]


        /// <summary>
        /// Check point is inside the polygon.
        /// </summary>
        public static bool Contains(Point2D[] polygon, Point2D p)
        {
            // Fewer than three vertices never contain a point.
            if (polygon.Length < 3)
            {
                return false;
            }

            // Casts a ray from p toward x = 1e30 at the same height.
            Point2D ps = new Point2D(1e30f, p.Y);
            int intersectionCount = 0;
            int i = 0;
            do
            {
                int i1 = (i + 1)%polygon.Length;
                // For an edge that meets the ray while p is collinear with that edge, the answer
                // comes at once from IsIntersectSegment instead of from parity.
                if (LineUtil.Intersect(polygon[i], polygon[i1], p, ps))
                {
                    if (LineUtil.IntersectOrientation(polygon[i], p, polygon[i1]) == 0)
                    {
                        return LineUtil.IsIntersectSegment(polygon[i], p, polygon[i1]);
                    }

                    intersectionCount++;
                }

                i = i1;
            }
            while (i != 0);

            // An odd crossing count means inside: one crossing is inside, two are outside.
            return (intersectionCount & 1) != 0;
        }

        /// <summary>
        /// Check polygon is convex or not.
        /// </summary>
        public static bool IsConvex(Point2D[] polygon)
        {
            // Convex means the turns never take both signs. Zero turns from collinear vertices are
            // ignored, and fewer than three vertices count as convex.
            bool cw = false;
            bool ccw = false;
            int sz = polygon.Length;
            
            if (sz > 2)
            {
                for (int i = 0, j, k; i < sz; i++)
                {
                    j = (i + 1) % sz;
                    k = (j + 1) % sz;
                    float r = Point2D.CrossLength(polygon[i], polygon[j], polygon[k]);
                    if (r < 0)
                    {
                        cw = true;
                    }
                    else if (r > 0)
                    {
                        ccw = true;
                    }

                    if (cw && ccw)
                    {
                        return false;
                    }
                }
            }

            return true;
        }
        
        /// <summary>
        /// Common way to get resulted area.
        /// </summary>
        public static float ConvexArea(Point2D[] pts)
        {
            // Sums Det over every edge, including the closing one, without halving. Fewer than two
            // points give 0.
            float a = 0f;
            if (pts.Length > 1)
            {
                for (int i = 0; i < pts.Length - 1; i++)
                {
                    a += Point2D.Det(pts[i], pts[i + 1]);
                }

                a += Point2D.Det(pts[pts.Length - 1], pts[0]);
            }

            return a;
        }

        /// <summary>
        /// The lowest vertex (smallest Y, ties to the smallest X, last index wins) is always
        /// convex, so its turn sign gives the winding. For (0,0),(1,0),(0,1) the lowest is index 0,
        /// val is 1, and the result is 1; a clockwise order gives −1, and degenerate input gives 0.
        /// </summary>
        public static int ConvexOrientation(Point2D[] pts)
        {
            if (pts.Length > 2)
            {
                int pi = 0;
                int i;
                for (i = 1; i < pts.Length; i++)
                {
                    if(pts[i].Y < pts[pi].Y || (pts[i].Y == pts[pi].Y && pts[i].X <= pts[pi].X))
                    {
                        pi = i;
                    }
                }

                int i0 = (pi - 1 + pts.Length) % pts.Length;
                int i1 = pi;
                int i2 = (pi + 1) % pts.Length;

                float val = (pts[i1].X - pts[i0].X) * (pts[i2].Y - pts[i0].Y) - (pts[i2].X - pts[i0].X) * (pts[i1].Y - pts[i0].Y);
                if (val < 0)
                {
                    return -1;
                }

                if (val > 0)
                {
                    return 1;
                }
            }

            return 0;
        }

        #endregion

       
        #region [Poligon rings]


        /// <summary>
        /// Copies the sequence and appends the first point again when the last differs by Point3D's
        /// != operator. Empty input gives an empty array, and a single point stays single.
        /// </summary>
        public static Point3D[] CloseContoure(IEnumerable<Point3D> p)
        {
            List<Point3D> l = new List<Point3D>();
            using (IEnumerator<Point3D> e = p.GetEnumerator())
            {
                if (e.MoveNext())
                {
                    Point3D st = e.Current;
                    Point3D pp = st;
                    l.Add(st);

                    while (e.MoveNext())
                    {
                        pp = e.Current;
                        l.Add(pp);
                    }

                    if (st != pp)
                    {
                        l.Add(st);
                    }
                }
            }

            return l.ToArray();
        }

        #endregion 
    }
}
