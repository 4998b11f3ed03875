/*
 * Runs the plugin's Civil 3D commands: loading and saving one remembered text setting, showing a
 * login dialog, building sections and a surface from point data in a folder, and laying out
 * alignment plan pages, profile-view pages and section-view pages. Each drawing command follows
 * the same path: a readiness check, a pick or selection in the drawing, a WinForms dialog that
 * supplies ranges and a PageSetting, then transactions that create, erase and position objects.
 * Pages are stacked downward from a start point, each one page height plus 5 units below the last.
 * SavedValue is shared state: LoadSettings fills it from a file beside the assembly, SelectFrame
 * replaces it, and SaveSettings writes it back.
 */
namespace Riverway.Commands {
    using Autodesk.AutoCAD.DatabaseServices;
    using Autodesk.AutoCAD.Geometry;
    using Autodesk.AutoCAD.Runtime;
    using Autodesk.Civil.DatabaseServices;
    using Autodesk.Civil.DatabaseServices.Styles;
    using RiverwayHelper;
    using RiverwayModel;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Reflection;
    using System.Windows.Forms;

    /// <summary>
    /// All members are static, so the two fields below keep their values across every command call
    /// in the session.
    /// </summary>
    internal class RiverwayCommands {
        /// <summary>
        /// Set only by LoadSettings from the LoginHelper result; ShowLogin reads it to decide
        /// whether the login form is needed.
        /// </summary>
        public static bool IsLicensed;
        /// <summary>
        /// One line of text kept between sessions; while it is null, SaveSettings writes nothing.
        /// </summary>
        public static string SavedValue;

