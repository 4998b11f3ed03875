/*
 * A modal dialog gathers sheet settings for section output from a drawing template's paper
 * layouts. The constructor reads the template once to list its layouts. Each time the user picks
 * one, the template is read again to measure that layout's drawing extents into read-only width
 * and height boxes. On Finish, the typed margins, heights and offsets are parsed into a
 * PageSetting, and the chosen index is mapped to a scale ratio. The caller reads `config` and
 * `layoutName` only after an OK result. The two helpers are static so other dialogs can reuse them
 * with their own controls.
 */
using System;
using System.Windows.Forms;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Resources;
using Riverway.Commands;

namespace RiverwayModel
{
	/// <summary>
	/// Shown modally. Closing with OK means every numeric box parsed and the resulting PageSetting
	/// passed its validity check.
	/// </summary>
	public class FormSectionView : System.Windows.Forms.Form
	{
        /// <summary>
        /// The field initializer runs before the constructor body. The layout list therefore comes
        /// from the template named when the form is created, while later size lookups use whatever
        /// this field holds at that moment.
        /// </summary>
        public string dwtFile = RiverwayCommands.SavedValue;
        /// <summary>
        /// Created and partly filled by Finish before parsing starts, so after a rejected attempt
        /// it can hold partial values. Trust it only when the dialog result is OK.
        /// </summary>
        public PageSetting config;
        public string layoutName;
        
        /// <summary>
        /// InitializeComponent must run first because it creates the controls used in the next
        /// steps. No layout is preselected, so the size boxes stay empty until the user chooses
        /// one.
        /// </summary>
        public FormSectionView()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Index 3 is the last of the four designer items and maps to a ratio of 1.0 in
            // cmbOutput_ToNumber.
            cmbOutput.SelectedIndex = 3;
            // The designer's sample items are no layouts of the template; only the template's are listed.
            cmbTitle.Items.Clear();
            // There is no catch here, so a template that cannot be read throws out of the
            // constructor and the form is never shown.
            LoadLayouts(cmbTitle, dwtFile);
        }

        /// <summary>
        /// Lists the template's paper layouts in the chooser; the plan and profile dialogs share it.
        /// </summary>
        internal static void LoadLayouts(ComboBox cmbTitle, string dwtFile)
        {
            // ========================= 绘图布局信息 =========================
            Autodesk.AutoCAD.DatabaseServices.Database db = new Autodesk.AutoCAD.DatabaseServices.Database();
            try
            {
                db.ReadDwgFile(dwtFile, FileOpenMode.OpenTryForReadShare, false, null);
                // Nothing is modified, so the transaction is never committed. Disposing it simply
                // ends the read.
                using (Transaction trans = db.TransactionManager.StartTransaction())
                {
                    DBDictionary dbLayoutManager = (DBDictionary)trans.GetObject(db.LayoutDictionaryId, OpenMode.ForRead);
                    foreach (DBDictionaryEntry item in dbLayoutManager)
                    {
                        // "Model" is the model-space layout. Skipping it leaves only paper layouts
                        // to choose from.
                        if (item.Key != "Model")
                        {
                            // Only the key text is stored. ShowLayoutSize later looks the layout
                            // up by this same text.
                            cmbTitle.Items.Add(item.Key);
                        }
                    }
                }
            }
            finally
            {
                // The side database must be disposed explicitly, even when reading fails, or the
                // template file stays locked.
                db.Dispose();
            }
        }

