/*
 * Collects the settings for cutting an alignment into plan pages. The constructor seeds the
 * station boxes and fills the layout list from the template file, and choosing a layout fills the
 * read-only page size boxes. The finish button parses every box into config and the range fields.
 * A failed check shows a message and returns with DialogResult unset, so config and the range
 * fields may hold partly parsed values; they are complete only after an OK result.
 */
using System;
using System.Windows.Forms;
using Resources;
using Riverway.Commands;

namespace RiverwayModel
{
	/// <summary>
	/// Dialog of the plan sheets: station range, page length, the template layout, title and
	/// scale. The caller reads the public fields only after DialogResult is OK. config keeps its
	/// lengths in page units, because the plan pages are drawn in a paper layout at scale 1.
	/// </summary>
	public class FormAlignmentView : System.Windows.Forms.Form
	{
        /// <summary>
        /// Read when the form is built, before the constructor body runs, so a later change to
        /// RiverwayCommands.SavedValue does not reach a dialog that is already open.
        /// </summary>
        public string dwtFile = RiverwayCommands.SavedValue;
        public PageSetting config;
        public string layoutName;
        /// <summary>
        /// The range fields are set only in btnFinish_Click, in parse order; a later parse failure
        /// leaves the earlier ones already overwritten.
        /// </summary>
        public double StartRange;
        public double EndRange;
        public double DrawingLength;
        // 0 above the viewport, 1 inside it, 2 no title, scale text or page marker.
        public int TitleLocation;

        public FormAlignmentView(double startStation, double endStation, double drawingLength)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Index 3 maps to ratio 1.0 in cmbOutput_ToNumber, as in FormSectionView.
            cmbOutput.SelectedIndex = 3;
            // The list uses DropDownList style, so the user can only pick another item and
            // TitleLocation stays between 0 and 2.
            cmbTitleLocation.SelectedIndex = 0;

            // "R" gives the stations back exactly, so the last page ends on the alignment.
            txtStartStation.Text = startStation.ToString("R");
            txtEndStation.Text = endStation.ToString("R");
            txtDrawingLength.Text = drawingLength.ToString();
            // Fills cmbTitle with the layouts of dwtFile; until one is picked, btnFinish_Click
            // stops at its first check.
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
            // With no layout the read-only size boxes hold no page size, so finishing is refused
            // before anything is parsed.
            if (cmbTitle.SelectedIndex < 0)
            {
                MessageBox.Show("要匹配对应的图框!");
                return;
            }

            // layoutName and a fresh config are set before parsing, so a failed parse still leaves
            // them replaced.
            layoutName = cmbTitle.Text;
            config = new PageSetting();
            config.title = txtProjectName.Text;
            try
            {
                StartRange = Convert.ToDouble(txtStartStation.Text);
                EndRange = Convert.ToDouble(txtEndStation.Text);
                DrawingLength = Convert.ToDouble(txtDrawingLength.Text);
                config.width = Convert.ToDouble(txtLayoutWidth.Text);
                config.height = Convert.ToDouble(txtLayoutHeight.Text);
                config.titleHeight = Convert.ToDouble(txtTextHeight.Text);
                config.ratioHeight = Convert.ToDouble(txtScaleHeight.Text);
                config.interval = Convert.ToDouble(txtInterval.Text);
            }
            catch (System.Exception)
            {
                MessageBox.Show("桩号、分幅长度、文字高度、间距须为数值！");
                return;
            }

            // No ScaleToModelSpace: the lengths stay in page units. The viewport's CustomScale is
            // 1 / config.scale, and the scale text shows config.scale × 1000.
            config.scale = FormSectionView.cmbOutput_ToNumber(cmbOutput.SelectedIndex);
            TitleLocation = cmbTitleLocation.SelectedIndex;
            // IsValid runs on page-unit values here; when it fails, the message asks for a
            // rectangle whose width and height are above zero.
            if (!config.IsValid())
            {
                MessageBox.Show("有效的出图范围为矩形范围，宽度和高度必须大于0！");
                return;
            }

