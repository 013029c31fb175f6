/*
 * Holds the disposal logic and the control fields of FormSequence, whose InitializeComponent in
 * the designer part creates, places and wires them. Each field is null until InitializeComponent
 * assigns it, so any code that reads these controls must run after that call. The check boxes form
 * three framed columns, Result, InterFace and Camera, each headed by an ALL box with its own
 * CheckedChanged handler. The four test-mode radios share one handler, and the save, overwrite and
 * cancel buttons each have their own click handler.
 */
using System.Windows.Forms;
using ZenneLin;
using WeldaRa;


namespace CR_CAM_IF {
    public partial class FormSequence : MioForm {

#region    ==============================CUSTOM FILE==============================
        /// <summary>
        /// With disposing true, the component container is released first, and then the base class
        /// disposes the form and every control added to its Controls collection; with disposing
        /// false, only the base call runs.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // The null test is needed because InitializeComponent never creates a container, so
            // components can be null here.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Stays null unless some other code assigns it, since the designer code adds every control
        /// straight to a panel or to the form instead.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Labelled "Save as new file" and placed left of btnOverWriteFile at x 762;
        /// btnOverWriteFile and btnCancel follow at 912 and 1062, so each 140 px button is 10 px
        /// from the next.
        /// </summary>
        private System.Windows.Forms.Button btnSaveFile;
        private System.Windows.Forms.Button btnCancel;
        /// <summary>
        /// Added to the form with Visible false, so it takes no clicks or focus while hidden, and
        /// no click handler is attached to it.
        /// </summary>
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// AutoEllipsis is set on this fixed 300 px white box, so a file name longer than the box
        /// is cut off with an ellipsis instead of wrapping or overflowing.
        /// </summary>
        private System.Windows.Forms.Label lblFileName;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.Label label84;
        private System.Windows.Forms.Button btnOverWriteFile;




