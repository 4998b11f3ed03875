/*
 * Collects a file path and an up/down choice in a modal dialog. The path can be typed in or filled
 * from buttonSelect's file dialog. buttonOK sets DialogResult to OK only when the trimmed path is
 * non-empty and names an existing file; otherwise it shows a message and keeps the form open.
 * After OK, callers read FileName, which is trimmed, and IsUp. buttonClose closes the form without
 * setting OK.
 */
#region
using System;
using System.ComponentModel;
using System.Windows.Forms;
#endregion

namespace RiverwayModel
{
    public class FormHEC : Form
    {
        private IContainer components;

        private Button buttonOK;

        private RadioButton radioButtonUp;

        private RadioButton radioButtonDown;

        private Button buttonSelect;

        private TextBox textBoxHEC;

        private Label label1;
        private Button buttonClose;

        public string FileName
        {
            get => textBoxHEC.Text.Trim();
        }

        public bool IsUp
        {
            // The two radio buttons share the form as their container, so exactly one is checked;
            // radioButtonUp starts checked, so IsUp defaults to true.
            get => radioButtonUp.Checked;
        }

        public FormHEC()
        {
            InitializeComponent();
        }

        private void buttonSelect_Click(object sender, EventArgs e)
        {
            using (var ofd = new OpenFileDialog())
            {
                ofd.Title = Resources.StringPool.GetString10();
                // Unlike FormFrame, choosing a file here does not close the form; the user must
                // still press OK to trigger validation.
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    textBoxHEC.Text = ofd.FileName;
                }
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Both checks use the trimmed text, the same value FileName returns, so "  a.dat "
            // passes when a.dat exists.
            if (textBoxHEC.Text.Trim() == string.Empty)
            {
                MessageBox.Show(Resources.StringPool.GetString11());
                return;
            }
            else if (!System.IO.File.Exists(textBoxHEC.Text.Trim()))
            {
                MessageBox.Show(Resources.StringPool.GetString12());
                return;
            }
            DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region
        private void InitializeComponent()
        {
            var resources = new global::System.ComponentModel.ComponentResourceManager(typeof(FormHEC));
            buttonOK = new Button();
            radioButtonUp = new RadioButton();
            radioButtonDown = new RadioButton();
            buttonSelect = new Button();
            textBoxHEC = new TextBox();
            label1 = new Label();
            buttonClose = new Button();
            SuspendLayout();
            // 
            // buttonOK
            // 
            buttonOK.Location = new System.Drawing.Point(279, 108);
            buttonOK.Margin = new Padding(4);
            buttonOK.Name = Resources.StringPool.GetString5();
            buttonOK.Size = new System.Drawing.Size(75, 35);
            buttonOK.TabIndex = 34;
            buttonOK.Text = Resources.StringPool.GetString13();
            buttonOK.UseVisualStyleBackColor = true;
            buttonOK.Click += buttonOK_Click;
            // 
            // radioButtonUp
            // 
            radioButtonUp.AutoSize = true;
            radioButtonUp.Checked = true;
            radioButtonUp.Location = new System.Drawing.Point(38, 77);
            radioButtonUp.Name = Resources.StringPool.GetString14();
            radioButtonUp.Size = new System.Drawing.Size(58, 19);
            radioButtonUp.TabIndex = 35;
            radioButtonUp.TabStop = true;
            radioButtonUp.Text = Resources.StringPool.GetString15();
            radioButtonUp.UseVisualStyleBackColor = true;
            // 
            // radioButtonDown
            // 
            radioButtonDown.AutoSize = true;
            radioButtonDown.Location = new System.Drawing.Point(129, 77);
            radioButtonDown.Name = Resources.StringPool.GetString16();
            radioButtonDown.Size = new System.Drawing.Size(58, 19);
            radioButtonDown.TabIndex = 36;
            radioButtonDown.Text = Resources.StringPool.GetString17();
            radioButtonDown.UseVisualStyleBackColor = true;
            // 
            // buttonSelect
            // 
            buttonSelect.Font = new System.Drawing.Font(Resources.StringPool.GetString18(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            buttonSelect.Location = new System.Drawing.Point(420, 24);
            buttonSelect.Name = Resources.StringPool.GetString19();
            buttonSelect.Size = new System.Drawing.Size(30, 25);
            buttonSelect.TabIndex = 39;
            buttonSelect.Text = Resources.StringPool.GetString20();
            buttonSelect.UseVisualStyleBackColor = true;
            buttonSelect.Click += buttonSelect_Click;
            // 
            // textBoxHEC
            // 
            textBoxHEC.Location = new System.Drawing.Point(108, 24);
            textBoxHEC.Name = Resources.StringPool.GetString21();
            textBoxHEC.Size = new System.Drawing.Size(297, 25);
            textBoxHEC.TabIndex = 38;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(35, 29);
            label1.Name = Resources.StringPool.GetString2();
            label1.Size = new System.Drawing.Size(67, 15);
            label1.TabIndex = 37;
            label1.Text = Resources.StringPool.GetString22();
            // 
            // buttonClose
            // 
            buttonClose.Location = new System.Drawing.Point(375, 108);
            buttonClose.Margin = new Padding(4);
            buttonClose.Name = Resources.StringPool.GetString23();
            buttonClose.Size = new System.Drawing.Size(75, 35);
            buttonClose.TabIndex = 40;
            buttonClose.Text = Resources.StringPool.GetString24();
            buttonClose.UseVisualStyleBackColor = true;
            buttonClose.Click += buttonClose_Click;
            // 
            // FormHEC
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            ClientSize = new System.Drawing.Size(490, 164);
            Controls.Add(buttonClose);
            Controls.Add(buttonSelect);
            Controls.Add(textBoxHEC);
            Controls.Add(label1);
            Controls.Add(radioButtonDown);
            Controls.Add(radioButtonUp);
            Controls.Add(buttonOK);
            Icon = (System.Drawing.Icon)resources.GetObject(Resources.StringPool.GetString7());
            MaximizeBox = false;
            MinimizeBox = false;
            Name = Resources.StringPool.GetString25();
            SizeGripStyle = SizeGripStyle.Hide;
            StartPosition = FormStartPosition.CenterScreen;
            Text = Resources.StringPool.GetString26();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
