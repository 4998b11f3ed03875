// Stand-in for the host's API (Civil 3D .NET): Autodesk.Civil.ApplicationServices (the Civil
// document and its styles), Autodesk.Civil.DatabaseServices (alignments, profile and section
// views, stations, TIN surfaces, point file formats) and Autodesk.Civil.DatabaseServices.Styles
// (view, band, band set and surface styles).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.DatabaseServices.Styles;

namespace Autodesk.Civil.ApplicationServices
{
    public static class CivilApplication
    {
        public static CivilDocument ActiveDocument => new CivilDocument(HostApplicationServices.WorkingDatabase);
    }

    public class CivilDocument
    {
        internal CivilDocument(Database db) { Styles = new StylesRoot(db); }
        public StylesRoot Styles { get; }
    }
}

namespace Autodesk.Civil.DatabaseServices.Styles
{
    public enum AxisTitleLocationType { Left, Center, Right }
    public enum SurfaceDisplayStyleType { Border, MajorContour, MinorContour, UserContours, Triangles, Directions, Elevations, Slopes, SlopeArrows, Watersheds }

    public abstract class StyleBase : DBObject
    {
        public string Name { get; set; }
    }

    public class StylesRoot
    {
        internal StylesRoot(Database db) { SurfaceStyles = new SurfaceStyleCollection(db); }
        public SurfaceStyleCollection SurfaceStyles { get; }
    }

    /// <summary>The surface styles of a drawing, by name.</summary>
    public class SurfaceStyleCollection
    {
        private readonly Database db;
        internal SurfaceStyleCollection(Database db) { this.db = db; }
        private SurfaceStyle Find(string name) => db.Objects.OfType<SurfaceStyle>().FirstOrDefault(s => !s.IsErased && s.Name == name);
        public bool Contains(string name) { return Find(name) != null; }
        public ObjectId this[string name] => Find(name)?.ObjectId ?? throw new ArgumentException("no surface style " + name);
        public ObjectId Add(string name)
        {
            if (Contains(name)) throw new ArgumentException("surface style " + name + " exists");
            return db.AddDBObject(new SurfaceStyle { Name = name });
        }
    }

    public class DisplayStyle { public bool Visible { get; set; } = true; }

    public class SurfaceBoundaryStyle
    {
        public bool DisplayExteriorBoundaries { get; set; }
        public bool DisplayInteriorBoundaries { get; set; }
    }

    public class SurfaceStyle : StyleBase
    {
        internal readonly Dictionary<SurfaceDisplayStyleType, DisplayStyle> Plan =
            Enum.GetValues(typeof(SurfaceDisplayStyleType)).Cast<SurfaceDisplayStyleType>().ToDictionary(t => t, t => new DisplayStyle());
        public DisplayStyle GetDisplayStylePlan(SurfaceDisplayStyleType type) { return Plan[type]; }
        public SurfaceBoundaryStyle BoundaryStyle { get; } = new SurfaceBoundaryStyle();
    }

    public class GraphTitleStyle { public double OffsetY { get; set; } public double TextHeight { get; set; } }
    public class GraphStyle
    {
        public double VerticalExaggeration { get; set; } = 1;
        public GraphTitleStyle TitleStyle { get; } = new GraphTitleStyle();
    }
    public class AxisTitleStyle
    {
        public double OffsetY { get; set; }
        public double TextHeight { get; set; }
        public AxisTitleLocationType Location { get; set; }
    }
    public class AxisTickStyle
    {
        public double Size { get; set; }
        public double TextHeight { get; set; }
        public double OffsetX { get; set; }
        public double OffsetY { get; set; }
    }
    public class AxisStyle
    {
        public AxisTitleStyle TitleStyle { get; } = new AxisTitleStyle();
        public AxisTickStyle MajorTickStyle { get; } = new AxisTickStyle();
    }
    public class GridStyle { public double AxisOffsetLeft { get; set; } }

    /// <summary>What profile view styles and section view styles share.</summary>
    public abstract class GraphViewStyle : StyleBase
    {
        public GraphStyle GraphStyle { get; } = new GraphStyle();
        public AxisStyle LeftAxis { get; } = new AxisStyle();
        public AxisStyle BottomAxis { get; } = new AxisStyle();
        public GridStyle GridStyle { get; } = new GridStyle();
    }
    public class ProfileViewStyle : GraphViewStyle { }
    public class SectionViewStyle : GraphViewStyle { }

    public class BandStyle : StyleBase
    {
        public double TextBoxWidth { get; set; }
        public double BandHeight { get; set; }
    }

    /// <summary>A saved set of bottom bands (their band styles).</summary>
    public class ProfileViewBandSetStyle : StyleBase
    {
        public List<ObjectId> BottomBandStyleIds { get; } = new List<ObjectId>();
    }
}