        /// <summary>
        /// Every radio placed in this box shares rdoTestMode_CheckedChanged. Moving from LINE to QC
        /// CHART therefore raises the handler twice: once when LINE clears and once when QC CHART
        /// sets, so the handler should look at Checked rather than assume a selection.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox2;
        /// <summary>
        /// The first radio sits at x 14; each later one is shifted by 125 px.
        /// </summary>
        private System.Windows.Forms.RadioButton rdoTestModeLine;
        private System.Windows.Forms.RadioButton rdoTestModeQC_CHART;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox chkInspection_Result_WriteInspectionLogStart;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.CheckBox chkInspection_Result_WriteInspectionLogOKNG;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.TableLayoutPanel tlpSequence;
        /// <summary>
        /// The only Result step box that gets its own CheckedChanged handler; every other step in
        /// that column has none in InitializeComponent.
        /// </summary>
        private System.Windows.Forms.CheckBox chkInspection_Result_ScanSerialNumber;
        private System.Windows.Forms.CheckBox chkInspection_Camera_OL_CheckOpticalAxisGaps;
        private System.Windows.Forms.CheckBox chkInspection_Camera_OR_CheckOpticalAxisGaps;
        private System.Windows.Forms.CheckBox chkInspection_Camera_OL_CheckResolution;
        private System.Windows.Forms.CheckBox chkInspection_Camera_OR_CheckResolution;
        private System.Windows.Forms.CheckBox chkInspection_Camera_IN_CheckColor;
        private System.Windows.Forms.CheckBox chkInspection_Camera_OL_CheckColor;
        private System.Windows.Forms.CheckBox chkInspection_Camera_OR_CheckColor;
        private System.Windows.Forms.CheckBox chkInspection_Camera_IN_CheckOpticalAxisGaps;
        private System.Windows.Forms.CheckBox chkInspection_Camera_IN_GetTestImageCHART;
        /// <summary>
        /// Bold and placed in the top row at y 6 of panel3. Step box i is placed at y 6 + (i + 1) *
        /// 26, so the eighth step (i = 7) lands at 214 and ends at 236, inside the 276 px panel (10
        /// * 26 + 16).
        /// </summary>
        private System.Windows.Forms.CheckBox chkInspection_Result_ALL;
        private System.Windows.Forms.CheckBox chkInspection_Result_CheckDUTConnection;
        private System.Windows.Forms.CheckBox chkInspection_Camera_IN_CheckResolution;
        private System.Windows.Forms.Label label39;
        /// <summary>
        /// Each camera ALL box heads its own sub-panel and has its own CheckedChanged handler, as
        /// does chkInspection_Camera_ALL above all three.
        /// </summary>
        private System.Windows.Forms.CheckBox chkInspection_Camera_IN_ALL;
        private System.Windows.Forms.CheckBox chkInspection_Camera_OL_ALL;
        private System.Windows.Forms.CheckBox chkInspection_Camera_OR_ALL;
        /// <summary>
        /// Lives directly on panel6 at y 6, above the three sub-panels, which start one row lower
        /// at y 30 (26 + 4).
        /// </summary>
        private System.Windows.Forms.CheckBox chkInspection_Camera_ALL;
        private System.Windows.Forms.CheckBox chkInspection_Camera_IN_CheckStain;
        private System.Windows.Forms.CheckBox chkInspection_Camera_OL_CheckStain;
        private System.Windows.Forms.CheckBox chkInspection_Camera_OR_CheckStain;
        private System.Windows.Forms.CheckBox chkInspection_Camera_OR_DeleteTestImage;
        private System.Windows.Forms.CheckBox chkInspection_Camera_OL_DeleteTestImage;
        private System.Windows.Forms.CheckBox chkInspection_Camera_IN_DeleteTestImage;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lblTitle_Result_ScanSerialNumber;
        private System.Windows.Forms.Label lblTitle_Result_CheckDUTConnection;
        private System.Windows.Forms.TableLayoutPanel tlpResultStatus;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblNo_5;
        private System.Windows.Forms.Label lblNo_4;
        private System.Windows.Forms.Label lblNo_3;
        private System.Windows.Forms.Label lblNo_1;
        private System.Windows.Forms.Label lblNo_0;
        private System.Windows.Forms.Label lblTitle_Result_WriteInspectionLogOKNG;
        private System.Windows.Forms.Label lblResult_Result_WriteInspectionLogOKNG;
        private System.Windows.Forms.Label lblResult_Result_CheckDUTConnection;
        private System.Windows.Forms.Label lblResult_Result_ScanSerialNumber;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label lblTitle_Sound_CheckMicStability;
        private System.Windows.Forms.Label lblTitle_Sound_CheckMicCalibration;
        private System.Windows.Forms.Label lblResult_Sound_CheckMicCalibration_Calib;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label lblTitle_Wifi24GHz_GetModuleInfo;
        private System.Windows.Forms.Label lblTitle_Wifi24GHz_Wifi24GHzConnect;
        private System.Windows.Forms.Label lblTitle_Wifi24GHz_UDPErrorRateRx;
        private System.Windows.Forms.Label lblTitle_Sound_CheckSpeakerOut;
        private System.Windows.Forms.Label lblTitle_Wifi24GHz_RSSIRx;
        private System.Windows.Forms.Label lblTitle_Wifi24GHz_UDPErrorRateTx;
        private System.Windows.Forms.Label lblTitle_Wifi24GHz_RSSITx;
        private System.Windows.Forms.Label lblTitle_Wifi24GHz_Wifi24GHzDisconnect;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label lblTitle_RFU_RSSIRx;
        private System.Windows.Forms.Label lblResult_Sound_CheckMicStability;
        private System.Windows.Forms.Label lblResult_Wifi24GHz_GetModuleInfo;
        private System.Windows.Forms.Label lblResult_Wifi24GHz_C1_Wifi24GHzConnect;
        private System.Windows.Forms.Label lblResult_Wifi24GHz_C2_Wifi24GHzConnect;
        private System.Windows.Forms.Label lblResult_Wifi24GHz_C3_Wifi24GHzConnect;
        private System.Windows.Forms.Label lblNo_2;
        private System.Windows.Forms.Label lblTitle_Result_WriteInspectionLogStart;
        private System.Windows.Forms.Label lblResult_Result_WriteInspectionLogStart;
        private System.Windows.Forms.Label lblTitle_Sound_CheckMicSensitivity;
        private System.Windows.Forms.Label lblResult_Sound_CheckMicCalibration_DFT;
        private System.Windows.Forms.Label lblResult_Wifi24GHz_C1_UDPErrorRateRx;
        private System.Windows.Forms.Label lblResult_Wifi24GHz_C2_UDPErrorRateRx;
        private System.Windows.Forms.Label lblResult_Wifi24GHz_C3_UDPErrorRateRx;
        private System.Windows.Forms.Label lblResult_Wifi24GHz_C1_RSSIRx;
        private System.Windows.Forms.Label lblResult_Wifi24GHz_C2_RSSIRx;
        private System.Windows.Forms.Label lblResult_Wifi24GHz_C3_RSSIRx;
        private System.Windows.Forms.Label lblResult_Wifi24GHz_C1_UDPErrorRateTx;
        private System.Windows.Forms.Label lblResult_Wifi24GHz_C2_UDPErrorRateTx;
        private System.Windows.Forms.Label lblResult_Wifi24GHz_C3_UDPErrorRateTx;
        private System.Windows.Forms.Label lblResult_Wifi24GHz_C1_RSSITx;
        private System.Windows.Forms.Label lblResult_Wifi24GHz_C2_RSSITx;
        private System.Windows.Forms.Label lblResult_Wifi24GHz_C3_RSSITx;
        private System.Windows.Forms.Label lblResult_Wifi24GHz_C1_Wifi24GHzDisconnect;
        private System.Windows.Forms.Label lblResult_Wifi24GHz_C2_Wifi24GHzDisconnect;
        private System.Windows.Forms.Label lblResult_Wifi24GHz_C3_Wifi24GHzDisconnect;
        /// <summary>
        /// OUT (R) column, holding eight step boxes where panel7 and panel8 hold seven. Its height
        /// of 240 (9 * 26 + 6) fits the eighth box, which starts at 214 and ends at 236.
        /// </summary>
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Panel panel10;
        /// <summary>
        /// Sub-panels are placed at x 4 + i * 227, giving 4, 231 and 458. Each is 225 px wide, so
        /// there is a 2 px gap between them, and the last ends at 683 inside the 690 px panel6.
        /// </summary>
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label lblResult_Sound_CheckMicSensitivity_Calib;
        private System.Windows.Forms.Label lblResult_Sound_CheckMicSensitivity_DFT;
        private System.Windows.Forms.Label lblResult_Sound_CheckSpeakerOut;
        private System.Windows.Forms.Label lblResult_RFU_RSSIRx;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.CheckBox chkInspection_Result_WriteSerialNumber;
        private System.Windows.Forms.CheckBox chkInspection_Camera_OL_GetTestImageCHART;
        private System.Windows.Forms.CheckBox chkInspection_Camera_OR_GetTestImageCHART;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox chkInspection_Camera_IN_GetTestImageWHITE;
        private System.Windows.Forms.CheckBox chkInspection_Camera_OL_GetTestImageWHITE;
        private System.Windows.Forms.CheckBox chkInspection_Camera_OR_GetTestImageWHITE;
        private System.Windows.Forms.CheckBox chkInspection_Result_VisualInspect;
        private System.Windows.Forms.RadioButton rdoTestModeQC_WHITE;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label14;