            // This is the only place in the form that sets OK, and doing so closes the modal
            // dialog.
            this.DialogResult = DialogResult.OK;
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
        /// Designer layout of four group boxes and the finish button. The two page size boxes are
        /// read-only, so only the chosen layout can set them.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAlignmentView));
            this.grpLayout = new System.Windows.Forms.GroupBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.cmbTitle = new System.Windows.Forms.ComboBox();
            this.lblOutput = new System.Windows.Forms.Label();
            this.cmbOutput = new System.Windows.Forms.ComboBox();
            this.grpRange = new System.Windows.Forms.GroupBox();
            this.lblStartStation = new System.Windows.Forms.Label();
            this.txtStartStation = new System.Windows.Forms.TextBox();
            this.lblStartStationUnit = new System.Windows.Forms.Label();
            this.lblEndStation = new System.Windows.Forms.Label();
            this.txtEndStation = new System.Windows.Forms.TextBox();
            this.lblEndStationUnit = new System.Windows.Forms.Label();
            this.lblDrawingLength = new System.Windows.Forms.Label();
            this.txtDrawingLength = new System.Windows.Forms.TextBox();
            this.lblDrawingLengthUnit = new System.Windows.Forms.Label();
            this.grpTitle = new System.Windows.Forms.GroupBox();
            this.lblProjectName = new System.Windows.Forms.Label();
            this.txtProjectName = new System.Windows.Forms.TextBox();
            this.lblTextHeight = new System.Windows.Forms.Label();
            this.txtTextHeight = new System.Windows.Forms.TextBox();
            this.lblTextHeightUnit = new System.Windows.Forms.Label();
            this.lblScaleHeight = new System.Windows.Forms.Label();
            this.txtScaleHeight = new System.Windows.Forms.TextBox();
            this.lblScaleHeightUnit = new System.Windows.Forms.Label();
            this.lblTitleLocation = new System.Windows.Forms.Label();
            this.cmbTitleLocation = new System.Windows.Forms.ComboBox();
            this.grpPage = new System.Windows.Forms.GroupBox();
            this.lblLayoutWidth = new System.Windows.Forms.Label();
            this.txtLayoutWidth = new System.Windows.Forms.TextBox();
            this.lblLayoutWidthUnit = new System.Windows.Forms.Label();
            this.lblLayoutHeight = new System.Windows.Forms.Label();
            this.txtLayoutHeight = new System.Windows.Forms.TextBox();
            this.lblLayoutHeightUnit = new System.Windows.Forms.Label();
            this.lblInterval = new System.Windows.Forms.Label();
            this.txtInterval = new System.Windows.Forms.TextBox();
            this.lblIntervalUnit = new System.Windows.Forms.Label();
            this.btnFinish = new System.Windows.Forms.Button();
            this.grpLayout.SuspendLayout();
            this.grpRange.SuspendLayout();
            this.grpTitle.SuspendLayout();
            this.grpPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpLayout
            // 
            this.grpLayout.Controls.Add(this.lblTitle);
            this.grpLayout.Controls.Add(this.cmbTitle);
            this.grpLayout.Controls.Add(this.lblOutput);
            this.grpLayout.Controls.Add(this.cmbOutput);
            this.grpLayout.Location = new System.Drawing.Point(31, 21);
            this.grpLayout.Name = StringPool.GetString102();
            this.grpLayout.Size = new System.Drawing.Size(509, 83);
            this.grpLayout.TabIndex = 0;
            this.grpLayout.TabStop = false;
            this.grpLayout.Text = StringPool.GetString103();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(29, 37);
            this.lblTitle.Name = StringPool.GetString53();
            this.lblTitle.Size = new System.Drawing.Size(53, 15);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = StringPool.GetString116();
            // 
            // cmbTitle
            // 
            this.cmbTitle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTitle.FormattingEnabled = true;
            this.cmbTitle.Location = new System.Drawing.Point(92, 33);
            this.cmbTitle.Name = StringPool.GetString114();
            this.cmbTitle.Size = new System.Drawing.Size(192, 23);
            this.cmbTitle.TabIndex = 1;
            this.cmbTitle.SelectedIndexChanged += new System.EventHandler(this.cmbTitle_SelectedIndexChanged);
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
            // grpRange
            // 
            this.grpRange.Controls.Add(this.lblStartStation);
            this.grpRange.Controls.Add(this.txtStartStation);
            this.grpRange.Controls.Add(this.lblStartStationUnit);
            this.grpRange.Controls.Add(this.lblEndStation);
            this.grpRange.Controls.Add(this.txtEndStation);
            this.grpRange.Controls.Add(this.lblEndStationUnit);
            this.grpRange.Controls.Add(this.lblDrawingLength);
            this.grpRange.Controls.Add(this.txtDrawingLength);
            this.grpRange.Controls.Add(this.lblDrawingLengthUnit);
            this.grpRange.Location = new System.Drawing.Point(31, 120);
            this.grpRange.Name = "grpRange";
            this.grpRange.Size = new System.Drawing.Size(509, 123);
            this.grpRange.TabIndex = 1;
            this.grpRange.TabStop = false;
            this.grpRange.Text = "分幅范围";
            // 
            // lblStartStation
            // 
            this.lblStartStation.AutoSize = true;
            this.lblStartStation.Location = new System.Drawing.Point(31, 36);
            this.lblStartStation.Name = "lblStartStation";
            this.lblStartStation.Size = new System.Drawing.Size(67, 15);
            this.lblStartStation.TabIndex = 0;
            this.lblStartStation.Text = "起始桩号";
            // 
            // txtStartStation
            // 
            this.txtStartStation.Location = new System.Drawing.Point(104, 31);
            this.txtStartStation.Name = "txtStartStation";
            this.txtStartStation.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtStartStation.Size = new System.Drawing.Size(83, 25);
            this.txtStartStation.TabIndex = 1;
            this.txtStartStation.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblStartStationUnit
            // 
            this.lblStartStationUnit.AutoSize = true;
            this.lblStartStationUnit.Location = new System.Drawing.Point(193, 36);
            this.lblStartStationUnit.Name = "lblStartStationUnit";
            this.lblStartStationUnit.Size = new System.Drawing.Size(22, 15);
            this.lblStartStationUnit.TabIndex = 2;
            this.lblStartStationUnit.Text = "米";
            // 
            // lblEndStation
            // 
            this.lblEndStation.AutoSize = true;
            this.lblEndStation.Location = new System.Drawing.Point(281, 36);
            this.lblEndStation.Name = "lblEndStation";
            this.lblEndStation.Size = new System.Drawing.Size(67, 15);
            this.lblEndStation.TabIndex = 3;
            this.lblEndStation.Text = "终止桩号";
            // 
            // txtEndStation
            // 
            this.txtEndStation.Location = new System.Drawing.Point(354, 31);
            this.txtEndStation.Name = "txtEndStation";
            this.txtEndStation.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtEndStation.Size = new System.Drawing.Size(83, 25);
            this.txtEndStation.TabIndex = 4;
            this.txtEndStation.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblEndStationUnit
            // 
            this.lblEndStationUnit.AutoSize = true;
            this.lblEndStationUnit.Location = new System.Drawing.Point(443, 36);
            this.lblEndStationUnit.Name = "lblEndStationUnit";
            this.lblEndStationUnit.Size = new System.Drawing.Size(22, 15);
            this.lblEndStationUnit.TabIndex = 5;
            this.lblEndStationUnit.Text = "米";
            // 
            // lblDrawingLength
            // 
            this.lblDrawingLength.AutoSize = true;
            this.lblDrawingLength.Location = new System.Drawing.Point(31, 81);
            this.lblDrawingLength.Name = "lblDrawingLength";
            this.lblDrawingLength.Size = new System.Drawing.Size(67, 15);
            this.lblDrawingLength.TabIndex = 6;
            this.lblDrawingLength.Text = "分幅长度";
            // 
            // txtDrawingLength
            // 
            this.txtDrawingLength.Location = new System.Drawing.Point(104, 76);
            this.txtDrawingLength.Name = "txtDrawingLength";
            this.txtDrawingLength.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDrawingLength.Size = new System.Drawing.Size(83, 25);
            this.txtDrawingLength.TabIndex = 7;
            this.txtDrawingLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblDrawingLengthUnit
            // 
            this.lblDrawingLengthUnit.AutoSize = true;
            this.lblDrawingLengthUnit.Location = new System.Drawing.Point(193, 81);
            this.lblDrawingLengthUnit.Name = "lblDrawingLengthUnit";
            this.lblDrawingLengthUnit.Size = new System.Drawing.Size(22, 15);
            this.lblDrawingLengthUnit.TabIndex = 8;
            this.lblDrawingLengthUnit.Text = "米";
            // 
            // grpTitle
            // 
            this.grpTitle.Controls.Add(this.lblProjectName);
            this.grpTitle.Controls.Add(this.txtProjectName);
            this.grpTitle.Controls.Add(this.lblTextHeight);
            this.grpTitle.Controls.Add(this.txtTextHeight);
            this.grpTitle.Controls.Add(this.lblTextHeightUnit);
            this.grpTitle.Controls.Add(this.lblScaleHeight);
            this.grpTitle.Controls.Add(this.txtScaleHeight);
            this.grpTitle.Controls.Add(this.lblScaleHeightUnit);
            this.grpTitle.Controls.Add(this.lblTitleLocation);
            this.grpTitle.Controls.Add(this.cmbTitleLocation);
            this.grpTitle.Location = new System.Drawing.Point(31, 259);
            this.grpTitle.Name = StringPool.GetString82();
            this.grpTitle.Size = new System.Drawing.Size(509, 163);
            this.grpTitle.TabIndex = 2;
            this.grpTitle.TabStop = false;
            this.grpTitle.Text = StringPool.GetString83();
            // 
            // lblProjectName
            // 
            this.lblProjectName.AutoSize = true;
            this.lblProjectName.Location = new System.Drawing.Point(30, 36);
            this.lblProjectName.Name = StringPool.GetString107();
            this.lblProjectName.Size = new System.Drawing.Size(53, 15);
            this.lblProjectName.TabIndex = 0;
            this.lblProjectName.Text = StringPool.GetString129();
            // 
            // txtProjectName
            // 
            this.txtProjectName.Location = new System.Drawing.Point(104, 33);
            this.txtProjectName.Name = StringPool.GetString98();
            this.txtProjectName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtProjectName.Size = new System.Drawing.Size(371, 25);
            this.txtProjectName.TabIndex = 1;
            this.txtProjectName.Text = StringPool.GetString169();
            this.txtProjectName.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblTextHeight
            // 
            this.lblTextHeight.AutoSize = true;
            this.lblTextHeight.Location = new System.Drawing.Point(31, 81);
            this.lblTextHeight.Name = StringPool.GetString89();
            this.lblTextHeight.Size = new System.Drawing.Size(67, 15);
            this.lblTextHeight.TabIndex = 2;
            this.lblTextHeight.Text = StringPool.GetString101();
            // 
            // txtTextHeight
            // 
            this.txtTextHeight.Location = new System.Drawing.Point(104, 76);
            this.txtTextHeight.Name = StringPool.GetString94();
            this.txtTextHeight.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtTextHeight.Size = new System.Drawing.Size(83, 25);
            this.txtTextHeight.TabIndex = 3;
            this.txtTextHeight.Text = StringPool.GetString95();
            this.txtTextHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblTextHeightUnit
            // 
            this.lblTextHeightUnit.AutoSize = true;
            this.lblTextHeightUnit.Location = new System.Drawing.Point(193, 81);
            this.lblTextHeightUnit.Name = StringPool.GetString55();
            this.lblTextHeightUnit.Size = new System.Drawing.Size(37, 15);
            this.lblTextHeightUnit.TabIndex = 4;
            this.lblTextHeightUnit.Text = StringPool.GetString74();
            // 
            // lblScaleHeight
            // 
            this.lblScaleHeight.AutoSize = true;
            this.lblScaleHeight.Location = new System.Drawing.Point(266, 81);
            this.lblScaleHeight.Name = StringPool.GetString51();
            this.lblScaleHeight.Size = new System.Drawing.Size(82, 15);
            this.lblScaleHeight.TabIndex = 5;
            this.lblScaleHeight.Text = StringPool.GetString93();
            // 
            // txtScaleHeight
            // 
            this.txtScaleHeight.Location = new System.Drawing.Point(354, 76);
            this.txtScaleHeight.Name = StringPool.GetString91();
            this.txtScaleHeight.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtScaleHeight.Size = new System.Drawing.Size(83, 25);
            this.txtScaleHeight.TabIndex = 6;
            this.txtScaleHeight.Text = StringPool.GetString50();
            this.txtScaleHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblScaleHeightUnit
            // 
            this.lblScaleHeightUnit.AutoSize = true;
            this.lblScaleHeightUnit.Location = new System.Drawing.Point(443, 81);
            this.lblScaleHeightUnit.Name = StringPool.GetString59();
            this.lblScaleHeightUnit.Size = new System.Drawing.Size(37, 15);
            this.lblScaleHeightUnit.TabIndex = 7;
            this.lblScaleHeightUnit.Text = StringPool.GetString74();
            // 
            // lblTitleLocation
            // 
            this.lblTitleLocation.AutoSize = true;
            this.lblTitleLocation.Location = new System.Drawing.Point(31, 124);
            this.lblTitleLocation.Name = "lblTitleLocation";
            this.lblTitleLocation.Size = new System.Drawing.Size(67, 15);
            this.lblTitleLocation.TabIndex = 8;
            this.lblTitleLocation.Text = "标题位置";
            // 
            // cmbTitleLocation
            // 
            // The item index is TitleLocation: 0 above the viewport, 1 inside it, 2 none.
            this.cmbTitleLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTitleLocation.FormattingEnabled = true;
            this.cmbTitleLocation.Items.AddRange(new object[] {
            "视口上方",
            "视口内部",
            "不标注"});
            this.cmbTitleLocation.Location = new System.Drawing.Point(104, 120);
            this.cmbTitleLocation.Name = "cmbTitleLocation";
            this.cmbTitleLocation.Size = new System.Drawing.Size(133, 23);
            this.cmbTitleLocation.TabIndex = 9;
            // 
            // grpPage
            // 
            this.grpPage.Controls.Add(this.lblLayoutWidth);
            this.grpPage.Controls.Add(this.txtLayoutWidth);
            this.grpPage.Controls.Add(this.lblLayoutWidthUnit);
            this.grpPage.Controls.Add(this.lblLayoutHeight);
            this.grpPage.Controls.Add(this.txtLayoutHeight);
            this.grpPage.Controls.Add(this.lblLayoutHeightUnit);
            this.grpPage.Controls.Add(this.lblInterval);
            this.grpPage.Controls.Add(this.txtInterval);
            this.grpPage.Controls.Add(this.lblIntervalUnit);
            this.grpPage.Location = new System.Drawing.Point(31, 438);
            this.grpPage.Name = StringPool.GetString71();
            this.grpPage.Size = new System.Drawing.Size(509, 123);
            this.grpPage.TabIndex = 3;
            this.grpPage.TabStop = false;
            this.grpPage.Text = StringPool.GetString72();
            // 
            // lblLayoutWidth
            // 
            this.lblLayoutWidth.AutoSize = true;
            this.lblLayoutWidth.Location = new System.Drawing.Point(31, 36);
            this.lblLayoutWidth.Name = StringPool.GetString151();
            this.lblLayoutWidth.Size = new System.Drawing.Size(67, 15);
            this.lblLayoutWidth.TabIndex = 0;
            this.lblLayoutWidth.Text = StringPool.GetString81();
            // 
            // txtLayoutWidth
            // 
            this.txtLayoutWidth.Location = new System.Drawing.Point(104, 31);
            this.txtLayoutWidth.Name = StringPool.GetString79();
            this.txtLayoutWidth.ReadOnly = true;
            this.txtLayoutWidth.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtLayoutWidth.Size = new System.Drawing.Size(83, 25);
            this.txtLayoutWidth.TabIndex = 1;
            this.txtLayoutWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblLayoutWidthUnit
            // 
            this.lblLayoutWidthUnit.AutoSize = true;
            this.lblLayoutWidthUnit.Location = new System.Drawing.Point(193, 36);
            this.lblLayoutWidthUnit.Name = StringPool.GetString146();
            this.lblLayoutWidthUnit.Size = new System.Drawing.Size(37, 15);
            this.lblLayoutWidthUnit.TabIndex = 2;
            this.lblLayoutWidthUnit.Text = StringPool.GetString74();
            // 
            // lblLayoutHeight
            // 
            this.lblLayoutHeight.AutoSize = true;
            this.lblLayoutHeight.Location = new System.Drawing.Point(281, 36);
            this.lblLayoutHeight.Name = StringPool.GetString76();
            this.lblLayoutHeight.Size = new System.Drawing.Size(67, 15);
            this.lblLayoutHeight.TabIndex = 3;
            this.lblLayoutHeight.Text = StringPool.GetString77();
            // 
            // txtLayoutHeight
            // 
            this.txtLayoutHeight.Location = new System.Drawing.Point(354, 31);
            this.txtLayoutHeight.Name = StringPool.GetString75();
            this.txtLayoutHeight.ReadOnly = true;
            this.txtLayoutHeight.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtLayoutHeight.Size = new System.Drawing.Size(83, 25);
            this.txtLayoutHeight.TabIndex = 4;
            this.txtLayoutHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblLayoutHeightUnit
            // 
            this.lblLayoutHeightUnit.AutoSize = true;
            this.lblLayoutHeightUnit.Location = new System.Drawing.Point(443, 36);
            this.lblLayoutHeightUnit.Name = StringPool.GetString73();
            this.lblLayoutHeightUnit.Size = new System.Drawing.Size(37, 15);
            this.lblLayoutHeightUnit.TabIndex = 5;
            this.lblLayoutHeightUnit.Text = StringPool.GetString74();
            // 
            // lblInterval
            // 
            this.lblInterval.AutoSize = true;
            this.lblInterval.Location = new System.Drawing.Point(31, 81);
            this.lblInterval.Name = StringPool.GetString131();
            this.lblInterval.Size = new System.Drawing.Size(68, 15);
            this.lblInterval.TabIndex = 6;
            this.lblInterval.Text = StringPool.GetString172();
            // 
            // txtInterval
            // 
            this.txtInterval.Location = new System.Drawing.Point(104, 76);
            this.txtInterval.Name = StringPool.GetString171();
            this.txtInterval.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtInterval.Size = new System.Drawing.Size(83, 25);
            this.txtInterval.TabIndex = 7;
            this.txtInterval.Text = StringPool.GetString50();
            this.txtInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblIntervalUnit
            // 
            this.lblIntervalUnit.AutoSize = true;
            this.lblIntervalUnit.Location = new System.Drawing.Point(193, 81);
            this.lblIntervalUnit.Name = StringPool.GetString134();
            this.lblIntervalUnit.Size = new System.Drawing.Size(37, 15);
            this.lblIntervalUnit.TabIndex = 8;
            this.lblIntervalUnit.Text = StringPool.GetString74();
            // 
            // btnFinish
            // 
            this.btnFinish.Location = new System.Drawing.Point(240, 580);
            this.btnFinish.Name = StringPool.GetString170();
            this.btnFinish.Size = new System.Drawing.Size(75, 35);
            this.btnFinish.TabIndex = 4;
            this.btnFinish.Text = StringPool.GetString123();
            this.btnFinish.UseVisualStyleBackColor = true;
            this.btnFinish.Click += new System.EventHandler(this.btnFinish_Click);
            // 
            // FormAlignmentView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(579, 635);
            this.Controls.Add(this.grpLayout);
            this.Controls.Add(this.grpRange);
            this.Controls.Add(this.grpTitle);
            this.Controls.Add(this.grpPage);
            this.Controls.Add(this.btnFinish);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringPool.GetString7())));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAlignmentView";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "平面分幅出图";
            this.grpLayout.ResumeLayout(false);
            this.grpLayout.PerformLayout();
            this.grpRange.ResumeLayout(false);
            this.grpRange.PerformLayout();
            this.grpTitle.ResumeLayout(false);
            this.grpTitle.PerformLayout();
            this.grpPage.ResumeLayout(false);
            this.grpPage.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox grpLayout;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.ComboBox cmbTitle;
        private System.Windows.Forms.Label lblOutput;
        private System.Windows.Forms.ComboBox cmbOutput;
        private System.Windows.Forms.GroupBox grpRange;
        private System.Windows.Forms.Label lblStartStation;
        private System.Windows.Forms.TextBox txtStartStation;
        private System.Windows.Forms.Label lblStartStationUnit;
        private System.Windows.Forms.Label lblEndStation;
        private System.Windows.Forms.TextBox txtEndStation;
        private System.Windows.Forms.Label lblEndStationUnit;
        private System.Windows.Forms.Label lblDrawingLength;
        private System.Windows.Forms.TextBox txtDrawingLength;
        private System.Windows.Forms.Label lblDrawingLengthUnit;
        private System.Windows.Forms.GroupBox grpTitle;
        private System.Windows.Forms.Label lblProjectName;
        private System.Windows.Forms.TextBox txtProjectName;
        private System.Windows.Forms.Label lblTextHeight;
        private System.Windows.Forms.TextBox txtTextHeight;
        private System.Windows.Forms.Label lblTextHeightUnit;
        private System.Windows.Forms.Label lblScaleHeight;
        private System.Windows.Forms.TextBox txtScaleHeight;
        private System.Windows.Forms.Label lblScaleHeightUnit;
        private System.Windows.Forms.Label lblTitleLocation;
        private System.Windows.Forms.ComboBox cmbTitleLocation;
        private System.Windows.Forms.GroupBox grpPage;
        private System.Windows.Forms.Label lblLayoutWidth;
        private System.Windows.Forms.TextBox txtLayoutWidth;
        private System.Windows.Forms.Label lblLayoutWidthUnit;
        private System.Windows.Forms.Label lblLayoutHeight;
        private System.Windows.Forms.TextBox txtLayoutHeight;
        private System.Windows.Forms.Label lblLayoutHeightUnit;
        private System.Windows.Forms.Label lblInterval;
        private System.Windows.Forms.TextBox txtInterval;
        private System.Windows.Forms.Label lblIntervalUnit;
        private System.Windows.Forms.Button btnFinish;
    }
}
