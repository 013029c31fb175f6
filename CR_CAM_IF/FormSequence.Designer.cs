using System.Drawing;
using System.Windows.Forms;

namespace CR_CAM_IF
{
    partial class FormSequence
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Three framed columns, Result, InterFace and Camera, each headed by its ALL box; the
        /// Camera column holds one sub-column per camera (IN, OUT (L), OUT (R)). The test-mode
        /// radios share groupBox2 so that they exclude each other.
        /// </summary>
        private void InitializeComponent()
        {
            const int ROW = 26;

            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rdoTestModeLine = new System.Windows.Forms.RadioButton();
            this.rdoTestModeQC_CHART = new System.Windows.Forms.RadioButton();
            this.rdoTestModeQC_WHITE = new System.Windows.Forms.RadioButton();
            this.rdoTestModeREGISTRY = new System.Windows.Forms.RadioButton();
            this.label83 = new System.Windows.Forms.Label();
            this.lblFileName = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.btnSaveFile = new System.Windows.Forms.Button();
            this.btnOverWriteFile = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();

            this.chkInspection_Result_ALL = new System.Windows.Forms.CheckBox();
            this.chkInspection_Result_ScanSerialNumber = new System.Windows.Forms.CheckBox();
            this.chkInspection_Result_CheckDUTConnection = new System.Windows.Forms.CheckBox();
            this.chkInspection_Result_CheckIRNOPConnection = new System.Windows.Forms.CheckBox();
            this.chkInspection_Result_GetModuleInfo = new System.Windows.Forms.CheckBox();
            this.chkInspection_Result_WriteSerialNumber = new System.Windows.Forms.CheckBox();
            this.chkInspection_Result_WriteInspectionLogStart = new System.Windows.Forms.CheckBox();
            this.chkInspection_Result_VisualInspect = new System.Windows.Forms.CheckBox();
            this.chkInspection_Result_WriteInspectionLogOKNG = new System.Windows.Forms.CheckBox();

            this.chkInspection_InterFace_ALL = new System.Windows.Forms.CheckBox();
            this.chkInspection_InterFace_CheckBattery = new System.Windows.Forms.CheckBox();
            this.chkInspection_InterFace_WaitHandling = new System.Windows.Forms.CheckBox();
            this.chkInspection_InterFace_CheckHeadphoneR = new System.Windows.Forms.CheckBox();
            this.chkInspection_InterFace_CheckHeadphoneL = new System.Windows.Forms.CheckBox();
            this.chkInspection_InterFace_CheckMic = new System.Windows.Forms.CheckBox();
            this.chkInspection_InterFace_RegistryInspectionItems = new System.Windows.Forms.CheckBox();
            this.chkInspection_InterFace_CheckIR = new System.Windows.Forms.CheckBox();
            this.chkInspection_InterFace_CheckFANG = new System.Windows.Forms.CheckBox();

            this.chkInspection_Camera_ALL = new System.Windows.Forms.CheckBox();
            this.chkInspection_Camera_IN_ALL = new System.Windows.Forms.CheckBox();
            this.chkInspection_Camera_IN_GetTestImageWHITE = new System.Windows.Forms.CheckBox();
            this.chkInspection_Camera_IN_GetTestImageCHART = new System.Windows.Forms.CheckBox();
            this.chkInspection_Camera_IN_CheckStain = new System.Windows.Forms.CheckBox();
            this.chkInspection_Camera_IN_CheckOpticalAxisGaps = new System.Windows.Forms.CheckBox();
            this.chkInspection_Camera_IN_CheckResolution = new System.Windows.Forms.CheckBox();
            this.chkInspection_Camera_IN_CheckColor = new System.Windows.Forms.CheckBox();
            this.chkInspection_Camera_IN_DeleteTestImage = new System.Windows.Forms.CheckBox();
            this.chkInspection_Camera_OL_ALL = new System.Windows.Forms.CheckBox();
            this.chkInspection_Camera_OL_GetTestImageWHITE = new System.Windows.Forms.CheckBox();
            this.chkInspection_Camera_OL_GetTestImageCHART = new System.Windows.Forms.CheckBox();
            this.chkInspection_Camera_OL_CheckStain = new System.Windows.Forms.CheckBox();
            this.chkInspection_Camera_OL_CheckOpticalAxisGaps = new System.Windows.Forms.CheckBox();
            this.chkInspection_Camera_OL_CheckResolution = new System.Windows.Forms.CheckBox();
            this.chkInspection_Camera_OL_CheckColor = new System.Windows.Forms.CheckBox();
            this.chkInspection_Camera_OL_DeleteTestImage = new System.Windows.Forms.CheckBox();
            this.chkInspection_Camera_OR_ALL = new System.Windows.Forms.CheckBox();
            this.chkInspection_Camera_OR_GetTestImageWHITE = new System.Windows.Forms.CheckBox();
            this.chkInspection_Camera_OR_GetTestImageCHART = new System.Windows.Forms.CheckBox();
            this.chkInspection_Camera_OR_CheckStain = new System.Windows.Forms.CheckBox();
            this.chkInspection_Camera_OR_CheckOpticalAxisGaps = new System.Windows.Forms.CheckBox();
            this.chkInspection_Camera_OR_CheckResolution = new System.Windows.Forms.CheckBox();
            this.chkInspection_Camera_OR_CheckColor = new System.Windows.Forms.CheckBox();
            this.chkInspection_Camera_OR_DeleteTestImage = new System.Windows.Forms.CheckBox();
            this.chkInspection_Camera_CalibrateParallax = new System.Windows.Forms.CheckBox();

            this.groupBox2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel9.SuspendLayout();
            this.SuspendLayout();

            // Places one column of step boxes under its ALL box, one row each.
            void placeColumn(Control parent, CheckBox all, string allText, CheckBox[] boxes, string[] texts, int width)
            {
                all.Font = new Font(this.Font, FontStyle.Bold);
                all.Location = new Point(8, 6);
                all.Size = new Size(width, ROW - 4);
                all.Text = allText;
                all.UseVisualStyleBackColor = true;
                parent.Controls.Add(all);
                for (int i = 0; i < boxes.Length; i++)
                {
                    boxes[i].Location = new Point(8, 6 + (i + 1) * ROW);
                    boxes[i].Size = new Size(width, ROW - 4);
                    boxes[i].Text = texts[i];
                    boxes[i].UseVisualStyleBackColor = true;
                    parent.Controls.Add(boxes[i]);
                }
            }

            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rdoTestModeLine);
            this.groupBox2.Controls.Add(this.rdoTestModeQC_CHART);
            this.groupBox2.Controls.Add(this.rdoTestModeQC_WHITE);
            this.groupBox2.Controls.Add(this.rdoTestModeREGISTRY);
            this.groupBox2.Location = new System.Drawing.Point(12, 8);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(520, 52);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Test Mode";
            RadioButton[] modes = { this.rdoTestModeLine, this.rdoTestModeQC_CHART, this.rdoTestModeQC_WHITE, this.rdoTestModeREGISTRY };
            string[] modeTexts = { "LINE", "QC CHART", "QC WHITE", "REGISTRY" };
            for (int i = 0; i < modes.Length; i++)
            {
                modes[i].Location = new System.Drawing.Point(14 + i * 125, 20);
                modes[i].Size = new System.Drawing.Size(115, 24);
                modes[i].Text = modeTexts[i];
                modes[i].UseVisualStyleBackColor = true;
                modes[i].CheckedChanged += new System.EventHandler(this.rdoTestMode_CheckedChanged);
            }
            // 
            // label83, lblFileName
            // 
            this.label83.Location = new System.Drawing.Point(550, 30);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(80, 24);
            this.label83.Text = "File Name";
            this.label83.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblFileName.AutoEllipsis = true;
            this.lblFileName.BackColor = System.Drawing.Color.White;
            this.lblFileName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFileName.Location = new System.Drawing.Point(632, 30);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(300, 24);
            this.lblFileName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel3 : Result
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Location = new System.Drawing.Point(12, 72);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(240, 10 * ROW + 16);
            placeColumn(this.panel3, this.chkInspection_Result_ALL, "Result ALL",
                new CheckBox[] {
                    this.chkInspection_Result_ScanSerialNumber,
                    this.chkInspection_Result_CheckDUTConnection,
                    this.chkInspection_Result_CheckIRNOPConnection,
                    this.chkInspection_Result_GetModuleInfo,
                    this.chkInspection_Result_WriteSerialNumber,
                    this.chkInspection_Result_WriteInspectionLogStart,
                    this.chkInspection_Result_VisualInspect,
                    this.chkInspection_Result_WriteInspectionLogOKNG },
                new string[] {
                    "Scan Serial Number",
                    "Check DUT Connection",
                    "Check IRNOP Connection",
                    "Get Module Info",
                    "Write Serial Number",
                    "Write Inspection Log Start",
                    "Visual Inspect",
                    "Write Inspection Log OK/NG" },
                222);
            this.chkInspection_Result_ALL.CheckedChanged += new System.EventHandler(this.chkInspection_Result_ALL_CheckedChanged);
            this.chkInspection_Result_ScanSerialNumber.CheckedChanged += new System.EventHandler(this.chkInspection_Result_ScanSerialNumber_CheckedChanged);
            // 
            // panel4 : InterFace
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Location = new System.Drawing.Point(262, 72);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(240, 10 * ROW + 16);
            placeColumn(this.panel4, this.chkInspection_InterFace_ALL, "InterFace ALL",
                new CheckBox[] {
                    this.chkInspection_InterFace_CheckBattery,
                    this.chkInspection_InterFace_WaitHandling,
                    this.chkInspection_InterFace_CheckHeadphoneR,
                    this.chkInspection_InterFace_CheckHeadphoneL,
                    this.chkInspection_InterFace_CheckMic,
                    this.chkInspection_InterFace_RegistryInspectionItems,
                    this.chkInspection_InterFace_CheckIR,
                    this.chkInspection_InterFace_CheckFANG },
                new string[] {
                    "Check Battery",
                    "Wait Handling",
                    "Check Headphone R",
                    "Check Headphone L",
                    "Check Mic",
                    "Registry Inspection Items",
                    "Check IR",
                    "Check FANG" },
                222);
            this.chkInspection_InterFace_ALL.CheckedChanged += new System.EventHandler(this.chkInspection_InterFace_ALL_CheckedChanged);
            // 
            // panel6 : Camera, with panel7 (IN), panel8 (OUT (L)), panel9 (OUT (R))
            // 
            this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel6.Controls.Add(this.panel7);
            this.panel6.Controls.Add(this.panel8);
            this.panel6.Controls.Add(this.panel9);
            this.panel6.Location = new System.Drawing.Point(512, 72);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(690, 10 * ROW + 16);
            this.chkInspection_Camera_ALL.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
            this.chkInspection_Camera_ALL.Location = new System.Drawing.Point(8, 6);
            this.chkInspection_Camera_ALL.Size = new System.Drawing.Size(222, ROW - 4);
            this.chkInspection_Camera_ALL.Text = "Camera ALL";
            this.chkInspection_Camera_ALL.UseVisualStyleBackColor = true;
            this.chkInspection_Camera_ALL.CheckedChanged += new System.EventHandler(this.chkInspection_Camera_ALL_CheckedChanged);
            this.panel6.Controls.Add(this.chkInspection_Camera_ALL);
            string[] cameraTexts = {
                "Get Test Image WHITE",
                "Get Test Image CHART",
                "Check Stain",
                "Check Optical Axis Gaps",
                "Check Resolution",
                "Check Color",
                "Delete Test Image",
                "Calibrate Parallax" };
            Panel[] cameraPanels = { this.panel7, this.panel8, this.panel9 };
            for (int i = 0; i < cameraPanels.Length; i++)
            {
                cameraPanels[i].Location = new System.Drawing.Point(4 + i * 227, ROW + 4);
                cameraPanels[i].Size = new System.Drawing.Size(225, 9 * ROW + 6);
            }
            this.panel7.Name = "panel7";
            this.panel8.Name = "panel8";
            this.panel9.Name = "panel9";
            placeColumn(this.panel7, this.chkInspection_Camera_IN_ALL, "IN ALL",
                new CheckBox[] {
                    this.chkInspection_Camera_IN_GetTestImageWHITE,
                    this.chkInspection_Camera_IN_GetTestImageCHART,
                    this.chkInspection_Camera_IN_CheckStain,
                    this.chkInspection_Camera_IN_CheckOpticalAxisGaps,
                    this.chkInspection_Camera_IN_CheckResolution,
                    this.chkInspection_Camera_IN_CheckColor,
                    this.chkInspection_Camera_IN_DeleteTestImage },
                cameraTexts, 210);
            placeColumn(this.panel8, this.chkInspection_Camera_OL_ALL, "OUT (L) ALL",
                new CheckBox[] {
                    this.chkInspection_Camera_OL_GetTestImageWHITE,
                    this.chkInspection_Camera_OL_GetTestImageCHART,
                    this.chkInspection_Camera_OL_CheckStain,
                    this.chkInspection_Camera_OL_CheckOpticalAxisGaps,
                    this.chkInspection_Camera_OL_CheckResolution,
                    this.chkInspection_Camera_OL_CheckColor,
                    this.chkInspection_Camera_OL_DeleteTestImage },
                cameraTexts, 210);
            // Calibrate Parallax sits with OUT (R) because the OR box switches it as well.
            placeColumn(this.panel9, this.chkInspection_Camera_OR_ALL, "OUT (R) ALL",
                new CheckBox[] {
                    this.chkInspection_Camera_OR_GetTestImageWHITE,
                    this.chkInspection_Camera_OR_GetTestImageCHART,
                    this.chkInspection_Camera_OR_CheckStain,
                    this.chkInspection_Camera_OR_CheckOpticalAxisGaps,
                    this.chkInspection_Camera_OR_CheckResolution,
                    this.chkInspection_Camera_OR_CheckColor,
                    this.chkInspection_Camera_OR_DeleteTestImage,
                    this.chkInspection_Camera_CalibrateParallax },
                cameraTexts, 210);
            this.chkInspection_Camera_IN_ALL.CheckedChanged += new System.EventHandler(this.chkInspection_Camera_IN_ALL_CheckedChanged);
            this.chkInspection_Camera_OL_ALL.CheckedChanged += new System.EventHandler(this.chkInspection_Camera_OL_ALL_CheckedChanged);
            this.chkInspection_Camera_OR_ALL.CheckedChanged += new System.EventHandler(this.chkInspection_Camera_OR_ALL_CheckedChanged);
            // 
            // btnSaveFile
            // 
            this.btnSaveFile.Location = new System.Drawing.Point(762, 358);
            this.btnSaveFile.Name = "btnSaveFile";
            this.btnSaveFile.Size = new System.Drawing.Size(140, 40);
            this.btnSaveFile.Text = "Save as new file";
            this.btnSaveFile.UseVisualStyleBackColor = true;
            this.btnSaveFile.Click += new System.EventHandler(this.btnSaveFile_Click);
            // 
            // btnOverWriteFile
            // 
            this.btnOverWriteFile.Location = new System.Drawing.Point(912, 358);
            this.btnOverWriteFile.Name = "btnOverWriteFile";
            this.btnOverWriteFile.Size = new System.Drawing.Size(140, 40);
            this.btnOverWriteFile.Text = "Overwrite";
            this.btnOverWriteFile.UseVisualStyleBackColor = true;
            this.btnOverWriteFile.Click += new System.EventHandler(this.btnOverWriteFile_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(1062, 358);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(140, 40);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnBack : never shown; its Text is the caption btnCancel takes after a save.
            // 
            this.btnBack.Location = new System.Drawing.Point(612, 358);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(140, 40);
            this.btnBack.Text = "Back";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Visible = false;
            // 
            // FormSequence
            // 
            this.ClientSize = new System.Drawing.Size(1214, 410);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.label83);
            this.Controls.Add(this.lblFileName);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.btnSaveFile);
            this.Controls.Add(this.btnOverWriteFile);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnBack);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = CR_CAM_IF.Properties.Resources.CR_CAM_IF;
            this.MaximizeBox = false;
            this.Name = "FormSequence";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Sequence                    CRC : ";
            this.groupBox2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