        /// <summary>
        /// Placed in panel9 as its eighth box and takes the eighth cameraTexts entry, "Calibrate
        /// Parallax". The IN and OUT (L) columns pass only seven boxes, so that entry never reaches
        /// them.
        /// </summary>
        private System.Windows.Forms.CheckBox chkInspection_Camera_CalibrateParallax;
                private System.Windows.Forms.Panel panel4;
                private System.Windows.Forms.Label label21;
                /// <summary>
                /// Has its own CheckedChanged handler; none of the eight InterFace step boxes under
                /// it gets a handler in InitializeComponent.
                /// </summary>
                private System.Windows.Forms.CheckBox chkInspection_InterFace_ALL;
                private System.Windows.Forms.Label label30;
                private System.Windows.Forms.Label label31;
                private System.Windows.Forms.Label label32;
                private System.Windows.Forms.Label label33;
                private System.Windows.Forms.Label label35;
                private System.Windows.Forms.Label label37;
                /// <summary>
                /// InterFace step boxes are listed in the designer in the order Battery, Wait
                /// Handling, Headphone R, Headphone L, Mic, Registry Items, IR, FANG, and that
                /// order sets their rows.
                /// </summary>
                private System.Windows.Forms.CheckBox chkInspection_InterFace_CheckBattery;
                private System.Windows.Forms.CheckBox chkInspection_InterFace_WaitHandling;
                private System.Windows.Forms.CheckBox chkInspection_InterFace_CheckHeadphoneL;
                private System.Windows.Forms.CheckBox chkInspection_InterFace_CheckHeadphoneR;
                private System.Windows.Forms.CheckBox chkInspection_InterFace_CheckMic;
                private System.Windows.Forms.CheckBox chkInspection_InterFace_CheckIR;
                private System.Windows.Forms.Label label41;
                private System.Windows.Forms.CheckBox chkInspection_Result_CheckIRNOPConnection;
                private System.Windows.Forms.Label label43;
                private System.Windows.Forms.CheckBox chkInspection_Result_GetModuleInfo;
                private System.Windows.Forms.Label label44;
                private System.Windows.Forms.CheckBox chkInspection_InterFace_CheckFANG;
                private System.Windows.Forms.Label label45;
                private System.Windows.Forms.CheckBox chkInspection_InterFace_RegistryInspectionItems;
                /// <summary>
                /// The fourth radio sits at x 389 (14 + 3 * 125) and ends at 504, inside the 520 px
                /// group box.
                /// </summary>
                private System.Windows.Forms.RadioButton rdoTestModeREGISTRY;
                private SettingSequenceCR_CAM_IF setting;
        #endregion ==============================CUSTOM FILE==============================
    }
}
