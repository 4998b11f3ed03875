/*
 * Collects a surface name, an existing data folder and two numbers, DxValue and DyValue. The
 * folder can be typed in or filled from a folder browser. buttonOK checks four things in order: a
 * non-empty trimmed name, both numbers parsing, a non-empty trimmed path, and an existing folder.
 * It stops with a message at the first failure. Only when all pass does it copy the path and name
 * into the public fields and set DialogResult to OK. dataFolder and surfaceName stay null until
 * that happens.
 */
#region
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
#endregion

namespace RiverwayModel
{
    public class FormSurface : Form
    {
        private IContainer components;

        private Label label1;

        private TextBox textBoxPath;

        private Button buttonSelectPath;

        private Label label2;

        private TextBox textBoxY;

        private Label label6;

        private Label label7;

        private TextBox textBoxX;

        private Label label4;

        private Button buttonOK;

        private Label label8;

        private TextBox textBoxSurfaceName;

        public string dataFolder;

        public string surfaceName;

        /// <summary>
        /// Parsed from textBoxX; DyValue comes from textBoxY.
        /// </summary>
        public double DxValue;

        public double DyValue;

        public FormSurface()
        {
            InitializeComponent();
        }

        private void buttonSelectPath_Click(object sender, EventArgs e)
        {
            using (var fbd = new FolderBrowserDialog())
            {
                fbd.Description = Resources.StringPool.GetString42();
                if (fbd.ShowDialog() == DialogResult.OK)
                {
                    textBoxPath.Text = fbd.SelectedPath;
                }
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (textBoxSurfaceName.Text.Trim().Length <= 0)
            {
                MessageBox.Show(Resources.StringPool.GetString43());
                return;
            }
            // Any exception from either conversion is caught and reported with one message, for
            // example for "abc" or empty text.
            try
            {
                // These are assigned before the path checks, so if a later check fails the fields
                // already hold the parsed numbers, while dataFolder and surfaceName keep their
                // earlier values.
                DxValue = Convert.ToDouble(textBoxX.Text);
                DyValue = Convert.ToDouble(textBoxY.Text);
            }
            catch
            {
                MessageBox.Show(Resources.StringPool.GetString44());
                return;
            }
            if (textBoxPath.Text.Trim().Length <= 0)
            {
                MessageBox.Show(Resources.StringPool.GetString45());
                return;
            }
            if (!Directory.Exists(textBoxPath.Text))
            {
                MessageBox.Show(Resources.StringPool.GetString46());
                return;
            }
            dataFolder = textBoxPath.Text;
            // Stores the untrimmed text even though validation trimmed it, so " S1 " keeps its
            // spaces.
            surfaceName = textBoxSurfaceName.Text;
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
            var resources = new global::System.ComponentModel.ComponentResourceManager(typeof(FormSurface));
            label1 = new Label();
            textBoxPath = new TextBox();
            buttonSelectPath = new Button();
            label2 = new Label();
            textBoxY = new TextBox();
            label6 = new Label();
            label7 = new Label();
            textBoxX = new TextBox();
            label4 = new Label();
            buttonOK = new Button();
            label8 = new Label();
            textBoxSurfaceName = new TextBox();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(33, 66);
            label1.Name = Resources.StringPool.GetString2();
            label1.Size = new System.Drawing.Size(67, 15);
            label1.TabIndex = 0;
            label1.Text = Resources.StringPool.GetString22();
            // 
            // textBoxPath
            // 
            textBoxPath.Location = new System.Drawing.Point(106, 61);
            textBoxPath.Name = Resources.StringPool.GetString21();
            textBoxPath.Size = new System.Drawing.Size(224, 25);
            textBoxPath.TabIndex = 1;
            // 
            // buttonSelectPath
            // 
            buttonSelectPath.Font = new System.Drawing.Font(Resources.StringPool.GetString18(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            buttonSelectPath.Location = new System.Drawing.Point(336, 61);
            buttonSelectPath.Name = Resources.StringPool.GetString19();
            buttonSelectPath.Size = new System.Drawing.Size(30, 25);
            buttonSelectPath.TabIndex = 2;
            buttonSelectPath.Text = Resources.StringPool.GetString20();
            buttonSelectPath.UseVisualStyleBackColor = true;
            buttonSelectPath.Click += buttonSelectPath_Click;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(33, 105);
            label2.Name = Resources.StringPool.GetString47();
            label2.Size = new System.Drawing.Size(67, 15);
            label2.TabIndex = 3;
            label2.Text = Resources.StringPool.GetString48();
            // 
            // textBoxY
            // 
            textBoxY.Location = new System.Drawing.Point(106, 100);
            textBoxY.Name = Resources.StringPool.GetString49();
            textBoxY.Size = new System.Drawing.Size(63, 25);
            textBoxY.TabIndex = 5;
            textBoxY.Text = Resources.StringPool.GetString50();
            textBoxY.TextAlign = HorizontalAlignment.Right;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(175, 105);
            label6.Name = Resources.StringPool.GetString51();
            label6.Size = new System.Drawing.Size(22, 15);
            label6.TabIndex = 6;
            label6.Text = Resources.StringPool.GetString52();
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(175, 145);
            label7.Name = Resources.StringPool.GetString53();
            label7.Size = new System.Drawing.Size(22, 15);
            label7.TabIndex = 9;
            label7.Text = Resources.StringPool.GetString52();
            // 
            // textBoxX
            // 
            textBoxX.Location = new System.Drawing.Point(106, 140);
            textBoxX.Name = Resources.StringPool.GetString54();
            textBoxX.Size = new System.Drawing.Size(63, 25);
            textBoxX.TabIndex = 8;
            textBoxX.Text = Resources.StringPool.GetString50();
            textBoxX.TextAlign = HorizontalAlignment.Right;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(33, 145);
            label4.Name = Resources.StringPool.GetString55();
            label4.Size = new System.Drawing.Size(67, 15);
            label4.TabIndex = 7;
            label4.Text = Resources.StringPool.GetString56();
            // 
            // buttonOK
            // 
            buttonOK.Location = new System.Drawing.Point(231, 102);
            buttonOK.Name = Resources.StringPool.GetString57();
            buttonOK.Size = new System.Drawing.Size(75, 65);
            buttonOK.TabIndex = 10;
            buttonOK.Text = Resources.StringPool.GetString58();
            buttonOK.UseVisualStyleBackColor = true;
            buttonOK.Click += buttonOK_Click;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(33, 26);
            label8.Name = Resources.StringPool.GetString59();
            label8.Size = new System.Drawing.Size(67, 15);
            label8.TabIndex = 11;
            label8.Text = Resources.StringPool.GetString60();
            // 
            // textBoxSurfaceName
            // 
            textBoxSurfaceName.Location = new System.Drawing.Point(106, 21);
            textBoxSurfaceName.Name = Resources.StringPool.GetString61();
            textBoxSurfaceName.Size = new System.Drawing.Size(224, 25);
            textBoxSurfaceName.TabIndex = 12;
            textBoxSurfaceName.Text = Resources.StringPool.GetString62();
            // 
            // FormSurface
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            ClientSize = new System.Drawing.Size(396, 191);
            Controls.Add(textBoxSurfaceName);
            Controls.Add(label8);
            Controls.Add(buttonOK);
            Controls.Add(label7);
            Controls.Add(textBoxX);
            Controls.Add(label4);
            Controls.Add(label6);
            Controls.Add(textBoxY);
            Controls.Add(label2);
            Controls.Add(buttonSelectPath);
            Controls.Add(textBoxPath);
            Controls.Add(label1);
            Icon = (System.Drawing.Icon)resources.GetObject(Resources.StringPool.GetString7());
            MaximizeBox = false;
            MinimizeBox = false;
            Name = Resources.StringPool.GetString63();
            SizeGripStyle = SizeGripStyle.Hide;
            StartPosition = FormStartPosition.CenterScreen;
            Text = Resources.StringPool.GetString64();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
