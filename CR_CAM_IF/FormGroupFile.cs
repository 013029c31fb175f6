using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ZenneLin;
using WeldaRa;

namespace CR_CAM_IF
{
    /// <summary>
    /// File dialog of the main window: selects the group file that names the sequence and the
    /// parameter file, and opens the sequence editor behind the password.
    /// </summary>
    public class FormGroupFile : MioForm
    {
        private IContainer components = null;
        private GroupBox groupBox1;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label lblGroupFile;
        private Label lblSequenceFile;
        private Label lblParameterFile;
        private GroupBox groupBox2;
        private ListBox lstGroupFile;
        private Button btnSelect;
        private Button btnEditSequence;
        private Button btnClose;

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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblGroupFile = new System.Windows.Forms.Label();
            this.lblSequenceFile = new System.Windows.Forms.Label();
            this.lblParameterFile = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lstGroupFile = new System.Windows.Forms.ListBox();
            this.btnSelect = new System.Windows.Forms.Button();
            this.btnEditSequence = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.lblGroupFile);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.lblSequenceFile);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.lblParameterFile);
            this.groupBox1.Location = new System.Drawing.Point(12, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(420, 118);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Current Setting File";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 24);
            this.label1.Text = "Group";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblGroupFile
            // 
            this.lblGroupFile.AutoEllipsis = true;
            this.lblGroupFile.BackColor = System.Drawing.Color.White;
            this.lblGroupFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblGroupFile.Location = new System.Drawing.Point(112, 22);
            this.lblGroupFile.Name = "lblGroupFile";
            this.lblGroupFile.Size = new System.Drawing.Size(294, 24);
            this.lblGroupFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 52);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 24);
            this.label2.Text = "Sequence";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSequenceFile
            // 
            this.lblSequenceFile.AutoEllipsis = true;
            this.lblSequenceFile.BackColor = System.Drawing.Color.White;
            this.lblSequenceFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSequenceFile.Location = new System.Drawing.Point(112, 52);
            this.lblSequenceFile.Name = "lblSequenceFile";
            this.lblSequenceFile.Size = new System.Drawing.Size(294, 24);
            this.lblSequenceFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 82);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 24);
            this.label3.Text = "Parameter";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblParameterFile
            // 
            this.lblParameterFile.AutoEllipsis = true;
            this.lblParameterFile.BackColor = System.Drawing.Color.White;
            this.lblParameterFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblParameterFile.Location = new System.Drawing.Point(112, 82);
            this.lblParameterFile.Name = "lblParameterFile";
            this.lblParameterFile.Size = new System.Drawing.Size(294, 24);
            this.lblParameterFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lstGroupFile);
            this.groupBox2.Location = new System.Drawing.Point(12, 134);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(420, 214);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Group File";
            // 
            // lstGroupFile
            // 
            this.lstGroupFile.IntegralHeight = false;
            this.lstGroupFile.Location = new System.Drawing.Point(12, 22);
            this.lstGroupFile.Name = "lstGroupFile";
            this.lstGroupFile.Size = new System.Drawing.Size(394, 180);
            this.lstGroupFile.TabIndex = 0;
            this.lstGroupFile.DoubleClick += new System.EventHandler(this.btnSelect_Click);
            // 
            // btnSelect
            // 
            this.btnSelect.Location = new System.Drawing.Point(444, 142);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(130, 40);
            this.btnSelect.TabIndex = 2;
            this.btnSelect.Text = "Select";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // btnEditSequence
            // 
            this.btnEditSequence.Location = new System.Drawing.Point(444, 16);
            this.btnEditSequence.Name = "btnEditSequence";
            this.btnEditSequence.Size = new System.Drawing.Size(130, 40);
            this.btnEditSequence.TabIndex = 3;
            this.btnEditSequence.Text = "Edit Sequence";
            this.btnEditSequence.UseVisualStyleBackColor = true;
            this.btnEditSequence.Click += new System.EventHandler(this.btnEditSequence_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(444, 308);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(130, 40);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // FormGroupFile
            // 
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(586, 360);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.btnEditSequence);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = CR_CAM_IF.Properties.Resources.CR_CAM_IF;
            this.MaximizeBox = false;
            this.Name = "FormGroupFile";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "File";
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public FormGroupFile()
        {
            InitializeComponent();

            // Every group file of the country-code folder, by name.
            string[] paths = Directory.GetFiles(Program.clsMngApp.settingGroupFilesDir, "*." + Program.clsMngApp.extensionGroup);
            Array.Sort(paths, StringComparer.OrdinalIgnoreCase);
            foreach (string path in paths)
            {
                lstGroupFile.Items.Add(Path.GetFileName(path));
            }
            lstGroupFile.SelectedItem = Program.clsMngApp.application.LastGroupName.get();

            showCurrentFiles();
        }

        private void showCurrentFiles()
        {
            lblGroupFile.Text = Program.clsMngApp.application.LastGroupName.get();
            lblSequenceFile.Text = Program.clsMng.sequence.fileName;
            lblParameterFile.Text = Program.clsMng.parameter.fileName;
        }

        /// <summary>
        /// Loads the chosen group with its sequence and parameter files and stores it as the
        /// group of the next start.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            string name = lstGroupFile.SelectedItem as string;
            if (name == null)
            {
                return;
            }

            SettingGroupCR_CAM_IF group;
            try
            {
                group = Program.clsMng.read<SettingGroupCR_CAM_IF>(Program.clsMngApp.settingGroupFilesDir + "\\" + name);
            }
            catch (Exception ex)
            {
                Program.clsSysLogger.Write(ex.Message);
                MessageBox.Show("Group File Read Error : " + name, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            group.fileName = name;

            string previousSequenceFile = Program.clsMng.sequence.fileName;
            Program.clsMng.group = group;
            Program.clsMng.LoadSequence();
            Program.clsMng.LoadParameter();

            SettingApplicationCR_CAM_IF application = Program.clsMngApp.application;
            application.LastGroupName.set(name);
            if (application.ClearSetting == SettingApplicationCR_CAM_IF.CLEAR_SETTING.CLEAR_WHEN_CHANGE_SEQ_FILE
            && previousSequenceFile != Program.clsMng.sequence.fileName)
            {
                application.ExecuteTestCount = new SettingApplicationCR_CAM_IF.TestCount();
            }
            application.CRC = application.calcCrc();
            Program.clsMngApp.write<SettingApplicationCR_CAM_IF>(Program.clsMngApp.settingApplicationFilePath, application);

            showCurrentFiles();
        }

        /// <summary>
        /// Edits the sequence file of the current group. The editor gets a copy read from disk,
        /// because it writes its controls into the object it is given even when the user
        /// discards; the active sequence is reloaded from disk afterwards.
        /// </summary>
        private void btnEditSequence_Click(object sender, EventArgs e)
        {
            FormPassword frmPassword = new FormPassword();
            frmPassword.ShowDialog();
            bool isPasswordOK = frmPassword.IsPasswordOK;
            frmPassword.Dispose();
            if (!isPasswordOK)
            {
                MessageBox.Show("Password is incorrect.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            SettingSequenceCR_CAM_IF copy;
            string file = Program.clsMng.SelectFile(Program.clsMng.group.fileSequence);
            try
            {
                if (file != "")
                {
                    copy = Program.clsMng.read<SettingSequenceCR_CAM_IF>(Program.clsMngApp.settingGroupFilesDir + "\\" + file);
                    copy.fileName = file;
                }
                else
                {
                    // No sequence file yet: the editor starts empty and can only save as new.
                    copy = new SettingSequenceCR_CAM_IF();
                }
            }
            catch (Exception ex)
            {
                Program.clsSysLogger.Write(ex.Message);
                MessageBox.Show("Sequence File Read Error : " + file, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            FormSequence frmSequence = new FormSequence(copy);
            frmSequence.ShowDialog();
            frmSequence.Dispose();

            Program.clsMng.LoadSequence();
            showCurrentFiles();
        }
    }
}
