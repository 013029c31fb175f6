/*
 * Edits one inspection-sequence setting: a test mode shown as four radio buttons and a set of
 * boolean step flags shown as checkboxes. The constructor remembers the setting's stored CRC and
 * copies the setting into the controls through SetSequence. ReadCurrentSettings does the reverse
 * and then forces some flags according to the mode. Cancel recomputes the CRC from the control
 * values to detect edits and offers a save. Saving goes through a file-name dialog
 * (confirmNewFileName) or an overwrite, then SaveFile writes the setting with a fresh CRC; group
 * "ALL" checkboxes and the mode radios push their state onto individual boxes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WeldaRa;

using CR_CAM_IF;

namespace CR_CAM_IF
{
    public partial class FormSequence : ZenneLin.MioForm
    {
        /// <summary>
        /// CRC stored in the setting when the form opened, not a freshly calculated one;
        /// btnCancel_Click compares it to calcCrc over the control values, so the two match only
        /// when the stored CRC agrees with what calcCrc yields for the values read back.
        /// </summary>
        private String OriginalCRC = "";
#region constructor
        /// <summary>
        /// Builds only the controls; no setting is loaded, so SetSequence does not run and the
        /// controls keep their designer values.
        /// </summary>
        public FormSequence()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The setting object is kept by reference and written to later by ReadCurrentSettings, so
        /// the caller's object sees the edited values.
        /// </summary>
        public FormSequence(SettingSequenceCR_CAM_IF setting)
        {
            InitializeComponent();

            this.setting = setting;
            // Taken before SetSequence runs, so it reflects the setting as passed in rather than
            // anything the control handlers might change.
            OriginalCRC = this.setting.CRC;

            // The first time, the designer's window text is stored as the setting's title; later
            // opens reuse the stored title instead.
            if (!this.setting.isSetFormTitle())
            {
                this.setting.setFormTitle(this.Text);
            }
            this.Text = this.setting.getFormTitle();

            this.lblFileName.Text = this.setting.fileName;

            // Sets the radio button first and the checkboxes afterwards; if the CheckedChanged
            // handlers are wired, anything they change (for example rdoTestMode_CheckedChanged
            // clearing RegistryInspectionItems) is overwritten by the stored flag assigned later
            // in SetSequence.
            SetSequence();
            // With no file name there is nothing to overwrite, so only the save-as path
            // (btnSaveFile_Click) remains available.
            if (this.setting.fileName == null || this.setting.fileName.Length == 0)
            {
                btnOverWriteFile.Enabled = false;
            }
        }
#endregion

        private void SetSequence()
        {
            // An unrecognised or empty mode falls back to QC_CHART; because ReadCurrentSettings
            // writes back whichever radio is checked, such a mode is saved as QC_CHART.
            switch(setting.testMode.get())
            {
                case "QC_CHART":
                    rdoTestModeQC_CHART.Checked = true;
                    break;
                case "QC_WHITE":
                    rdoTestModeQC_WHITE.Checked = true;
                    break;
                case "LINE":
                    rdoTestModeLine.Checked = true;
                    break;
                case "REGISTRY":
                    rdoTestModeREGISTRY.Checked = true;
                    break;
                default:
                    rdoTestModeQC_CHART.Checked = true;
                    break;
            }

            // ScanSerialNumber is assigned before WriteSerialNumber, so even if its handler copies
            // the scan value into WriteSerialNumber, the stored WriteSerialNumber on the next
            // assignment wins.
            chkInspection_Result_ScanSerialNumber.Checked = setting.Sequence.Inspection_Result_ScanSerialNumber;
            chkInspection_Result_CheckDUTConnection.Checked = setting.Sequence.Inspection_Result_CheckDUTConnection;
            chkInspection_Result_CheckIRNOPConnection.Checked = setting.Sequence.Inspection_Result_CheckIRNOPConnection;
            chkInspection_Result_GetModuleInfo.Checked = setting.Sequence.Inspection_Result_GetModuleInfo;
            chkInspection_Result_WriteSerialNumber.Checked = setting.Sequence.Inspection_Result_WriteSerialNumber;
            chkInspection_Result_WriteInspectionLogStart.Checked = setting.Sequence.Inspection_Result_WriteInspectionLogStart;
            chkInspection_InterFace_CheckBattery.Checked = setting.Sequence.Inspection_InterFace_CheckBattery;
            chkInspection_InterFace_WaitHandling.Checked = setting.Sequence.Inspection_InterFace_WaitHandling;
            chkInspection_InterFace_CheckHeadphoneR.Checked = setting.Sequence.Inspection_InterFace_CheckHeadphoneR;
            chkInspection_InterFace_CheckHeadphoneL.Checked = setting.Sequence.Inspection_InterFace_CheckHeadphoneL;
            chkInspection_InterFace_CheckMic.Checked = setting.Sequence.Inspection_InterFace_CheckMic;
            chkInspection_InterFace_RegistryInspectionItems.Checked = setting.Sequence.Inspection_InterFace_RegistryInspectionItems;
            chkInspection_InterFace_CheckIR.Checked = setting.Sequence.Inspection_InterFace_CheckIR;
            chkInspection_InterFace_CheckFANG.Checked = setting.Sequence.Inspection_InterFace_CheckFANG;
            chkInspection_Camera_IN_GetTestImageWHITE.Checked = setting.Sequence.Inspection_Camera_IN_GetTestImageWHITE;
            chkInspection_Camera_IN_GetTestImageCHART.Checked = setting.Sequence.Inspection_Camera_IN_GetTestImageCHART;
            chkInspection_Camera_IN_CheckStain.Checked = setting.Sequence.Inspection_Camera_IN_CheckStain;
            chkInspection_Camera_IN_CheckOpticalAxisGaps.Checked = setting.Sequence.Inspection_Camera_IN_CheckOpticalAxisGaps;
            chkInspection_Camera_IN_CheckResolution.Checked = setting.Sequence.Inspection_Camera_IN_CheckResolution;
            chkInspection_Camera_IN_CheckColor.Checked = setting.Sequence.Inspection_Camera_IN_CheckColor;
            chkInspection_Camera_OL_GetTestImageWHITE.Checked = setting.Sequence.Inspection_Camera_OL_GetTestImageWHITE;
            chkInspection_Camera_OL_GetTestImageCHART.Checked = setting.Sequence.Inspection_Camera_OL_GetTestImageCHART;
            chkInspection_Camera_OL_CheckStain.Checked = setting.Sequence.Inspection_Camera_OL_CheckStain;
            chkInspection_Camera_OL_CheckOpticalAxisGaps.Checked = setting.Sequence.Inspection_Camera_OL_CheckOpticalAxisGaps;
            chkInspection_Camera_OL_CheckResolution.Checked = setting.Sequence.Inspection_Camera_OL_CheckResolution;
            chkInspection_Camera_OL_CheckColor.Checked = setting.Sequence.Inspection_Camera_OL_CheckColor;
            chkInspection_Camera_OR_GetTestImageWHITE.Checked = setting.Sequence.Inspection_Camera_OR_GetTestImageWHITE;
            chkInspection_Camera_OR_GetTestImageCHART.Checked = setting.Sequence.Inspection_Camera_OR_GetTestImageCHART;
            chkInspection_Camera_OR_CheckStain.Checked = setting.Sequence.Inspection_Camera_OR_CheckStain;
            chkInspection_Camera_OR_CheckOpticalAxisGaps.Checked = setting.Sequence.Inspection_Camera_OR_CheckOpticalAxisGaps;
            chkInspection_Camera_OR_CheckResolution.Checked = setting.Sequence.Inspection_Camera_OR_CheckResolution;
            chkInspection_Camera_OR_CheckColor.Checked = setting.Sequence.Inspection_Camera_OR_CheckColor;
            chkInspection_Camera_CalibrateParallax.Checked = setting.Sequence.Inspection_Camera_CalibrateParallax;
            chkInspection_Camera_IN_DeleteTestImage.Checked = setting.Sequence.Inspection_Camera_IN_DeleteTestImage;
            chkInspection_Camera_OL_DeleteTestImage.Checked = setting.Sequence.Inspection_Camera_OL_DeleteTestImage;
            chkInspection_Camera_OR_DeleteTestImage.Checked = setting.Sequence.Inspection_Camera_OR_DeleteTestImage;
            chkInspection_Result_VisualInspect.Checked = setting.Sequence.Inspection_Result_VisualInspect;
            chkInspection_Result_WriteInspectionLogOKNG.Checked = setting.Sequence.Inspection_Result_WriteInspectionLogOKNG;
        }
        /// <summary>
        /// ReadCurrentSettings copies the control values into the shared setting before the
        /// comparison, so those values stay in the setting object whichever answer the user gives.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            ReadCurrentSettings();
            // Equal CRCs mean the controls hold the same values as when the form opened, so the
            // form closes without asking.
            if (this.OriginalCRC == this.setting.calcCrc())
            {
                this.Close();
                return;
            }

            DialogResult msgResult = System.Windows.Forms.MessageBox.Show("settings changed. save new file?", "confirm", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            switch (msgResult)
            {
                case System.Windows.Forms.DialogResult.Yes:
                    // If the file-name dialog is declined, nothing is saved but the form still
                    // closes.
                    if (confirmNewFileName())
                    {
                        SaveFile();
                    }
                    this.Close();

                    return;
                case System.Windows.Forms.DialogResult.No:
                    this.Close();
                    return;
                case System.Windows.Forms.DialogResult.Cancel:
                // Cancel, or closing the message box, leaves the form open with its edits intact.
                default:
                    return;
            }
        }

        /// <summary>
        /// The form closes only after a file name has been accepted and the file written; declining
        /// the name keeps it open.
        /// </summary>
        private void btnSaveFile_Click(object sender, EventArgs e)
        {
            if(confirmNewFileName())
            {
                SaveFile();
                this.Close();
            }
        }

        /// <summary>
        /// Order matters: the controls are read into the setting first, the CRC is then calculated
        /// over those values, and only then is the setting written, so the stored CRC matches the
        /// saved content.
        /// </summary>
        private void SaveFile()
        {
            ReadCurrentSettings();

            this.setting.CRC = this.setting.calcCrc();
            // The path is the settings group directory, a backslash and the file name chosen in
            // confirmNewFileName or the current one when overwriting.
            Program.clsMng.write<SettingSequenceCR_CAM_IF>(Program.clsMngApp.settingGroupFilesDir + @"\" + this.setting.fileName, this.setting);

            // A button with a DialogResult sets the form's DialogResult when clicked, so after a
            // save a later Cancel click reports Yes to a caller that used ShowDialog.
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Yes;
            btnCancel.Text = btnBack.Text;
            this.Text = setting.getFormTitle();
            this.lblFileName.Text = this.setting.fileName;

            System.Windows.Forms.MessageBox.Show("File Saved", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Copies every control into the setting. If no radio is checked, testMode keeps its
        /// previous value; if several were checked, the last test (REGISTRY) would win.
        /// </summary>
        private void ReadCurrentSettings()
        {
            if (rdoTestModeLine.Checked)
                setting.testMode.set("LINE");
            if (rdoTestModeQC_CHART.Checked)
                setting.testMode.set("QC_CHART");
            if (rdoTestModeQC_WHITE.Checked)
                setting.testMode.set("QC_WHITE");
            if (rdoTestModeREGISTRY.Checked)
                setting.testMode.set("REGISTRY");

            setting.Sequence.Inspection_Result_ScanSerialNumber = chkInspection_Result_ScanSerialNumber.Checked;
            setting.Sequence.Inspection_Result_CheckDUTConnection = chkInspection_Result_CheckDUTConnection.Checked;
            setting.Sequence.Inspection_Result_CheckIRNOPConnection = chkInspection_Result_CheckIRNOPConnection.Checked;
            setting.Sequence.Inspection_Result_GetModuleInfo = chkInspection_Result_GetModuleInfo.Checked;
            setting.Sequence.Inspection_Result_WriteSerialNumber = chkInspection_Result_WriteSerialNumber.Checked;
            setting.Sequence.Inspection_Result_WriteInspectionLogStart = chkInspection_Result_WriteInspectionLogStart.Checked;
            setting.Sequence.Inspection_InterFace_CheckBattery = chkInspection_InterFace_CheckBattery.Checked;
            setting.Sequence.Inspection_InterFace_WaitHandling = chkInspection_InterFace_WaitHandling.Checked;
            setting.Sequence.Inspection_InterFace_CheckHeadphoneR = chkInspection_InterFace_CheckHeadphoneR.Checked;
            setting.Sequence.Inspection_InterFace_CheckHeadphoneL = chkInspection_InterFace_CheckHeadphoneL.Checked;
            setting.Sequence.Inspection_InterFace_CheckMic = chkInspection_InterFace_CheckMic.Checked;
            setting.Sequence.Inspection_InterFace_RegistryInspectionItems = chkInspection_InterFace_RegistryInspectionItems.Checked;
            setting.Sequence.Inspection_InterFace_CheckIR = chkInspection_InterFace_CheckIR.Checked;
            setting.Sequence.Inspection_InterFace_CheckFANG = chkInspection_InterFace_CheckFANG.Checked;
            setting.Sequence.Inspection_Camera_IN_GetTestImageWHITE = chkInspection_Camera_IN_GetTestImageWHITE.Checked;
            setting.Sequence.Inspection_Camera_IN_GetTestImageCHART = chkInspection_Camera_IN_GetTestImageCHART.Checked;
            setting.Sequence.Inspection_Camera_IN_CheckStain = chkInspection_Camera_IN_CheckStain.Checked;
            setting.Sequence.Inspection_Camera_IN_CheckOpticalAxisGaps = chkInspection_Camera_IN_CheckOpticalAxisGaps.Checked;
            setting.Sequence.Inspection_Camera_IN_CheckResolution = chkInspection_Camera_IN_CheckResolution.Checked;
            setting.Sequence.Inspection_Camera_IN_CheckColor = chkInspection_Camera_IN_CheckColor.Checked;
            setting.Sequence.Inspection_Camera_OL_GetTestImageWHITE = chkInspection_Camera_OL_GetTestImageWHITE.Checked;
            setting.Sequence.Inspection_Camera_OL_GetTestImageCHART = chkInspection_Camera_OL_GetTestImageCHART.Checked;
            setting.Sequence.Inspection_Camera_OL_CheckStain = chkInspection_Camera_OL_CheckStain.Checked;
            setting.Sequence.Inspection_Camera_OL_CheckOpticalAxisGaps = chkInspection_Camera_OL_CheckOpticalAxisGaps.Checked;
            setting.Sequence.Inspection_Camera_OL_CheckResolution = chkInspection_Camera_OL_CheckResolution.Checked;
            setting.Sequence.Inspection_Camera_OL_CheckColor = chkInspection_Camera_OL_CheckColor.Checked;
            setting.Sequence.Inspection_Camera_OR_GetTestImageWHITE = chkInspection_Camera_OR_GetTestImageWHITE.Checked;
            setting.Sequence.Inspection_Camera_OR_GetTestImageCHART = chkInspection_Camera_OR_GetTestImageCHART.Checked;
            setting.Sequence.Inspection_Camera_OR_CheckStain = chkInspection_Camera_OR_CheckStain.Checked;
            setting.Sequence.Inspection_Camera_OR_CheckOpticalAxisGaps = chkInspection_Camera_OR_CheckOpticalAxisGaps.Checked;
            setting.Sequence.Inspection_Camera_OR_CheckResolution = chkInspection_Camera_OR_CheckResolution.Checked;
            setting.Sequence.Inspection_Camera_OR_CheckColor = chkInspection_Camera_OR_CheckColor.Checked;
            setting.Sequence.Inspection_Camera_CalibrateParallax = chkInspection_Camera_CalibrateParallax.Checked;
            setting.Sequence.Inspection_Camera_IN_DeleteTestImage = chkInspection_Camera_IN_DeleteTestImage.Checked;
            setting.Sequence.Inspection_Camera_OL_DeleteTestImage = chkInspection_Camera_OL_DeleteTestImage.Checked;
            setting.Sequence.Inspection_Camera_OR_DeleteTestImage = chkInspection_Camera_OR_DeleteTestImage.Checked;
            setting.Sequence.Inspection_Result_VisualInspect = chkInspection_Result_VisualInspect.Checked;
            setting.Sequence.Inspection_Result_WriteInspectionLogOKNG = chkInspection_Result_WriteInspectionLogOKNG.Checked;

            // QCチャートモードの場合の変数を上書き
            if (rdoTestModeQC_CHART.Checked || rdoTestModeQC_WHITE.Checked)
            {
                // Both QC modes force these flags whatever the checkboxes show: DUT connection on,
                // serial, interface and delete-image steps off. Only the setting changes, not the
                // checkboxes, so a box can appear checked yet be saved as false. GetModuleInfo,
                // WriteInspectionLogStart, VisualInspect, WriteInspectionLogOKNG and the camera
                // steps keep their checkbox values here.
                setting.Sequence.Inspection_Result_ScanSerialNumber = false;
                setting.Sequence.Inspection_Result_CheckDUTConnection = true;
                setting.Sequence.Inspection_Result_CheckIRNOPConnection = false;
                setting.Sequence.Inspection_Result_WriteSerialNumber = false;
                setting.Sequence.Inspection_InterFace_CheckBattery = false;
                setting.Sequence.Inspection_InterFace_WaitHandling = false;
                setting.Sequence.Inspection_InterFace_CheckHeadphoneR = false;
                setting.Sequence.Inspection_InterFace_CheckHeadphoneL = false;
                setting.Sequence.Inspection_InterFace_CheckMic = false;
                setting.Sequence.Inspection_InterFace_RegistryInspectionItems = false;
                setting.Sequence.Inspection_InterFace_CheckIR = false;
                setting.Sequence.Inspection_InterFace_CheckFANG = false;
                setting.Sequence.Inspection_Camera_IN_DeleteTestImage = false;
                setting.Sequence.Inspection_Camera_OL_DeleteTestImage = false;
                setting.Sequence.Inspection_Camera_OR_DeleteTestImage = false;
            }

            // Chart mode additionally drops the white-image and stain steps. Example: QC_CHART
            // with all camera boxes checked saves IN_GetTestImageCHART true but
            // IN_GetTestImageWHITE and IN_CheckStain false.
            if (rdoTestModeQC_CHART.Checked)
            {
                setting.Sequence.Inspection_Camera_IN_GetTestImageWHITE = false;
                setting.Sequence.Inspection_Camera_IN_CheckStain = false;
                setting.Sequence.Inspection_Camera_OL_GetTestImageWHITE = false;
                setting.Sequence.Inspection_Camera_OL_CheckStain = false;
                setting.Sequence.Inspection_Camera_OR_GetTestImageWHITE = false;
                setting.Sequence.Inspection_Camera_OR_CheckStain = false;
            }
            else if (rdoTestModeQC_WHITE.Checked)
            {
                // White mode drops the chart-image, optical-axis, resolution, colour and parallax
                // steps, keeping only white-image capture and stain checks. LINE and REGISTRY
                // modes get no forced flags.
                setting.Sequence.Inspection_Camera_IN_GetTestImageCHART = false;
                setting.Sequence.Inspection_Camera_IN_CheckOpticalAxisGaps = false;
                setting.Sequence.Inspection_Camera_IN_CheckResolution = false;
                setting.Sequence.Inspection_Camera_IN_CheckColor = false;
                setting.Sequence.Inspection_Camera_OL_GetTestImageCHART = false;
                setting.Sequence.Inspection_Camera_OL_CheckOpticalAxisGaps = false;
                setting.Sequence.Inspection_Camera_OL_CheckResolution = false;
                setting.Sequence.Inspection_Camera_OL_CheckColor = false;
                setting.Sequence.Inspection_Camera_OR_GetTestImageCHART = false;
                setting.Sequence.Inspection_Camera_OR_CheckOpticalAxisGaps = false;
                setting.Sequence.Inspection_Camera_OR_CheckResolution = false;
                setting.Sequence.Inspection_Camera_OR_CheckColor = false;
                setting.Sequence.Inspection_Camera_CalibrateParallax = false;
            }

        }

        /// <summary>
        /// Opens the file-name dialog with the current name, the sequence extension and a suggested
        /// next free name from the group directory. Returns true only when the dialog answers Yes,
        /// and only then replaces the setting's file name; otherwise the name is left unchanged.
        /// </summary>
        private bool confirmNewFileName()
        {
            bool result = false;

            FormInputFileName frm = new FormInputFileName(this.setting.fileName, Program.clsMngApp.extensionSeq, Program.clsMngApp.application.getNextFileName(Program.clsMngApp.settingGroupFilesDir, Program.clsMngApp.extensionSeq, ""), true);
            frm.Icon = CR_CAM_IF.Properties.Resources.CR_CAM_IF;
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.Yes)
            {
                result = true;
                this.setting.fileName = frm.NewFileName;
            }
            // The dialog is disposed on both outcomes, after NewFileName has been read.
            frm.Dispose();
            return result;
        }

        /// <summary>
        /// Writes to the current file name without the name dialog; the button is disabled by the
        /// constructor when there is no name.
        /// </summary>
        private void btnOverWriteFile_Click(object sender, EventArgs e)
        {
            DialogResult msgResult = System.Windows.Forms.MessageBox.Show("Update File? : " + this.setting.fileName, "Update File", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (msgResult == System.Windows.Forms.DialogResult.Yes)
            {
                SaveFile();
                this.Close();
            }
        }

        /// <summary>
        /// Besides the six steps SetSequence lists first, this group also covers VisualInspect and
        /// WriteInspectionLogOKNG. Setting ScanSerialNumber may also set WriteSerialNumber through
        /// its own handler; the later assignment gives it the same value anyway.
        /// </summary>
        private void chkInspection_Result_ALL_CheckedChanged(object sender, EventArgs e)
        {
            bool chk = ((CheckBox)sender).Checked;
            chkInspection_Result_ScanSerialNumber.Checked = chk;
            chkInspection_Result_CheckDUTConnection.Checked = chk;
            chkInspection_Result_CheckIRNOPConnection.Checked = chk;
            chkInspection_Result_GetModuleInfo.Checked = chk;
            chkInspection_Result_WriteSerialNumber.Checked = chk;
            chkInspection_Result_WriteInspectionLogStart.Checked = chk;
            chkInspection_Result_VisualInspect.Checked = chk;
            chkInspection_Result_WriteInspectionLogOKNG.Checked = chk;
        }
        /// <summary>
        /// Includes RegistryInspectionItems, so checking this box turns that step on in any mode,
        /// not only REGISTRY.
        /// </summary>
        private void chkInspection_InterFace_ALL_CheckedChanged(object sender, EventArgs e)
        {
            bool chk = ((CheckBox)sender).Checked;
            chkInspection_InterFace_CheckBattery.Checked = chk;
            chkInspection_InterFace_WaitHandling.Checked = chk;
            chkInspection_InterFace_CheckHeadphoneR.Checked = chk;
            chkInspection_InterFace_CheckHeadphoneL.Checked = chk;
            chkInspection_InterFace_CheckMic.Checked = chk;
            chkInspection_InterFace_RegistryInspectionItems.Checked = chk;
            chkInspection_InterFace_CheckIR.Checked = chk;
            chkInspection_InterFace_CheckFANG.Checked = chk;
        }
        /// <summary>
        /// Covers all 22 camera boxes: image, stain, axis, resolution and colour steps for IN, OL
        /// and OR, plus CalibrateParallax and the three delete-image steps.
        /// </summary>
        private void chkInspection_Camera_ALL_CheckedChanged(object sender, EventArgs e)
        {
            bool chk = ((CheckBox)sender).Checked;
            chkInspection_Camera_IN_GetTestImageCHART.Checked = chk;
            chkInspection_Camera_IN_CheckOpticalAxisGaps.Checked = chk;
            chkInspection_Camera_IN_CheckResolution.Checked = chk;
            chkInspection_Camera_IN_CheckColor.Checked = chk;
            chkInspection_Camera_IN_GetTestImageWHITE.Checked = chk;
            chkInspection_Camera_IN_CheckStain.Checked = chk;
            chkInspection_Camera_OL_GetTestImageCHART.Checked = chk;
            chkInspection_Camera_OL_CheckOpticalAxisGaps.Checked = chk;
            chkInspection_Camera_OL_CheckResolution.Checked = chk;
            chkInspection_Camera_OL_CheckColor.Checked = chk;
            chkInspection_Camera_OL_GetTestImageWHITE.Checked = chk;
            chkInspection_Camera_OL_CheckStain.Checked = chk;
            chkInspection_Camera_OR_GetTestImageCHART.Checked = chk;
            chkInspection_Camera_OR_CheckOpticalAxisGaps.Checked = chk;
            chkInspection_Camera_OR_CheckResolution.Checked = chk;
            chkInspection_Camera_OR_CheckColor.Checked = chk;
            chkInspection_Camera_OR_GetTestImageWHITE.Checked = chk;
            chkInspection_Camera_OR_CheckStain.Checked = chk;
            chkInspection_Camera_CalibrateParallax.Checked = chk;
            chkInspection_Camera_IN_DeleteTestImage.Checked = chk;
            chkInspection_Camera_OL_DeleteTestImage.Checked = chk;
            chkInspection_Camera_OR_DeleteTestImage.Checked = chk;
        }
        /// <summary>
        /// Seven IN boxes; CalibrateParallax is not part of this group.
        /// </summary>
        private void chkInspection_Camera_IN_ALL_CheckedChanged(object sender, EventArgs e)
        {
            bool chk = ((CheckBox)sender).Checked;
            chkInspection_Camera_IN_GetTestImageCHART.Checked = chk;
            chkInspection_Camera_IN_CheckOpticalAxisGaps.Checked = chk;
            chkInspection_Camera_IN_CheckResolution.Checked = chk;
            chkInspection_Camera_IN_CheckColor.Checked = chk;
            chkInspection_Camera_IN_GetTestImageWHITE.Checked = chk;
            chkInspection_Camera_IN_CheckStain.Checked = chk;
            chkInspection_Camera_IN_DeleteTestImage.Checked = chk;
        }
        /// <summary>
        /// Seven OL boxes; like the IN group it leaves CalibrateParallax alone.
        /// </summary>
        private void chkInspection_Camera_OL_ALL_CheckedChanged(object sender, EventArgs e)
        {
            bool chk = ((CheckBox)sender).Checked;
            chkInspection_Camera_OL_GetTestImageCHART.Checked = chk;
            chkInspection_Camera_OL_CheckOpticalAxisGaps.Checked = chk;
            chkInspection_Camera_OL_CheckResolution.Checked = chk;
            chkInspection_Camera_OL_CheckColor.Checked = chk;
            chkInspection_Camera_OL_GetTestImageWHITE.Checked = chk;
            chkInspection_Camera_OL_CheckStain.Checked = chk;
            chkInspection_Camera_OL_DeleteTestImage.Checked = chk;
        }
        /// <summary>
        /// Eight boxes: the seven OR steps plus CalibrateParallax, the only per-camera group that
        /// includes it.
        /// </summary>
        private void chkInspection_Camera_OR_ALL_CheckedChanged(object sender, EventArgs e)
        {
            bool chk = ((CheckBox)sender).Checked;
            chkInspection_Camera_OR_GetTestImageCHART.Checked = chk;
            chkInspection_Camera_OR_CheckOpticalAxisGaps.Checked = chk;
            chkInspection_Camera_OR_CheckResolution.Checked = chk;
            chkInspection_Camera_OR_CheckColor.Checked = chk;
            chkInspection_Camera_OR_GetTestImageWHITE.Checked = chk;
            chkInspection_Camera_OR_CheckStain.Checked = chk;
            chkInspection_Camera_CalibrateParallax.Checked = chk;
            chkInspection_Camera_OR_DeleteTestImage.Checked = chk;
        }
        /// <summary>
        /// Mirrors the scan box into the write box, so unchecking the scan step also unchecks
        /// writing the serial number; the write box can still be toggled on its own afterwards.
        /// </summary>
        private void chkInspection_Result_ScanSerialNumber_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cb = (CheckBox)sender;
            chkInspection_Result_WriteSerialNumber.Checked = cb.Checked;
        }

        /// <summary>
        /// Fires both for the radio that loses its check and the one that gains it.
        /// </summary>
        private void rdoTestMode_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;

            // Ignoring the unchecked radio makes the logic run once per mode change, for the newly
            // selected mode.
            if (!rb.Checked)
            {
                return;
            }

            // Every mode except REGISTRY clears RegistryInspectionItems, and REGISTRY sets it; the
            // user can still change the box afterwards, and ReadCurrentSettings saves whatever it
            // shows for LINE and REGISTRY.
            if (rb == rdoTestModeLine)
            {
                chkInspection_InterFace_RegistryInspectionItems.Checked = false;
            }
            else if (rb == rdoTestModeQC_CHART)
            {
                chkInspection_InterFace_RegistryInspectionItems.Checked = false;
            }
            else if (rb == rdoTestModeQC_WHITE)
            {
                chkInspection_InterFace_RegistryInspectionItems.Checked = false;
            }
            else if (rb == rdoTestModeREGISTRY)
            {
                chkInspection_InterFace_RegistryInspectionItems.Checked = true;
            }
        }
    }
}