namespace Autodesk.Civil.DatabaseServices
{
    public enum StationRangeType { Automatic, UserSpecified }

    public class Station
    {
        public double RawStation { get; set; }
        public Point2d Location { get; set; }
    }

    /// <summary>A horizontal alignment: a 2D path of straight segments, stationed from
    /// StartingStation. ElevationMin/Max is the range its new profile views show.</summary>
    public class Alignment : Entity
    {
        public string Name { get; set; }
        public List<Point2d> Path { get; } = new List<Point2d>();
        public double StartingStation { get; set; }
        public double Length { get { double l = 0; for (int i = 1; i < Path.Count; i++) l += Path[i - 1].GetDistanceTo(Path[i]); return l; } }
        public double EndingStation => StartingStation + Length;
        public double ElevationMin { get; set; }
        public double ElevationMax { get; set; }

        /// <summary>The point at a station, offset to the right of the direction of travel (left when negative).</summary>
        public void PointLocation(double station, double offset, ref double easting, ref double northing)
        {
            double d = station - StartingStation;
            if (Path.Count < 2 || d < -1e-6 || d > Length + 1e-6) throw new ArgumentException("eInvalidInput: station " + station + " is off the alignment");
            for (int i = 1; i < Path.Count; i++)
            {
                double len = Path[i - 1].GetDistanceTo(Path[i]);
                if (d <= len || i == Path.Count - 1)
                {
                    Vector2d dir = (Path[i] - Path[i - 1]).GetNormal();
                    Point2d p = Path[i - 1] + dir * d + new Vector2d(dir.Y, -dir.X) * offset;
                    easting = p.X; northing = p.Y;
                    return;
                }
                d -= len;
            }
        }

        public ObjectIdCollection GetProfileViewIds()
        {
            return new ObjectIdCollection(Database.Objects.OfType<ProfileView>().Where(v => !v.IsErased && v.AlignmentId == ObjectId).Select(v => v.ObjectId));
        }
        public override Extents3d GeometricExtents => Extents3d.Of(Path.Select(p => new Point3d(p.X, p.Y, 0)));
    }

    public class ProfileViewBandItem
    {
        internal ProfileViewBandItem(ObjectId styleId) { BandStyleId = styleId; }
        public ObjectId BandStyleId { get; }
    }

    public class ProfileViewBandItemCollection : IEnumerable<ProfileViewBandItem>
    {
        private readonly List<ProfileViewBandItem> items;
        internal ProfileViewBandItemCollection(IEnumerable<ObjectId> ids) { items = ids.Select(i => new ProfileViewBandItem(i)).ToList(); }
        public int Count => items.Count;
        public ProfileViewBandItem this[int i] => items[i];
        public IEnumerator<ProfileViewBandItem> GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>A profile view's bands (bottom bands only, by their band styles).</summary>
    public class ProfileViewBandSet
    {
        private readonly ProfileView view;
        internal ProfileViewBandSet(ProfileView view) { this.view = view; }
        public ProfileViewBandItemCollection GetBottomBandItems() { return new ProfileViewBandItemCollection(view.BottomBandStyleIds); }
        /// <summary>Saves the bands as a new band set style; returns its id.</summary>
        public ObjectId SaveAsBandSetStyle(string name)
        {
            var set = new ProfileViewBandSetStyle { Name = name };
            set.BottomBandStyleIds.AddRange(view.BottomBandStyleIds);
            return view.Database.AddDBObject(set);
        }
    }

    internal static class ViewStyles
    {
        public static double Exaggeration(ObjectId styleId) =>
            styleId.IsValid && styleId.GetObject(OpenMode.ForRead) is GraphViewStyle s ? s.GraphStyle.VerticalExaggeration : 1;
    }

    /// <summary>A profile view. Location is its lower-left corner; it is as wide as its station
    /// range and as high as its elevation range × the style's vertical exaggeration.</summary>
    public class ProfileView : Entity
    {
        private double start, end;
        internal readonly List<ObjectId> BottomBandStyleIds = new List<ObjectId>();
        public ProfileView() { Bands = new ProfileViewBandSet(this); }
        public string Name { get; set; }
        public ObjectId AlignmentId { get; set; }
        public Point3d Location { get; set; }
        public ObjectId StyleId { get; set; }
        public ProfileViewBandSet Bands { get; }
        public StationRangeType StationRangeMode { get; set; }
        private Alignment Alignment => AlignmentId.IsValid ? AlignmentId.GetObject(OpenMode.ForRead) as Alignment : null;
        /// <summary>In Automatic mode, the alignment's stations.</summary>
        public double StationStart
        {
            get { return StationRangeMode == StationRangeType.Automatic && Alignment != null ? Alignment.StartingStation : start; }
            set { start = value; }
        }
        public double StationEnd
        {
            get { return StationRangeMode == StationRangeType.Automatic && Alignment != null ? Alignment.EndingStation : end; }
            set { end = value; }
        }
        public double ElevationMin { get; set; }
        public double ElevationMax { get; set; }
        public override Extents3d GeometricExtents => Extents3d.Of(new[] { Location,
            Location + new Vector3d(StationEnd - StationStart, (ElevationMax - ElevationMin) * ViewStyles.Exaggeration(StyleId), 0) });

