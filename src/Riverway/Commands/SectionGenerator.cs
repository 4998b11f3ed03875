/*
 * Builds a river surface from surveyed cross sections and polylines the user picks along the
 * channel. PickPolylines collects the polylines in pick order, and ReadPointSections loads the
 * measured sections from files. IntersectSections turns each measured section into one point per
 * polyline. SubdivideSections then inserts generated sections and points whose Z is NaN, and
 * InterpolateElevations fills those NaNs from the measured profiles. ExportPointsAndCreateTin
 * writes every point to a text file and builds a TIN surface from it. The point lists pass between
 * these steps and are changed in place, so each step relies on the output of the one before.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices.Styles;
using Resources;


namespace Riverway.Commands
{
    class SectionGenerator
    {
        /// <summary>
        /// Prompts for polylines until the user presses Enter and returns them in pick order. That
        /// order matters because IntersectSections treats the first and last polylines as the outer
        /// edges and needs its hits to move farther along each section in this order. Returns null
        /// on cancel or when fewer than two polylines were picked.
        /// </summary>
        public static List<Polyline> PickPolylines()
        {
            List<ObjectId> ids = new List<ObjectId>();
            Document document = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            PromptEntityResult result;
            while (true)
            {
                // The prompt shows how many polylines have been picked so far.
                PromptEntityOptions options = new PromptEntityOptions(string.Format(StringPool.GetString197(), ids.Count));
                options.SetRejectMessage(StringPool.GetString198());
                options.AddAllowedClass(typeof(Polyline), true);
                // An empty response lets Enter end the loop with status None, which the check
                // below tells apart from a cancel.
                options.AllowNone = true;
                result = document.Editor.GetEntity(options);
                if (result.Status != PromptStatus.OK)
                {
                    break;
                }
                // Picking the same polyline again only prints a message, so no polyline appears
                // twice.
                if (!ids.Contains(result.ObjectId))
                {
                    ids.Add(result.ObjectId);
                }
                else
                {
                    document.Editor.WriteMessage(StringPool.GetString199());
                }
            }
            // Any ending other than Enter, such as Escape, throws away the picks.
            if (result.Status != PromptStatus.None)
            {
                return null;
            }
            if (ids.Count < 2)
            {
                document.Editor.WriteMessage(StringPool.GetString200());
                return null;
            }
            List<Polyline> polylines = new List<Polyline>();
            // The transaction only opens the entities for reading and is not committed.
            using (Transaction transaction = document.TransactionManager.StartTransaction())
            {
                foreach (ObjectId id in ids)
                {
                    Polyline polyline = transaction.GetObject(id, OpenMode.ForRead) as Polyline;
                    polylines.Add(polyline);
                }
            }
            return polylines;
        }
        /// <summary>
        /// Reads each file in the directory whose extension matches a fixed value as one measured
        /// section, in the order GetFiles returns them. Each line with exactly five comma-separated
        /// fields gives one point, taking X, Y and Z from its third, fourth and fifth fields,
        /// parsed with the current culture. Other lines, and lines whose numbers fail to parse, are
        /// skipped. For example, "1,A,100.5,200.0,12.3" yields (100.5, 200.0, 12.3).
        /// </summary>
        public static List<List<Point3d>> ReadPointSections(string directory)
        {
            List<List<Point3d>> sections = new List<List<Point3d>>();
            DirectoryInfo directoryInfo = new DirectoryInfo(directory);
            foreach (FileInfo file in directoryInfo.GetFiles())
            {
                if (file.Extension == StringPool.GetString201())
                {
                    // The section list is opened before reading so that points can be appended to
                    // sections.Last().
                    sections.Add(new List<Point3d>());
                    using (StreamReader reader = file.OpenText())
                    {
                        string line;
                        while ((line = reader.ReadLine()) != null)
                        {
                            string[] fields = line.Trim().Split(new char[]
                            {
                                ','
                            }, StringSplitOptions.RemoveEmptyEntries);
                            if (fields.Length == 5)
                            {
                                try
                                {
                                    double x = Convert.ToDouble(fields[2]);
                                    double y = Convert.ToDouble(fields[3]);
                                    double z = Convert.ToDouble(fields[4]);
                                    sections.Last().Add(new Point3d(x, y, z));
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }
                    }
                    // A file with fewer than two usable points cannot define a section line, so it
                    // is dropped.
                    if (sections.Last().Count < 2)
                    {
                        sections.RemoveAt(sections.Count - 1);
                    }
                }
            }
            return sections;
        }
        /// <summary>
        /// Intersects the polyline with the line and returns true when there are one or two hits.
        /// With two hits, the first is kept if GetDistAtPoint accepts it as lying on the polyline;
        /// if that call throws, the second hit is taken. Zero hits or more than two return false
        /// and leave point at the origin.
        /// </summary>
        private static bool TryIntersect(Polyline polyline, Line line, out Point3d point)
        {
            point = Point3d.Origin;
            Plane plane = new Plane();
            Point3dCollection points = new Point3dCollection();
            polyline.IntersectWith(line, Intersect.OnBothOperands, plane, points, IntPtr.Zero, IntPtr.Zero);
            if (points.Count < 1 || points.Count > 2)
            {
                return false;
            }
            if (points.Count == 1)
            {
                point = points[0];
            }
            else
            {
                try
                {
                    polyline.GetDistAtPoint(points[0]);
                    point = points[0];
                }
                catch (Exception)
                {
                    point = points[1];
                }
            }
            return true;
        }
        /// <summary>
        /// Maps each measured section onto the polylines by intersecting the chord from its first
        /// to its last point with every polyline in pick order, giving one point per polyline. The
        /// first section's chord sets the direction. If it meets the first polyline farther from
        /// its start than the last polyline, every input section is reversed in place so that all
        /// sections start on the first polyline's side. Returns null when that chord misses the
        /// first or last polyline, when those two hits coincide in plan, or when any later hit is
        /// missing or not strictly farther than the one before.
        /// </summary>
        public static List<List<Point3d>> IntersectSections(List<List<Point3d>> sections, List<Polyline> polylines)
        {
            bool reverse = false;
            List<List<Point3d>> result;
            using (Line baseLine = new Line(sections[0][0], sections[0].Last()))
            {
                Point3d first;
                Point3d last;
                if (!TryIntersect(polylines[0], baseLine, out first) || !TryIntersect(polylines.Last(), baseLine, out last))
                {
                    result = null;
                }
                else
                {
                    // First and last hits at the same plan position give no direction across the
                    // channel, so the fit is abandoned.
                    if (GeometryHelper.ToPoint2d(first).IsEqualTo(GeometryHelper.ToPoint2d(last)))
                    {
                        result = null;
                    }
                    else
                    {
                        // Example: the first section starts at (0,0), the first polyline is hit at
                        // (90,0) and the last at (10,0); since 90 > 10, the sections are reversed.
                        if (GeometryHelper.Distance(first, sections[0][0]) > GeometryHelper.Distance(last, sections[0][0]))
                        {
                            reverse = true;
                        }
                        result = new List<List<Point3d>>(sections.Count);
                        foreach (List<Point3d> section in sections)
                        {
                            result.Add(new List<Point3d>(polylines.Count));
                            if (reverse)
                            {
                                // The reversal changes the caller's lists and is not undone if
                                // null is returned later.
                                section.Reverse();
                            }
                            // Starting at -1 lets the first hit pass even when it lies at distance
                            // zero from the section start.
                            double lastDistance = -1.0;
                            using (Line sectionLine = new Line(section[0], section.Last()))
                            {
                                foreach (Polyline polyline in polylines)
                                {
                                    Point3d hit;
                                    if (!TryIntersect(polyline, sectionLine, out hit))
                                    {
                                        return null;
                                    }
                                    double distance = GeometryHelper.Distance(hit, section[0]);
                                    // Hits must move strictly away from the section start in
                                    // polyline order, so a crossing or out-of-order polyline makes
                                    // the whole fit fail. Example: distances 5, 12, 12 fail at the
                                    // third polyline.
                                    if (distance <= lastDistance)
                                    {
                                        return null;
                                    }
                                    lastDistance = distance;
                                    result.Last().Add(hit);
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Inserts generated sections between existing ones, then adds points between neighbouring
        /// hits within every section. Insertion comes first so the new sections are densified with
        /// the same per-gap division counts, which keeps every section at the same point count.
        /// </summary>
        public static void SubdivideSections(List<List<Point3d>> sections, List<Polyline> polylines, double pointSpacing, double sectionSpacing)
        {
            InsertIntermediateSections(sections, polylines, sectionSpacing);
            List<int> divisions = GetSegmentDivisions(sections, pointSpacing);
            foreach (List<Point3d> section in sections)
            {
                DensifySection(section, divisions);
            }
        }
        /// <summary>
        /// Walks the original pairs of neighbouring sections, using current to skip the sections
        /// already inserted. For each pair, it splits every polyline between the pair's two hits
        /// into the same number of equal lengths. It then builds one new section from each interior
        /// division, so every new section also has one point per polyline.
        /// </summary>
        private static void InsertIntermediateSections(List<List<Point3d>> sections, List<Polyline> polylines, double spacing)
        {
            // The count is taken before any insertion, so the loop runs once per original gap.
            int count = sections.Count;
            int current = 0;
            for (int i = 1; i < count; i++)
            {
                List<Point3d> startSection = sections[current];
                List<Point3d> endSection = sections[current + 1];
                int divisions = GetSubdivisionCount(startSection, endSection, polylines, spacing);
                List<List<Point3d>> divided = new List<List<Point3d>>(polylines.Count);
                for (int k = 0; k < polylines.Count; k++)
                {
                    divided.Add(DividePolylineSegment(startSection[k], endSection[k], polylines[k], divisions));
                }
                // Index n of every divided list is the same division step on each polyline, so
                // these points line up across the channel. Indices 0 and divisions are the
                // existing sections and are not inserted.
                for (int n = 1; n < divisions; n++)
                {
                    sections.Insert(current + n, new List<Point3d>(polylines.Count));
                    for (int m = 0; m < polylines.Count; m++)
                    {
                        sections[current + n].Add(divided[m][n]);
                    }
                }
                // Example: with divisions 3, the pair at 0 and 1 becomes 0, two new sections at 1
                // and 2, and the old second section at 3, which becomes current.
                current += divisions;
            }
        }
        /// <summary>
        /// Returns how many pieces the gap between two sections is split into. It takes the median
        /// of the along-polyline distances between the two sections' hits, divides it by spacing
        /// and rounds, with a minimum of 1.
        /// </summary>
        private static int GetSubdivisionCount(List<Point3d> startSection, List<Point3d> endSection, List<Polyline> polylines, double spacing)
        {
            List<double> lengths = new List<double>(polylines.Count);
            int count;
            for (int k = 0; k < polylines.Count; k++)
            {
                lengths.Add(Math.Abs(polylines[k].GetDistAtPoint(startSection[k]) - polylines[k].GetDistAtPoint(endSection[k])));
            }
            lengths.Sort();
            // For an even count, the lower of the two middle lengths is used. Example: lengths 20,
            // 28, 31 and 40 with spacing 10 take 28, so 2.8 rounds to 3. Math.Round rounds halves
            // to even, so 2.5 gives 2.
            count = Convert.ToInt32(Math.Round(lengths[(lengths.Count - 1) / 2] / spacing));
            if (count < 1)
            {
                count = 1;
            }
            return count;
        }
        /// <summary>
        /// Returns count + 1 points spaced at equal distances along the polyline from start to end,
        /// keeping start and end as given.
        /// </summary>
        private static List<Point3d> DividePolylineSegment(Point3d start, Point3d end, Polyline polyline, int count)
        {
            double startDistance = polyline.GetDistAtPoint(start);
            double endDistance = polyline.GetDistAtPoint(end);
            double minDistance = Math.Min(startDistance, endDistance);
            double maxDistance = Math.Max(startDistance, endDistance);
            // The polyline may run either way relative to the sections, so the walk heads toward
            // end whether end lies before or after start along the polyline.
            bool forward = startDistance == minDistance;
            double step = (maxDistance - minDistance) / count;
            List<Point3d> points = new List<Point3d>(count + 1);
            points.Add(start);
            for (int k = 1; k < count; k++)
            {
                double distance = startDistance + k * step * (forward ? 1 : -1);
                Point3d point = polyline.GetPointAtDist(distance);
                // Generated points get a Z of NaN, which later marks them as needing an elevation.
                points.Add(new Point3d(point.X, point.Y, double.NaN));
            }
            points.Add(end);
            return points;
        }
        /// <summary>
        /// For each gap between neighbouring points (index to index + 1), takes the median straight
        /// distance across all sections, divides it by spacing and rounds, with a minimum of 1.
        /// Every section must have as many points as sections[0].
        /// </summary>
        private static List<int> GetSegmentDivisions(List<List<Point3d>> sections, double spacing)
        {
            int pointCount = sections[0].Count;
            List<int> divisions = new List<int>(pointCount - 1);
            for (int index = 0; index < pointCount - 1; index++)
            {
                List<double> lengths = (from section in sections
                                        select GeometryHelper.Distance(section[index], section[index + 1])).ToList();
                lengths.Sort();
                int count = Convert.ToInt32(Math.Round(lengths[(lengths.Count - 1) / 2] / spacing));
                if (count < 1)
                {
                    count = 1;
                }
                divisions.Add(count);
            }
            return divisions;
        }
        /// <summary>
        /// Inserts divisions[k] - 1 interior points into gap k of the section, working forward from
        /// the first gap.
        /// </summary>
        private static void DensifySection(List<Point3d> section, List<int> divisions)
        {
            int offset = 0;
            for (int k = 0; k < divisions.Count; k++)
            {
                List<Point3d> points = DivideLine(section[offset], section[offset + 1], divisions[k]);
                if (divisions[k] > 1)
                {
                    points.RemoveAt(points.Count - 1);
                    points.RemoveAt(0);
                    section.InsertRange(offset + 1, points);
                }
                // After insertion, the end point of gap k sits at offset + divisions[k], so
                // advancing by that count lands on the next original point. Example: divisions 3
                // and 1 on points A, B, C insert two points after A; B moves to index 3, and the
                // next gap runs from B to C.
                offset += divisions[k];
            }
        }
        /// <summary>
        /// Returns count + 1 points evenly spaced on the straight line from start to end; interior
        /// points get a NaN Z.
        /// </summary>
        private static List<Point3d> DivideLine(Point3d start, Point3d end, int count)
        {
            double length = GeometryHelper.Distance(start, end);
            double step = length / count;
            List<Point3d> points = new List<Point3d>(count + 1);
            points.Add(start);
            for (int k = 1; k < count; k++)
            {
                // This ratio equals k / count.
                double ratio = k * step / length;
                double x = Lerp(start.X, end.X, ratio);
                double y = Lerp(start.Y, end.Y, ratio);
                points.Add(new Point3d(x, y, double.NaN));
            }
            points.Add(end);
            return points;
        }
        /// <summary>
        /// Fills in elevations in three steps. Sections whose first point has a real Z are taken as
        /// the measured ones. Their points get elevations from the matching measured profile. Then
        /// the generated sections between them are interpolated.
        /// </summary>
        public static void InterpolateElevations(List<List<Point3d>> sections, List<List<Point3d>> measuredSections)
        {
            List<int> indices = FindMeasuredSections(sections);
            AssignMeasuredElevations(sections, indices, measuredSections);
            InterpolateBetweenMeasured(sections, indices);
        }
        private static List<int> FindMeasuredSections(List<List<Point3d>> sections)
        {
            List<int> indices = new List<int>();
            for (int k = 0; k < sections.Count; k++)
            {
                // Generated sections start with a point whose Z is NaN, while the original
                // sections keep their intersection hits at index 0.
                if (!double.IsNaN(sections[k][0].Z))
                {
                    indices.Add(k);
                }
            }
            return indices;
        }
        /// <summary>
        /// Pairs measuredSections[k] with the k-th section found as measured, so both must be in
        /// the same order and their counts must agree. Each section point takes the profile
        /// elevation at its distance from the profile's first point, interpolated linearly between
        /// the two profile points whose distances enclose it.
        /// </summary>
        private static void AssignMeasuredElevations(List<List<Point3d>> sections, List<int> indices, List<List<Point3d>> measuredSections)
        {
            for (int k = 0; k < measuredSections.Count; k++)
            {
                List<Point3d> profile = measuredSections[k];
                List<Point3d> section = sections[indices[k]];
                List<double> profileDistances = (from point in profile
                                                 select GeometryHelper.Distance(point, profile[0])).ToList();
                // Section points are expected to lie ever farther from the profile start, so the
                // search only moves forward.
                int segment = 1;
                for (int j = 0; j < section.Count; j++)
                {
                    double distance = GeometryHelper.Distance(profile[0], section[j]);
                    while (segment < profileDistances.Count && distance > profileDistances[segment])
                    {
                        segment++;
                    }
                    // A point beyond the profile's last distance uses the last segment, which
                    // extends its slope. Example: distances 0, 10, 20 with Z 5, 7, 9 and a point
                    // at 25 give ratio 1.5 and Z 10.
                    if (segment == profileDistances.Count)
                    {
                        segment--;
                    }
                    // Example: profile distances 0 and 10 with Z 2 and 4; a point at 2.5 gives
                    // ratio 0.25 and Z 2.5.
                    double ratio = (distance - profileDistances[segment - 1]) / (profileDistances[segment] - profileDistances[segment - 1]);
                    double z = Lerp(profile[segment - 1].Z, profile[segment].Z, ratio);
                    section[j] = new Point3d(section[j].X, section[j].Y, z);
                }
            }
        }
        /// <summary>
        /// For each point index j and each pair of neighbouring measured sections, interpolates Z
        /// for the generated sections between them. The ratio comes from the chain distance walked
        /// point to point along index j, not from the number of sections.
        /// </summary>
        private static void InterpolateBetweenMeasured(List<List<Point3d>> sections, List<int> indices)
        {
            for (int k = 0; k < indices.Count - 1; k++)
            {
                int startIndex = indices[k];
                int endIndex = indices[k + 1];
                for (int j = 0; j < sections[startIndex].Count; j++)
                {
                    List<double> distances = new List<double>(endIndex - startIndex);
                    for (int n = startIndex + 1; n <= endIndex; n++)
                    {
                        distances.Add(GeometryHelper.Distance(sections[n - 1][j], sections[n][j]));
                    }
                    // Turns the gap lengths into running totals.
                    for (int n = 1; n < distances.Count; n++)
                    {
                        distances[n] += distances[n - 1];
                    }
                    for (int n = startIndex + 1; n < endIndex; n++)
                    {
                        // Example: gaps of 10, 20 and 30 give totals 10, 30 and 60, so the first
                        // generated section gets ratio 10/60 and the second 30/60.
                        double ratio = distances[n - startIndex - 1] / distances.Last();
                        double z = Lerp(sections[startIndex][j].Z, sections[endIndex][j].Z, ratio);
                        sections[n][j] = new Point3d(sections[n][j].X, sections[n][j].Y, z);
                    }
                }
            }
        }
        /// <summary>
        /// Linear interpolation: ratio 0 gives from, ratio 1 gives to, and values outside that
        /// range extrapolate.
        /// </summary>
        private static double Lerp(double from, double to, double ratio)
        {
            return from * (1.0 - ratio) + to * ratio;
        }
        /// <summary>
        /// Writes every point, section by section, as one formatted line to a file named after the
        /// surface in folder, replacing any existing file. It then creates a TIN surface with that
        /// name and gives it a named style. If that style is missing, it is created with the
        /// border, boundaries and contours shown and the other displays hidden. Finally, the file
        /// is added to the surface as a point file using a named point file format.
        /// </summary>
        public static void ExportPointsAndCreateTin(List<List<Point3d>> sections, string surfaceName, string folder)
        {
            string filePath = Path.Combine(folder, surfaceName + StringPool.GetString202());
            using (StreamWriter writer = new StreamWriter(new FileStream(filePath, FileMode.Create)))
            {
                foreach (List<Point3d> section in sections)
                {
                    foreach (Point3d point in section)
                    {
                        writer.WriteLine(StringPool.GetString203(), point.X, point.Y, point.Z);
                    }
                }
            }
            Document document = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            CivilDocument civilDocument = Autodesk.Civil.ApplicationServices.CivilApplication.ActiveDocument;
            using (Transaction transaction = document.TransactionManager.StartTransaction())
            {
                ObjectId surfaceId = Autodesk.Civil.DatabaseServices.TinSurface.Create(document.Database, surfaceName);
                Autodesk.Civil.DatabaseServices.TinSurface surface = surfaceId.GetObject(OpenMode.ForWrite) as Autodesk.Civil.DatabaseServices.TinSurface;
                ObjectId styleId;
                // An existing style with that name is reused unchanged.
                if (civilDocument.Styles.SurfaceStyles.Contains(StringPool.GetString204()))
                {
                    styleId = civilDocument.Styles.SurfaceStyles[StringPool.GetString204()];
                }
                else
                {
                    styleId = civilDocument.Styles.SurfaceStyles.Add(StringPool.GetString204());
                    Autodesk.Civil.DatabaseServices.Styles.SurfaceStyle style = styleId.GetObject(OpenMode.ForWrite) as Autodesk.Civil.DatabaseServices.Styles.SurfaceStyle;
                    style.GetDisplayStylePlan(SurfaceDisplayStyleType.Border).Visible = true;
                    style.BoundaryStyle.DisplayExteriorBoundaries = true;
                    style.BoundaryStyle.DisplayInteriorBoundaries = true;
                    style.GetDisplayStylePlan(SurfaceDisplayStyleType.MajorContour).Visible = true;
                    style.GetDisplayStylePlan(SurfaceDisplayStyleType.MinorContour).Visible = true;
                    style.GetDisplayStylePlan(SurfaceDisplayStyleType.Triangles).Visible = false;
                    style.GetDisplayStylePlan(SurfaceDisplayStyleType.UserContours).Visible = false;
                    style.GetDisplayStylePlan(SurfaceDisplayStyleType.Directions).Visible = false;
                    style.GetDisplayStylePlan(SurfaceDisplayStyleType.Elevations).Visible = false;
                    style.GetDisplayStylePlan(SurfaceDisplayStyleType.Slopes).Visible = false;
                    style.GetDisplayStylePlan(SurfaceDisplayStyleType.SlopeArrows).Visible = false;
                    style.GetDisplayStylePlan(SurfaceDisplayStyleType.Watersheds).Visible = false;
                }
                surface.StyleId = styleId;
                Autodesk.Civil.DatabaseServices.PointFileFormat format = Autodesk.Civil.DatabaseServices.PointFileFormatCollection.GetPointFileFormats(Autodesk.AutoCAD.DatabaseServices.HostApplicationServices.WorkingDatabase)[StringPool.GetString205()];
                surface.PointFilesDefinition.AddPointFile(filePath, format);
                // Committing keeps the new surface, the style and the point file definition.
                transaction.Commit();
            }
        }
    }
}
