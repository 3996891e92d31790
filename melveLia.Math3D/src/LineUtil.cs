/*
 * Segment intersection in 2D by orientation tests. Orientation codes match HullUtil: 0 collinear,
 * 1 and 2 for the two turn directions.
 */
using System;

namespace melveLia.Math3D
{
    public static class LineUtil
    {
        public static int IntersectOrientation(Point2D p, Point2D q, Point2D r)
        {
            float val = (q.Y - p.Y) * (r.X - q.X) - (q.X - p.X) * (r.Y - q.Y);

            if (val == 0f) return 0; // colinear
            return (val > 0f) ? 1 : 2; // clock or counterclock wise
        }

        /// <summary>
        /// For collinear p, q, r: q lies on the segment pr.
        /// </summary>
        public static bool IsIntersectSegment(Point2D p, Point2D q, Point2D r)
        {
            return q.X <= Math.Max(p.X, r.X) && q.X >= Math.Min(p.X, r.X) &&
                   q.Y <= Math.Max(p.Y, r.Y) && q.Y >= Math.Min(p.Y, r.Y);
        }

        /// <summary>
        /// Whether segment p1q1 meets segment p2q2, touching ends included.
        /// </summary>
        public static bool Intersect(Point2D p1, Point2D q1, Point2D p2, Point2D q2)
        {
            int o1 = IntersectOrientation(p1, q1, p2);
            int o2 = IntersectOrientation(p1, q1, q2);
            int o3 = IntersectOrientation(p2, q2, p1);
            int o4 = IntersectOrientation(p2, q2, q1);

            if (o1 != o2 && o3 != o4) return true;

            return (o1 == 0 && IsIntersectSegment(p1, p2, q1)) ||
                   (o2 == 0 && IsIntersectSegment(p1, q2, q1)) ||
                   (o3 == 0 && IsIntersectSegment(p2, p1, q2)) ||
                   (o4 == 0 && IsIntersectSegment(p2, q1, q2));
        }
    }
}