        /// <summary>A new view in the current space over the alignment's whole station range and
        /// elevation range, with the bottom bands of the band set style.</summary>
        public static ObjectId Create(ObjectId alignmentId, Point3d insertPosition, string profileViewName, ObjectId bandSetId, ObjectId profileViewStyleId)
        {
            var alignment = (Alignment)alignmentId.GetObject(OpenMode.ForRead);
            Database db = alignmentId.Database;
            var view = new ProfileView
            {
                Name = profileViewName, AlignmentId = alignmentId, Location = insertPosition, StyleId = profileViewStyleId,
                StationStart = alignment.StartingStation, StationEnd = alignment.EndingStation,
                ElevationMin = alignment.ElevationMin, ElevationMax = alignment.ElevationMax,
            };
            if (bandSetId.IsValid && bandSetId.GetObject(OpenMode.ForRead) is ProfileViewBandSetStyle set)
                view.BottomBandStyleIds.AddRange(set.BottomBandStyleIds);
            return ((BlockTableRecord)db.CurrentSpaceId.GetObject(OpenMode.ForWrite)).AppendEntity(view);
        }
    }

    /// <summary>A section view. Location is the point at offset 0 and ElevationMin; the view
    /// reaches OffsetLeft to the left, OffsetRight to the right and the elevation range × the
    /// style's vertical exaggeration up.</summary>
    public class SectionView : Entity
    {
        public string Name { get; set; }
        public Point3d Location { get; set; }
        public ObjectId StyleId { get; set; }
        public double OffsetLeft { get; set; }
        public double OffsetRight { get; set; }
        public double ElevationMin { get; set; }
        public double ElevationMax { get; set; }
        public override Extents3d GeometricExtents => Extents3d.Of(new[] { Location + new Vector3d(-OffsetLeft, 0, 0),
            Location + new Vector3d(OffsetRight, (ElevationMax - ElevationMin) * ViewStyles.Exaggeration(StyleId), 0) });
    }

    public class PointFileFormat
    {
        internal PointFileFormat(string name) { Name = name; }
        public string Name { get; }
    }

    public class PointFileFormatCollection
    {
        public static PointFileFormatCollection GetPointFileFormats(Database db) { return new PointFileFormatCollection(); }
        /// <summary>Any name is a format: the stand-in reads every point file the same way.</summary>
        public PointFileFormat this[string name] => new PointFileFormat(name);
    }

    public class PointFilesDefinition
    {
        private readonly TinSurface surface;
        internal PointFilesDefinition(TinSurface surface) { this.surface = surface; }
        /// <summary>Reads the file's points: on each line the numeric fields (split at commas,
        /// spaces, tabs), the last three of them X, Y, Z; lines with fewer are skipped.</summary>
        public void AddPointFile(string fileName, PointFileFormat format)
        {
            foreach (string line in File.ReadAllLines(fileName))
            {
                var nums = new List<double>();
                foreach (string f in line.Split(new[] { ',', ' ', '\t', ';' }, StringSplitOptions.RemoveEmptyEntries))
                    if (double.TryParse(f, NumberStyles.Float, CultureInfo.InvariantCulture, out double v)) nums.Add(v);
                if (nums.Count >= 3) surface.PointList.Add(new Point3d(nums[nums.Count - 3], nums[nums.Count - 2], nums[nums.Count - 1]));
            }
        }
    }

    public class TinSurface : Entity
    {
        internal readonly List<Point3d> PointList = new List<Point3d>();
        public TinSurface() { PointFilesDefinition = new PointFilesDefinition(this); }
        public string Name { get; set; }
        public ObjectId StyleId { get; set; }
        public PointFilesDefinition PointFilesDefinition { get; }
        /// <summary>The surface's points (read from its point files).</summary>
        public IReadOnlyList<Point3d> Points => PointList;
        public override Extents3d GeometricExtents => Extents3d.Of(PointList);

        /// <summary>A new, empty surface in the database's model space.</summary>
        public static ObjectId Create(Database database, string surfaceName)
        {
            var model = (BlockTableRecord)database.ModelSpaceId.GetObject(OpenMode.ForWrite);
            return model.AppendEntity(new TinSurface { Name = surfaceName });
        }
    }
}
