/*
 * Collects the settings for profile pages: the template layout and output ratio, page size and
 * margins, title text sizes, spacing and offsets, the station range and page length, and a
 * single-page trial flag. The constructor seeds the station boxes and fills the layout list from
 * the template, and choosing a layout fills the read-only page size boxes. The finish button
 * parses everything into config, converts it with ScaleToModelSpace and validates it. Any failed
 * step shows a message and returns with DialogResult unset, so the public fields are complete only
 * after an OK result.
 */
using System;
using System.Windows.Forms;
using Resources;
using Riverway.Commands;

namespace RiverwayModel
{
	/// <summary>
	/// Dialog of the profile sheets: template layout, page size, margins, title, scale and
	/// offsets into config, plus the station range and page length; the caller reads the
	/// public fields only after DialogResult is OK.
	/// </summary>
	public class FormProfileView : System.Windows.Forms.Form
	{
        public string dwtFile = RiverwayCommands.SavedValue;
        public PageSetting config;
        public string layoutName;
        /// <summary>
        /// Copied from the trial check box only after validation passes, so a refused finish keeps
        /// the previous value.
        /// </summary>
        public bool onlyOne;
        public double StartRange;
        public double EndRange;
        public double DrawingLength;
        
        public FormProfileView(double startStation, double endStation, double drawingLength)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // 桩号范围与每页长度的初始值
            // "R" gives the stations back exactly, so the last page ends on the alignment.
            txtStartStation.Text = startStation.ToString("R");
            txtEndStation.Text = endStation.ToString("R");
            txtDrawingLength.Text = drawingLength.ToString();
            // This is the same default output item as FormAlignmentView, and it is set before the
            // layout list is loaded.
            cmbOutput.SelectedIndex = 3;
            // Fills cmbTitle from dwtFile; without a selection, btnFinish_Click stops at its first
            // check.
            FormSectionView.LoadLayouts(cmbTitle, dwtFile);
        }

        /// <summary>
        /// Shows the chosen layout's width and height, as FormSectionView does.
        /// </summary>
        private void cmbTitle_SelectedIndexChanged(object sender, EventArgs e)
        {
            FormSectionView.ShowLayoutSize(cmbTitle, dwtFile, txtLayoutWidth, txtLayoutHeight);
        }

		private void btnFinish_Click(object sender, EventArgs e)
		{
            // Without a chosen layout the read-only width and height boxes have no page size to
            // parse.
            if (cmbTitle.SelectedIndex < 0)
            {
                MessageBox.Show("要匹配对应的图框!");
                return;
            }

            layoutName = cmbTitle.Text;
            config = new PageSetting();
            config.title = txtProjectName.Text;
            // The page fields are parsed first and the stations last, all in one try. A bad
            // station therefore still leaves config filled in, with DialogResult unset, and the
            // single message covers every box.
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
                config.yOffset = Convert.ToDouble(txtBottomOffset.Text);
                StartRange = Convert.ToDouble(txtStartStation.Text);
                EndRange = Convert.ToDouble(txtEndStation.Text);
                DrawingLength = Convert.ToDouble(txtDrawingLength.Text);
            }
            catch (System.Exception)
            {
                MessageBox.Show("视图比例、图幅大小为非负数值！");
                return;
            }

            // scale is assigned before ScaleToModelSpace is called, and IsValid then judges the
            // converted values. The plan dialog skips this conversion, so its lengths stay in page
            // units.
            config.scale = FormSectionView.cmbOutput_ToNumber(cmbOutput.SelectedIndex);
            config.ScaleToModelSpace();
            if (!config.IsValid())
            {
                MessageBox.Show("有效的出图范围为矩形范围，宽度和高度必须大于0！");
                return;
            }

