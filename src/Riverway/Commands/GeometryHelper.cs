using Autodesk.AutoCAD.Geometry;

namespace Riverway.Commands
{
    /// <summary>
    /// Plan (XY) conversions and measures shared by SectionGenerator and DrawingHelpers.
    /// </summary>
    internal class GeometryHelper
    {
        /// <summary>
        /// Distance in plan; Z is ignored, so points with a NaN Z can be measured.
        /// </summary>
        public static double Distance(Point3d p1, Point3d p2)
        {
            return ToPoint2d(p1).GetDistanceTo(ToPoint2d(p2));
        }

        public static Point2d ToPoint2d(Point3d p)
        {
            return new Point2d(p.X, p.Y);
        }

        /// <summary>
        /// The point midway between the two.
        /// </summary>
        public static Point2d Midpoint(Point2d p1, Point2d p2)
        {
            return new Point2d((p1.X + p2.X) / 2, (p1.Y + p2.Y) / 2);
        }

        public static Point3d ToPoint3d(Point2d p)
        {
            return new Point3d(p.X, p.Y, 0);
        }
    }
}