        /// <summary>
        /// 初始化载入
        /// </summary>
        public static void LoadSettings(string assemblyPath, string licenseKey) {
            Assembly.LoadFrom(assemblyPath);
            // The license result is stored before the settings file is looked up, so a missing
            // file does not affect it.
            IsLicensed = LoginHelper.CheckLoginLicense(licenseKey);
            //载入上次图框class
            string settingsPath =
             Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), Resources.StringPool.GetString175());
            // The settings file sits in the folder of the executing assembly, the same path
            // SaveSettings writes. If it is absent, SavedValue keeps its current value, which is
            // null on a first load.
            if (!File.Exists(settingsPath)) {
                return;
            }
            using (StreamReader reader = new StreamReader(settingsPath)) {
                // Only the first line is used; an empty file makes ReadLine return null and
                // SavedValue stays unchanged, while "  A3  " would be stored as "A3".
                string line = reader.ReadLine();
                if (line != null) {
                    SavedValue = line.Trim();
                }
            }
        }

        public static void SaveSettings() {
            // With no value loaded or selected, the existing file is left as it is; otherwise
            // StreamWriter replaces its whole contents with the single line.
            if (SavedValue != null) {
                //保存当前图框class
                using (StreamWriter sw = new StreamWriter(Path.Combine(
                    Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), Resources.StringPool.GetString175()))) {
                    sw.WriteLine(SavedValue);
                }
            }
        }

        /// <summary>
        /// 初始化工程
        /// </summary>
        public static void ShowLogin() {
            // A licensed user gets a command-line message instead of the login form.
            if (IsLicensed) {
                Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.
                   WriteMessage(Resources.StringPool.GetString176());
                return;
            }
            // The form is modal and is disposed when it closes.
            using (FormLogin form = new FormLogin()) {
                form.ShowDialog();
            }
        }

        /// <summary>
        /// 河道横断面图绘制
        /// </summary>
        public static void CreateSurfaceSections() {
            // Each drawing command begins with this check and returns without a message when it
            // fails.
            if (!DrawingHelpers.IsReady()) {
                return;
            }

            //准备数据            
            Autodesk.AutoCAD.ApplicationServices.Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application
               .DocumentManager.MdiActiveDocument;
            // A null list ends the command silently.
            List<Polyline> polylines = SectionGenerator.PickPolylines();
            if (polylines == null) {
                return;
            }
            //选择横断面数据文件夹
            FormSurface form = new FormSurface();
            // Any result other than OK, such as closing the window, ends the command.
            if (form.ShowDialog() != DialogResult.OK) {
                return;
            }
            string dataFolder = form.dataFolder;
            string surfaceName = form.surfaceName;
            double dx = form.DxValue;
            double dy = form.DyValue;
            // At least two point sections are required; with zero or one a message is printed and
            // nothing is built.
            List<List<Point3d>> sections = SectionGenerator.ReadPointSections(dataFolder);
            if (sections.Count < 2) {
                doc.Editor.WriteMessage(Resources.StringPool.GetString177());
                return;
            }
            // The read sections are matched against the picked polylines; a null result means no
            // match and stops with a message.
            List<List<Point3d>> matchedSections = SectionGenerator.IntersectSections(sections, polylines);
            if (matchedSections == null) {
                doc.Editor.WriteMessage(Resources.StringPool.GetString178());
                return;
            }

            // Both calls return nothing and work on matchedSections, so their order matters:
            // subdivision by dx and dy runs first, and elevations are then interpolated from the
            // raw sections onto the result before the final export under surfaceName.
            SectionGenerator.SubdivideSections(matchedSections, polylines, dx, dy);

            SectionGenerator.InterpolateElevations(matchedSections, sections);
            SectionGenerator.ExportPointsAndCreateTin(matchedSections, surfaceName, dataFolder);
        }

        /// <summary>
        /// 里程断面图绘制
        /// </summary>
        public static void CreateAlignmentPages() {
            if (!DrawingHelpers.IsReady()) {
                return;
            }

            // This command also needs CheckInputFile to pass before anything is picked.
            if (!DrawingHelpers.CheckInputFile()) {
                return;
            }

            //准备数据            
            Autodesk.AutoCAD.ApplicationServices.Document doc = Autodesk.AutoCAD.ApplicationServices
               .Core.Application.DocumentManager.MdiActiveDocument;
            Alignment alignment = DrawingHelpers.PickAlignment();
            if (alignment == null) {
                return;
            }
            //设置弹窗界面
            FormAlignmentView form = new FormAlignmentView(alignment.StartingStation, alignment.EndingStation, 400);
            if (form.ShowDialog() != DialogResult.OK) {
                return;
            }
            double startRange = form.StartRange;
            double endRange = form.EndRange;
            double drawingLength = form.DrawingLength;
            string dwtFile = form.dwtFile;
            string layoutName = form.layoutName;
            int titleLocation = form.TitleLocation;
            PageSetting config = form.config;

            //拆分图纸
            List<List<Station>> pages = DrawingHelpers.BuildStationPairs(alignment, startRange, endRange, drawingLength);
            if (pages == null) {
                return;
            }

            //新建布局空间
            using (Transaction tr = doc.TransactionManager.StartTransaction()) {
                LayoutManager layoutManager = LayoutManager.Current;
                string newLayoutName = Resources.StringPool.GetString125() + DateTime.Now.ToString(Resources.StringPool.GetString179());
                ObjectId newLayoutId = layoutManager.CreateLayout(newLayoutName);
                Layout layout = tr.GetObject(newLayoutId, OpenMode.ForRead) as Layout;
                if (!layout.TabSelected) {
                    layoutManager.CurrentLayout = layout.LayoutName;
                }

                tr.Commit();
            }

            //清理当前空间，保留第一个视口
            using (Transaction tr = doc.TransactionManager.StartTransaction()) {
                BlockTableRecord space
                 = tr.GetObject(doc.Database.CurrentSpaceId, OpenMode.ForRead)
                   as BlockTableRecord;
                // Paper space's first Viewport is the layout's own paper-space viewport, which
                // AutoCAD needs, so only that one survives; the check uses the exact type, so
                // subclasses would be erased.
                bool isFirstViewport = true;
                foreach (ObjectId id in space) {
                    // Every object is opened for write because every object but one is erased.
                    DBObject obj = tr.GetObject(id, OpenMode.ForWrite);
                    if (isFirstViewport && obj.GetType() == typeof(Viewport)) {
                        isFirstViewport = false;
                        continue;
                    }

                    obj.Erase();
                }

                tr.Commit();
            }

            //开始绘制数据
            Point3d position = new Point3d(0, 1000, 0);
            // The layout from the template file is imported once and reused for every page.
            ObjectId layoutId = DrawingHelpers.ImportLayoutFromFile(dwtFile, layoutName);
            for (int pageIndex = 0; pageIndex < pages.Count; pageIndex++) {
                // The frame block is inserted at position before the page transaction starts, and
                // its viewport and block come back as out values.
                DrawingHelpers.ExplodeViewportBlock(position, layoutId, config, Resources.StringPool.GetString168(), titleLocation, out Viewport frameViewport, out BlockReference frameBlock);
                using (Transaction tr = doc.TransactionManager.StartTransaction()) {
                    // A missing frame viewport stops the loop with a message; pages already drawn
                    // remain.
                    if (frameViewport == null) {
                        doc.Editor.WriteMessage(Resources.StringPool.GetString180());
                        tr.Abort();
                        break;
                    }

                    // titleLocation 2 draws no page marker. Otherwise the marker sits inward from
                    // the frame's upper-right corner by interval + circleR; with interval 5 and
                    // circleR 8 it is moved 13 left and 13 up for 0, or 13 down for any other
                    // value.
                    if (titleLocation != 2) {
                        Extents3d extents = frameViewport.GeometricExtents;
                        Point3d maxPoint = extents.MaxPoint;
                        DrawingHelpers.DrawPageMarker(
                            maxPoint.Add(new Vector3d(-config.interval - config.circleR,
                                (config.interval + config.circleR) * (titleLocation == 0 ? 1 : -1), 0)), config.circleR,
                            config.pageNumHeight, pageIndex + 1, pages.Count);
                    }

                    BlockTableRecord space = 
                     tr.GetObject(doc.Database.CurrentSpaceId, OpenMode.ForWrite)
                       as BlockTableRecord;
                    // The page's stations give the rotation angle and, through the out value, the
                    // target point the new viewport looks at.
                    double angle = DrawingHelpers.ComputeAlignmentAngle(pages[pageIndex], out Point3d viewTarget);
                    // The new viewport copies the frame viewport's center and size, twists by the
                    // negated angle, the same negation applied to the frame block below, and uses
                    // 1 / scale, so scale 500 gives 0.002.
                    using (Viewport viewport = new Viewport()) {
                        viewport.CenterPoint = frameViewport.CenterPoint;
                        viewport.Width = frameViewport.Width;
                        viewport.Height = frameViewport.Height;
                        viewport.ViewTarget = viewTarget;
                        viewport.TwistAngle = -angle;
                        viewport.CustomScale = 1 / config.scale;
                        space.AppendEntity(viewport);
                        tr.AddNewlyCreatedDBObject(viewport, true);
                        // On is set only after the viewport is appended and added to the
                        // transaction, because AutoCAD requires the viewport to be in the database
                        // first.
                        viewport.On = true;
                    }

                    // The frame viewport only supplied size and position, so it is opened for
                    // write and erased once the real viewport exists.
                    tr.GetObject(frameViewport.ObjectId, OpenMode.ForWrite);
                    frameViewport.Erase();
                    if (frameBlock != null) {
                        tr.GetObject(frameBlock.ObjectId, OpenMode.ForWrite);
                        frameBlock.Rotation = -angle;
                    }

                    tr.Commit();
                }

                // Moves down one page height plus a 5-unit gap for the next frame.
                position = position.Add(new Vector3d(0, -config.height - 5, 0));
            }
        }

        /// <summary>
        /// 河道断面图绘制
        /// </summary>
        public static void CreateProfileViews() {
            if (!DrawingHelpers.IsReady()) {
                return;
            }

            if (!DrawingHelpers.CheckInputFile()) {
                return;
            }

            //准备数据            
            Autodesk.AutoCAD.ApplicationServices.Document doc = Autodesk.AutoCAD.ApplicationServices
               .Core.Application.DocumentManager.MdiActiveDocument;
            Alignment alignment = DrawingHelpers.PickAlignment();
            if (alignment == null) {
                return;
            }

            //验证图带集
            ProfileView profileView = DrawingHelpers.PickProfileView();
            if (profileView == null) {
                return;
            }

            //创建临时图带集
            string bandSetName = string.Format(Resources.StringPool.GetString181(), Guid.NewGuid());
            
            // The picked view's bands are saved as a band set style with a GUID in its name, so
            // repeated runs never clash on the name.
            ObjectId bandSetId = profileView.Bands.SaveAsBandSetStyle(bandSetName);

            //设置弹窗界面
            FormProfileView form = new FormProfileView(alignment.StartingStation,
                alignment.EndingStation, 400);
            if (form.ShowDialog() != DialogResult.OK) {
                return;
            }

            bool onlyOne = form.onlyOne;
            double startRange = form.StartRange;
            double endRange = form.EndRange;
            double drawingLength = form.DrawingLength;
            string dwtFile = form.dwtFile;
            string layoutName = form.layoutName;
            PageSetting config = form.config;
            // Example: width 420, left 25 and right 10 leave 385 for the view.
            double usableWidth = config.width - config.left - config.right;//不含左右边距
            double usableHeight = config.height - config.top - config.bottom - config.titleHeight - config.ratioHeight - 2 * config.interval;//不含上下边距、注释栏高和比例尺栏高

            //读取样式数据
            double leftBandWidth = 0; //左侧图带宽
            double bottomBandHeight = 0; //下部图带总高
            double titleHeight = 0; //图名注释栏高
            double axisTitleHeight = 0; //左轴标题栏高
            AxisTitleLocationType titleLocation;//左侧标注类型
            // This transaction only reads styles and is not committed.
            using (Transaction tr = doc.TransactionManager.StartTransaction()) {
                ProfileViewStyle viewStyle = tr.GetObject(profileView.StyleId, OpenMode.ForRead)
                                         as ProfileViewStyle;
                // The style's vertical exaggeration replaces whatever xyRatio the form set.
                config.xyRatio = viewStyle.GraphStyle.VerticalExaggeration;

                // The left band width is the widest text box among the bottom bands and the bottom
                // height is their sum; bands of 0.015 and 0.02 give a height of 35 after the ×1000
                // scaling.
                foreach (ProfileViewBandItem bandItem in profileView.Bands.GetBottomBandItems()) {
                    BandStyle bandStyle = tr.GetObject(bandItem.BandStyleId, OpenMode.ForRead) as BandStyle;

                    leftBandWidth = Math.Max(leftBandWidth, bandStyle.TextBoxWidth * 1000);
                    bottomBandHeight += bandStyle.BandHeight * 1000;
                }

                GraphTitleStyle graphTitleStyle = viewStyle.GraphStyle.TitleStyle;
                titleHeight = graphTitleStyle.OffsetY + graphTitleStyle.TextHeight;
                titleHeight *= 1000;
                AxisTitleStyle axisTitleStyle = viewStyle.LeftAxis.TitleStyle;
                axisTitleHeight = axisTitleStyle.OffsetY + axisTitleStyle.TextHeight;
                axisTitleHeight *= 1000;
                titleLocation = axisTitleStyle.Location;
            }

            //读取数据
            List<ProfileData> profiles = DrawingHelpers.BuildProfileRanges(alignment, startRange, endRange, drawingLength);
            // A null or empty page list ends the command.
            if (profiles == null || profiles.Count == 0) {
                return;
            }

            //选择布局绘制起点
            if (!DrawingHelpers.PickPoint(Resources.StringPool.GetString182(), out Point3d position)) {
                return;
            }

            //开始绘制
            using (Transaction tr = doc.TransactionManager.StartTransaction()) {
                ObjectId layoutId = DrawingHelpers.ImportLayoutFromFile(dwtFile, layoutName);
                // With onlyOne only the first page is drawn, yet its marker still receives
                // profiles.Count as the total.
                int pageCount = onlyOne ? 1 : profiles.Count;
                for (int pageIndex = 0; pageIndex < pageCount; pageIndex++) {
                    // Each page gets its title block first, then a marker inset from the top-right
                    // corner by the right and top margins plus interval + circleR.
                    DrawingHelpers.AddPageTitleBlock(position, layoutId, config, Resources.StringPool.GetString183(),
                        Resources.StringPool.GetString184());
                    DrawingHelpers.DrawPageMarker(
                        position.Add(new Vector3d(config.width - config.right - config.interval - config.circleR,
                            -config.top - config.interval - config.circleR, 0))
                       , config.circleR, config.pageNumHeight, pageIndex + 1, profiles.Count);

                    double x = position.X + config.left + leftBandWidth; //左边距
                    // y starts below the top margin, the title bar, the ratio bar and two
                    // intervals.
                    double y = position.Y - config.top - config.titleHeight - config.ratioHeight - 2 * config.interval;//从页面顶部算起的起点坐标

                    // The name combines the current minute, second and the alignment's existing
                    // profile view count, which rises with each view created, so names differ
                    // within one run.
                    string viewName = string.Format(Resources.StringPool.GetString185()
                     , DateTime.Now.Minute, DateTime.Now.Second,
                        alignment.GetProfileViewIds().Count);
                    ProfileView newView = DrawingHelpers.CreateProfileView(profiles[pageIndex], alignment.ObjectId, position, viewName, bandSetId,
                        profileView.StyleId);
                    // The measured extents are widened by the left band width, and the height
                    // gains the bottom bands plus the title allowance from ComputeTitleAllowance.
                    double viewWidth = newView.GeometricExtents.MaxPoint.X
                                - newView.GeometricExtents.MinPoint.X + leftBandWidth;
                    double viewHeight = newView.GeometricExtents.MaxPoint.Y
                                - newView.GeometricExtents.MinPoint.Y;
                    viewHeight += bottomBandHeight + DrawingHelpers.ComputeTitleAllowance(titleHeight, viewHeight, titleLocation, axisTitleHeight);

                    //计算调整
                    x += (usableWidth - viewWidth) / 2;
                    y -= viewHeight - bottomBandHeight;
                    y -= (usableHeight - viewHeight) / 2;
                    // The user's offsets are applied after centering.
                    x += config.xOffset;
                    y += config.yOffset;

                    //定位纵断面图
                    newView.Location = new Point3d(x, y, 0);

                    // Setting Location takes effect with the commit after the loop, so a failure
                    // inside the loop discards every page.
                    position = position.Add(new Vector3d(0, -config.height - 5, 0));
                }

                tr.Commit();
            }
        }

        /// <summary>
        /// 河道横断面图绘制
        /// </summary>
        public static void CreateSectionSheets() {
            if (!DrawingHelpers.IsReady()) {
                return;
            }

            if (!DrawingHelpers.CheckInputFile()) {
                return;
            }

            //准备数据            
            Autodesk.AutoCAD.ApplicationServices.Document doc = Autodesk.AutoCAD.ApplicationServices
               .Core.Application.DocumentManager.MdiActiveDocument;
            // SelectSectionViews fills this list, and its objects are erased only at the drawing
            // stage, after the start point is picked.
            List<DBObject> objectsToErase = new List<DBObject>();//用来做图纸清理
            List<SectionView> sectionViews = DrawingHelpers.SelectSectionViews(objectsToErase);
            if (sectionViews == null) {
                doc.Editor.WriteMessage(Resources.StringPool.GetString186());
                return;
            }

            //设置弹窗界面
            FormSectionView form = new FormSectionView();
            if (form.ShowDialog() != DialogResult.OK) {
                return;
            }

            string dwtFile = form.dwtFile;
            string layoutName = form.layoutName;
            double titleHeight = 0;
            double axisTitleHeight = 0;
            AxisTitleLocationType titleLocation;//标注
            double tickHeight = 0;
            PageSetting config = form.config;

            //读取样式数据
            using (Transaction tr = doc.TransactionManager.StartTransaction()) {
                // Tick and title measurements come from the first view's style and are used for
                // every view; each view's own style is read later only for horizontal placement.
                SectionViewStyle viewStyle =
                    tr.GetObject(sectionViews[0].StyleId, OpenMode.ForRead) as SectionViewStyle;

                config.xyRatio = viewStyle.GraphStyle.VerticalExaggeration;
                AxisTickStyle tickStyle = viewStyle.BottomAxis.MajorTickStyle;
                // Example: tick size 0.002, text height 0.0025 and offset 0.001 give 0.0025, which
                // becomes 2.5 after scaling.
                tickHeight = tickStyle.Size / 2 + tickStyle.TextHeight - tickStyle.OffsetY;
                tickHeight *= 1000;
                GraphTitleStyle graphTitleStyle = viewStyle.GraphStyle.TitleStyle;
                titleHeight = graphTitleStyle.OffsetY + graphTitleStyle.TextHeight;
                titleHeight *= 1000;
                AxisTitleStyle axisTitleStyle = viewStyle.LeftAxis.TitleStyle;
                axisTitleHeight = axisTitleStyle.OffsetY + axisTitleStyle.TextHeight;
                axisTitleHeight *= 1000;
                titleLocation = axisTitleStyle.Location;
            }

            //选择布局绘制起点
            if (!DrawingHelpers.PickPoint(Resources.StringPool.GetString187(), out Point3d
                    position))
            {
                return;
            }

            //开始绘制
            using (Transaction tr = doc.TransactionManager.StartTransaction()) {
                foreach (DBObject obj in objectsToErase) {
                    tr.GetObject(obj.ObjectId, OpenMode.ForWrite);
                    obj.Erase();
                }

                ObjectId layoutId = DrawingHelpers.ImportLayoutFromFile(dwtFile, layoutName);
                // Marker positions are collected per page and drawn after the loop, so every
                // marker knows the final page count.
                List<Point3d> markerPoints = new List<Point3d>();
                DrawingHelpers.AddPageTitleBlock(position, layoutId, config, Resources.StringPool.GetString188(),
                    Resources.StringPool.GetString189());
                markerPoints.Add(new Point3d(position.X + config.width - config.right - config.interval - config.circleR,
                    position.Y - config.top - config.interval - config.circleR, 0));

                double centerX = position.X + config.left + (config.width - config.left - config.right) / 2;//起始中点位置X坐标
                // The vertical layout leaves three intervals below the top, unlike the two used
                // for profile pages.
                double currentY = position.Y - config.top - config.titleHeight - config.ratioHeight - 3 * config.interval; //当前起始Y坐标
                double remainingHeight = config.height - config.top - config.bottom - config.titleHeight - config.ratioHeight - 3 * config.interval;//当前布局剩余高度

                //开始绘制横断面图
                foreach (SectionView sectionView in sectionViews) {
                    tr.GetObject(sectionView.ObjectId, OpenMode.ForWrite);

                    //填图算法
                    double viewHeight = sectionView.GeometricExtents.MaxPoint.Y -
                                sectionView.GeometricExtents.MinPoint.Y;
                    viewHeight += tickHeight + DrawingHelpers.ComputeTitleAllowance(titleHeight, viewHeight, titleLocation, axisTitleHeight);
                    // A view that does not fit in the remaining height starts a new page with its
                    // own title block and marker; a view taller than a whole page still goes on a
                    // fresh page and is not split.
                    if (viewHeight > remainingHeight) {
                        //换页
                        position = position.Add(new Vector3d(0, -config.height - 5, 0));
                        DrawingHelpers.AddPageTitleBlock(position, layoutId, config, Resources.StringPool.GetString188(),
                            Resources.StringPool.GetString189());
                        markerPoints.Add(new Point3d(position.X + config.width - config.right - config.interval - config.circleR,
                            position.Y - config.top - config.interval - config.circleR, 0));
                        currentY = position.Y - config.top - config.titleHeight - config.ratioHeight - 3 * config.interval;
                        remainingHeight = config.height - config.top - config.bottom - config.titleHeight - config.ratioHeight - 3 * config.interval;
                    }

                    // Example: currentY 500, viewHeight 80, tickHeight 5 and interval 5 put the
                    // location at 425, then currentY becomes 415 and the remaining height shrinks
                    // by 85.
                    currentY -= viewHeight - tickHeight;

                    //水平定位
                    SectionViewStyle viewStyle =
                      tr.GetObject(sectionView.StyleId, OpenMode.ForRead) as SectionViewStyle;
                    // The right width runs from the location to the right extent; the left width
                    // adds the grid's left axis offset, subtracts the tick offset and adds a fixed
                    // 8.
                    double rightWidth = sectionView.GeometricExtents.MaxPoint.X - sectionView.Location.X;
                    double leftWidth = sectionView.Location.X - sectionView.GeometricExtents.MinPoint.X
                                + viewStyle.GridStyle.AxisOffsetLeft - viewStyle.LeftAxis.MajorTickStyle.OffsetX +
                                8;
                    // With right width 100 and left width 40, x = centerX - 30, so the edges land
                    // at centerX - 70 and centerX + 70, centered on the page.
                    double x = centerX - (rightWidth - leftWidth) / 2 + config.xOffset;
                    sectionView.Location = new Point3d(x, currentY, 0);

                    currentY -= tickHeight + config.interval;
                    remainingHeight -= viewHeight + config.interval;
                }

                // Markers are numbered from 1 in page order.
                for (int pageNumber = 1; pageNumber <= markerPoints.Count; pageNumber++) {
                    DrawingHelpers.DrawPageMarker(markerPoints[pageNumber - 1], config.circleR, config.pageNumHeight, pageNumber, markerPoints.Count);
                }

                tr.Commit();
            }
        }

        /// <summary>
        /// 选择桩注文件夹
        /// </summary>
        public static void ImportTemplateFile() {
            if (!DrawingHelpers.IsReady()) {
                return;
            }

            using (OpenFileDialog dialog = new OpenFileDialog {
                Title = Resources.StringPool.GetString190(), Filter = Resources.StringPool.GetString1()
            }) {
                //弹窗选择文件
                if (dialog.ShowDialog() != DialogResult.OK) {
                    return;
                }

                //设定目标文件夹
                string targetFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                    Resources.StringPool.GetString191());
                // The file is copied only when the target folder already exists, overwriting a
                // file of the same name; otherwise only a message is shown.
                if (Directory.Exists(targetFolder)) {
                    //复制文件到选定文件夹下
                    string fileName = Path.GetFileName(dialog.FileName);
                    File.Copy(dialog.FileName, Path.Combine(targetFolder, fileName), true);
                    Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.
                       WriteMessage(Resources.StringPool.GetString192() + fileName);
                    return;
                }
                //文件夹不存在
                Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.
                   WriteMessage(Resources.StringPool.GetString193());
            }
        }

        public static void SelectFrame() {
            if (!DrawingHelpers.IsReady()) {
                return;
            }

            using (FormFrame form = new FormFrame()) {
                if (form.ShowDialog() == DialogResult.OK) {
                    // Only an OK result replaces SavedValue, and SaveSettings persists it later.
                    SavedValue = form.fileName;
                }
            }
        }

        public static void LaunchHecProgram() {
            // A pooled AutoCAD command runs through the editor before the form opens.
            Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.
                Command(Resources.StringPool.GetString194());

            using (FormHEC form = new FormHEC()) {
                if (form.ShowDialog() == DialogResult.OK) {
                    using (Process process = new Process()) {
                        // The path is quoted so a path with spaces stays a single argument.
                        process.StartInfo.Arguments = "\"" + form.FileName + "\"";
                        string folder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                        // IsUp chooses which of two executables beside this assembly is started.
                        if (form.IsUp) {
                            process.StartInfo.FileName = Path.Combine(folder, Resources.StringPool.GetString195());
                        } else {
                            process.StartInfo.FileName = Path.Combine(folder, Resources.StringPool.GetString196());
                        }

                        // The process is not waited on; disposing the Process object afterwards
                        // releases the handle without stopping the program.
                        process.Start();
                    }
                }
            }
        }
    }
}
