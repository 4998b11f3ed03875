/*
 * Drawing commands in the active AutoCAD/Civil 3D document use these helpers to prompt for a
 * point, an alignment, a profile view or the section views in the current selection. They also
 * split a station range into equal pages, build profile views for those pages, and place title
 * frames, ratio text and page markers. Every method reaches the drawing through the document
 * manager's active document and runs its own short transaction, and the class holds no fields, so
 * nothing carries over between calls. A frame is first copied in by ImportLayoutFromFile, and the
 * block id it returns is what AddPageTitleBlock and ExplodeViewportBlock insert. BuildStationPairs
 * yields two-station lists of the shape ComputeAlignmentAngle reads.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Collections.Generic;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.DatabaseServices.Styles;
using RiverwayModel;

namespace Riverway.Commands
{
    internal class DrawingHelpers
    {
        /// <summary>
        /// Readiness is only the licensing flag held by RiverwayCommands; no document or file is
        /// checked here.
        /// </summary>
        public static bool IsReady()
        {
            return RiverwayCommands.IsLicensed;
        }
        /// <summary>
        /// Fails when the saved input path is null, empty or names no existing file; the caller
        /// gets false and a message goes to the active editor, so a document must be open.
        /// </summary>
        public static bool CheckInputFile()
        {
            if (RiverwayCommands.SavedValue == null || RiverwayCommands.SavedValue == string.Empty || !System.IO.File.Exists(RiverwayCommands.SavedValue))
            {

                Autodesk.AutoCAD.ApplicationServices.Core.Application.
                DocumentManager.MdiActiveDocument.Editor.WriteMessage(Resources.StringPool.GetString206());
                return false;
            }
            return true;
        }
        /// <summary>
        /// 选择插入点
        /// </summary>
        /// <returns></returns>
        public static bool PickPoint(string prompt, out Point3d p)
        {
            Editor editor =
                Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
            // With AllowNone false an empty Enter is not accepted as a reply, so the result is
            // either a picked point or a non-OK status such as cancel.
            PromptPointOptions promptPointOptions = new PromptPointOptions(prompt);
            promptPointOptions.AllowNone = false;
            PromptPointResult promptPointResult = editor.GetPoint(promptPointOptions);
            if (promptPointResult.Status == PromptStatus.OK)
            {
                p = promptPointResult.Value;
                return true;
            }
            // The out parameter must be assigned on every path, so failure leaves the origin;
            // callers must test the return value, since the origin is also a point a user could
            // pick.
            p = Point3d.Origin;
            return false;
        }

        /// <summary>
        /// 选择平面线形
        /// </summary>
        /// <returns>平面线形对象</returns>
        public static Alignment PickAlignment()
        {
            Document acadDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;

            PromptEntityOptions promptEntityOptions =
                new PromptEntityOptions(Resources.StringPool.GetString207());
            promptEntityOptions.SetRejectMessage(Resources.StringPool.GetString208());
            // Passing false also admits classes derived from Alignment; any other entity is
            // refused with the reject message and the user is asked again.
            promptEntityOptions.AddAllowedClass(typeof(Alignment), false);

            PromptEntityResult promptEntityResult = acadDoc.Editor.GetEntity(promptEntityOptions);

            if (promptEntityResult.Status != PromptStatus.OK)
            {
                // Cancel or any other non-OK status returns null, which callers must test.
                return null;
            }

            // The transaction only opens the entity for reading and ends without Commit.
            using (Transaction trans = acadDoc.TransactionManager.StartTransaction())
            {
                return trans.GetObject(promptEntityResult.ObjectId, OpenMode.ForRead) as Alignment;
            }
        }

        /// <summary>
        /// 选择纵断面图
        /// </summary>
        /// <returns>纵断面图对象</returns>
        public static ProfileView PickProfileView()
        {
            Document acadDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;

            PromptEntityOptions promptEntityOptions =
                new PromptEntityOptions(Resources.StringPool.GetString209());
            promptEntityOptions.SetRejectMessage(Resources.StringPool.GetString210());
            // Same pattern as PickAlignment, limited to ProfileView and classes derived from it; a
            // non-OK prompt returns null.
            promptEntityOptions.AddAllowedClass(typeof(ProfileView), false);

            PromptEntityResult promptEntityResult = acadDoc.Editor.GetEntity(promptEntityOptions);

            if (promptEntityResult.Status != PromptStatus.OK)
            {
                return null;
            }

            using (Transaction trans = acadDoc.TransactionManager.StartTransaction())
            {
                return trans.GetObject(promptEntityResult.ObjectId, OpenMode.ForRead) as ProfileView;
            }
        }

        /// <summary>
        /// 选择断面图
        /// </summary>
        /// <returns>断面图对象</returns>
        public static List<SectionView> SelectSectionViews(List<DBObject> unknownEntities)
        {
            // 返回变量
            List<SectionView> sectionViews = new List<SectionView>();

            Document acadDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;

            // SelectImplied reads the pickfirst set, the objects already selected before the
            // command ran; the user is not prompted, and with no such selection the method returns
            // null.
            PromptSelectionResult promptSelectionResult = acadDoc.Editor.SelectImplied();
            if (promptSelectionResult.Status != PromptStatus.OK)
            {
                return null;
            }

            SelectionSet selectionSet = promptSelectionResult.Value;
            using (Transaction trans = acadDoc.TransactionManager.StartTransaction())
            {
                foreach (SelectedObject os in selectionSet)
                {
                    if (os != null)
                    {
                        DBObject item = trans.GetObject(os.ObjectId, OpenMode.ForRead);
                        if (item != null)
                        {
                            // The test is on the exact runtime type, so a subclass of SectionView
                            // lands in unknownEntities too; the caller's list must be non-null and
                            // keeps what was added even when the method later returns null.
                            if (item.GetType() != typeof(SectionView))
                            {
                                unknownEntities.Add(item);
                                continue;
                            }
                            sectionViews.Add(item as SectionView);

                            continue;
                        }
                    }
                }

                trans.Commit();
            }

            // An empty result is reported as null rather than as an empty list.
            if (sectionViews.Count == 0)
            {
                return null;
            }
            // String.CompareTo compares culture-sensitively and not numerically, so views named
            // S10 and S2 come out with S10 first.
            sectionViews.Sort((a, b) => a.Name.CompareTo(b.Name));
            return sectionViews;
        }

        /// <summary>
        /// 根据指定的起始值和间隔返回数据集
        /// </summary>
        /// <param name="alignment">数据源</param>
        /// <param name="start">起始值</param>
        /// <param name="end">终止值</param>
        /// <param name="interval">间距</param>
        /// <returns></returns>

        public static List<ProfileData> BuildProfileRanges(Alignment alignment, double start, double end, double interval)
        {
            // 返回变量
            List<ProfileData> results = new List<ProfileData>();
            // The page count is the range length over the interval, rounded up: start 0, end 250,
            // interval 100 gives 3. A zero interval makes Convert.ToInt32 throw, and an end not
            // greater than start gives no pages and an empty list.
            int pages = Convert.ToInt32(Math.Ceiling((end - start) / interval));
            for (int i = 0; i < pages; i++)
            {
                ProfileData item = new ProfileData();
                // Each range begins where the previous one ended and only the last is cut to end:
                // for 0, 250 and 100 this yields 0–100, 100–200 and 200–250.
                item.MinStation = i == 0 ? start : results[i - 1].MaxStation;
                item.MaxStation = i == pages - 1 ? end : item.MinStation + interval;

                results.Add(item);
            }

            // With more than one page the last range is replaced by a full-width one ending at
            // end, so it overlaps the page before: 200–250 becomes 150–250. A single page keeps
            // start to end even when shorter than the interval.
            if (results.Count > 1)
            {
                ProfileData lastItem = new ProfileData();
                lastItem.MaxStation = end;
                lastItem.MinStation = end - interval;

                results.RemoveAt(results.Count - 1);
                results.Add(lastItem);
            }

            return results;
        }

        public static List<List<Station>> BuildStationPairs(Alignment alignment, double start, double end, double interval)
        {
            List<List<Station>> stationPairs = new List<List<Station>>();

            // The range is split exactly as in BuildProfileRanges, but into pairs of Station
            // objects that also carry a plan location.
            int pages = Convert.ToInt32(Math.Ceiling((end - start) / interval));

            // x and y are shared ref outputs for every PointLocation call; each call overwrites
            // them before they are read.
            double x = double.NaN;
            double y = double.NaN;

            // 批量生成起始桩号对。
            for (int i = 0; i < pages; i++)
            {
                Station first = new Station();
                // A pair's first station takes the previous pair's second station value, so
                // neighbouring pairs meet at the same station.
                first.RawStation = i == 0 ? start : stationPairs[i - 1][1].RawStation;
                // PointLocation gives the plan coordinates at that station with zero offset, that
                // is, on the alignment itself.
                alignment.PointLocation(first.RawStation, 0, ref x, ref y);
                first.Location = new Point2d(x, y);

                Station second = new Station();
                second.RawStation = i == pages - 1 ? end : first.RawStation + interval;
                alignment.PointLocation(second.RawStation, 0, ref x, ref y);
                second.Location = new Point2d(x, y);

                stationPairs.Add(new List<Station> { first, second });
            }

            // 重置最后一对桩号。
            if (stationPairs.Count > 1)
            {
                // The last pair's first station is moved back to end minus interval in place and
                // its location recomputed, so for 0, 250 and 100 the pairs are 0–100, 100–200 and
                // 150–250; the previous pair's second station is a separate object and stays at
                // 200.
                stationPairs.Last()[0].RawStation = stationPairs.Last()[1].RawStation - interval;
                alignment.PointLocation(stationPairs.Last()[0].RawStation, 0, ref x, ref y);
                stationPairs.Last()[0].Location = new Point2d(x, y);
            }

            return stationPairs;
        }

        public static double ComputeAlignmentAngle(List<Station> stationPair, out Point3d location)
        {
            // The first and last stations define the chord. A two-station list, as
            // BuildStationPairs produces, has no interior stations, so the loop below is skipped
            // and the centre stays at the midpoint.
            Point2d p1 = stationPair.First().Location;
            Point2d p2 = stationPair.Last().Location;

            // The centre starts midway between the pair's first and last locations.
            Point2d center = GeometryHelper.Midpoint(p1, p2);
            Vector2d v2 = p1.GetVectorTo(p2).GetNormal();

            Line2d line = new Line2d(p1, p2);
            double dis = -1;
            Vector2d v = new Vector2d();
            // Among the interior stations, keeps the one farthest from the chord line, with v
            // pointing from its foot on the line towards it; dis starts at -1 so the first
            // interior station is always taken.
            for (int i = 1; i < stationPair.Count - 1; i++)
            {
                Point2d p = stationPair[i].Location;
                Point2d pNearest = line.GetClosestPointTo(p).Point;

                double d = pNearest.GetDistanceTo(p);
                if (Math.Abs(d) > dis)
                {
                    dis = d;
                    v = pNearest.GetVectorTo(p);
                }
            }

            // The centre is moved towards the farthest interior station only when it lies
            // measurably off the chord, which also keeps a zero distance out of the division.
            if (dis > 0.00001)
            {
                center += v.DivideBy(dis * 0.5);
            }
            location = GeometryHelper.ToPoint3d(center);

            // The returned angle is that of the unit chord direction from the first to the last
            // station, in radians from the X axis.
            return v2.Angle;
        }

        public static ProfileView CreateProfileView(ProfileData range, ObjectId alignmentId, Point3d location, string name,
            ObjectId bandSetId, ObjectId styleId)
        {

            // ProfileView.Create adds the view to the drawing and returns its id; the view is then
            // opened for write in a separate transaction to set its station range.
            ObjectId profileViewId = ProfileView.Create(alignmentId, location, name, bandSetId, styleId);
            using (Transaction trans = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.
               MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                ProfileView profileView =
                    trans.GetObject(profileViewId, OpenMode.ForWrite) as ProfileView;
                if (profileView != null)
                {
                    // The range mode is switched to user-specified so the page's own MinStation
                    // and MaxStation are used instead of a range taken from the alignment.
                    profileView.StationRangeMode = StationRangeType.UserSpecified;
                    profileView.StationStart = range.MinStation;
                    profileView.StationEnd = range.MaxStation;
                }
                trans.Commit();

                return profileView;
            }
        }

        /// <summary>
        /// 根据打印设置返回图框
        /// </summary>
        /// <param name="fileName">要读取文件的名称。</param>
        /// <param name="layout">要读取的布局的名称。</param>
        /// <returns></returns>
        public static ObjectId ImportLayoutFromFile(string fileName, string layout)
        {
            ObjectId layoutId;
            Database database = new Database();

            try
            {
                // The template is read into a separate database that is not shown in the editor, and
                // it is disposed at the end, even when a step fails. The active drawing is not affected.
                database.ReadDwgFile(fileName, FileOpenMode.OpenTryForReadShare, false, null);

                string blockName = null;
                using (Transaction trans = database.TransactionManager.StartTransaction())
                {
                    // Layouts are matched by dictionary key, which must equal the given name
                    // exactly; the loop stops at the first match.
                    DBDictionary dBDictionary = trans.GetObject(database.LayoutDictionaryId, OpenMode.ForRead) as DBDictionary;

                    foreach (DBDictionaryEntry item in dBDictionary)
                    {
                        if (item.Key != layout) { continue; }

                        Layout pLayout = trans.GetObject(item.Value, OpenMode.ForRead) as Layout;

                        // Only the name of the layout's block table record is kept, because Insert
                        // below copies the block by name from the side database.
                        blockName = (trans.GetObject(pLayout.BlockTableRecordId, OpenMode.ForRead) as BlockTableRecord).Name;
                        break;
                    }
                }

                // A missing layout raises an exception with a pooled message; the finally block
                // still disposes the side database.
                if (blockName == null)
                    throw new Exception(Resources.StringPool.GetString211());

                Document document = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
                using (Transaction trans = document.TransactionManager.StartTransaction())
                {
                    // Database.Insert copies that block from the template into the active drawing
                    // under a fresh unique name, so repeated imports do not collide; the returned
                    // id is the new block definition.
                    layoutId = document.Database.Insert(blockName, uniqueName(), database, true);
                    // 清除图框中的一切自带视口
                    BlockTableRecord blockTableRecord =
                               trans.GetObject(layoutId, OpenMode.ForRead) as
                               BlockTableRecord;

                    // Entities are opened for write while scanning; only the first Viewport met is
                    // erased, and the loop stops there.
                    foreach (ObjectId entId in blockTableRecord)
                    {
                        Viewport vp = trans.GetObject(entId, OpenMode.ForWrite) as Viewport;
                        if (vp != null)
                        {
                            vp.Erase();
                            break;
                        }
                    }
                    trans.Commit();
                }
            }
            finally
            {
                database.Dispose();
            }

            // This id is what AddPageTitleBlock and ExplodeViewportBlock take as layoutId.
            return layoutId;
        }//end function

        public static double ComputeTitleAllowance(double titleHeight, double viewHeight,
            AxisTitleLocationType titleLocation, double axisTitleHeight)
        {
            // Worked case: axis title height 30 and view height 20 give 10 for Left, 20 for Center
            // and 30 for any other location; a graph title height of 12 then lifts the Left result
            // to 12.
            double dx = axisTitleHeight;
            if (titleLocation == AxisTitleLocationType.Left)
            {
                dx -= viewHeight;
            }
            else if (titleLocation == AxisTitleLocationType.Center)
            {
                // With a centred axis title only half of the view height is taken off the axis
                // title height.
                dx -= viewHeight / 2;
            }

            // The allowance is never less than the graph title height.
            return Math.Max(titleHeight, dx);
        }

        /// <summary>
        /// Inserts a reference to the given block definition into the current space, scaled in X
        /// and Y only, and returns the reference's id.
        /// </summary>
        private static ObjectId CreateBlockFromLayout(Point3d position, ObjectId layoutId, double scale)
        {
            ObjectId blockId;
            Document document = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            using (Transaction trans = document.TransactionManager.StartTransaction())
            {
                BlockTableRecord spaceDefinition =
                    trans.GetObject(document.Database.CurrentSpaceId, OpenMode.ForWrite) as BlockTableRecord;

                // 创建图框参照并移动到插入点
                using (BlockReference blockReference = new BlockReference(position, layoutId))
                {
                    blockReference.ScaleFactors = new Scale3d(scale, scale, 1.0);

                    // The reference is shifted so the top-left corner of its extents lands on
                    // position: at position (100, 50) with extents minimum X 90 and maximum Y 70,
                    // the offset is (10, -20) and the new insertion point (110, 30).
                    Vector3d offset = position - new Point3d(
                        blockReference.GeometricExtents.MinPoint.X,
                        blockReference.GeometricExtents.MaxPoint.Y,
                        0.0);
                    blockReference.Position = position.Add(offset);

                    spaceDefinition.AppendEntity(blockReference);

                    // The new entity has to be appended to the space and registered with the
                    // transaction before Commit to be kept in the drawing.
                    trans.AddNewlyCreatedDBObject(blockReference, true);

                    blockId = blockReference.ObjectId;
                }

                trans.Commit();
            }
            return blockId;
        }//end

        private static void CreateTXT(Point3d position, double height, string value)
        {
            Document document = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;

            using (Transaction trans = document.TransactionManager.StartTransaction())
            {
                BlockTableRecord spaceDefinition =
                    trans.GetObject(document.Database.CurrentSpaceId, OpenMode.ForWrite) as BlockTableRecord;

                using (DBText myText = new DBText())
                {
                    myText.Position = position;
                    myText.Height = height;
                    myText.TextString = value;
                    // With centred text the alignment point is the anchor, so it is set to the
                    // same point and the text is centred on position.
                    myText.HorizontalMode = TextHorizontalMode.TextCenter;
                    myText.AlignmentPoint = myText.Position;
                    spaceDefinition.AppendEntity(myText);
                    trans.AddNewlyCreatedDBObject(myText, true);
                }
                trans.Commit();
            }
        }

        private static void CreateRatioTXT(Point3d position, double height, string startValue, double scaleValue,
            double xyRatio = 1, string profileType = null)
        {
            Document document = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;

            using (Transaction trans = document.TransactionManager.StartTransaction())
            {
                BlockTableRecord spaceDefinition =
                    trans.GetObject(document.Database.CurrentSpaceId, OpenMode.ForWrite) as BlockTableRecord;

                using (DBText myText = new DBText())
                {
                    myText.Position = position;
                    myText.Height = height;

                    // The scale is shown times 1000 and rounded: scale 0.5 gives 500, and with
                    // xyRatio 10 the second figure is 50. An xyRatio of zero makes the second
                    // conversion throw.
                    int showValue = Convert.ToInt32(Math.Round(scaleValue * 1000));  // 修改为毫米对比图比例 
                    int showXy = Convert.ToInt32(Math.Round(showValue / xyRatio));

    
                    // The pooled format string takes startValue and the scale figure; the part
                    // with the profile type and the ratio figure is added only when profileType is
                    // not null.
                    myText.TextString = string.Format( Resources.StringPool.GetString212(), startValue, showValue);
                    
                    if (profileType != null)                                            // 新增纵面图上显示横纵比例
                    {
                        myText.TextString = myText.TextString + string.Format(Resources.StringPool.GetString213(),
                            profileType, showXy);
                    }

                    myText.HorizontalMode = TextHorizontalMode.TextCenter;
                    myText.AlignmentPoint = myText.Position;

                    spaceDefinition.AppendEntity(myText);
                    trans.AddNewlyCreatedDBObject(myText, true);
                }
                trans.Commit();
            }
        }



        public static ObjectId AddPageTitleBlock(Point3d position, ObjectId layoutId,
            PageSetting pageSetting, string startValue, string profileType)
        {
            // The frame is scaled by the page scale with its top-left corner on position, and the
            // text is laid out downwards from that corner.
            ObjectId blockId = CreateBlockFromLayout(position, layoutId, pageSetting.scale);
            // x is the middle of the space between the left and right margins: width 420, left 25
            // and right 10 give position.X plus 217.5.
            double x = position.X + pageSetting.left +
                (pageSetting.width - pageSetting.left - pageSetting.right) / 2;  
            // The title's base line is one interval plus one title height below the top margin;
            // the title must be non-null, and an empty one is skipped.
            double y = position.Y - pageSetting.top - pageSetting.interval - pageSetting.titleHeight;
            if (pageSetting.title.Length > 0)
            {
                CreateTXT(new Point3d(x, y, 0.0), pageSetting.titleHeight, pageSetting.title);
            }

            // The ratio line goes one interval plus its own height below the title's base line,
            // whether or not a title was drawn.
            y -= pageSetting.interval + pageSetting.ratioHeight;
            CreateRatioTXT(new Point3d(x, y, 0.0), pageSetting.ratioHeight, startValue, pageSetting.scale,
                          pageSetting.xyRatio, profileType);
            return blockId;
        }//end

        public static void ExplodeViewportBlock(Point3d position, ObjectId layoutId, PageSetting pageSetting,
            string startValue, int titleLocation, out Viewport viewport, out BlockReference viewPortTextRect)
        {
            viewport = null;
            viewPortTextRect = null;

            //设置插入的时候不乘以vp比例
            ObjectId blockId = CreateBlockFromLayout(position, layoutId, 1.0);
            Document document = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            using (Transaction trans = document.TransactionManager.StartTransaction())
            {
                BlockTableRecord spaceDefinition =
                    trans.GetObject(document.Database.CurrentSpaceId, OpenMode.ForWrite) as BlockTableRecord;

                BlockReference blockReference = trans.GetObject(blockId, OpenMode.ForWrite) as BlockReference;

                // 暂时不知道如何删除块表中独立的块定义，先采用取出图元放置到当前空间中的办法。
                using (DBObjectCollection entColl = new DBObjectCollection())
                {
                    // The frame is exploded and its parts are appended to the current space one by
                    // one; the reference itself is erased afterwards, while its block definition
                    // stays in the drawing.
                    blockReference.Explode(entColl);
                    foreach (var item in entColl)
                    {
                        Autodesk.AutoCAD.DatabaseServices.Entity entity = item as Autodesk.AutoCAD.DatabaseServices.Entity;
                        if (entity == null) continue;
                        spaceDefinition.AppendEntity(entity);
                        trans.AddNewlyCreatedDBObject(entity, true);

                        // Only the first Viewport among the parts is reported.
                        if (viewport == null && entity.GetType() == typeof(Viewport))
                        {
                            viewport = entity as Viewport;
                        }

                        // A block reference is kept only if its name equals the name given in the
                        // code; otherwise the out value is reset to null so later references are
                        // still tested, and the first match wins.
                        if (viewPortTextRect == null && entity.GetType() == typeof(BlockReference))
                        {
                            viewPortTextRect = entity as BlockReference;
                            if (viewPortTextRect.Name != "图框横断图视口角标")
                            {
                                viewPortTextRect = null;
                            }
                        }
                    }
                }
                blockReference.Erase();
                trans.Commit();
            }

            // Title location 2 adds no text. Location 0 puts the ratio one interval above the
            // viewport top. Any other location puts it inside, below the top.
            if (viewport != null && titleLocation != 2)
            {
                double x = (viewport.GeometricExtents.MinPoint.X +
                    viewport.GeometricExtents.MaxPoint.X) / 2;
                double y = viewport.GeometricExtents.MaxPoint.Y;
                if (titleLocation == 0)
                {
                    y += pageSetting.interval;
                }
                else
                {
                    // Inside placement: with title height 5, ratio height 3.5 and interval 2 the
                    // ratio base line is 12.5 below the viewport top, and the title then sits with
                    // its base 7 below the top, one interval plus its own height.
                    y -= pageSetting.titleHeight + pageSetting.ratioHeight + 2 * pageSetting.interval;
                }

                // Viewport frames always get the plain ratio text, with xyRatio 1 and no profile
                // type.
                CreateRatioTXT(new Point3d(x, y, 0.0), pageSetting.ratioHeight, startValue, pageSetting.scale, 1, null);

                if (pageSetting.title.Length > 0)
                {
                    // The title goes one interval plus the ratio height above the ratio line, for
                    // either placement.
                    y += pageSetting.interval + pageSetting.ratioHeight;
                    CreateTXT(new Point3d(x, y, 0.0), pageSetting.titleHeight, pageSetting.title);
                }
            }

        }//

        public static void DrawPageMarker(Point3d center, double radius, double textHeight, int pageNumber, int pageCount)
        {
            Document document = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;

            using (Transaction trans = document.TransactionManager.StartTransaction())
            {
                BlockTableRecord spaceDefinition =
                    trans.GetObject(document.Database.CurrentSpaceId, OpenMode.ForWrite) as BlockTableRecord;

                // The marker is a circle split by a horizontal diameter. The page number is drawn
                // above the line and the page count below it.
                using (Circle circle = new Circle(center, new Vector3d(0.0, 0.0, 1.0), radius))
                {
                    spaceDefinition.AppendEntity(circle);
                    trans.AddNewlyCreatedDBObject(circle, true);
                }

                using (Line line = new Line(center.Add(new Vector3d(-radius, 0.0, 0.0)),
                    center.Add(new Vector3d(radius, 0.0, 0.0))))
                {
                    spaceDefinition.AppendEntity(line);
                    trans.AddNewlyCreatedDBObject(line, true);
                }

                using (DBText myText1 = new DBText())
                {
                    // Each number is centred vertically in its half: with radius 10 and text
                    // height 4 the upper text spans 3 to 7 above the centre and the lower one 3 to
                    // 7 below it.
                    myText1.Position = center.Add(new Vector3d(0, (radius - textHeight) / 2, 0));
                    myText1.Height = textHeight;
                    myText1.TextString = pageNumber.ToString();
                    myText1.HorizontalMode = TextHorizontalMode.TextCenter;
                    myText1.AlignmentPoint = myText1.Position;
                    spaceDefinition.AppendEntity(myText1);
                    trans.AddNewlyCreatedDBObject(myText1, true);
                }

                using (DBText myText2 = new DBText())
                {
                    myText2.Position = center.Add(new Vector3d(0, -(radius - textHeight) / 2 - textHeight, 0));
                    myText2.Height = textHeight;
                    myText2.TextString = pageCount.ToString();
                    myText2.HorizontalMode = TextHorizontalMode.TextCenter;
                    myText2.AlignmentPoint = myText2.Position;
                    spaceDefinition.AppendEntity(myText2);
                    trans.AddNewlyCreatedDBObject(myText2, true);
                }

                trans.Commit();
            }
        }//end

        private static string uniqueName()
        {
            // Starts from a GUID string and draws new ones while the active drawing's block table
            // already has that name, so the result is free at the time of the call.
            string layout = Guid.NewGuid().ToString();

            Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction trans = database.TransactionManager.StartTransaction())
            {
                BlockTable blockTable =
                    trans.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;

                while (blockTable.Has(layout))
                {
                    layout = Guid.NewGuid().ToString();
                }
            }
            return layout;
        }//end

        /// <summary>
        /// The greatest common divisor of the two values, capped at 50: 300 and 120 give 60,
        /// returned as 50, while 40 and 30 give 10.
        /// </summary>
        private static int GetRatio(int mx, int hy)
        {
            int ratio = Getyueshu(mx, hy);
            ratio = ratio < 50 ? ratio : 50;
            return ratio;
        }//end

        private static int Getyueshu(int mx, int hy)
        {
            int max = Math.Max(mx, hy);
            int min = Math.Min(mx, hy);
            // A zero input returns the other value, since every number divides zero; two zeros
            // give 0.
            if (min == 0) return max;
            // Euclid's algorithm: 300 and 120 leave 60, then 120 and 60 leave 0, so 60 is
            // returned.
            int yushu = max % min;
            while (yushu != 0)
            {
                max = min;
                min = yushu;
                yushu = max % min;
            }
            return min;
        }//end

    }//end
}//end
