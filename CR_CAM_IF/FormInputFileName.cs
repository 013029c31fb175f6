using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ZenneLin;

namespace CR_CAM_IF
{
    /// <summary>
    /// Asks for the name of a new settings file in the country-code folder. Closes with
    /// DialogResult.Yes and NewFileName set once a valid name is confirmed; otherwise Cancel.
    /// </summary>
    public class FormInputFileName : MioForm
    {
        private IContainer components = null;
        private Label label1;
        private Label label2;
        private Label lblCurrentFileName;
        private TextBox txtFileName;
        private Button btnCurrentFileName;
        private Button btnOK;
        private Button btnCancel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblCurrentFileName = new System.Windows.Forms.Label();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.btnCurrentFileName = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 24);
            this.label1.TabIndex = 0;
            this.label1.Text = "Current file";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCurrentFileName
            // 
            this.lblCurrentFileName.AutoEllipsis = true;
            this.lblCurrentFileName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCurrentFileName.Location = new System.Drawing.Point(128, 16);
            this.lblCurrentFileName.Name = "lblCurrentFileName";
            this.lblCurrentFileName.Size = new System.Drawing.Size(240, 24);
            this.lblCurrentFileName.TabIndex = 1;
            this.lblCurrentFileName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnCurrentFileName
            // 
            this.btnCurrentFileName.Location = new System.Drawing.Point(376, 14);
            this.btnCurrentFileName.Name = "btnCurrentFileName";
            this.btnCurrentFileName.Size = new System.Drawing.Size(100, 28);
            this.btnCurrentFileName.TabIndex = 4;
            this.btnCurrentFileName.Text = "Use current";
            this.btnCurrentFileName.UseVisualStyleBackColor = true;
            this.btnCurrentFileName.Click += new System.EventHandler(this.btnCurrentFileName_Click);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 54);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(110, 24);
            this.label2.TabIndex = 2;
            this.label2.Text = "New file name";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtFileName
            // 
            this.txtFileName.Location = new System.Drawing.Point(128, 54);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(348, 24);
            this.txtFileName.TabIndex = 3;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(250, 96);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(110, 36);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(366, 96);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(110, 36);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // FormInputFileName
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(490, 146);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblCurrentFileName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtFileName);
            this.Controls.Add(this.btnCurrentFileName);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = CR_CAM_IF.Properties.Resources.CR_CAM_IF;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormInputFileName";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Input File Name";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// The confirmed name, with its extension and without a folder. Set only when the dialog
        /// returns DialogResult.Yes.
        /// </summary>
        public string NewFileName;

        private string currentFileName;
        private string extension;
        private bool confirmOverwrite;

        /// <param name="currentFileName">Name of the file being edited; null or empty for a file never saved.</param>
        /// <param name="extension">Extension without the dot, added when the typed name lacks it.</param>
        /// <param name="suggestedFileName">Pre-filled name, e.g. the next free "NN.extension".</param>
        /// <param name="confirmOverwrite">
        /// The only caller saves right after and writes without asking, so true lets an existing
        /// file be chosen after a Yes to "overwrite?"; false refuses an existing name.
        /// </param>
        public FormInputFileName(string currentFileName, string extension, string suggestedFileName, bool confirmOverwrite)
        {
            InitializeComponent();

            this.currentFileName = currentFileName;
            this.extension = extension;
            this.confirmOverwrite = confirmOverwrite;

            lblCurrentFileName.Text = currentFileName;
            btnCurrentFileName.Enabled = !string.IsNullOrEmpty(currentFileName);
            txtFileName.Text = suggestedFileName;
            txtFileName.SelectAll();
        }

        private void btnCurrentFileName_Click(object sender, EventArgs e)
        {
            txtFileName.Text = currentFileName;
            txtFileName.Focus();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string name = txtFileName.Text.Trim();
            string suffix = "." + extension;
            if (!name.EndsWith(suffix, StringComparison.OrdinalIgnoreCase))
            {
                name += suffix;
            }

            if (name.Length == suffix.Length)
            {
                MessageBox.Show("Input a file name.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtFileName.Focus();
                return;
            }
            // The name is put after the folder as it is, so it must not carry a folder or a
            // character that Windows refuses in a file name.
            if (name.IndexOfAny("\\/:*?\"<>|".ToCharArray()) >= 0 || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                MessageBox.Show("A file name cannot contain any of these characters: \\ / : * ? \" < > |", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtFileName.Focus();
                return;
            }

            if (File.Exists(Program.clsMngApp.settingGroupFilesDir + "\\" + name))
            {
                if (!confirmOverwrite)
                {
                    MessageBox.Show("File already exists : " + name, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtFileName.Focus();
                    return;
                }
                if (MessageBox.Show("File already exists. Overwrite? : " + name, Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    txtFileName.Focus();
                    return;
                }
            }

            NewFileName = name;
            DialogResult = DialogResult.Yes;
        }
    }
}
