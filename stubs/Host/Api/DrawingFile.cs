// Stand-in for the host's drawing file (DWG): a plain text format of the stand-in's own, read by
// Database.ReadDwgFile (and DocumentCollection.Open) and written by Database.SaveAs.
//
// One object per line: KIND field=value ... ; blank lines and lines starting with '#' are skipped.
// Fields come in any order; a missing one takes its default (0, empty, none).
// Values: numbers with '.' decimals; a point p is x,y or x,y,z; a list separates items with ';';
// handles are hex. A value holding spaces or '"' (or empty) is written "in quotes", with \" \\ \n.
// Every object has h=<handle>, unique in the file. An entity has owner=<handle of its BLOCK>
// (default: model space); a block's entities keep their file order.
//
//   BLOCK       h name                      a block definition, model space (*Model_Space) or a
//                                           layout's paper space (*Paper_Space, *Paper_Space0, ...)
//   LAYOUT      h name block [current=1]    a layout on that BLOCK; current=1: its space is current
//   PVSTYLE     h name exag title=offsetY,textHeight lefttitle=offsetY,textHeight,Left|Center|Right
//               lefttick=size,textHeight,offsetX,offsetY bottomtitle=... bottomtick=... gridleft=
//                                           profile view style (exag = vertical exaggeration)
//   SVSTYLE     (same fields)               section view style
//   BANDSTYLE   h name width height         band style (TextBoxWidth, BandHeight)
//   BANDSET     h name bands=h;h            band set style: its bottom band styles
//   SURFSTYLE   h name show=Border;MajorContour;... exterior=0|1 interior=0|1
//                                           surface style: the plan displays shown (all if no show=)
//   POLYLINE    h owner elev pts=x,y;x,y
//   LINE        h owner start=p end=p
//   CIRCLE      h owner center=p radius
//   TEXT        h owner pos=p align=p height mode=TextLeft|TextCenter|TextRight|TextMid text
//   VIEWPORT    h owner center=p width height target=p twist scale on=0|1   (scale: CustomScale)
//   INSERT      h owner block pos=p scale=x,y,z rot          block reference to BLOCK block
//   ALIGNMENT   h owner name start pts=x,y;x,y elev=min,max  (start: starting station; elev: the
//                                           elevation range its new profile views show)
//   PROFILEVIEW h owner name alignment location=p style mode=Automatic|UserSpecified
//               stations=start,end elev=min,max bands=h;h    (bands: bottom band styles)
//   SECTIONVIEW h owner name location=p style offsets=left,right elev=min,max
//   SURFACE     h owner name style pts=x,y,z;x,y,z          TIN surface and its points
//
// Example:
//   POLYLINE h=10 elev=0 pts=0,0;100,0;200,20
//   ALIGNMENT h=12 name=Main start=0 pts=0,50;300,50 elev=90,110
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.DatabaseServices.Styles;