        /// <summary>
        /// Fires on every selection change, but the guard limits work to real selections; the template
        /// is reopened each time because the constructor released it.
        /// </summary>
        private void cmbTitle_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowLayoutSize(cmbTitle, dwtFile, txtLayoutWidth, txtLayoutHeight);
        }

        /// <summary>
        /// Shows the chosen layout's width and height; the plan and profile dialogs share it.
        /// </summary>
        internal static void ShowLayoutSize(ComboBox cmbTitle, string dwtFile, TextBox txtLayoutWidth, TextBox txtLayoutHeight)
        {
            // A SelectedIndex of -1 means no layout is chosen. In that case the boxes keep their
            // previous values.
            if (cmbTitle.SelectedIndex >= 0)
            {
                Extents3d ext = new Extents3d();
                Autodesk.AutoCAD.DatabaseServices.Database db = new Autodesk.AutoCAD.DatabaseServices.Database();
                try
                {
                    db.ReadDwgFile(dwtFile, FileOpenMode.OpenTryForReadShare, false, null);
                    using (Transaction trans = db.TransactionManager.StartTransaction())
                    {
                        DBDictionary dbLayoutManager = (DBDictionary)trans.GetObject(db.LayoutDictionaryId, OpenMode.ForRead);
                        // The lookup uses the displayed text. Because the list is drop-down-only
                        // and filled from the dictionary keys, the text is always an existing key.
                        Layout layout = trans.GetObject(dbLayoutManager.GetAt(cmbTitle.Text), OpenMode.ForRead) as Layout;
                        BlockTableRecord btr = (BlockTableRecord)trans.GetObject(layout.BlockTableRecordId, OpenMode.ForRead);

                        // 去掉第一个视口
                        bool isFirst = true;
                        foreach (ObjectId item in btr)
                        {
                            Entity ent = trans.GetObject(item, OpenMode.ForRead) as Entity;
                            if (ent != null)
                            {
                                // Only the first entity of exactly type Viewport is skipped; any
                                // later viewports add to the extents. The measured size therefore
                                // comes from the remaining layout contents, such as the frame.
                                if (isFirst && ent.GetType()== typeof(Viewport))
                                {
                                    isFirst = false;
                                    continue;
                                }
                                // Entities whose extents cannot be computed throw here and are
                                // simply left out of the measurement.
                                try
                                {
                                    ext.AddExtents(ent.GeometricExtents);
                                }
                                catch (System.Exception)
                                {
                                }
                            }
                        }

                    }
                }
                finally
                {
                    db.Dispose();
                }

                // Example: extents from (0,0) to (420.4,297.2) give "420" and "297". Math.Round
                // defaults to round-half-to-even, so a width of 420.5 also shows as 420.
                txtLayoutWidth.Text = Math.Round((ext.MaxPoint.X - ext.MinPoint.X), 0).ToString();
                txtLayoutHeight.Text = Math.Round((ext.MaxPoint.Y - ext.MinPoint.Y), 0).ToString();
            }
        }

		private void btnFinish_Click(object sender, EventArgs e)
		{
            if (cmbTitle.SelectedIndex < 0)
            {
                MessageBox.Show("要匹配对应的图框!");
                return;
            }

            // Assigned before any numeric check, so this value persists even when a later step
            // rejects the input.
            layoutName = cmbTitle.Text;
            config = new PageSetting();
            config.title = txtProjectName.Text;
            try
            {
                config.width = Convert.ToDouble(txtLayoutWidth.Text);
                config.height = Convert.ToDouble(txtLayoutHeight.Text);
                config.left = Convert.ToDouble(txtMarginLeft.Text);
                config.right = Convert.ToDouble(txtMarginRight.Text);
                config.top = Convert.ToDouble(txtMarginTop.Text);
                config.bottom = Convert.ToDouble(txtMarginBottom.Text);
                config.titleHeight = Convert.ToDouble(txtTextHeight.Text);
                config.ratioHeight = Convert.ToDouble(txtScaleHeight.Text);
                config.interval = Convert.ToDouble(txtInterval.Text);
                config.xOffset = Convert.ToDouble(txtLeftOffset.Text);
            }
            catch (System.Exception)
            {
                MessageBox.Show("视图比例、图幅大小为非负数值！");
                return;
            }

            // This call sits outside the try block, so an unmapped index throws out of the click
            // handler instead of showing a message.
            config.scale = cmbOutput_ToNumber(cmbOutput.SelectedIndex);
            // The scale must be set before the conversion call, and validity is checked only
            // afterwards. A failed check returns without setting a result, so the dialog stays
            // open.
            config.ScaleToModelSpace();
            if (!config.IsValid())
            {
                MessageBox.Show("有效的出图范围为矩形范围，宽度和高度必须大于0！");
                return;
            }

            // On a modal form, setting DialogResult closes it.
            this.DialogResult = DialogResult.OK;
		}
        /// <summary>
        /// Maps indices 0 to 3 onto ratios 0.1, 0.2, 0.5 and 1.0; for example, index 2 returns 0.5.
        /// Any other value, including -1 for no selection, throws.
        /// </summary>
        internal static double cmbOutput_ToNumber(int index)
        {
            double ratio = 1;
            switch (index)
            {
                case 0:
                    ratio = 0.1;
                    break;
                case 1:
                    ratio = 0.2;
                    break;
                case 2:
                    ratio = 0.5;
                    break;
                case 3:
                    ratio=1.0;
                    break;
                default:
                    throw new System.Exception("比例选择错误！");
            }

            return ratio;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Control text comes from StringPool. The layout width and height boxes are made
        /// read-only, so their values can only come from ShowLayoutSize.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSectionView));
            this.cmbOutput = new System.Windows.Forms.ComboBox();
            this.lblOutput = new System.Windows.Forms.Label();
            this.lblMarginBottomUnit = new System.Windows.Forms.Label();
            this.txtMarginBottom = new System.Windows.Forms.TextBox();
            this.lblMarginBottom = new System.Windows.Forms.Label();
            this.lblMarginTopUnit = new System.Windows.Forms.Label();
            this.txtMarginTop = new System.Windows.Forms.TextBox();
            this.lblMarginTop = new System.Windows.Forms.Label();
            this.lblMarginRightUnit = new System.Windows.Forms.Label();
            this.txtMarginRight = new System.Windows.Forms.TextBox();
            this.lblTextHeight = new System.Windows.Forms.Label();
            this.lblMarginLeftUnit = new System.Windows.Forms.Label();
            this.txtProjectName = new System.Windows.Forms.TextBox();
            this.lblProjectName = new System.Windows.Forms.Label();
            this.btnFinish = new System.Windows.Forms.Button();
            this.cmbTitle = new System.Windows.Forms.ComboBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.grpLayout = new System.Windows.Forms.GroupBox();
            this.grpTitle = new System.Windows.Forms.GroupBox();
            this.lblScaleHeightUnit = new System.Windows.Forms.Label();
            this.lblTextHeightUnit = new System.Windows.Forms.Label();
            this.txtScaleHeight = new System.Windows.Forms.TextBox();
            this.lblScaleHeight = new System.Windows.Forms.Label();
            this.txtTextHeight = new System.Windows.Forms.TextBox();
            this.grpPage = new System.Windows.Forms.GroupBox();
            this.txtLeftOffset = new System.Windows.Forms.TextBox();
            this.lblLeftOffset = new System.Windows.Forms.Label();
            this.lblLeftOffsetUnit = new System.Windows.Forms.Label();
            this.txtInterval = new System.Windows.Forms.TextBox();
            this.lblInterval = new System.Windows.Forms.Label();
            this.lblIntervalUnit = new System.Windows.Forms.Label();
            this.lblMarginRight = new System.Windows.Forms.Label();
            this.txtMarginLeft = new System.Windows.Forms.TextBox();
            this.lblMarginLeft = new System.Windows.Forms.Label();
            this.lblMargin = new System.Windows.Forms.Label();
            this.lblLayoutHeightUnit = new System.Windows.Forms.Label();
            this.txtLayoutHeight = new System.Windows.Forms.TextBox();
            this.lblLayoutHeight = new System.Windows.Forms.Label();
            this.lblLayoutWidthUnit = new System.Windows.Forms.Label();
            this.txtLayoutWidth = new System.Windows.Forms.TextBox();
            this.lblLayoutWidth = new System.Windows.Forms.Label();
            this.grpLayout.SuspendLayout();
            this.grpTitle.SuspendLayout();
            this.grpPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbOutput
            // 
            this.cmbOutput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOutput.FormattingEnabled = true;
            this.cmbOutput.Items.AddRange(new object[] {
            StringPool.GetString165(),
            StringPool.GetString166(),
            StringPool.GetString111(),
            StringPool.GetString112()});
            this.cmbOutput.Location = new System.Drawing.Point(384, 33);
            this.cmbOutput.Name = StringPool.GetString167();
            this.cmbOutput.Size = new System.Drawing.Size(91, 23);
            this.cmbOutput.TabIndex = 3;
            // 
            // lblOutput
            // 
            this.lblOutput.AutoSize = true;
            this.lblOutput.Location = new System.Drawing.Point(330, 37);
            this.lblOutput.Name = StringPool.GetString47();
            this.lblOutput.Size = new System.Drawing.Size(52, 15);
            this.lblOutput.TabIndex = 2;
            this.lblOutput.Text = StringPool.GetString168();
            // 
            // lblMarginBottomUnit
            // 
            this.lblMarginBottomUnit.AutoSize = true;
            this.lblMarginBottomUnit.Location = new System.Drawing.Point(443, 210);
            this.lblMarginBottomUnit.Name = StringPool.GetString90();
            this.lblMarginBottomUnit.Size = new System.Drawing.Size(37, 15);
            this.lblMarginBottomUnit.TabIndex = 22;
            this.lblMarginBottomUnit.Text = StringPool.GetString74();
            // 
            // txtMarginBottom
            // 
            this.txtMarginBottom.Location = new System.Drawing.Point(354, 205);
            this.txtMarginBottom.Name = StringPool.GetString149();
            this.txtMarginBottom.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtMarginBottom.Size = new System.Drawing.Size(83, 25);
            this.txtMarginBottom.TabIndex = 21;
            this.txtMarginBottom.Text = StringPool.GetString150();
            this.txtMarginBottom.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblMarginBottom
            // 
            this.lblMarginBottom.AutoSize = true;
            this.lblMarginBottom.Location = new System.Drawing.Point(296, 210);
            this.lblMarginBottom.Name = StringPool.GetString92();
            this.lblMarginBottom.Size = new System.Drawing.Size(52, 15);
            this.lblMarginBottom.TabIndex = 20;
            this.lblMarginBottom.Text = StringPool.GetString152();
            // 
            // lblMarginTopUnit
            // 
            this.lblMarginTopUnit.AutoSize = true;
            this.lblMarginTopUnit.Location = new System.Drawing.Point(196, 210);
            this.lblMarginTopUnit.Name = StringPool.GetString96();
            this.lblMarginTopUnit.Size = new System.Drawing.Size(37, 15);
            this.lblMarginTopUnit.TabIndex = 19;
            this.lblMarginTopUnit.Text = StringPool.GetString74();
            // 
            // txtMarginTop
            // 
            this.txtMarginTop.Location = new System.Drawing.Point(107, 205);
            this.txtMarginTop.Name = StringPool.GetString154();
            this.txtMarginTop.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtMarginTop.Size = new System.Drawing.Size(83, 25);
            this.txtMarginTop.TabIndex = 18;
            this.txtMarginTop.Text = StringPool.GetString95();
            this.txtMarginTop.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblMarginTop
            // 
            this.lblMarginTop.AutoSize = true;
            this.lblMarginTop.Location = new System.Drawing.Point(49, 210);
            this.lblMarginTop.Name = StringPool.GetString100();
            this.lblMarginTop.Size = new System.Drawing.Size(52, 15);
            this.lblMarginTop.TabIndex = 17;
            this.lblMarginTop.Text = StringPool.GetString156();
            // 
            // lblMarginRightUnit
            // 
            this.lblMarginRightUnit.AutoSize = true;
            this.lblMarginRightUnit.Location = new System.Drawing.Point(443, 166);
            this.lblMarginRightUnit.Name = StringPool.GetString106();
            this.lblMarginRightUnit.Size = new System.Drawing.Size(37, 15);
            this.lblMarginRightUnit.TabIndex = 16;
            this.lblMarginRightUnit.Text = StringPool.GetString74();
            // 
            // txtMarginRight
            // 
            this.txtMarginRight.Location = new System.Drawing.Point(354, 161);
            this.txtMarginRight.Name = StringPool.GetString159();
            this.txtMarginRight.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtMarginRight.Size = new System.Drawing.Size(83, 25);
            this.txtMarginRight.TabIndex = 15;
            this.txtMarginRight.Text = StringPool.GetString95();
            this.txtMarginRight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblTextHeight
            // 
            this.lblTextHeight.AutoSize = true;
            this.lblTextHeight.Location = new System.Drawing.Point(31, 81);
            this.lblTextHeight.Name = StringPool.GetString89();
            this.lblTextHeight.Size = new System.Drawing.Size(67, 15);
            this.lblTextHeight.TabIndex = 14;
            this.lblTextHeight.Text = StringPool.GetString101();
            // 
            // lblMarginLeftUnit
            // 
            this.lblMarginLeftUnit.AutoSize = true;
            this.lblMarginLeftUnit.Location = new System.Drawing.Point(196, 166);
            this.lblMarginLeftUnit.Name = StringPool.GetString108();
            this.lblMarginLeftUnit.Size = new System.Drawing.Size(37, 15);
            this.lblMarginLeftUnit.TabIndex = 13;
            this.lblMarginLeftUnit.Text = StringPool.GetString74();
            // 
            // txtProjectName
            // 
            this.txtProjectName.Location = new System.Drawing.Point(104, 33);
            this.txtProjectName.Name = StringPool.GetString98();
            this.txtProjectName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtProjectName.Size = new System.Drawing.Size(371, 25);
            this.txtProjectName.TabIndex = 12;
            this.txtProjectName.Text = StringPool.GetString169();
            this.txtProjectName.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblProjectName
            // 
            this.lblProjectName.AutoSize = true;
            this.lblProjectName.Location = new System.Drawing.Point(30, 36);
            this.lblProjectName.Name = StringPool.GetString107();
            this.lblProjectName.Size = new System.Drawing.Size(53, 15);
            this.lblProjectName.TabIndex = 11;
            this.lblProjectName.Text = StringPool.GetString129();
            // 
            // btnFinish
            // 
            this.btnFinish.Location = new System.Drawing.Point(240, 550);
            this.btnFinish.Name = StringPool.GetString170();
            this.btnFinish.Size = new System.Drawing.Size(75, 35);
            this.btnFinish.TabIndex = 2;
            this.btnFinish.Text = StringPool.GetString123();
            this.btnFinish.UseVisualStyleBackColor = true;
            this.btnFinish.Click += new System.EventHandler(this.btnFinish_Click);
            // 
            // cmbTitle
            // 
            this.cmbTitle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTitle.FormattingEnabled = true;
            this.cmbTitle.Items.AddRange(new object[] {
            StringPool.GetString111(),
            StringPool.GetString112(),
            StringPool.GetString113()});
            this.cmbTitle.Location = new System.Drawing.Point(92, 33);
            this.cmbTitle.Name = StringPool.GetString114();
            this.cmbTitle.Size = new System.Drawing.Size(192, 23);
            this.cmbTitle.TabIndex = 27;
            this.cmbTitle.SelectedIndexChanged += new System.EventHandler(this.cmbTitle_SelectedIndexChanged);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(29, 37);
            this.lblTitle.Name = StringPool.GetString53();
            this.lblTitle.Size = new System.Drawing.Size(53, 15);
            this.lblTitle.TabIndex = 26;
            this.lblTitle.Text = StringPool.GetString116();
            // 
            // grpLayout
            // 
            this.grpLayout.Controls.Add(this.lblOutput);
            this.grpLayout.Controls.Add(this.cmbTitle);
            this.grpLayout.Controls.Add(this.cmbOutput);
            this.grpLayout.Controls.Add(this.lblTitle);
            this.grpLayout.Location = new System.Drawing.Point(31, 21);
            this.grpLayout.Name = StringPool.GetString102();
            this.grpLayout.Size = new System.Drawing.Size(509, 83);
            this.grpLayout.TabIndex = 28;
            this.grpLayout.TabStop = false;
            this.grpLayout.Text = StringPool.GetString103();
            // 
            // grpTitle
            // 
            this.grpTitle.Controls.Add(this.lblScaleHeightUnit);
            this.grpTitle.Controls.Add(this.lblTextHeightUnit);
            this.grpTitle.Controls.Add(this.txtScaleHeight);
            this.grpTitle.Controls.Add(this.lblScaleHeight);
            this.grpTitle.Controls.Add(this.txtTextHeight);
            this.grpTitle.Controls.Add(this.lblProjectName);
            this.grpTitle.Controls.Add(this.txtProjectName);
            this.grpTitle.Controls.Add(this.lblTextHeight);
            this.grpTitle.Location = new System.Drawing.Point(31, 126);
            this.grpTitle.Name = StringPool.GetString82();
            this.grpTitle.Size = new System.Drawing.Size(509, 123);
            this.grpTitle.TabIndex = 29;
            this.grpTitle.TabStop = false;
            this.grpTitle.Text = StringPool.GetString83();
            // 
            // lblScaleHeightUnit
            // 
            this.lblScaleHeightUnit.AutoSize = true;
            this.lblScaleHeightUnit.Location = new System.Drawing.Point(443, 81);
            this.lblScaleHeightUnit.Name = StringPool.GetString59();
            this.lblScaleHeightUnit.Size = new System.Drawing.Size(37, 15);
            this.lblScaleHeightUnit.TabIndex = 30;
            this.lblScaleHeightUnit.Text = StringPool.GetString74();
            // 
            // lblTextHeightUnit
            // 
            this.lblTextHeightUnit.AutoSize = true;
            this.lblTextHeightUnit.Location = new System.Drawing.Point(193, 81);
            this.lblTextHeightUnit.Name = StringPool.GetString55();
            this.lblTextHeightUnit.Size = new System.Drawing.Size(37, 15);
            this.lblTextHeightUnit.TabIndex = 30;
            this.lblTextHeightUnit.Text = StringPool.GetString74();
            // 
            // txtScaleHeight
            // 
            this.txtScaleHeight.Location = new System.Drawing.Point(354, 76);
            this.txtScaleHeight.Name = StringPool.GetString91();
            this.txtScaleHeight.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtScaleHeight.Size = new System.Drawing.Size(83, 25);
            this.txtScaleHeight.TabIndex = 32;
            this.txtScaleHeight.Text = StringPool.GetString50();
            this.txtScaleHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblScaleHeight
            // 
            this.lblScaleHeight.AutoSize = true;
            this.lblScaleHeight.Location = new System.Drawing.Point(266, 81);
            this.lblScaleHeight.Name = StringPool.GetString51();
            this.lblScaleHeight.Size = new System.Drawing.Size(82, 15);
            this.lblScaleHeight.TabIndex = 31;
            this.lblScaleHeight.Text = StringPool.GetString93();
            // 
            // txtTextHeight
            // 
            this.txtTextHeight.Location = new System.Drawing.Point(104, 76);
            this.txtTextHeight.Name = StringPool.GetString94();
            this.txtTextHeight.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtTextHeight.Size = new System.Drawing.Size(83, 25);
            this.txtTextHeight.TabIndex = 30;
            this.txtTextHeight.Text = StringPool.GetString95();
            this.txtTextHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // grpPage
            // 
            this.grpPage.Controls.Add(this.txtLeftOffset);
            this.grpPage.Controls.Add(this.lblLeftOffset);
            this.grpPage.Controls.Add(this.lblLeftOffsetUnit);
            this.grpPage.Controls.Add(this.txtInterval);
            this.grpPage.Controls.Add(this.lblInterval);
            this.grpPage.Controls.Add(this.lblIntervalUnit);
            this.grpPage.Controls.Add(this.lblMarginRight);
            this.grpPage.Controls.Add(this.txtMarginLeft);
            this.grpPage.Controls.Add(this.lblMarginLeft);
            this.grpPage.Controls.Add(this.lblMarginBottomUnit);
            this.grpPage.Controls.Add(this.lblMargin);
            this.grpPage.Controls.Add(this.lblLayoutHeightUnit);
            this.grpPage.Controls.Add(this.txtMarginBottom);
            this.grpPage.Controls.Add(this.lblMarginBottom);
            this.grpPage.Controls.Add(this.txtLayoutHeight);
            this.grpPage.Controls.Add(this.lblLayoutHeight);
            this.grpPage.Controls.Add(this.lblMarginTopUnit);
            this.grpPage.Controls.Add(this.lblLayoutWidthUnit);
            this.grpPage.Controls.Add(this.txtMarginTop);
            this.grpPage.Controls.Add(this.lblMarginTop);
            this.grpPage.Controls.Add(this.txtLayoutWidth);
            this.grpPage.Controls.Add(this.lblLayoutWidth);
            this.grpPage.Controls.Add(this.lblMarginRightUnit);
            this.grpPage.Controls.Add(this.lblMarginLeftUnit);
            this.grpPage.Controls.Add(this.txtMarginRight);
            this.grpPage.Location = new System.Drawing.Point(31, 271);
            this.grpPage.Name = StringPool.GetString71();
            this.grpPage.Size = new System.Drawing.Size(509, 257);
            this.grpPage.TabIndex = 30;
            this.grpPage.TabStop = false;
            this.grpPage.Text = StringPool.GetString72();
            // 
            // txtLeftOffset
            // 
            this.txtLeftOffset.Location = new System.Drawing.Point(354, 70);
            this.txtLeftOffset.Name = StringPool.GetString132();
            this.txtLeftOffset.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtLeftOffset.Size = new System.Drawing.Size(83, 25);
            this.txtLeftOffset.TabIndex = 45;
            this.txtLeftOffset.Text = StringPool.GetString133();
            this.txtLeftOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblLeftOffset
            // 
            this.lblLeftOffset.AutoSize = true;
            this.lblLeftOffset.Location = new System.Drawing.Point(281, 75);
            this.lblLeftOffset.Name = StringPool.GetString136();
            this.lblLeftOffset.Size = new System.Drawing.Size(67, 15);
            this.lblLeftOffset.TabIndex = 46;
            this.lblLeftOffset.Text = StringPool.GetString135();
            // 
            // lblLeftOffsetUnit
            // 
            this.lblLeftOffsetUnit.AutoSize = true;
            this.lblLeftOffsetUnit.Location = new System.Drawing.Point(443, 75);
            this.lblLeftOffsetUnit.Name = StringPool.GetString138();
            this.lblLeftOffsetUnit.Size = new System.Drawing.Size(37, 15);
            this.lblLeftOffsetUnit.TabIndex = 44;
            this.lblLeftOffsetUnit.Text = StringPool.GetString74();
            // 
            // txtInterval
            // 
            this.txtInterval.Location = new System.Drawing.Point(104, 70);
            this.txtInterval.Name = StringPool.GetString171();
            this.txtInterval.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtInterval.Size = new System.Drawing.Size(83, 25);
            this.txtInterval.TabIndex = 42;
            this.txtInterval.Text = StringPool.GetString50();
            this.txtInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblInterval
            // 
            this.lblInterval.AutoSize = true;
            this.lblInterval.Location = new System.Drawing.Point(31, 75);
            this.lblInterval.Name = StringPool.GetString131();
            this.lblInterval.Size = new System.Drawing.Size(68, 15);
            this.lblInterval.TabIndex = 43;
            this.lblInterval.Text = StringPool.GetString172();
            // 
            // lblIntervalUnit
            // 
            this.lblIntervalUnit.AutoSize = true;
            this.lblIntervalUnit.Location = new System.Drawing.Point(193, 75);
            this.lblIntervalUnit.Name = StringPool.GetString134();
            this.lblIntervalUnit.Size = new System.Drawing.Size(37, 15);
            this.lblIntervalUnit.TabIndex = 41;
            this.lblIntervalUnit.Text = StringPool.GetString74();
            // 
            // lblMarginRight
            // 
            this.lblMarginRight.AutoSize = true;
            this.lblMarginRight.Location = new System.Drawing.Point(296, 166);
            this.lblMarginRight.Name = StringPool.GetString140();
            this.lblMarginRight.Size = new System.Drawing.Size(52, 15);
            this.lblMarginRight.TabIndex = 40;
            this.lblMarginRight.Text = StringPool.GetString141();
            // 
            // txtMarginLeft
            // 
            this.txtMarginLeft.Location = new System.Drawing.Point(107, 161);
            this.txtMarginLeft.Name = StringPool.GetString142();
            this.txtMarginLeft.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtMarginLeft.Size = new System.Drawing.Size(83, 25);
            this.txtMarginLeft.TabIndex = 31;
            this.txtMarginLeft.Text = StringPool.GetString143();
            this.txtMarginLeft.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblMarginLeft
            // 
            this.lblMarginLeft.AutoSize = true;
            this.lblMarginLeft.Location = new System.Drawing.Point(49, 166);
            this.lblMarginLeft.Name = StringPool.GetString144();
            this.lblMarginLeft.Size = new System.Drawing.Size(52, 15);
            this.lblMarginLeft.TabIndex = 32;
            this.lblMarginLeft.Text = StringPool.GetString145();
            // 
            // lblMargin
            // 
            this.lblMargin.AutoSize = true;
            this.lblMargin.Location = new System.Drawing.Point(31, 123);
            this.lblMargin.Name = StringPool.GetString147();
            this.lblMargin.Size = new System.Drawing.Size(142, 15);
            this.lblMargin.TabIndex = 39;
            this.lblMargin.Text = StringPool.GetString148();
            // 
            // lblLayoutHeightUnit
            // 
            this.lblLayoutHeightUnit.AutoSize = true;
            this.lblLayoutHeightUnit.Location = new System.Drawing.Point(443, 36);
            this.lblLayoutHeightUnit.Name = StringPool.GetString73();
            this.lblLayoutHeightUnit.Size = new System.Drawing.Size(37, 15);
            this.lblLayoutHeightUnit.TabIndex = 38;
            this.lblLayoutHeightUnit.Text = StringPool.GetString74();
            // 
            // txtLayoutHeight
            // 
            this.txtLayoutHeight.Location = new System.Drawing.Point(354, 31);
            this.txtLayoutHeight.Name = StringPool.GetString75();
            this.txtLayoutHeight.ReadOnly = true;
            this.txtLayoutHeight.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtLayoutHeight.Size = new System.Drawing.Size(83, 25);
            this.txtLayoutHeight.TabIndex = 37;
            this.txtLayoutHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblLayoutHeight
            // 
            this.lblLayoutHeight.AutoSize = true;
            this.lblLayoutHeight.Location = new System.Drawing.Point(281, 36);
            this.lblLayoutHeight.Name = StringPool.GetString76();
            this.lblLayoutHeight.Size = new System.Drawing.Size(67, 15);
            this.lblLayoutHeight.TabIndex = 36;
            this.lblLayoutHeight.Text = StringPool.GetString77();
            // 
            // lblLayoutWidthUnit
            // 
            this.lblLayoutWidthUnit.AutoSize = true;
            this.lblLayoutWidthUnit.Location = new System.Drawing.Point(193, 36);
            this.lblLayoutWidthUnit.Name = StringPool.GetString146();
            this.lblLayoutWidthUnit.Size = new System.Drawing.Size(37, 15);
            this.lblLayoutWidthUnit.TabIndex = 35;
            this.lblLayoutWidthUnit.Text = StringPool.GetString74();
            // 
            // txtLayoutWidth
            // 
            this.txtLayoutWidth.Location = new System.Drawing.Point(104, 31);
            this.txtLayoutWidth.Name = StringPool.GetString79();
            this.txtLayoutWidth.ReadOnly = true;
            this.txtLayoutWidth.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtLayoutWidth.Size = new System.Drawing.Size(83, 25);
            this.txtLayoutWidth.TabIndex = 34;
            this.txtLayoutWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblLayoutWidth
            // 
            this.lblLayoutWidth.AutoSize = true;
            this.lblLayoutWidth.Location = new System.Drawing.Point(31, 36);
            this.lblLayoutWidth.Name = StringPool.GetString151();
            this.lblLayoutWidth.Size = new System.Drawing.Size(67, 15);
            this.lblLayoutWidth.TabIndex = 33;
            this.lblLayoutWidth.Text = StringPool.GetString81();
            // 
            // FormSectionView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(579, 609);
            this.Controls.Add(this.grpPage);
            this.Controls.Add(this.grpTitle);
            this.Controls.Add(this.grpLayout);
            this.Controls.Add(this.btnFinish);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringPool.GetString7())));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = StringPool.GetString173();
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = StringPool.GetString174();
            this.grpLayout.ResumeLayout(false);
            this.grpLayout.PerformLayout();
            this.grpTitle.ResumeLayout(false);
            this.grpTitle.PerformLayout();
            this.grpPage.ResumeLayout(false);
            this.grpPage.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Nothing in this class assigns it, so Dispose only reaches the base call.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox cmbOutput;
        private System.Windows.Forms.Label lblOutput;
        private System.Windows.Forms.Label lblMarginBottomUnit;
        private System.Windows.Forms.TextBox txtMarginBottom;
        private System.Windows.Forms.Label lblMarginBottom;
        private System.Windows.Forms.Label lblMarginTopUnit;
        private System.Windows.Forms.TextBox txtMarginTop;
        private System.Windows.Forms.Label lblMarginTop;
        private System.Windows.Forms.Label lblMarginRightUnit;
        private System.Windows.Forms.TextBox txtMarginRight;
        private System.Windows.Forms.Label lblTextHeight;
        private System.Windows.Forms.Label lblMarginLeftUnit;
        private System.Windows.Forms.TextBox txtProjectName;
        private System.Windows.Forms.Label lblProjectName;
        private System.Windows.Forms.Button btnFinish;
        private System.Windows.Forms.ComboBox cmbTitle;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.GroupBox grpLayout;
        private System.Windows.Forms.GroupBox grpTitle;
        private System.Windows.Forms.Label lblScaleHeightUnit;
        private System.Windows.Forms.Label lblTextHeightUnit;
        private System.Windows.Forms.TextBox txtScaleHeight;
        private System.Windows.Forms.Label lblScaleHeight;
        private System.Windows.Forms.TextBox txtTextHeight;
        private System.Windows.Forms.GroupBox grpPage;
        private System.Windows.Forms.Label lblMarginRight;
        private System.Windows.Forms.TextBox txtMarginLeft;
        private System.Windows.Forms.Label lblMarginLeft;
        private System.Windows.Forms.Label lblMargin;
        private System.Windows.Forms.Label lblLayoutHeightUnit;
        private System.Windows.Forms.TextBox txtLayoutHeight;
        private System.Windows.Forms.Label lblLayoutHeight;
        private System.Windows.Forms.Label lblLayoutWidthUnit;
        private System.Windows.Forms.TextBox txtLayoutWidth;
        private System.Windows.Forms.Label lblLayoutWidth;
        private System.Windows.Forms.TextBox txtInterval;
        private System.Windows.Forms.Label lblInterval;
        private System.Windows.Forms.Label lblIntervalUnit;
        private System.Windows.Forms.TextBox txtLeftOffset;
        private System.Windows.Forms.Label lblLeftOffset;
        private System.Windows.Forms.Label lblLeftOffsetUnit;
    }
}
