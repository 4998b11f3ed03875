/*
 * Shows a modal dialog that lets the user pick one model file and exposes the chosen path through
 * fileName. The constructor pre-fills the read-only text box from the shared
 * RiverwayCommands.SavedValue when it is non-null. Picking a file fills the box and sets
 * DialogResult to OK, which closes the modal form; cancelling the file dialog leaves the form
 * open.
 */
#region
using System;
using System.ComponentModel;
using System.Windows.Forms;
#endregion

namespace RiverwayModel
{
    public class FormFrame : Form
    {
        private IContainer components;
        private Label label1;

        private TextBox textBoxModelFilePath;

        private Button buttonBrowse;

        public string fileName
        {
            // Reads the read-only text box directly, so it returns the pre-filled SavedValue if
            // the user never browsed.
            get => textBoxModelFilePath.Text;
        }

        public FormFrame()
        {
            InitializeComponent();
            if (Riverway.Commands.RiverwayCommands.SavedValue != null)
            {
                textBoxModelFilePath.Text = Riverway.Commands.RiverwayCommands.SavedValue;
            }
        }

        //浏览按钮事件
        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            using (var ofd = new OpenFileDialog())
            {
                ofd.Title = Resources.StringPool.GetString0();
                ofd.Filter = Resources.StringPool.GetString1();
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    textBoxModelFilePath.Text = ofd.FileName;
                    // Only reached when a file was chosen, so the form never closes with OK and an
                    // unchanged path.
                    DialogResult = DialogResult.OK;
                }
            }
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
            var resources = new global::System.ComponentModel.ComponentResourceManager(typeof(FormFrame));
            label1 = new Label();
            textBoxModelFilePath = new TextBox();
            buttonBrowse = new Button();
            SuspendLayout();
            //
            // label1
            //
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(27, 20);
            label1.Name = Resources.StringPool.GetString2();
            label1.Size = new System.Drawing.Size(67, 15);
            label1.TabIndex = 0;
            label1.Text = Resources.StringPool.GetString3();
            //
            // textBoxModelFilePath
            //
            textBoxModelFilePath.Location = new System.Drawing.Point(101, 15);
            textBoxModelFilePath.Name = Resources.StringPool.GetString4();
            textBoxModelFilePath.ReadOnly = true;
            textBoxModelFilePath.Size = new System.Drawing.Size(355, 25);
            textBoxModelFilePath.TabIndex = 34;
            //
            // buttonBrowse
            //
            buttonBrowse.Location = new System.Drawing.Point(210, 58);
            buttonBrowse.Margin = new Padding(4);
            buttonBrowse.Name = Resources.StringPool.GetString5();
            buttonBrowse.Size = new System.Drawing.Size(75, 35);
            buttonBrowse.TabIndex = 33;
            buttonBrowse.Text = Resources.StringPool.GetString6();
            buttonBrowse.UseVisualStyleBackColor = true;
            buttonBrowse.Click += buttonBrowse_Click;
            //
            // FormFrame
            //
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            ClientSize = new System.Drawing.Size(498, 111);
            Controls.Add(buttonBrowse);
            Controls.Add(textBoxModelFilePath);
            Controls.Add(label1);
            Icon = (global::System.Drawing.Icon)resources.GetObject(Resources.StringPool.GetString7());
            MaximizeBox = false;
            MinimizeBox = false;
            Name = Resources.StringPool.GetString8();
            SizeGripStyle = SizeGripStyle.Hide;
            StartPosition = FormStartPosition.CenterParent;
            Text = Resources.StringPool.GetString9();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
