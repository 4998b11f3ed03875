// Stand-in for the host's API (AutoCAD .NET): Autodesk.AutoCAD.DatabaseServices entities — lines,
// circles, texts, lightweight polylines (distances along them, XY intersections), viewports,
// block references (extents and Explode follow position, scale and rotation), extents.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>
    /// AutoCAD's Intersect also has ExtendThis, ExtendArgument and ExtendBoth. This stub knows only
    /// OnBothOperands, and Polyline.IntersectWith ignores the value it is passed.
    /// </summary>
    public enum Intersect { OnBothOperands }
    /// <summary>
    /// AutoCAD also defines TextAlign and TextFit, which this stub lacks. DBText.GeometricExtents
    /// treats every mode other than TextLeft and TextRight as centred.
    /// </summary>
    public enum TextHorizontalMode { TextLeft = 0, TextCenter = 1, TextRight = 2, TextMid = 4 }

    /// <summary>Axis-aligned box. `new Extents3d()` is empty: the first AddExtents sets it.</summary>
    public struct Extents3d
    {
        private bool set;
        public Extents3d(Point3d min, Point3d max) { MinPoint = min; MaxPoint = max; set = true; }
        public Point3d MinPoint { get; private set; }
        public Point3d MaxPoint { get; private set; }
        public void AddPoint(Point3d p) { AddExtents(new Extents3d(p, p)); }
        public void AddExtents(Extents3d e)
        {
            if (!e.set) return;
            if (!set) { this = e; return; }
            MinPoint = new Point3d(Math.Min(MinPoint.X, e.MinPoint.X), Math.Min(MinPoint.Y, e.MinPoint.Y), Math.Min(MinPoint.Z, e.MinPoint.Z));
            MaxPoint = new Point3d(Math.Max(MaxPoint.X, e.MaxPoint.X), Math.Max(MaxPoint.Y, e.MaxPoint.Y), Math.Max(MaxPoint.Z, e.MaxPoint.Z));
        }
        internal static Extents3d Of(IEnumerable<Point3d> points)
        {
            var e = new Extents3d();
            foreach (var p in points) e.AddPoint(p);
            if (!e.set) throw new InvalidOperationException("eInvalidExtents: the object has no extents");
            return e;
        }
        public override string ToString() { return "(" + MinPoint + "," + MaxPoint + ")"; }
    }

    /// <summary>A block reference's placement: scale, then rotate about the origin, then move.</summary>
    internal struct Xform
    {
        public Point3d Position; public Scale3d Scale; public double Rotation;
        public static Xform Identity => new Xform { Scale = new Scale3d(1, 1, 1) };
        public Point3d Apply(Point3d p)
        {
            double x = p.X * Scale.X, y = p.Y * Scale.Y, c = Math.Cos(Rotation), s = Math.Sin(Rotation);
            return new Point3d(Position.X + x * c - y * s, Position.Y + x * s + y * c, Position.Z + p.Z * Scale.Z);
        }
    }

    public abstract class Entity : DBObject
    {
        /// <summary>Throws for an entity without extents (e.g. an empty block).</summary>
        public virtual Extents3d GeometricExtents => throw new InvalidOperationException("eInvalidExtents");
        /// <summary>A copy (not in any database) placed by the transform.</summary>
        internal virtual Entity Transformed(Xform t) { throw new NotSupportedException(GetType().Name + " cannot be copied or exploded"); }
    }

    public class Line : Entity
    {
        public Line() { }
        public Line(Point3d start, Point3d end) { StartPoint = start; EndPoint = end; }
        public Point3d StartPoint { get; set; }
        public Point3d EndPoint { get; set; }
        public override Extents3d GeometricExtents => Extents3d.Of(new[] { StartPoint, EndPoint });
        internal override Entity Transformed(Xform t) { return new Line(t.Apply(StartPoint), t.Apply(EndPoint)); }
    }

    public class Circle : Entity
    {
        public Circle() { Normal = Vector3d.ZAxis; }
        public Circle(Point3d center, Vector3d normal, double radius) { Center = center; Normal = normal; Radius = radius; }
        public Point3d Center { get; set; }
        public Vector3d Normal { get; set; }
        public double Radius { get; set; }
        public override Extents3d GeometricExtents =>
            Extents3d.Of(new[] { Center + new Vector3d(-Radius, -Radius, 0), Center + new Vector3d(Radius, Radius, 0) });
        /// <summary>
        /// Only the X scale reaches the radius, and the normal is kept as it is. When AutoCAD
        /// explodes a non-uniformly scaled block, a circle becomes an ellipse instead.
        /// </summary>
        internal override Entity Transformed(Xform t) { return new Circle(t.Apply(Center), Normal, Radius * Math.Abs(t.Scale.X)); }
    }

    public class DBText : Entity
    {
        public Point3d Position { get; set; }
        /// <summary>Where the text is placed for any mode but TextLeft.</summary>
        public Point3d AlignmentPoint { get; set; }
        public double Height { get; set; } = 2.5;
        public string TextString { get; set; } = "";
        public TextHorizontalMode HorizontalMode { get; set; }
        /// <summary>Estimated: a CJK character is Height wide, any other 0.6 × Height.</summary>
        public override Extents3d GeometricExtents
        {
            get
            {
                // AutoCAD measures text with the glyphs of its text style's font. This stub only
                // estimates the width from the characters, e.g. "AB" at Height 2.5 is 3 wide.
                double w = TextString.Sum(c => c >= 0x2E80 ? Height : 0.6 * Height);
                Point3d p = HorizontalMode == TextHorizontalMode.TextLeft ? Position : AlignmentPoint;
                double x0 = HorizontalMode == TextHorizontalMode.TextLeft ? p.X
                          : HorizontalMode == TextHorizontalMode.TextRight ? p.X - w : p.X - w / 2;
                double y0 = HorizontalMode == TextHorizontalMode.TextMid ? p.Y - Height / 2 : p.Y;
                return Extents3d.Of(new[] { new Point3d(x0, y0, p.Z), new Point3d(x0 + w, y0 + Height, p.Z) });
            }
        }
        internal override Entity Transformed(Xform t)
        {
            return new DBText { Position = t.Apply(Position), AlignmentPoint = t.Apply(AlignmentPoint), Height = Height * Math.Abs(t.Scale.Y), TextString = TextString, HorizontalMode = HorizontalMode };
        }
    }

    /// <summary>A lightweight polyline: straight segments between XY vertices at one Elevation.</summary>
    public class Polyline : Entity
    {
        private const double OnCurve = 1e-6;
        internal readonly List<Point2d> Vertices = new List<Point2d>();
        public double Elevation { get; set; }
        public int NumberOfVertices => Vertices.Count;
        /// <summary>
        /// This stub ignores the bulge and both widths, so every segment is straight and has no
        /// width. AutoCAD stores them and draws a nonzero bulge as an arc.
        /// </summary>
        public void AddVertexAt(int index, Point2d pt, double bulge, double startWidth, double endWidth) { Vertices.Insert(index, pt); }
        public Point2d GetPoint2dAt(int index) { return Vertices[index]; }
        public double Length => Segments().Sum(s => s.Item1.GetDistanceTo(s.Item2));
        private IEnumerable<Tuple<Point2d, Point2d>> Segments()
        {
            for (int i = 0; i + 1 < Vertices.Count; i++) yield return Tuple.Create(Vertices[i], Vertices[i + 1]);
        }

        /// <summary>Distance along the polyline to a point on it (XY); throws for a point off it.</summary>
        public double GetDistAtPoint(Point3d point)
        {
            var p = new Point2d(point.X, point.Y);
            double along = 0, best = double.MaxValue, bestDist = 0;
            foreach (var s in Segments())
            {
                Vector2d d = s.Item2 - s.Item1;
                double len = d.Length;
                double t = len == 0 ? 0 : Math.Max(0, Math.Min(len, ((p - s.Item1).X * d.X + (p - s.Item1).Y * d.Y) / len));
                double off = (s.Item1 + d.GetNormal() * t).GetDistanceTo(p);
                if (off < best) { best = off; bestDist = along + t; }
                along += len;
            }
            if (Vertices.Count == 1) { best = Vertices[0].GetDistanceTo(p); bestDist = 0; }
            // AutoCAD reports this with its own runtime exception (eInvalidInput), not with
            // ArgumentException, so a catch written for one of them does not catch the other.
            if (best > OnCurve) throw new ArgumentException("eInvalidInput: the point is not on the polyline");
            return bestDist;
        }

        /// <summary>The point at a distance along the polyline, at its Elevation.</summary>
        public Point3d GetPointAtDist(double dist)
        {
            if (dist < -OnCurve || dist > Length + OnCurve) throw new ArgumentException("eInvalidInput: distance off the polyline");
            double along = 0;
            Point2d last = Vertices.Count > 0 ? Vertices[Vertices.Count - 1] : Point2d.Origin;
            foreach (var s in Segments())
            {
                double len = s.Item1.GetDistanceTo(s.Item2);
                if (dist <= along + len)
                {
                    Point2d q = s.Item1 + (s.Item2 - s.Item1).GetNormal() * Math.Max(0, dist - along);
                    return new Point3d(q.X, q.Y, Elevation);
                }
                along += len;
            }
            return new Point3d(last.X, last.Y, Elevation);
        }

        /// <summary>Intersections in the XY plane with a Line or Polyline, within both;
        /// the points are at this polyline's Elevation.</summary>
        public void IntersectWith(Entity entity, Intersect intersectType, Plane projectionPlane, Point3dCollection points, IntPtr thisGraphicSystemMarker, IntPtr otherGraphicSystemMarker)
        {
            // AutoCAD intersects a polyline with any curve and uses the projection plane. This
            // stub accepts only a Line or a Polyline, works in XY alone, ignores the plane and the
            // markers, and throws for anything else.
            List<Tuple<Point2d, Point2d>> others;
            if (entity is Line l) others = new List<Tuple<Point2d, Point2d>> { Tuple.Create(new Point2d(l.StartPoint.X, l.StartPoint.Y), new Point2d(l.EndPoint.X, l.EndPoint.Y)) };
            else if (entity is Polyline pl) others = pl.Segments().ToList();
            else throw new NotSupportedException("IntersectWith a " + entity.GetType().Name);
            var found = new List<Point2d>();
            foreach (var a in Segments())
                foreach (var b in others)
                {
                    Vector2d r = a.Item2 - a.Item1, s = b.Item2 - b.Item1, qp = b.Item1 - a.Item1;
                    double den = r.X * s.Y - r.Y * s.X;
                    if (Math.Abs(den) < 1e-15 * r.Length * s.Length || den == 0) continue; // parallel
                    double t = (qp.X * s.Y - qp.Y * s.X) / den, u = (qp.X * r.Y - qp.Y * r.X) / den;
                    const double e = 1e-9;
                    if (t < -e || t > 1 + e || u < -e || u > 1 + e) continue;
                    Point2d x = a.Item1 + r * t;
                    if (!found.Any(f => f.GetDistanceTo(x) <= OnCurve)) found.Add(x);
                }
            foreach (var x in found) points.Add(new Point3d(x.X, x.Y, Elevation));
        }

        public override Extents3d GeometricExtents => Extents3d.Of(Vertices.Select(v => new Point3d(v.X, v.Y, Elevation)));
        internal override Entity Transformed(Xform t)
        {
            var copy = new Polyline { Elevation = t.Apply(new Point3d(0, 0, Elevation)).Z };
            foreach (var v in Vertices) { Point3d p = t.Apply(new Point3d(v.X, v.Y, Elevation)); copy.Vertices.Add(new Point2d(p.X, p.Y)); }
            return copy;
        }
    }

    public class Viewport : Entity
    {
        public Point3d CenterPoint { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        /// <summary>The model-space point shown at the viewport's centre.</summary>
        public Point3d ViewTarget { get; set; }
        public double TwistAngle { get; set; }
        public double CustomScale { get; set; } = 1;
        public bool On { get; set; }
        public override Extents3d GeometricExtents =>
            Extents3d.Of(new[] { CenterPoint + new Vector3d(-Width / 2, -Height / 2, 0), CenterPoint + new Vector3d(Width / 2, Height / 2, 0) });
        internal override Entity Transformed(Xform t)
        {
            // A viewport stays upright: a turned one gets the size of its turned outline's box.
            double w = Width * Math.Abs(t.Scale.X), h = Height * Math.Abs(t.Scale.Y), c = Math.Abs(Math.Cos(t.Rotation)), s = Math.Abs(Math.Sin(t.Rotation));
            return new Viewport { CenterPoint = t.Apply(CenterPoint), Width = w * c + h * s, Height = w * s + h * c, ViewTarget = ViewTarget, TwistAngle = TwistAngle, CustomScale = CustomScale, On = On };
        }
    }

    public class BlockReference : Entity
    {
        public BlockReference(Point3d position, ObjectId blockTableRecord) { Position = position; BlockTableRecord = blockTableRecord; }
        public Point3d Position { get; set; }
        public Scale3d ScaleFactors { get; set; } = new Scale3d(1, 1, 1);
        public double Rotation { get; set; }
        public ObjectId BlockTableRecord { get; set; }
        /// <summary>The name of the block definition.</summary>
        public string Name => ((BlockTableRecord)BlockTableRecord.GetObject(OpenMode.ForRead)).Name;
        private Xform Placement => new Xform { Position = Position, Scale = ScaleFactors, Rotation = Rotation };

        /// <summary>Adds to the collection copies of the definition's entities, placed by this reference.</summary>
        public void Explode(DBObjectCollection entitySet)
        {
            foreach (ObjectId id in (BlockTableRecord)BlockTableRecord.GetObject(OpenMode.ForRead))
                entitySet.Add(((Entity)id.GetObject(OpenMode.ForRead)).Transformed(Placement));
        }

        public override Extents3d GeometricExtents
        {
            get
            {
                var all = new DBObjectCollection();
                Explode(all);
                var points = new List<Point3d>();
                foreach (Entity e in all)
                {
                    try { var x = e.GeometricExtents; points.Add(x.MinPoint); points.Add(x.MaxPoint); }
                    catch (InvalidOperationException) { }
                }
                return Extents3d.Of(points);
            }
        }
        internal override Entity Transformed(Xform t)
        {
            return new BlockReference(t.Apply(Position), BlockTableRecord)
            {
                ScaleFactors = new Scale3d(ScaleFactors.X * t.Scale.X, ScaleFactors.Y * t.Scale.Y, ScaleFactors.Z * t.Scale.Z),
                Rotation = Rotation + t.Rotation
            };
        }
    }

    public class DBObjectCollection : IEnumerable, IDisposable
    {
        private readonly List<DBObject> items = new List<DBObject>();
        public int Count => items.Count;
        public DBObject this[int i] => items[i];
        public void Add(DBObject o) { items.Add(o); }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
        public void Dispose() { }
    }
}
