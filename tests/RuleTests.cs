/*
 * Exercises, with xUnit, SectionGenerator's reading, intersecting, subdividing and elevation
 * filling of cross sections and its polyline picking, DrawingHelpers' page ranges, title
 * allowance, angle and template checks, PageSetting's validity and scaling, and the input checks
 * of five dialogs. Tests bound to a drawing open the text drawing in Drawing through TestHost,
 * feed typed input to TestHost.Run and read back the command-line output it returns. Dialog tests
 * go through the Dialog helper, which plays rejected attempts and then a valid one, and compare
 * the messages collected in TestHost.Messages. Tests that need a template first set
 * RiverwayCommands.SavedValue to a file written by Template.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.DatabaseServices.Styles;
using Resources;
using Riverway.Commands;
using RiverwayModel;
using Xunit;

namespace Riverway.Tests
{
    /// <summary>
    /// The rules that the jobs rest on: section fitting, page ranges, page settings and the
    /// dialogs' checks.
    /// </summary>
    public class RuleTests
    {
        // Two polylines (20, 21), an alignment (22) and a paper layout "A3" framed 420 x 297.
        private const string Drawing =
            "BLOCK h=1 name=*Model_Space\n" +
            "BLOCK h=2 name=*Paper_Space\n" +
            "LAYOUT h=3 name=Model block=1 current=1\n" +
            "LAYOUT h=4 name=A3 block=2\n" +
            "POLYLINE h=20 owner=1 elev=0 pts=0,0;100,5\n" +
            "POLYLINE h=21 owner=1 elev=0 pts=0,90;100,95\n" +
            "ALIGNMENT h=22 owner=1 name=Centre start=0 pts=0,20;300,70 elev=90,110\n" +
            "VIEWPORT h=34 owner=2 center=210,148.5,0 width=400 height=280 target=0,0,0 twist=0 scale=1 on=1\n" +
            "LINE h=30 owner=2 start=0,0,0 end=420,297,0\n";

        /// <summary>
        /// Dialog messages expected in TestHost.Messages: NoFrame for finishing without a picked
        /// layout, NotNumber and NotNumberPlan for a non-numeric field in the section or profile
        /// dialog and in the plan dialog, and NotValid when the page setting fails its check.
        /// </summary>
        private const string NoFrame = "要匹配对应的图框!";
        private const string NotNumber = "视图比例、图幅大小为非负数值！";
        private const string NotNumberPlan = "桩号、分幅长度、文字高度、间距须为数值！";
        private const string NotValid = "有效的出图范围为矩形范围，宽度和高度必须大于0！";

        /// <summary>
        /// Builds a zero-width, unbulged polyline from x,y pairs, each pair appended as vertex i/2,
        /// so Pline(0, 0, 100, 0) is one segment along y = 0.
        /// </summary>
        private static Polyline Pline(params double[] xy)
        {
            var polyline = new Polyline();
            for (int i = 0; i < xy.Length; i += 2)
            {
                polyline.AddVertexAt(i / 2, new Point2d(xy[i], xy[i + 1]), 0, 0, 0);
            }
            return polyline;
        }

        private static List<Point3d> Points(params double[] xyz)
        {
            var points = new List<Point3d>();
            for (int i = 0; i < xyz.Length; i += 3)
            {
                points.Add(new Point3d(xyz[i], xyz[i + 1], xyz[i + 2]));
            }
            return points;
        }

        /// <summary>
        /// Compares to six decimals; a NaN z means the point must still carry no elevation, as
        /// subdivision leaves inserted points, and since NaN never equals NaN it needs its own
        /// check.
        /// </summary>
        private static void AssertPoint(double x, double y, double z, Point3d point)
        {
            Assert.Equal(x, point.X, 6);
            Assert.Equal(y, point.Y, 6);
            if (double.IsNaN(z))
            {
                Assert.True(double.IsNaN(point.Z), "Z " + point.Z + " is not NaN");
            }
            else
            {
                Assert.Equal(z, point.Z, 6);
            }
        }

        /// <summary>
        /// Writes Drawing to a new folder as frame.dwg.txt and returns the path, so tests can point
        /// RiverwayCommands.SavedValue at a template holding layout A3.
        /// </summary>
        private static string Template()
        {
            string path = Path.Combine(TestHost.NewFolder(), "frame.dwg.txt");
            File.WriteAllText(path, Drawing);
            return path;
        }

        // ------------------------------------------------------------ SectionGenerator

        [Fact]
        public void ReadPointSections_KeepsFiveFieldLinesOfSectionFilesWithTwoPointsOrMore()
        {
            // GetString201 is the extension ReadPointSections selects files by; s3 with one extra
            // letter and s4.bak must be skipped.
            string folder = TestHost.NewFolder();
            string ext = StringPool.GetString201();
            // Of s1 only the first and last lines survive: four or six fields, a non-numeric x and
            // an empty line are dropped, and the padded last line is trimmed before splitting.
            File.WriteAllLines(Path.Combine(folder, "s1" + ext), new[]
            {
                "1,A,10,20,30",
                "2,B,11,21",
                "3,C,12,22,32,9",
                "4,D,x,23,33",
                "",
                " 5,E,14,24,34 ",
            });
            // s2 has a single five-field line, too few points for a section, so only s1 yields
            // one.
            File.WriteAllLines(Path.Combine(folder, "s2" + ext), new[] { "1,A,50,60,70", "2,B,5,6" });
            File.WriteAllLines(Path.Combine(folder, "s3" + ext + "x"), new[] { "1,A,1,2,3", "2,B,4,5,6" });
            File.WriteAllLines(Path.Combine(folder, "s4.bak"), new[] { "1,A,1,2,3", "2,B,4,5,6" });

            List<List<Point3d>> sections = SectionGenerator.ReadPointSections(folder);

            Assert.Single(sections);
            Assert.Equal(2, sections[0].Count);
            AssertPoint(10, 20, 30, sections[0][0]);
            AssertPoint(14, 24, 34, sections[0][1]);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void IntersectSections_GivesHitsInPolylineOrder_ReversingSectionsDrawnFromTheFarSide(bool fromFarSide)
        {
            // Three parallel polylines at y = 0, 10, 20 with elevation 0; the sections cross them
            // at x = 10 and x = 50 going upward from y = -5, the first with an extra point in
            // between.
            var polylines = new List<Polyline> { Pline(0, 0, 100, 0), Pline(0, 10, 100, 10), Pline(0, 20, 100, 20) };
            var sections = new List<List<Point3d>> { Points(10, -5, 1, 10, 5, 2, 10, 25, 3), Points(50, -5, 1, 50, 25, 3) };
            if (fromFarSide)
            {
                // Reversed sections start at y = 25, so their first crossing meets the last
                // polyline.
                sections.ForEach(s => s.Reverse());
            }

            List<List<Point3d>> hits = SectionGenerator.IntersectSections(sections, polylines);

            // Hits take the polyline elevation 0 rather than the section z, and come in polyline
            // order either way; the last assertion shows that a reversed section is turned back in
            // place to start at (x, -5, 1).
            Assert.Equal(2, hits.Count);
            for (int i = 0; i < 2; i++)
            {
                double x = i == 0 ? 10 : 50;
                Assert.Equal(3, hits[i].Count);
                AssertPoint(x, 0, 0, hits[i][0]);
                AssertPoint(x, 10, 0, hits[i][1]);
                AssertPoint(x, 20, 0, hits[i][2]);
                AssertPoint(x, -5, 1, sections[i][0]);
            }
        }

        [Fact]
        public void IntersectSections_IsNullWhenASectionMissesAPolylineOrThePolylinesAreOutOfOrder()
        {
            // shortP2 stops at x = 30, so the section at x = 50 misses it, and listing p2 before
            // p1 puts the crossings out of order along the section; each case gives null rather
            // than a partial result.
            Polyline p0 = Pline(0, 0, 100, 0), p1 = Pline(0, 10, 100, 10), p2 = Pline(0, 20, 100, 20);
            Polyline shortP2 = Pline(0, 20, 30, 20);
            Func<List<List<Point3d>>> sections = () => new List<List<Point3d>> { Points(10, -5, 1, 10, 25, 3), Points(50, -5, 1, 50, 25, 3) };

            Assert.NotNull(SectionGenerator.IntersectSections(sections(), new List<Polyline> { p0, p1, p2 }));
            Assert.Null(SectionGenerator.IntersectSections(sections(), new List<Polyline> { p0, p1, shortP2 }));
            Assert.Null(SectionGenerator.IntersectSections(sections(), new List<Polyline> { p0, p2, p1 }));
        }

        // Lengths along the polylines: 5 from the first section to the second (under any spacing,
        // kept at one division), then 40, 50, 150 to the third (median 50, mean 80).
        [Theory]
        [InlineData(20, 2)]     // 2.5 rounds to even
        [InlineData(14, 4)]     // 3.57 rounds up
        public void SubdivideSections_InsertsSectionsByMedianPolylineLengthOverSpacing(double spacing, int divisions)
        {
            // Parallel polylines 200 long; the third section sits at x = 45, 55, 155 on them, so
            // the lengths from the second section are 40, 50 and 150.
            var polylines = new List<Polyline> { Pline(0, 0, 200, 0), Pline(0, 10, 200, 10), Pline(0, 20, 200, 20) };
            var sections = new List<List<Point3d>>
            {
                Points(0, 0, 1, 0, 10, 1, 0, 20, 1), Points(5, 0, 2, 5, 10, 2, 5, 20, 2), Points(45, 0, 3, 55, 10, 3, 155, 20, 3),
            };
            double[] length = { 40, 50, 150 };

            // The third argument is the chord spacing, set to 1000 so that no points are added
            // inside sections; the fourth sets the spacing along the polylines.
            SectionGenerator.SubdivideSections(sections, polylines, 1000, spacing);

            // With spacing 20, 50 / 20 = 2.5 gives 2 divisions, so one section is inserted between
            // the second and the third and the count is 4; the mean 80 would have given 4
            // divisions.
            Assert.Equal(divisions + 2, sections.Count);
            for (int k = 0; k < 3; k++)
            {
                AssertPoint(0, 10 * k, 1, sections[0][k]);
                for (int n = 0; n <= divisions; n++)
                {
                    double z = n == 0 ? 2 : n == divisions ? 3 : double.NaN;
                    // Inserted points lie evenly along each polyline, e.g. on the middle one with
                    // 2 divisions at 5 + 50 / 2 = 30, and get NaN z, while the bounding sections
                    // keep their z of 2 and 3.
                    AssertPoint(5 + length[k] * n / divisions, 10 * k, z, sections[n + 1][k]);
                }
            }
        }

        // Chords in the three sections: 1 between the first two polylines (kept at one division),
        // 10, 20, 60 between the last two (median 20, mean 30).
        [Theory]
        [InlineData(8, 2)]      // 2.5 rounds to even
        [InlineData(5.5, 4)]    // 3.64 rounds up
        public void SubdivideSections_InsertsPointsByMedianChordOverSpacing(double spacing, int divisions)
        {
            // The third polyline bends at (100, 21) and ends at (200, 61), so the chords from y =
            // 1 grow to 10, 20 and 60 across the sections.
            var polylines = new List<Polyline> { Pline(0, 0, 200, 0), Pline(0, 1, 200, 1), Pline(0, 11, 100, 21, 200, 61) };
            var sections = new List<List<Point3d>>
            {
                Points(0, 0, 1, 0, 1, 1, 0, 11, 1), Points(100, 0, 2, 100, 1, 2, 100, 21, 2), Points(200, 0, 3, 200, 1, 3, 200, 61, 3),
            };
            double[] chord = { 10, 20, 60 };

            // Spacings are swapped here: the chord spacing varies and the length spacing 1000 adds
            // no sections.
            SectionGenerator.SubdivideSections(sections, polylines, spacing, 1000);

            Assert.Equal(3, sections.Count);
            for (int i = 0; i < 3; i++)
            {
                // Every section gets the same divisions - 1 new points, set by the median chord
                // (20 / 8 = 2.5 gives 2), and the 1-long chord between the first two polylines
                // gets none.
                Assert.Equal(divisions + 2, sections[i].Count);
                AssertPoint(100 * i, 0, i + 1, sections[i][0]);
                for (int j = 0; j <= divisions; j++)
                {
                    double z = j == 0 || j == divisions ? i + 1 : double.NaN;
                    // New points divide the chord evenly, e.g. at x = 200 with 4 divisions at y =
                    // 16, 31, 46, and carry NaN z; the points on polylines keep the section z.
                    AssertPoint(100 * i, 1 + chord[i] * j / divisions, z, sections[i][j + 1]);
                }
            }
        }

        [Fact]
        public void InterpolateElevations_TakesMeasuredZByDistanceThenInterpolatesBetweenMeasuredSections()
        {
            double nan = double.NaN;
            // Only the first and last sections match measured profiles; the middle two start with
            // NaN elevations.
            var sections = new List<List<Point3d>>
            {
                Points(0, 0, 0, 0, 10, 0, 0, 30, 0),
                Points(20, 0, nan, 20, 10, nan, 20, 30, nan),
                Points(50, 0, nan, 50, 10, nan, 50, 30, nan),
                Points(100, 0, 0, 100, 10, 0, 100, 30, 0),
            };
            // Measured profiles at x = 0 and x = 100 whose points do not coincide with the section
            // points.
            var measured = new List<List<Point3d>>
            {
                Points(0, -5, 10, 0, 5, 12, 0, 25, 20),
                Points(100, -5, 0, 100, 35, 40),
            };

            SectionGenerator.InterpolateElevations(sections, measured);

            // First section: between profile points, in a later segment, past the last point.
            double[][] z =
            {
                new[] { 11, 14, 22.0 },
                new[] { 9.8, 14.2, 24.6 },
                new[] { 8, 14.5, 28.5 },
                new[] { 5, 15, 35.0 },
            };
            // In the first row, y = 0 lies midway between measured y = -5 (z 10) and y = 5 (z 12),
            // giving 11, and y = 30 lies 5 past the last point and continues its slope 0.4 to 22;
            // the middle rows blend the end rows by x, e.g. x = 20 gives 0.8 * 11 + 0.2 * 5 = 9.8.
            double[] x = { 0, 20, 50, 100 }, y = { 0, 10, 30 };
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    AssertPoint(x[i], y[j], z[i][j], sections[i][j]);
                }
            }
        }

        [Fact]
        public void PickPolylines_NeedsTwoDistinctPolylinesAndEnter()
        {
            TestHost.Open(Drawing);
            List<Polyline> picked = null;
            // Handles are typed in hex, so 20 selects the entity with handle 0x20, and each input
            // ends with an empty line for Enter.
            Func<string, string> pick = input => TestHost.Run(() => picked = SectionGenerator.PickPolylines(), input);

            // One polyline then Enter returns null and prints the GetString200 message.
            string output = pick("20\n\n");
            Assert.Null(picked);
            Assert.Contains(StringPool.GetString200().Trim('\r', '\n'), output);

            // Picking 21 twice prints the GetString199 message and ignores the repeat; the result
            // keeps pick order.
            output = pick("21\n21\n20\n\n");
            Assert.Equal(new long[] { 0x21, 0x20 }, picked.Select(p => p.Handle.Value));
            Assert.Contains(StringPool.GetString199().Trim('\r', '\n'), output);

            // 22 is the alignment, which is refused with the GetString198 message while picking
            // goes on.
            output = pick("22\n20\n21\n\n");
            Assert.Equal(new long[] { 0x20, 0x21 }, picked.Select(p => p.Handle.Value));
            Assert.Contains(StringPool.GetString198().Trim('\r', '\n'), output);

            // Input that runs out before the closing Enter also leaves null.
            pick("20\n21\n");
            Assert.Null(picked);
        }

        // ------------------------------------------------------------ DrawingHelpers

        [Theory]
        [InlineData(30, 250, 100, "30-130 130-230 150-250")]
        [InlineData(30, 110, 100, "30-110")]
        public void BuildProfileRangesAndStationPairs_SplitTheRangeIntoFullPagesEndingAtEnd(double start, double end, double interval, string pages)
        {
            // Stations 0 to 100 run east along y = 0, then north along x = 100.
            var alignment = new Alignment();
            alignment.Path.AddRange(new[] { new Point2d(0, 0), new Point2d(100, 0), new Point2d(100, 200) });
            Func<double, Point2d> at = s => s <= 100 ? new Point2d(s, 0) : new Point2d(100, s - 100);
            // Parses the page text such as "30-130 130-230" into one start and end pair per page.
            double[][] expected = pages.Split(' ').Select(p => p.Split('-').Select(double.Parse).ToArray()).ToArray();

            // Pages are interval long, each starting where the last ended, except the final one,
            // which is pulled back to end at end: 230 + 100 would pass 250, so it runs 150-250 and
            // overlaps; a range shorter than one interval stays a single short page, 30-110.
            List<ProfileData> ranges = DrawingHelpers.BuildProfileRanges(alignment, start, end, interval);
            List<List<Station>> pairs = DrawingHelpers.BuildStationPairs(alignment, start, end, interval);

            Assert.Equal(expected.Select(p => p[0] + "-" + p[1]), ranges.Select(r => r.MinStation + "-" + r.MaxStation));
            Assert.Equal(expected.Length, pairs.Count);
            for (int i = 0; i < expected.Length; i++)
            {
                Assert.Equal(2, pairs[i].Count);
                for (int k = 0; k < 2; k++)
                {
                    Assert.Equal(expected[i][k], pairs[i][k].RawStation, 6);
                    // Each station's location must lie on the path, e.g. station 150 at (100, 50).
                    Assert.True(at(expected[i][k]).IsEqualTo(pairs[i][k].Location), "page " + i + ": " + pairs[i][k].Location);
                }
            }
        }

        /// <summary>
        /// Left takes the whole view height off the axis title height (100 - 20 = 80), Center takes
        /// half (90) and Right none (100); a result below the title height is raised to it, as in
        /// the last row with 90.
        /// </summary>
        [Theory]
        [InlineData(AxisTitleLocationType.Left, 10, 20, 100, 80)]
        [InlineData(AxisTitleLocationType.Center, 10, 20, 100, 90)]
        [InlineData(AxisTitleLocationType.Right, 10, 20, 100, 100)]
        [InlineData(AxisTitleLocationType.Left, 90, 20, 100, 90)]
        public void ComputeTitleAllowance_TakesTheViewHeightOffAndKeepsAtLeastTheTitleHeight(AxisTitleLocationType location, double titleHeight, double viewHeight, double axisTitleHeight, double expected)
        {
            Assert.Equal(expected, DrawingHelpers.ComputeTitleAllowance(titleHeight, viewHeight, location, axisTitleHeight), 9);
        }

        [Fact]
        public void ComputeAlignmentAngle_GivesTheDirectionOfThePairAndItsMidpoint()
        {
            var pair = new List<Station>
            {
                new Station { RawStation = 0, Location = new Point2d(10, 20) },
                new Station { RawStation = 50, Location = new Point2d(40, 60) },
            };

            // The angle points from the first station to the second, atan2(60 - 20, 40 - 10), and
            // target is their midpoint at z = 0.
            double angle = DrawingHelpers.ComputeAlignmentAngle(pair, out Point3d target);

            Assert.Equal(Math.Atan2(40, 30), angle, 9);
            AssertPoint(25, 40, 0, target);
        }

        [Fact]
        public void CheckInputFile_RefusesNoOrAMissingTemplateWithAMessage()
        {
            TestHost.Open(Drawing);
            string message = StringPool.GetString206().Trim('\r', '\n');
            bool ok = true;

            // With no saved template path, or a path to a missing file, CheckInputFile prints the
            // GetString206 message and returns false; an existing template passes with no output.
            RiverwayCommands.SavedValue = null;
            Assert.Contains(message, TestHost.Run(() => ok = DrawingHelpers.CheckInputFile(), ""));
            Assert.False(ok);

            RiverwayCommands.SavedValue = Path.Combine(TestHost.NewFolder(), "missing.dwg.txt");
            Assert.Contains(message, TestHost.Run(() => ok = DrawingHelpers.CheckInputFile(), ""));
            Assert.False(ok);

            RiverwayCommands.SavedValue = Template();
            Assert.Equal("", TestHost.Run(() => ok = DrawingHelpers.CheckInputFile(), ""));
            Assert.True(ok);
        }

        [Fact]
        public void ImportLayoutFromFile_ThrowsForALayoutNotInTheTemplate()
        {
            TestHost.Open(Drawing);
            string template = Template();

            // A3 is the template's only paper layout, so asking for A4 throws a plain Exception
            // with the GetString211 text.
            var error = Assert.Throws<Exception>(() => DrawingHelpers.ImportLayoutFromFile(template, "A4"));
            Assert.Equal(StringPool.GetString211(), error.Message);
        }

        // ------------------------------------------------------------ PageSetting

        [Theory]
        [InlineData("bottom", 65, false)]       // both margins count: 10 + 65 + 5 + 5 + 15 = height
        [InlineData("left", 0, true)]           // margins may be zero
        [InlineData("width", 0, false)]
        [InlineData("height", 0, false)]
        [InlineData("titleHeight", 0, false)]
        [InlineData("ratioHeight", 0, false)]
        [InlineData("left", -1, false)]
        [InlineData("right", -1, false)]
        [InlineData("top", -1, false)]
        [InlineData("bottom", -1, false)]
        [InlineData("interval", -1, false)]
        [InlineData("left", 90, false)]         // left + right = width
        [InlineData("top", 75, false)]          // top + bottom + title + ratio + 3 intervals > height
        [InlineData("titleHeight", 70, false)]
        [InlineData("ratioHeight", 70, false)]
        [InlineData("interval", 30, false)]     // 10 + 10 + 5 + 5 + 3 * 30 > 100
        public void PageSetting_IsValid(string field, double value, bool valid)
        {
            // The base setting passes, using 10 + 10 + 5 + 5 + 3 * 5 = 45 of height 100 and 20 of
            // width 100, and each row changes one field: a sum equal to the page size already
            // fails, as bottom 65 and left 90 show, margins may be zero while width, height and
            // the title and ratio heights may not, and negative margins or interval fail.
            var setting = new PageSetting
            {
                width = 100, height = 100, left = 10, right = 10, top = 10, bottom = 10,
                titleHeight = 5, ratioHeight = 5, interval = 5,
            };
            // Sets the field by reflection, so field must name a public field of PageSetting.
            typeof(PageSetting).GetField(field).SetValue(setting, value);

            Assert.Equal(valid, setting.IsValid());
        }

        [Fact]
        public void PageSetting_ScaleToModelSpace_ScalesEveryLengthButNotTheRatio()
        {
            var setting = new PageSetting
            {
                scale = 0.5, xyRatio = 10, width = 420, height = 297, left = 25, right = 10, top = 12, bottom = 6,
                titleHeight = 8, ratioHeight = 4, xOffset = 2, yOffset = -6,
            };

            // With scale 0.5 every length is halved, e.g. width 420 becomes 210 and yOffset -6
            // becomes -3; interval, circleR and pageNumHeight, not set here, come out as 2.5, 4
            // and 2.5, while xyRatio and scale themselves stay.
            setting.ScaleToModelSpace();

            Assert.Equal(new[] { 210, 148.5, 12.5, 5, 6, 3, 4, 2, 1, -3, 2.5, 4, 2.5, 10, 0.5 }, new[]
            {
                setting.width, setting.height, setting.left, setting.right, setting.top, setting.bottom,
                setting.titleHeight, setting.ratioHeight, setting.xOffset, setting.yOffset,
                setting.interval, setting.circleR, setting.pageNumHeight, setting.xyRatio, setting.scale,
            });
        }

        // ------------------------------------------------------------ dialogs

        /// <summary>
        /// Shows the dialog; each rejected attempt must leave it open, unanswered, behind a message
        /// box (closed in turn); the valid attempt then closes it with OK.
        /// </summary>
        private static T Dialog<T>(Func<T> create, Action<Form> valid, params Action<Form>[] rejected) where T : Form
        {
            // Each attempt becomes two steps: the first records whether the window handed over is
            // still the unanswered dialog of type T and then runs the attempt, and the second
            // closes the message box the rejection raised.
            var open = new List<bool>();
            var steps = new List<Action<Form>>();
            foreach (Action<Form> attempt in rejected.Concat(new[] { valid }))
            {
                steps.Add(f => { open.Add(f is T && f.DialogResult == DialogResult.None); attempt(f); });
                steps.Add(TestHost.Close);
            }
            // The valid attempt raises no message box and closes the dialog itself, so its
            // trailing close step is dropped.
            steps.RemoveAt(steps.Count - 1);
            T form = null;
            DialogResult result = DialogResult.None;
            TestHost.Run(() => { form = create(); using (form) result = form.ShowDialog(); }, "", steps.ToArray());
            // Every attempt, the valid one included, must have found the dialog still open and
            // unanswered.
            Assert.Equal(Enumerable.Repeat(true, rejected.Length + 1), open);
            Assert.Equal(DialogResult.OK, result);
            return form;
        }

        [Fact]
        public void FormSurface_ChecksNameSpacingAndFolder()
        {
            string folder = TestHost.NewFolder();
            // An attempt fills in the name, the x and y spacings and the folder, then presses OK.
            Func<string, string, string, string, Action<Form>> attempt = (name, x, y, path) => f =>
            {
                TestHost.Fill(f, "textBoxSurfaceName", name, "textBoxX", x, "textBoxY", y, "textBoxPath", path);
                TestHost.Click("buttonOK")(f);
            };

            // Rejected in turn: a blank name, a non-numeric x, a non-numeric y, a blank folder and
            // a folder that does not exist.
            FormSurface form = Dialog(() => new FormSurface(), attempt("Bed", "2", "5", folder),
                attempt(" ", "2", "5", folder), attempt("Bed", "x", "5", folder), attempt("Bed", "2", "y", folder),
                attempt("Bed", "2", "5", " "), attempt("Bed", "2", "5", Path.Combine(folder, "missing")));

            // Both spacing checks share GetString44, giving five messages for the five rejections.
            Assert.Equal(new[]
            {
                StringPool.GetString43(), StringPool.GetString44(), StringPool.GetString44(),
                StringPool.GetString45(), StringPool.GetString46(),
            }, TestHost.Messages);
            // The spacings are read back as doubles.
            Assert.Equal(new object[] { "Bed", folder, 2.0, 5.0 }, new object[] { form.surfaceName, form.dataFolder, form.DxValue, form.DyValue });
        }

        [Fact]
        public void FormHEC_ChecksTheDataFile()
        {
            string file = Path.Combine(TestHost.NewFolder(), "river.dat");
            File.WriteAllText(file, "data");
            Func<string, Action<Form>> attempt = path => f =>
            {
                TestHost.Fill(f, "textBoxHEC", path);
                TestHost.Click("buttonOK")(f);
            };

            // The valid path is padded with spaces and comes back trimmed; a blank path and a
            // missing file are rejected with GetString11 and GetString12.
            FormHEC form = Dialog(() => new FormHEC(), attempt(" " + file + " "), attempt("  "), attempt(file + ".missing"));

            Assert.Equal(new[] { StringPool.GetString11(), StringPool.GetString12() }, TestHost.Messages);
            Assert.Equal(file, form.FileName);
        }

        /// <summary>Picks the A3 layout (420 x 297), types valid values and then the one given.</summary>
        private static Action<Form> SheetAttempt(string[] fields, string field, string text)
        {
            return f =>
            {
                TestHost.PickLayout(f, "A3");
                // fields holds name and value pairs, and the given field is typed after them so
                // that it overrides its valid value.
                TestHost.Fill(f, fields);
                TestHost.Fill(f, field, text);
                TestHost.Click("btnFinish")(f);
            };
        }

        /// <summary>
        /// Valid values for the section dialog: 25 + 10 = 35 of width 420, and 10 + 10 + 5 + 4 + 3
        /// * 5 = 44 of height 297.
        /// </summary>
        private static readonly string[] PageFields =
        {
            "txtProjectName", "Works", "txtMarginLeft", "25", "txtMarginRight", "10", "txtMarginTop", "10",
            "txtMarginBottom", "10", "txtTextHeight", "5", "txtScaleHeight", "4", "txtInterval", "5", "txtLeftOffset", "0",
        };

        [Fact]
        public void FormSectionView_ChecksLayoutNumbersAndPageSetting()
        {
            RiverwayCommands.SavedValue = Template();

            // Rejected: finishing without a layout (NoFrame), a non-numeric left offset
            // (NotNumber), and a left margin of 410, which with the right margin of 10 fills the
            // 420 width (NotValid).
            FormSectionView form = Dialog(() => new FormSectionView(), SheetAttempt(PageFields, "txtProjectName", "Works"),
                TestHost.Click("btnFinish"), SheetAttempt(PageFields, "txtLeftOffset", "abc"),
                SheetAttempt(PageFields, "txtMarginLeft", "410"));

            Assert.Equal(new[] { NoFrame, NotNumber, NotValid }, TestHost.Messages);
            Assert.Equal("A3", form.layoutName);
            // Width and height come from the A3 frame, and the left margin comes from the form.
            Assert.Equal(new[] { 420, 297, 25.0 }, new[] { form.config.width, form.config.height, form.config.left });
        }

        [Fact]
        public void FormAlignmentView_ChecksLayoutNumbersAndPageSetting()
        {
            RiverwayCommands.SavedValue = Template();
            // The plan dialog has no margin fields, only text sizes, interval and page length.
            string[] fields = { "txtProjectName", "Plan", "txtTextHeight", "5", "txtScaleHeight", "4", "txtInterval", "5", "txtDrawingLength", "100" };

            // Rejected: no layout, a non-numeric drawing length (NotNumberPlan), and a text height
            // of 0 (NotValid).
            FormAlignmentView form = Dialog(() => new FormAlignmentView(0, 300, 100), SheetAttempt(fields, "txtProjectName", "Plan"),
                TestHost.Click("btnFinish"), SheetAttempt(fields, "txtDrawingLength", "abc"),
                SheetAttempt(fields, "txtTextHeight", "0"));

            Assert.Equal(new[] { NoFrame, NotNumberPlan, NotValid }, TestHost.Messages);
            Assert.Equal("A3", form.layoutName);
            // The constructor's 0, 300 and 100 come back as the range and the page length.
            Assert.Equal(new[] { 0, 300, 100, 420, 297.0 }, new[] { form.StartRange, form.EndRange, form.DrawingLength, form.config.width, form.config.height });
        }

        [Fact]
        public void FormProfileView_ChecksLayoutNumbersAndPageSetting()
        {
            RiverwayCommands.SavedValue = Template();
            // Adds the bottom offset and end station fields to the section dialog's fields.
            string[] fields = PageFields.Concat(new[] { "txtBottomOffset", "0", "txtEndStation", "300" }).ToArray();

            // Rejected: no layout, a non-numeric end station, and a top margin of 280, which gives
            // 280 + 10 + 5 + 4 + 15 = 314 against the 297 height.
            FormProfileView form = Dialog(() => new FormProfileView(0, 300, 100), SheetAttempt(fields, "txtProjectName", "Works"),
                TestHost.Click("btnFinish"), SheetAttempt(fields, "txtEndStation", "abc"),
                SheetAttempt(fields, "txtMarginTop", "280"));

            Assert.Equal(new[] { NoFrame, NotNumber, NotValid }, TestHost.Messages);
            Assert.Equal("A3", form.layoutName);
            Assert.Equal(new[] { 0, 300, 100, 420, 297.0 }, new[] { form.StartRange, form.EndRange, form.DrawingLength, form.config.width, form.config.height });
        }
    }
}
