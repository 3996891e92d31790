/*
 * Orientation tests, a signed cross-sum area, a gift-wrapping convex hull, per-vertex offset
 * directions, and an angular sort that orders points into a closed path around their lowest point.
 * The Point3D overloads project to XY through Point3D.ToXY, run the 2D code and convert back with
 * Point2D.ToXYZ. Orientation codes are 0 for collinear, 1 and 2 for the two turn directions, and
 * they decide both hull wrapping and path sorting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Collections;

namespace melveLia.Math3D
{
    /// <summary>
    /// Convex Hull
    /// </summary>
    public static class HullUtil
    {
        #region [Orientation]

        /// <summary>
        /// val is the negated cross product of (q−p) and (r−q). For p (0,0), q (1,0), r (1,1) it is
        /// −1, giving 2, a left turn in y-up axes. The test is an exact zero, so nearly collinear
        /// floats still count as turns.
        /// </summary>
        public static int ConvexHullOrientation(Point2D p, Point2D q, Point2D r)
        {
            float val = (q.Y - p.Y) * (r.X - q.X) - (q.X - p.X) * (r.Y - q.Y);

            if (val == 0f) return 0; // colinear
            return (val > 0f) ? 1: 2; // clock or counterclock wise
        }

        public static int ConvexHullOrientation(PointF p, PointF q, PointF r)
        {
            float val = (q.Y - p.Y) * (r.X - q.X) - (q.X - p.X) * (r.Y - q.Y);

            if (val == 0f) return 0; // colinear
            return (val > 0f)? 1: 2; // clock or counterclock wise
        }

        public static int ConvexHullOrientation(PointF[] p)
        {
            float v = Area(p);
            if (v == 0f) return 0; // colinear
            return (v > 0f)? 1: 2; // clock or counterclock wise
        }

        #endregion 

        #region [Area]
        
        /// <summary>
        /// Accumulates x_i·y_j − x_j·y_i over every edge, wrapping the last vertex to index 0,
        /// with no halving (twice the signed area). Fewer than three points gives 0.
        /// </summary>
        public static float Area(PointF[] p)
        {
            float area = 0f;
            for (int i = 0; i < p.Length; i++)
            {
                int j = (i + 1)%p.Length;
                area += p[i].X * p[j].Y;
                area -= p[j].X * p[i].Y;
            }
            return area;
        }

        #endregion 

        #region [Convex Hull]

        /// <summary>
        /// Compare function as functor for sorting. 
        /// </summary>
        class ClosedPathCompater: IComparer<Point2D>
        {
            /// <summary>
            /// Pivot that all other points are compared around, normally the lowest point chosen by
            /// ClosedPath.
            /// </summary>
            Point2D P0;
            
            public ClosedPathCompater(Point2D p)
            {
                P0 = p;    
            }

            /// <summary>
            /// Puts a before b when P0→a→b turns with code 2. Collinear points put the nearer one
            /// first: P0 (0,0), a (2,0), b (1,0) gives m = −1 and a result of 1, so b comes first.
            /// </summary>
            public int Compare(Point2D a, Point2D b)
            {
                int o = orientation(P0, a, b);
                if (o == 0)
                {
                    float m = Point2D.Distance(P0, b) - Point2D.Distance(P0, a);
                    if (m > 0)
                    {
                        return -1;
                    }

                    if (m < 0)
                    {
                        return 1;    
                    }
                    
                    return 0;
                }

                return (o == 2) ? -1 : 1;
            }

            static int orientation(Point2D p, Point2D q, Point2D r)
            {
                float val = (q.Y - p.Y) * (r.X - q.X) - (q.X - p.X) * (r.Y - q.Y);

                if (val == 0f) return 0; // colinear
                return (val > 0f) ? 1 : 2; // clock or counterclock wise
            }
        }

        /// <summary>
        /// Compute outer hull of given set of points.
        /// </summary>
        public static Point2D[] ConvexHull(Point2D[] points)
        {
            ArrayList hull = new ArrayList();
            // Fewer than three points produce an empty hull, not the input points.
            if (points.Length < 3) return ((Point2D[])hull.ToArray(typeof(Point2D)));

            // Find the leftmost point
            int l = 0;
            // Strict < keeps the first index among equally leftmost points; the leftmost point is
            // always on the hull, so wrapping starts there.
            for (int i = 1; i < points.Length; i++)
            {
                if (points[i].X < points[l].X)
                {
                    l = i;
                }
            }

            // Gift wrapping: from p, the candidate q is replaced by any point whose orientation
            // code against it is 2, so q ends as the extreme next hull point. The loop stops on
            // returning to l.
            int p = l, q;
            do
            {
                // l is always part of convex hull
                hull.Add(points[p]);

                // Search a point 'q' such that orientation(p, i, q) is counter-clockwise
                // for all points 'i'
                q = (p + 1) % points.Length;
                for (int i = 0; i < points.Length; i++)
                {
                    if (ConvexHullOrientation(points[p], points[i], points[q]) == 2)
                        q = i;
                }

                p = q;

            } while (p != l);  // while we don't come to first point
            return ((Point2D[])hull.ToArray(typeof(Point2D)));
        }

        /// <summary>
        /// The hull is computed on the XY projection only.
        /// </summary>
        public static Point3D[] ConvexHull(Point3D[] points)
        {
            return Point2D.ToXYZ(ConvexHull(Point3D.ToXY(points)));
        }

        /// <summary>
        /// Get half angle edge direction unit vector.
        /// </summary>
        public static Point3D[] GetEdgeHalfAngleSlopes(Point3D[] Pts)
        {
            // Output holds one vector per vertex, not a hull. The loop runs i from 1 to nPt so
            // that p1 wraps to 0, giving every vertex its incoming and outgoing edge.
            int nPt = Pts.Length;
            Point3D[] hull = new Point3D[nPt];
            for (int i = 1; i <= nPt; i++)
            {
                // Current point index.
                int p1 = i % nPt;
                // Edges
                Point3D d1 = Pts[p1] - Pts[i - 1];
                Point3D d2 = Pts[(i + 1) % nPt] - Pts[p1];

                // Normalized Normals
                Point3D n1 = Point3D.RotationZAxisClockwise90Deg(d1);
                // Each edge direction is turned 90° clockwise about Z and normalised into an edge
                // normal.
                Point3D v1 = n1.Normalized;
                Point3D n2 = Point3D.RotationZAxisClockwise90Deg(d2);
                Point3D v2 = n2.Normalized;

                // Cosine
                float cosAlpha = Point3D.Dot(v1, v2);

                // Calculate tangent angle.
                Point3D s = (v1 + v2).Normalized * (cosAlpha < -0.9999f ? 1.0f : (1.0f / (float)Math.Sqrt((1f + cosAlpha) / 2f)));

                // s bisects the two normals and is scaled by 1/cos(half angle), so moving the
                // vertex by d·s shifts both adjacent edges by d. A right angle gives 1/sqrt(0.5) ≈
                // 1.414. Nearly opposite normals get factor 1 to avoid blowing up.
                hull[p1] = s;
            }

            return hull;
        }

        #endregion 

        #region [Closed Path]
       
        
        /// <summary>
        /// Order points in the rotation sense.
        /// </summary>
        public static Point2D[] ClosedPath(Point2D[] points)
        {
            // Works on a copy, so the caller's array keeps its order. points must be non-empty
            // because points[0] is read.
            Point2D[] np = new Point2D[points.Length];
            Array.Copy(points, np, points.Length);

            // Pivot is the lowest Y, with ties going to the smaller X.
            float ymin = points[0].Y;
            int ymini = 0;

            for (int i = 1; i < points.Length; i++)
            {
                float y = points[i].Y;
                if (y < ymin || (ymin == y && points[i].X < points[ymini].X))
                {
                    ymin = points[i].Y;
                    ymini = i;
                }
            }

            // The pivot moves to slot 0 and only the rest is sorted by angle around it.
            Point2D.Swap(ref np[0], ref np[ymini]);
            Array.Sort(np, 1, np.Length - 1, new ClosedPathCompater(np[0]));

            return np;
        }

        public static Point3D[] ClosedPath(Point3D[] points)
        {
            return Point2D.ToXYZ(ClosedPath(Point3D.ToXY(points)));
        }

        #endregion 
    }
}