            // 仅绘制第一页用于试绘
            onlyOne = chkOnlyOne.Checked;
            // This is reached only after the layout, parse and IsValid checks all pass; it closes
            // the modal dialog with OK.
            this.DialogResult = DialogResult.OK;
		}
        /// <summary>
        /// Disposes the designer container only when it exists; the base Form releases the child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the layout and ratio group at the top, then the title group, a page
        /// group with size, margins, spacing and both offsets, and last the range group holding the
        /// trial check box. The vertical offset box starts at "0".
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormProfileView));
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
            this.txtBottomOffset = new System.Windows.Forms.TextBox();
            this.lblBottomOffset = new System.Windows.Forms.Label();
            this.lblBottomOffsetUnit = new System.Windows.Forms.Label();
            this.grpRange = new System.Windows.Forms.GroupBox();
            this.txtStartStation = new System.Windows.Forms.TextBox();
            this.lblStartStation = new System.Windows.Forms.Label();
            this.txtEndStation = new System.Windows.Forms.TextBox();
            this.lblEndStation = new System.Windows.Forms.Label();
            this.txtDrawingLength = new System.Windows.Forms.TextBox();
            this.lblDrawingLength = new System.Windows.Forms.Label();
            this.chkOnlyOne = new System.Windows.Forms.CheckBox();
            this.grpLayout.SuspendLayout();
            this.grpTitle.SuspendLayout();
            this.grpPage.SuspendLayout();
            this.grpRange.SuspendLayout();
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
            this.lblMarginBottomUnit.Location = new System.Drawing.Point(443, 249);
            this.lblMarginBottomUnit.Name = StringPool.GetString90();
            this.lblMarginBottomUnit.Size = new System.Drawing.Size(37, 15);
            this.lblMarginBottomUnit.TabIndex = 22;
            this.lblMarginBottomUnit.Text = StringPool.GetString74();
            // 
            // txtMarginBottom
            // 
            this.txtMarginBottom.Location = new System.Drawing.Point(354, 244);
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
            this.lblMarginBottom.Location = new System.Drawing.Point(296, 249);
            this.lblMarginBottom.Name = StringPool.GetString92();
            this.lblMarginBottom.Size = new System.Drawing.Size(52, 15);
            this.lblMarginBottom.TabIndex = 20;
            this.lblMarginBottom.Text = StringPool.GetString152();
            // 
            // lblMarginTopUnit
            // 
            this.lblMarginTopUnit.AutoSize = true;
            this.lblMarginTopUnit.Location = new System.Drawing.Point(196, 249);
            this.lblMarginTopUnit.Name = StringPool.GetString96();
            this.lblMarginTopUnit.Size = new System.Drawing.Size(37, 15);
            this.lblMarginTopUnit.TabIndex = 19;
            this.lblMarginTopUnit.Text = StringPool.GetString74();
            // 
            // txtMarginTop
            // 
            this.txtMarginTop.Location = new System.Drawing.Point(107, 244);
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
            this.lblMarginTop.Location = new System.Drawing.Point(49, 249);
            this.lblMarginTop.Name = StringPool.GetString100();
            this.lblMarginTop.Size = new System.Drawing.Size(52, 15);
            this.lblMarginTop.TabIndex = 17;
            this.lblMarginTop.Text = StringPool.GetString156();
            // 
            // lblMarginRightUnit
            // 
            this.lblMarginRightUnit.AutoSize = true;
            this.lblMarginRightUnit.Location = new System.Drawing.Point(443, 205);
            this.lblMarginRightUnit.Name = StringPool.GetString106();
            this.lblMarginRightUnit.Size = new System.Drawing.Size(37, 15);
            this.lblMarginRightUnit.TabIndex = 16;
            this.lblMarginRightUnit.Text = StringPool.GetString74();
            // 
            // txtMarginRight
            // 
            this.txtMarginRight.Location = new System.Drawing.Point(354, 200);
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
            this.lblMarginLeftUnit.Location = new System.Drawing.Point(196, 205);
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
            this.btnFinish.Location = new System.Drawing.Point(240, 730);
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
            this.grpPage.Controls.Add(this.txtBottomOffset);
            this.grpPage.Controls.Add(this.lblBottomOffset);
            this.grpPage.Controls.Add(this.lblBottomOffsetUnit);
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
            this.grpPage.Size = new System.Drawing.Size(509, 296);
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
            // txtBottomOffset
            // 
            this.txtBottomOffset.Location = new System.Drawing.Point(354, 109);
            this.txtBottomOffset.Name = "txtBottomOffset";
            this.txtBottomOffset.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtBottomOffset.Size = new System.Drawing.Size(83, 25);
            this.txtBottomOffset.TabIndex = 48;
            this.txtBottomOffset.Text = "0";
            this.txtBottomOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblBottomOffset
            // 
            this.lblBottomOffset.AutoSize = true;
            this.lblBottomOffset.Location = new System.Drawing.Point(281, 114);
            this.lblBottomOffset.Name = "lblBottomOffset";
            this.lblBottomOffset.Size = new System.Drawing.Size(67, 15);
            this.lblBottomOffset.TabIndex = 49;
            this.lblBottomOffset.Text = "竖向偏移";
            // 
            // lblBottomOffsetUnit
            // 
            this.lblBottomOffsetUnit.AutoSize = true;
            this.lblBottomOffsetUnit.Location = new System.Drawing.Point(443, 114);
            this.lblBottomOffsetUnit.Name = "lblBottomOffsetUnit";
            this.lblBottomOffsetUnit.Size = new System.Drawing.Size(37, 15);
            this.lblBottomOffsetUnit.TabIndex = 47;
            this.lblBottomOffsetUnit.Text = StringPool.GetString74();
            // 
            // grpRange
            // 
            this.grpRange.Controls.Add(this.txtStartStation);
            this.grpRange.Controls.Add(this.lblStartStation);
            this.grpRange.Controls.Add(this.txtEndStation);
            this.grpRange.Controls.Add(this.lblEndStation);
            this.grpRange.Controls.Add(this.txtDrawingLength);
            this.grpRange.Controls.Add(this.lblDrawingLength);
            this.grpRange.Controls.Add(this.chkOnlyOne);
            this.grpRange.Location = new System.Drawing.Point(31, 589);
            this.grpRange.Name = "grpRange";
            this.grpRange.Size = new System.Drawing.Size(509, 123);
            this.grpRange.TabIndex = 31;
            this.grpRange.TabStop = false;
            this.grpRange.Text = "出图范围";
            // 
            // txtStartStation
            // 
            this.txtStartStation.Location = new System.Drawing.Point(104, 31);
            this.txtStartStation.Name = "txtStartStation";
            this.txtStartStation.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtStartStation.Size = new System.Drawing.Size(83, 25);
            this.txtStartStation.TabIndex = 51;
            this.txtStartStation.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblStartStation
            // 
            this.lblStartStation.AutoSize = true;
            this.lblStartStation.Location = new System.Drawing.Point(31, 36);
            this.lblStartStation.Name = "lblStartStation";
            this.lblStartStation.Size = new System.Drawing.Size(67, 15);
            this.lblStartStation.TabIndex = 50;
            this.lblStartStation.Text = "起始桩号";
            // 
            // txtEndStation
            // 
            this.txtEndStation.Location = new System.Drawing.Point(354, 31);
            this.txtEndStation.Name = "txtEndStation";
            this.txtEndStation.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtEndStation.Size = new System.Drawing.Size(83, 25);
            this.txtEndStation.TabIndex = 53;
            this.txtEndStation.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblEndStation
            // 
            this.lblEndStation.AutoSize = true;
            this.lblEndStation.Location = new System.Drawing.Point(281, 36);
            this.lblEndStation.Name = "lblEndStation";
            this.lblEndStation.Size = new System.Drawing.Size(67, 15);
            this.lblEndStation.TabIndex = 52;
            this.lblEndStation.Text = "终止桩号";
            // 
            // txtDrawingLength
            // 
            this.txtDrawingLength.Location = new System.Drawing.Point(104, 76);
            this.txtDrawingLength.Name = "txtDrawingLength";
            this.txtDrawingLength.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDrawingLength.Size = new System.Drawing.Size(83, 25);
            this.txtDrawingLength.TabIndex = 55;
            this.txtDrawingLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblDrawingLength
            // 
            this.lblDrawingLength.AutoSize = true;
            this.lblDrawingLength.Location = new System.Drawing.Point(31, 81);
            this.lblDrawingLength.Name = "lblDrawingLength";
            this.lblDrawingLength.Size = new System.Drawing.Size(67, 15);
            this.lblDrawingLength.TabIndex = 54;
            this.lblDrawingLength.Text = "每页长度";
            // 
            // chkOnlyOne
            // 
            this.chkOnlyOne.AutoSize = true;
            this.chkOnlyOne.Location = new System.Drawing.Point(284, 79);
            this.chkOnlyOne.Name = "chkOnlyOne";
            this.chkOnlyOne.Size = new System.Drawing.Size(180, 19);
            this.chkOnlyOne.TabIndex = 56;
            this.chkOnlyOne.Text = "仅绘制第一页（试绘）";
            this.chkOnlyOne.UseVisualStyleBackColor = true;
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
            this.lblMarginRight.Location = new System.Drawing.Point(296, 205);
            this.lblMarginRight.Name = StringPool.GetString140();
            this.lblMarginRight.Size = new System.Drawing.Size(52, 15);
            this.lblMarginRight.TabIndex = 40;
            this.lblMarginRight.Text = StringPool.GetString141();
            // 
            // txtMarginLeft
            // 
            this.txtMarginLeft.Location = new System.Drawing.Point(107, 200);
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
            this.lblMarginLeft.Location = new System.Drawing.Point(49, 205);
            this.lblMarginLeft.Name = StringPool.GetString144();
            this.lblMarginLeft.Size = new System.Drawing.Size(52, 15);
            this.lblMarginLeft.TabIndex = 32;
            this.lblMarginLeft.Text = StringPool.GetString145();
            // 
            // lblMargin
            // 
            this.lblMargin.AutoSize = true;
            this.lblMargin.Location = new System.Drawing.Point(31, 162);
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
            // FormProfileView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(579, 789);
            this.Controls.Add(this.grpRange);
            this.Controls.Add(this.grpPage);
            this.Controls.Add(this.grpTitle);
            this.Controls.Add(this.grpLayout);
            this.Controls.Add(this.btnFinish);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringPool.GetString7())));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormProfileView";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "纵断面出图设置";
            this.grpLayout.ResumeLayout(false);
            this.grpLayout.PerformLayout();
            this.grpTitle.ResumeLayout(false);
            this.grpTitle.PerformLayout();
            this.grpPage.ResumeLayout(false);
            this.grpPage.PerformLayout();
            this.grpRange.ResumeLayout(false);
            this.grpRange.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Stays null unless the designer adds components, which is why Dispose checks it before
        /// use.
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
        private System.Windows.Forms.TextBox txtBottomOffset;
        private System.Windows.Forms.Label lblBottomOffset;
        private System.Windows.Forms.Label lblBottomOffsetUnit;
        private System.Windows.Forms.GroupBox grpRange;
        private System.Windows.Forms.TextBox txtStartStation;
        private System.Windows.Forms.Label lblStartStation;
        private System.Windows.Forms.TextBox txtEndStation;
        private System.Windows.Forms.Label lblEndStation;
        private System.Windows.Forms.TextBox txtDrawingLength;
        private System.Windows.Forms.Label lblDrawingLength;
        private System.Windows.Forms.CheckBox chkOnlyOne;
    }
}
