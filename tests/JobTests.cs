/*
 * Runs each job of the add-in where the host would start it, either a command method of
 * RiverwayModel or its Initialize / Terminate. Each test then checks what the job leaves behind:
 * the static RiverwayCommands.SavedValue and IsLicensed, the files it writes, what it prints, and
 * the objects it adds to the document that TestHost opens. TestHost.Run takes the command, the
 * lines typed at its command-line prompts, and either a callback or a list of steps that drive its
 * dialogs, and returns what was printed. RiverwayCommands' statics outlive a test, so each test
 * sets IsLicensed itself before it runs a job.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.DatabaseServices;
using Resources;
using Riverway.Commands;
using Xunit;

namespace Riverway.Tests
{
    /// <summary>
    /// One test a job, each started where the host starts it: a command of the add-in's entry
    /// class, or its Initialize / Terminate.
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// xUnit builds a new instance of this class for each test, so every test gets its own
        /// add-in object, while RiverwayCommands' statics carry over from one test to the next.
        /// </summary>
        private readonly RiverwayModel.RiverwayModel addIn = new RiverwayModel.RiverwayModel();

        /// <summary>
        /// Reads the sample drawing's text afresh on each use, from the stubs folder one level
        /// above the add-in folder.
        /// </summary>
        private static string Sample => File.ReadAllText(Path.Combine(TestHost.AddInFolder, "../stubs/Host/sample.dwg.txt"));

        /// <summary>
        /// This is the file in the add-in folder that Initialize reads the saved frame path from
        /// and that Terminate writes it to; its name comes from StringPool.GetString175.
        /// </summary>
        private static string SettingsFile => Path.Combine(TestHost.AddInFolder, StringPool.GetString175());

        /// <summary>The frame template: the sample drawing, whose layout A3 holds a frame and a viewport.</summary>
        private static string SaveTemplate()
        {
            // A fresh folder holds the copy, so whatever the job does with the template leaves the
            // sample file unchanged.
            string path = Path.Combine(TestHost.NewFolder(), "frame.dwg.txt");
            File.WriteAllText(path, Sample);
            // The build jobs below take their frame template from SavedValue, the value Initialize
            // would have loaded.
            RiverwayCommands.SavedValue = path;
            return path;
        }

        [Fact]
        public void Job1_LoadingReadsTheSavedFrameAndRefusesTheLicence()
        {
            // Two lines, the first padded with spaces: SavedValue must end up as the first line
            // alone, trimmed, "/frames/a.dwg".
            File.WriteAllText(SettingsFile, "  /frames/a.dwg  \n/frames/other.dwg\n");
            // Set to true first, so the assertion below shows that Initialize itself cleared it,
            // since the licence check it calls refuses every file.
            RiverwayCommands.IsLicensed = true;
            try
            {
                addIn.Initialize();
                Assert.Equal("/frames/a.dwg", RiverwayCommands.SavedValue);
                Assert.False(RiverwayCommands.IsLicensed);
            }
            finally
            {
                // Deleted even when an assertion fails, so that a leftover frame path cannot reach
                // a later Initialize.
                File.Delete(SettingsFile);
            }
        }

        [Fact]
        public void Job2_LoginWritesARequestAndRefusesALicenceFile()
        {
            TestHost.Open(null);
            RiverwayCommands.IsLicensed = false;
            string request = Path.Combine(TestHost.NewFolder(), "request.txt");
            // Steps in order: request a licence into the chosen file and close the message; then
            // check that same file as a licence and close the message; then close the dialog.
            TestHost.Run(addIn.Login, "",
                TestHost.Click("btnLogin"), TestHost.ChooseFile(request), TestHost.Close,
                TestHost.Click("btnCheckLogin"), TestHost.ChooseFile(request), TestHost.Close,
                TestHost.Close);
            Assert.Contains(Environment.MachineName, File.ReadAllText(request));
            // The request shows GetString31's message and the failed check shows GetString35's, in
            // that order and with nothing else.
            Assert.Equal(new[] { StringPool.GetString31(), StringPool.GetString35() }, TestHost.Messages);
            Assert.False(RiverwayCommands.IsLicensed);

            RiverwayCommands.IsLicensed = true;
            // With IsLicensed already true, Login prints GetString176's message, which is compared
            // without its surrounding whitespace.
            Assert.Contains(StringPool.GetString176().Trim(), TestHost.Run(addIn.Login, ""));
        }

        /// <summary>
        /// dup and dup2 are the POSIX calls that copy a file descriptor; here they point descriptor
        /// 1, this process's standard output, at a file and later back again.
        /// </summary>
        [DllImport("libc")]
        private static extern int dup(int fd);

        [DllImport("libc")]
        private static extern int dup2(int fd, int fd2);

        [Theory]
        [InlineData(true, "upbegin_geotrans.exe")]
        [InlineData(false, "downbegin_geotrans.exe")]
        public void Job3_HecStartsTheConverterOfTheChosenDirection(bool up, string program)
        {
            TestHost.Open(null);
            string folder = TestHost.NewFolder();
            string data = Path.Combine(folder, "river data.txt");
            // The data file's name holds a space, and the expected output below keeps it exactly
            // as given, right after the program name.
            File.WriteAllText(data, "");
            string converterOutput = Path.Combine(folder, "out.txt");
            // The converter writes to the standard output that it inherits from this process.
            int saved = dup(1);
            using (FileStream file = File.Create(converterOutput))
            {
                // dup(1) above kept a copy of the real standard output. From here on, descriptor 1
                // is out.txt, so the converter started by the command writes into it.
                dup2((int)file.SafeFileHandle.DangerousGetHandle(), 1);
                string printed = TestHost.Run(addIn.HECRAS, "", form =>
                {
                    TestHost.Fill(form, "textBoxHEC", data);
                    TestHost.Field<RadioButton>(form, up ? "radioButtonUp" : "radioButtonDown").Checked = true;
                    TestHost.Field<Button>(form, "buttonOK").PerformClick();
                });
                // The command also hands GetString194 to the host's command line, and
                // Editor.Command prints this as "[host] ran command: …".
                Assert.Contains("[host] ran command: " + StringPool.GetString194(), printed);
                // The converter runs as a separate process, so the test polls up to 100 times, 100
                // ms apart (about 10 s), until the file holds something.
                for (int i = 0; i < 100 && file.Length == 0; i++)
                {
                    Thread.Sleep(100);
                }
                // Restores the real standard output before the file is closed and read, so later
                // output goes to the console again.
                dup2(saved, 1);
            }
            // For the up direction, for example: "upbegin_geotrans.exe <folder>/river data.txt".
            Assert.Equal(program + " " + data, File.ReadAllText(converterOutput).Trim());
        }

        [Fact]
        public void Job4_SurfaceFromSectionsAndGuideLines()
        {
            // Two 100-long guide lines, at y = 0 and y = 50, with handles 20 and 21 (hex), the
            // handles typed at the prompts below.
            Document doc = TestHost.Open(
                "POLYLINE h=20 elev=0 pts=0,0;100,0\n" +
                "POLYLINE h=21 elev=0 pts=0,50;100,50\n");
            string folder = TestHost.NewFolder();
            string extension = StringPool.GetString201();
            // Two section files at x = 10 and x = 50, each with points at y = -10, 25 and 60;
            // their levels are 5, 1, 5 and 7, 3, 7.
            File.WriteAllText(Path.Combine(folder, "a" + extension), "1,a,10,-10,5\n2,b,10,25,1\n3,c,10,60,5\n");
            File.WriteAllText(Path.Combine(folder, "b" + extension), "1,a,50,-10,7\n2,b,50,25,3\n3,c,50,60,7\n");
            RiverwayCommands.IsLicensed = true;
            TestHost.Run(addIn.BuildRiverwaySurface, "20\n21\n\n", form =>
            {
                TestHost.Fill(form, "textBoxSurfaceName", "Bed", "textBoxX", "25", "textBoxY", "10", "textBoxPath", folder);
                TestHost.Field<Button>(form, "buttonOK").PerformClick();
            });

            // Sections at x = 10, 20, 30, 40 and 50, each with its hits on the two guide lines
            // and one point between them.
            string[] lines = File.ReadAllLines(Path.Combine(folder, "Bed" + StringPool.GetString202()));
            // Five sections times three points each gives 15 lines.
            Assert.Equal(15, lines.Length);
            TinSurface surface = TestHost.Objects<TinSurface>(doc.Database, doc.Database.CurrentSpaceId).Single();
            Assert.Equal("Bed", surface.Name);
            Assert.Equal(15, surface.Points.Count);
            Point3d[] points = surface.Points.ToArray();
            // At x = 10 the hit on y = 0 lies 10 along the 35 from y = -10 (level 5) to y = 25
            // (level 1): 5 − 4 × 10/35 ≈ 3.857.
            Assert.Contains(points, p => p.IsEqualTo(new Point3d(10, 0, 5 - 4 * 10 / 35.0)));
            Assert.Contains(points, p => p.IsEqualTo(new Point3d(10, 25, 1)));
            // x = 20 is a quarter of the way from x = 10 to x = 50, so the middle level goes a
            // quarter of the way from 1 to 3: 1.5.
            Assert.Contains(points, p => p.IsEqualTo(new Point3d(20, 25, 1.5)));
            // At x = 50 the hit on y = 50 lies 10 short of y = 60 (level 7), coming from level 3
            // at y = 25: 7 − 4 × 10/35 = 3 + 4 × 25/35 ≈ 5.857.
            Assert.Contains(points, p => p.IsEqualTo(new Point3d(50, 50, 7 - 4 * 10 / 35.0)));
        }

        [Fact]
        public void Job5_PlanSheetsInANewLayout()
        {
            Document doc = TestHost.Open(Sample);
            SaveTemplate();
            RiverwayCommands.IsLicensed = true;
            ObjectId modelSpace = doc.Database.CurrentSpaceId;
            TestHost.Run(addIn.BuildAlignmentViews, "22\n", form =>
            {
                // Picking handle 22 fills the end station with 310 before anything is typed.
                Assert.Equal("310", TestHost.Field<TextBox>(form, "txtEndStation").Text);
                TestHost.PickLayout(form, "A3");
                TestHost.Fill(form, "txtDrawingLength", "200");
                TestHost.Field<ComboBox>(form, "cmbOutput").SelectedIndex = 2;
                TestHost.Field<Button>(form, "btnFinish").PerformClick();
            });

            ObjectId space = doc.Database.CurrentSpaceId;
            // The job leaves a layout, not model space, as the current space.
            Assert.NotEqual(modelSpace, space);
            // The layout's own viewport, then one viewport a page, in the frame viewport's place.
            Viewport[] pages = TestHost.Objects<Viewport>(doc.Database, space).Skip(1).ToArray();
            // A length of 310 in drawing lengths of 200 needs two pages.
            Assert.Equal(2, pages.Length);
            Assert.All(pages, v => Assert.Equal(2, v.CustomScale, 9));
            Assert.All(pages, v => Assert.Equal(380, v.Width));
            Assert.Equal(new Point3d(95, 45, 0), pages[0].ViewTarget);
            // −atan2(50, 190) ≈ −0.257 rad, the angle that turns the direction (190, 50) onto the
            // X axis.
            Assert.Equal(-Math.Atan2(50, 190), pages[0].TwistAngle, 9);
            // This is the midpoint of two points: (0, 20) moved 110 along the 130-long vector
            // (120, 50), and (300, 70).
            Assert.True(pages[1].ViewTarget.IsEqualTo(new Point3d((120 * 110 / 130.0 + 300) / 2, (20 + 50 * 110 / 130.0 + 70) / 2, 0)));
            Assert.Equal(2, TestHost.Objects<Circle>(doc.Database, space).Count);
            Assert.Equal(new[] { "1", "2", "2", "2" }, TestHost.Objects<DBText>(doc.Database, space)
                .Select(t => t.TextString).Where(t => t == "1" || t == "2").ToArray());
        }

        [Fact]
        public void Job6_ProfileSheetsWithNewViews()
        {
            Document doc = TestHost.Open(Sample);
            SaveTemplate();
            RiverwayCommands.IsLicensed = true;
            // Typed answers: handle 22, then handle 23, then the point (0, -1000) that places the
            // views.
            TestHost.Run(addIn.BuildProfileViews, "22\n23\n0,-1000\n", form =>
            {
                TestHost.PickLayout(form, "A3");
                TestHost.Fill(form, "txtDrawingLength", "200");
                TestHost.Field<Button>(form, "btnFinish").PerformClick();
            });

            // Skip(1) passes over the first profile view in the space, so only the two new views
            // are checked.
            ProfileView[] views = TestHost.Objects<ProfileView>(doc.Database, doc.Database.CurrentSpaceId).Skip(1).ToArray();
            Assert.Equal(new[] { 0.0, 110 }, views.Select(v => v.StationStart));
            // The last page ends at the end station, 310, so it starts at 110 and overlaps the
            // first page, which covers 0 to 200.
            Assert.Equal(new[] { 200.0, 310 }, views.Select(v => v.StationEnd));
            Assert.All(views, v => Assert.Equal(new[] { 0x12L, 0x13L },
                v.Bands.GetBottomBandItems().Select(b => b.BandStyleId.Handle.Value)));
            Assert.Equal(2, TestHost.Objects<BlockReference>(doc.Database, doc.Database.CurrentSpaceId).Count);
            Assert.Equal(2, TestHost.Objects<Circle>(doc.Database, doc.Database.CurrentSpaceId).Count);
            // Each view lies below the picked point, on its own page.
            Assert.True(views[0].Location.Y < -1000 && views[0].Location.Y > views[1].Location.Y);
        }

        [Fact]
        public void Job7_SectionSheetsFromTheSelectedViews()
        {
            // Adds a second section view, SV-0+020 at handle 25, to the sample drawing.
            Document doc = TestHost.Open(Sample +
                "SECTIONVIEW h=25 name=SV-0+020 location=500,-200,0 style=11 offsets=30,30 elev=95,105\n");
            SaveTemplate();
            RiverwayCommands.IsLicensed = true;
            Database db = doc.Database;
            // Selects the objects before the command runs, in the order 25, 24, 20, which is not
            // the order of their names.
            doc.Editor.SetImpliedSelection(new[] { 0x25L, 0x24L, 0x20L }
                .Select(h => db.GetObjectId(false, new Handle(h), 0)).ToArray());
            TestHost.Run(addIn.BuildSectionViews, "0,-2000\n", form =>
            {
                // The chooser offers the template's layouts alone: its first item has a frame size.
                TestHost.Field<ComboBox>(form, "cmbTitle").SelectedIndex = 0;
                Assert.Equal("420", TestHost.Field<TextBox>(form, "txtLayoutWidth").Text);
                TestHost.PickLayout(form, "A3");
                TestHost.Field<Button>(form, "btnFinish").PerformClick();
            });

            SectionView[] views = TestHost.Objects<SectionView>(db, db.CurrentSpaceId).ToArray();
            Assert.All(views, v => Assert.True(v.Location.Y < -2000));
            // Sorted by name: the first view goes on top.
            Assert.True(views.Single(v => v.Name == "SV-0+000").Location.Y > views.Single(v => v.Name == "SV-0+020").Location.Y);
            // The selected object at handle 20 no longer exists once the job has run.
            Assert.True(db.GetObjectId(false, new Handle(0x20), 0).IsErased);
            Assert.NotEmpty(TestHost.Objects<BlockReference>(db, db.CurrentSpaceId));
            Assert.NotEmpty(TestHost.Objects<Circle>(db, db.CurrentSpaceId));
        }

        [Fact]
        public void Job8_TemplateCopiedOnlyIntoAnExistingFolder()
        {
            TestHost.Open(null);
            RiverwayCommands.IsLicensed = true;
            string template = Path.Combine(TestHost.NewFolder(), "styles.dwt");
            File.WriteAllText(template, "styles");
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), StringPool.GetString191());
            // The target folder under local application data is created first, so that this run's
            // copy can succeed.
            Directory.CreateDirectory(folder);
            try
            {
                string printed = TestHost.Run(addIn.StyleAndLabelTemplates, "", TestHost.ChooseFile(template));
                Assert.Contains((StringPool.GetString192() + "styles.dwt").Trim(), printed);
                Assert.Equal("styles", File.ReadAllText(Path.Combine(folder, "styles.dwt")));
            }
            finally
            {
                // Deleted in finally, so that the last run below finds no folder.
                Directory.Delete(folder, true);
            }
            // With the folder gone, the same run prints GetString193's message instead of copying.
            Assert.Contains(StringPool.GetString193().Trim(), TestHost.Run(addIn.StyleAndLabelTemplates, "", TestHost.ChooseFile(template)));
        }

        [Fact]
        public void Job9_ChosenFrameIsKeptAndSavedOnClosing()
        {
            TestHost.Open(null);
            RiverwayCommands.IsLicensed = true;
            RiverwayCommands.SavedValue = null;
            string frame = Path.Combine(TestHost.NewFolder(), "frame.dwg");
            File.WriteAllText(frame, "");
            // Browse, then pick the file; the chosen path becomes SavedValue.
            TestHost.Run(addIn.ImportFrame, "", TestHost.Click("buttonBrowse"), TestHost.ChooseFile(frame));
            Assert.Equal(frame, RiverwayCommands.SavedValue);
            try
            {
                // Terminate writes SavedValue as the first line of the settings file.
                addIn.Terminate();
                Assert.Equal(frame, File.ReadLines(SettingsFile).First());
            }
            finally
            {
                File.Delete(SettingsFile);
            }
        }
    }
}
