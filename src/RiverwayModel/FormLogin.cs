/*
 * Offers two license actions. btnLogin asks for a save location and passes it to
 * LoginHelper.Apply, reporting failure or success in a message box. btnCheckLogin asks for an
 * existing file and stores the result of LoginHelper.CheckLoginLicense in the shared static
 * RiverwayCommands.IsLicensed. On success it writes a message to the active AutoCAD document's
 * editor and closes the form; on failure it shows a message and stays open. No DialogResult is
 * set, so the outcome is carried by IsLicensed.
 */
#region
using System;
using System.ComponentModel;
using System.Windows.Forms;
#endregion

namespace RiverwayModel
{
    public class FormLogin : Form
    {
        private IContainer components;

        private Button btnLogin;

        private Button btnCheckLogin;

        public FormLogin()
        {
            InitializeComponent();
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            using (var sfd = new SaveFileDialog())
            {
                sfd.Title = Resources.StringPool.GetString27();
                sfd.Filter = Resources.StringPool.GetString28();
                // Pre-fills a default file name so the user only has to choose a folder.
                sfd.FileName = Resources.StringPool.GetString29();
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    // The early return keeps the success message from appearing after a failed
                    // Apply.
                    if (!RiverwayHelper.LoginHelper.Apply(sfd.FileName))
                    {
                        MessageBox.Show(Resources.StringPool.GetString30());
                        return;
                    }


                    MessageBox.Show(Resources.StringPool.GetString31());
                }
            }
        }

        private void btnCheckLogin_Click(object sender, EventArgs e)
        {
            using (var ofd = new OpenFileDialog())
            {
                ofd.Title = Resources.StringPool.GetString32();
                ofd.Filter = Resources.StringPool.GetString33();
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    // The flag is overwritten on every check, so a failed check clears an earlier
                    // true value.
                    Riverway.Commands.RiverwayCommands.IsLicensed = RiverwayHelper.LoginHelper.CheckLoginLicense(ofd.FileName);

                    if (Riverway.Commands.RiverwayCommands.IsLicensed)
                    {
                        // Success is reported in the command-line editor rather than a message
                        // box, and the form closes straight after.
                        Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor
                            .WriteMessage(Resources.StringPool.GetString34());
                        Close();
                    }
                    else
                    {
                        MessageBox.Show(Resources.StringPool.GetString35());
                    }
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
            var resources = new global::System.ComponentModel.ComponentResourceManager(typeof(FormLogin));
            btnLogin = new Button();
            btnCheckLogin = new Button();
            SuspendLayout();
            // 
            // btnLogin
            // 
            btnLogin.Location = new System.Drawing.Point(90, 23);
            btnLogin.Margin = new Padding(4);
            btnLogin.Name = Resources.StringPool.GetString36();
            btnLogin.Size = new System.Drawing.Size(75, 35);
            btnLogin.TabIndex = 33;
            btnLogin.Text = Resources.StringPool.GetString37();
            btnLogin.UseVisualStyleBackColor = true;
            btnLogin.Click += btnLogin_Click;
            // 
            // btnCheckLogin
            // 
            btnCheckLogin.Location = new System.Drawing.Point(301, 23);
            btnCheckLogin.Margin = new Padding(4);
            btnCheckLogin.Name = Resources.StringPool.GetString38();
            btnCheckLogin.Size = new System.Drawing.Size(75, 35);
            btnCheckLogin.TabIndex = 34;
            btnCheckLogin.Text = Resources.StringPool.GetString39();
            btnCheckLogin.UseVisualStyleBackColor = true;
            btnCheckLogin.Click += btnCheckLogin_Click;
            // 
            // FormLogin
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            ClientSize = new System.Drawing.Size(476, 81);
            Controls.Add(btnCheckLogin);
            Controls.Add(btnLogin);
            Icon = (System.Drawing.Icon)resources.GetObject(Resources.StringPool.GetString7());
            MaximizeBox = false;
            MinimizeBox = false;
            Name = Resources.StringPool.GetString40();
            SizeGripStyle = SizeGripStyle.Hide;
            StartPosition = FormStartPosition.CenterParent;
            Text = Resources.StringPool.GetString41();
            ResumeLayout(false);
        }

        #endregion
    }
}
