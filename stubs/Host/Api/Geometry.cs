// Stand-in for the host's API (AutoCAD .NET): Autodesk.AutoCAD.Geometry — points, vectors,
// scale, an infinite 2D line, a plane and a point collection, with real arithmetic.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace Autodesk.AutoCAD.Geometry
{
    internal static class Tol
    {
        public const double Point = 1e-10;
        public static string F(double v) { return v.ToString("R", CultureInfo.InvariantCulture); }
    }

    public struct Point2d
    {
        public Point2d(double x, double y) { X = x; Y = y; }
        public double X { get; }
        public double Y { get; }
        public static Point2d Origin => new Point2d(0, 0);
        public double GetDistanceTo(Point2d p) { return (p - this).Length; }
        public Vector2d GetVectorTo(Point2d p) { return p - this; }
        /// <summary>
        /// A fixed 1e-10 tolerance; the library also has an overload that takes a Tolerance, which
        /// this stub lacks.
        /// </summary>
        public bool IsEqualTo(Point2d p) { return GetDistanceTo(p) <= Tol.Point; }
        public static Point2d operator +(Point2d p, Vector2d v) { return new Point2d(p.X + v.X, p.Y + v.Y); }
        public static Point2d operator -(Point2d p, Vector2d v) { return new Point2d(p.X - v.X, p.Y - v.Y); }
        public static Vector2d operator -(Point2d a, Point2d b) { return new Vector2d(a.X - b.X, a.Y - b.Y); }
        public override string ToString() { return "(" + Tol.F(X) + "," + Tol.F(Y) + ")"; }
    }

    public struct Vector2d
    {
        public Vector2d(double x, double y) { X = x; Y = y; }
        public double X { get; }
        public double Y { get; }
        public double Length => Math.Sqrt(X * X + Y * Y);
        /// <summary>Angle from the X axis, in [0, 2π).</summary>
        public double Angle { get { double a = Math.Atan2(Y, X); return a < 0 ? a + 2 * Math.PI : a; } }
        public Vector2d GetNormal() { double l = Length; return l == 0 ? this : new Vector2d(X / l, Y / l); }
        public Vector2d DivideBy(double d) { return new Vector2d(X / d, Y / d); }
        public Vector2d MultiplyBy(double d) { return new Vector2d(X * d, Y * d); }
        public static Vector2d operator +(Vector2d a, Vector2d b) { return new Vector2d(a.X + b.X, a.Y + b.Y); }
        public static Vector2d operator -(Vector2d a, Vector2d b) { return new Vector2d(a.X - b.X, a.Y - b.Y); }
        public static Vector2d operator *(Vector2d a, double d) { return a.MultiplyBy(d); }
        public static Vector2d operator *(double d, Vector2d a) { return a.MultiplyBy(d); }
        public override string ToString() { return "(" + Tol.F(X) + "," + Tol.F(Y) + ")"; }
    }

    public struct Point3d
    {
        public Point3d(double x, double y, double z) { X = x; Y = y; Z = z; }
        public double X { get; }
        public double Y { get; }
        public double Z { get; }
        public static Point3d Origin => new Point3d(0, 0, 0);
        public Point3d Add(Vector3d v) { return this + v; }
        public double DistanceTo(Point3d p) { return (p - this).Length; }
        public Vector3d GetVectorTo(Point3d p) { return p - this; }
        public bool IsEqualTo(Point3d p) { return DistanceTo(p) <= Tol.Point; }
        public static Point3d operator +(Point3d p, Vector3d v) { return new Point3d(p.X + v.X, p.Y + v.Y, p.Z + v.Z); }
        public static Point3d operator -(Point3d p, Vector3d v) { return new Point3d(p.X - v.X, p.Y - v.Y, p.Z - v.Z); }
        public static Vector3d operator -(Point3d a, Point3d b) { return new Vector3d(a.X - b.X, a.Y - b.Y, a.Z - b.Z); }
        public override string ToString() { return "(" + Tol.F(X) + "," + Tol.F(Y) + "," + Tol.F(Z) + ")"; }
    }

    public struct Vector3d
    {
        public Vector3d(double x, double y, double z) { X = x; Y = y; Z = z; }
        public double X { get; }
        public double Y { get; }
        public double Z { get; }
        public static Vector3d ZAxis => new Vector3d(0, 0, 1);
        public double Length => Math.Sqrt(X * X + Y * Y + Z * Z);
        public static Vector3d operator +(Vector3d a, Vector3d b) { return new Vector3d(a.X + b.X, a.Y + b.Y, a.Z + b.Z); }
        public static Vector3d operator -(Vector3d a, Vector3d b) { return new Vector3d(a.X - b.X, a.Y - b.Y, a.Z - b.Z); }
        public override string ToString() { return "(" + Tol.F(X) + "," + Tol.F(Y) + "," + Tol.F(Z) + ")"; }
    }

    public struct Scale3d
    {
        public Scale3d(double x, double y, double z) { X = x; Y = y; Z = z; }
        public double X { get; }
        public double Y { get; }
        public double Z { get; }
    }

    /// <summary>The XY plane (the only one the stand-in knows).</summary>
    public class Plane { }

    public class PointOnCurve2d
    {
        internal PointOnCurve2d(Point2d p) { Point = p; }
        public Point2d Point { get; }
    }

    /// <summary>An unbounded line through two points.</summary>
    public class Line2d
    {
        private readonly Point2d a, b;
        public Line2d(Point2d p1, Point2d p2) { a = p1; b = p2; }
        public PointOnCurve2d GetClosestPointTo(Point2d p)
        {
            Vector2d d = b - a;
            double l2 = d.X * d.X + d.Y * d.Y;
            if (l2 == 0) return new PointOnCurve2d(a);
            Vector2d ap = p - a;
            double t = (ap.X * d.X + ap.Y * d.Y) / l2;
            return new PointOnCurve2d(a + d * t);
        }
    }

    public class Point3dCollection : IEnumerable<Point3d>
    {
        private readonly List<Point3d> items = new List<Point3d>();
        public int Count => items.Count;
        public Point3d this[int i] => items[i];
        public void Add(Point3d p) { items.Add(p); }
        public IEnumerator<Point3d> GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}