namespace Autodesk.AutoCAD.DatabaseServices
{
    internal static class DrawingFile
    {
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        // ---------------------------------------------------------------- reading
        private class Rec
        {
            public readonly string Kind;
            public readonly Dictionary<string, string> F = new Dictionary<string, string>();
            private readonly Database db;
            public Rec(string line, Database db)
            {
                this.db = db;
                int i = 0;
                string Word() { int s = i; while (i < line.Length && !char.IsWhiteSpace(line[i]) && line[i] != '=') i++; return line.Substring(s, i - s); }
                Kind = Word().ToUpperInvariant();
                while (true)
                {
                    while (i < line.Length && char.IsWhiteSpace(line[i])) i++;
                    if (i >= line.Length) break;
                    string key = Word();
                    if (i >= line.Length || line[i] != '=') throw new FormatException("expected key=value after " + key);
                    i++;
                    var v = new StringBuilder();
                    if (i < line.Length && line[i] == '"')
                    {
                        for (i++; i < line.Length && line[i] != '"'; i++)
                        {
                            if (line[i] == '\\' && i + 1 < line.Length) { i++; v.Append(line[i] == 'n' ? '\n' : line[i]); }
                            else v.Append(line[i]);
                        }
                        if (i >= line.Length) throw new FormatException("unclosed quote");
                        i++;
                    }
                    else while (i < line.Length && !char.IsWhiteSpace(line[i])) v.Append(line[i++]);
                    F[key.ToLowerInvariant()] = v.ToString();
                }
            }
            public string S(string k) { return F.TryGetValue(k, out string v) ? v : null; }
            public double D(string k, double def = 0) { string v = S(k); return string.IsNullOrEmpty(v) ? def : double.Parse(v, Inv); }
            public double[] N(string k, int count)
            {
                var r = new double[count];
                string[] p = (S(k) ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                for (int j = 0; j < p.Length && j < count; j++) r[j] = double.Parse(p[j], Inv);
                return r;
            }
            public Point3d P(string k) { var n = N(k, 3); return new Point3d(n[0], n[1], n[2]); }
            public IEnumerable<string> List(string k) => (S(k) ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            public IEnumerable<Point3d> Points(string k) => List(k).Select(s => s.Split(',').Select(x => double.Parse(x, Inv)).ToArray())
                                                                  .Select(a => new Point3d(a[0], a[1], a.Length > 2 ? a[2] : 0));
            public long H(string k) { string v = S(k); return string.IsNullOrEmpty(v) ? 0 : long.Parse(v, NumberStyles.HexNumber, Inv); }
            public ObjectId Id(string k) { long h = H(k); return h == 0 ? ObjectId.Null : new ObjectId(db, h); }
            public IEnumerable<ObjectId> Ids(string k) => List(k).Select(v => new ObjectId(db, long.Parse(v, NumberStyles.HexNumber, Inv)));
        }

        public static void Read(Database db, string path)
        {
            db.Reset(false);
            var owned = new List<Tuple<Entity, long>>();
            long currentBlock = 0;
            int tab = 0, lineNo = 0;
            foreach (string raw in File.ReadAllLines(path))
            {
                lineNo++;
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#")) continue;
                try
                {
                    var r = new Rec(line, db);
                    DBObject o = Make(r, ref tab);
                    if (r.Kind == "LAYOUT" && r.S("current") == "1") currentBlock = r.H("block");
                    if (r.H("h") == 0) throw new FormatException("no handle h=");
                    db.Add(o, r.H("h"));
                    if (o is Entity e) owned.Add(Tuple.Create(e, r.H("owner")));
                }
                catch (Exception ex)
                {
                    throw new FormatException(path + " line " + lineNo + ": " + ex.Message, ex);
                }
            }
            if (currentBlock != 0) db.CurrentSpaceId = new ObjectId(db, currentBlock);
            db.Complete();
            foreach (var t in owned)
            {
                var space = (t.Item2 == 0 ? db.ModelSpaceId : new ObjectId(db, t.Item2)).GetObject(OpenMode.ForWrite) as BlockTableRecord
                            ?? throw new FormatException(path + ": owner " + t.Item2.ToString("X") + " is not a BLOCK");
                t.Item1.OwnerId = space.ObjectId;
                space.Entities.Add(t.Item1.ObjectId);
            }
        }

        private static DBObject Make(Rec r, ref int tab)
        {
            switch (r.Kind)
            {
                case "BLOCK": return new BlockTableRecord { Name = r.S("name") };
                case "LAYOUT": return new Layout { LayoutName = r.S("name"), BlockTableRecordId = r.Id("block"), TabOrder = tab++ };
                case "PVSTYLE": return ReadStyle(r, new ProfileViewStyle());
                case "SVSTYLE": return ReadStyle(r, new SectionViewStyle());
                case "BANDSTYLE": return new BandStyle { Name = r.S("name"), TextBoxWidth = r.D("width"), BandHeight = r.D("height") };
                case "BANDSET":
                    var set = new ProfileViewBandSetStyle { Name = r.S("name") };
                    set.BottomBandStyleIds.AddRange(r.Ids("bands"));
                    return set;
                case "SURFSTYLE":
                    var ss = new SurfaceStyle { Name = r.S("name") };
                    if (r.S("show") != null)
                        foreach (var kv in ss.Plan) kv.Value.Visible = r.List("show").Contains(kv.Key.ToString());
                    ss.BoundaryStyle.DisplayExteriorBoundaries = r.S("exterior") == "1";
                    ss.BoundaryStyle.DisplayInteriorBoundaries = r.S("interior") == "1";
                    return ss;
                case "POLYLINE":
                    var pl = new Polyline { Elevation = r.D("elev") };
                    foreach (var p in r.Points("pts")) pl.Vertices.Add(new Point2d(p.X, p.Y));
                    return pl;
                case "LINE": return new Line(r.P("start"), r.P("end"));
                case "CIRCLE": return new Circle(r.P("center"), Vector3d.ZAxis, r.D("radius"));
                case "TEXT":
                    return new DBText
                    {
                        Position = r.P("pos"), AlignmentPoint = r.S("align") != null ? r.P("align") : r.P("pos"), Height = r.D("height", 2.5),
                        TextString = r.S("text") ?? "", HorizontalMode = r.S("mode") == null ? TextHorizontalMode.TextLeft : (TextHorizontalMode)Enum.Parse(typeof(TextHorizontalMode), r.S("mode"))
                    };
                case "VIEWPORT":
                    return new Viewport
                    {
                        CenterPoint = r.P("center"), Width = r.D("width"), Height = r.D("height"), ViewTarget = r.P("target"),
                        TwistAngle = r.D("twist"), CustomScale = r.D("scale", 1), On = r.S("on") != "0"
                    };
                case "INSERT":
                    var s = r.S("scale") == null ? new[] { 1.0, 1, 1 } : r.N("scale", 3);
                    return new BlockReference(r.P("pos"), r.Id("block")) { ScaleFactors = new Scale3d(s[0], s[1], s[2] == 0 ? 1 : s[2]), Rotation = r.D("rot") };
                case "ALIGNMENT":
                    var a = new Alignment { Name = r.S("name"), StartingStation = r.D("start") };
                    a.Path.AddRange(r.Points("pts").Select(p => new Point2d(p.X, p.Y)));
                    var ae = r.N("elev", 2);
                    a.ElevationMin = ae[0]; a.ElevationMax = ae[1];
                    return a;
                case "PROFILEVIEW":
                    var st = r.N("stations", 2);
                    var pe = r.N("elev", 2);
                    var pv = new ProfileView
                    {
                        Name = r.S("name"), AlignmentId = r.Id("alignment"), Location = r.P("location"), StyleId = r.Id("style"),
                        StationRangeMode = r.S("mode") == "UserSpecified" ? StationRangeType.UserSpecified : StationRangeType.Automatic,
                        StationStart = st[0], StationEnd = st[1], ElevationMin = pe[0], ElevationMax = pe[1]
                    };
                    pv.BottomBandStyleIds.AddRange(r.Ids("bands"));
                    return pv;
                case "SECTIONVIEW":
                    var off = r.N("offsets", 2);
                    var se = r.N("elev", 2);
                    return new SectionView
                    {
                        Name = r.S("name"), Location = r.P("location"), StyleId = r.Id("style"),
                        OffsetLeft = off[0], OffsetRight = off[1], ElevationMin = se[0], ElevationMax = se[1]
                    };
                case "SURFACE":
                    var surface = new TinSurface { Name = r.S("name"), StyleId = r.Id("style") };
                    surface.PointList.AddRange(r.Points("pts"));
                    return surface;
                default: throw new FormatException("unknown kind " + r.Kind);
            }
        }

        private static DBObject ReadStyle(Rec r, GraphViewStyle s)
        {
            s.Name = r.S("name");
            s.GraphStyle.VerticalExaggeration = r.D("exag", 1);
            var t = r.N("title", 2);
            s.GraphStyle.TitleStyle.OffsetY = t[0]; s.GraphStyle.TitleStyle.TextHeight = t[1];
            foreach (var axis in new[] { Tuple.Create("left", s.LeftAxis), Tuple.Create("bottom", s.BottomAxis) })
            {
                var title = r.N(axis.Item1 + "title", 2);
                axis.Item2.TitleStyle.OffsetY = title[0]; axis.Item2.TitleStyle.TextHeight = title[1];
                string loc = (r.S(axis.Item1 + "title") ?? "").Split(',').ElementAtOrDefault(2);
                if (!string.IsNullOrEmpty(loc)) axis.Item2.TitleStyle.Location = (AxisTitleLocationType)Enum.Parse(typeof(AxisTitleLocationType), loc);
                var tick = r.N(axis.Item1 + "tick", 4);
                var m = axis.Item2.MajorTickStyle;
                m.Size = tick[0]; m.TextHeight = tick[1]; m.OffsetX = tick[2]; m.OffsetY = tick[3];
            }
            s.GridStyle.AxisOffsetLeft = r.D("gridleft");
            return s;
        }

        // ---------------------------------------------------------------- writing
        private static string F(double v) { return v.ToString("R", Inv); }
        private static string P(Point3d p) { return F(p.X) + "," + F(p.Y) + "," + F(p.Z); }
        private static string H(ObjectId id) { return id.IsNull ? "0" : id.Handle.ToString(); }
        private static string Q(string v)
        {
            v = v ?? "";
            if (v.Length > 0 && !v.Any(c => char.IsWhiteSpace(c) || c == '"')) return v;
            return "\"" + v.Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\n", "\\n") + "\"";
        }

        public static void Write(Database db, string path)
        {
            var lines = new List<string> { "# Riverway host stand-in drawing: one object per line (see the host stand-in's DrawingFile.cs)" };
            void Add(DBObject o, string kind, params string[] fields) { lines.Add(kind + " h=" + o.Handle + " " + string.Join(" ", fields)); }

            var blocks = db.BlockTable.Records.ToList();
            foreach (var b in blocks) Add(b, "BLOCK", "name=" + Q(b.Name));
            foreach (var e in db.Layouts)
            {
                var l = (Layout)e.Value.GetObject(OpenMode.ForRead);
                Add(l, "LAYOUT", "name=" + Q(l.LayoutName), "block=" + H(l.BlockTableRecordId), l.TabSelected ? "current=1" : "");
            }
            // Objects of any kind not listed below are left out of the file silently. AutoCAD's
            // SaveAs keeps every object.
            foreach (var o in db.Objects.Where(o => !o.IsErased))
            {
                switch (o)
                {
                    case GraphViewStyle s:
                        var fields = new List<string> { "name=" + Q(s.Name), "exag=" + F(s.GraphStyle.VerticalExaggeration),
                            "title=" + F(s.GraphStyle.TitleStyle.OffsetY) + "," + F(s.GraphStyle.TitleStyle.TextHeight), "gridleft=" + F(s.GridStyle.AxisOffsetLeft) };
                        foreach (var axis in new[] { Tuple.Create("left", s.LeftAxis), Tuple.Create("bottom", s.BottomAxis) })
                        {
                            var t = axis.Item2.TitleStyle; var m = axis.Item2.MajorTickStyle;
                            fields.Add(axis.Item1 + "title=" + F(t.OffsetY) + "," + F(t.TextHeight) + "," + t.Location);
                            fields.Add(axis.Item1 + "tick=" + F(m.Size) + "," + F(m.TextHeight) + "," + F(m.OffsetX) + "," + F(m.OffsetY));
                        }
                        Add(s, s is ProfileViewStyle ? "PVSTYLE" : "SVSTYLE", fields.ToArray());
                        break;
                    case BandStyle b: Add(b, "BANDSTYLE", "name=" + Q(b.Name), "width=" + F(b.TextBoxWidth), "height=" + F(b.BandHeight)); break;
                    case ProfileViewBandSetStyle b: Add(b, "BANDSET", "name=" + Q(b.Name), "bands=" + Q(string.Join(";", b.BottomBandStyleIds.Select(H)))); break;
                    case SurfaceStyle s:
                        Add(s, "SURFSTYLE", "name=" + Q(s.Name), "show=" + Q(string.Join(";", s.Plan.Where(kv => kv.Value.Visible).Select(kv => kv.Key))),
                            "exterior=" + (s.BoundaryStyle.DisplayExteriorBoundaries ? 1 : 0), "interior=" + (s.BoundaryStyle.DisplayInteriorBoundaries ? 1 : 0));
                        break;
                }
            }
            foreach (var b in blocks)
                foreach (ObjectId id in b)
                {
                    string owner = "owner=" + b.Handle;
                    switch (id.GetObject(OpenMode.ForRead))
                    {
                        case Polyline p: Add(p, "POLYLINE", owner, "elev=" + F(p.Elevation), "pts=" + Q(string.Join(";", p.Vertices.Select(v => F(v.X) + "," + F(v.Y))))); break;
                        case Line l: Add(l, "LINE", owner, "start=" + P(l.StartPoint), "end=" + P(l.EndPoint)); break;
                        case Circle c: Add(c, "CIRCLE", owner, "center=" + P(c.Center), "radius=" + F(c.Radius)); break;
                        case DBText t: Add(t, "TEXT", owner, "pos=" + P(t.Position), "align=" + P(t.AlignmentPoint), "height=" + F(t.Height), "mode=" + t.HorizontalMode, "text=" + Q(t.TextString)); break;
                        case Viewport v:
                            Add(v, "VIEWPORT", owner, "center=" + P(v.CenterPoint), "width=" + F(v.Width), "height=" + F(v.Height), "target=" + P(v.ViewTarget),
                                "twist=" + F(v.TwistAngle), "scale=" + F(v.CustomScale), "on=" + (v.On ? 1 : 0));
                            break;
                        case BlockReference r:
                            Add(r, "INSERT", owner, "block=" + H(r.BlockTableRecord), "pos=" + P(r.Position),
                                "scale=" + F(r.ScaleFactors.X) + "," + F(r.ScaleFactors.Y) + "," + F(r.ScaleFactors.Z), "rot=" + F(r.Rotation));
                            break;
                        case Alignment a:
                            Add(a, "ALIGNMENT", owner, "name=" + Q(a.Name), "start=" + F(a.StartingStation), "pts=" + Q(string.Join(";", a.Path.Select(v => F(v.X) + "," + F(v.Y)))),
                                "elev=" + F(a.ElevationMin) + "," + F(a.ElevationMax));
                            break;
                        case ProfileView v:
                            Add(v, "PROFILEVIEW", owner, "name=" + Q(v.Name), "alignment=" + H(v.AlignmentId), "location=" + P(v.Location), "style=" + H(v.StyleId),
                                "mode=" + v.StationRangeMode, "stations=" + F(v.StationStart) + "," + F(v.StationEnd), "elev=" + F(v.ElevationMin) + "," + F(v.ElevationMax),
                                "bands=" + Q(string.Join(";", v.BottomBandStyleIds.Select(H))));
                            break;
                        case SectionView v:
                            Add(v, "SECTIONVIEW", owner, "name=" + Q(v.Name), "location=" + P(v.Location), "style=" + H(v.StyleId),
                                "offsets=" + F(v.OffsetLeft) + "," + F(v.OffsetRight), "elev=" + F(v.ElevationMin) + "," + F(v.ElevationMax));
                            break;
                        case TinSurface s: Add(s, "SURFACE", owner, "name=" + Q(s.Name), "style=" + H(s.StyleId), "pts=" + Q(string.Join(";", s.PointList.Select(P)))); break;
                        // Any other entity type makes saving fail here. AutoCAD's SaveAs writes
                        // every entity.
                        default: throw new NotSupportedException("cannot save a " + id.GetObject(OpenMode.ForRead).GetType().Name);
                    }
                }
            File.WriteAllLines(path, lines.Select(l => l.TrimEnd()), new UTF8Encoding(false));
        }
    }
}
