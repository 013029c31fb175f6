/*
 * Holds the main inspection form's controls and run state, and drives one inspection run as a
 * fixed walk through the stateType values. The constructor routes Trace output into the details
 * log box and parks the state machine in SystemWaiting. ExecSequenceProc feeds each state in turn
 * to moveNextState, which records the previous state and hands the new one to stateProc.
 * callProcess runs a process object's Entry, Do and Exit. smcState and sequenceResultManager are
 * read by the sequence loop before every state, so a stop request reaches the loop through them.
 * saveCabinet copies a finished run's logs, and optionally its images, into a folder named after
 * the unit's serial number.
 */
using System;
using System.Configuration;
using System.IO;
using System.Windows.Forms;

using ZenneLin;
using WeldaRa;

namespace CR_CAM_IF
{
    public partial class FormMain : MioForm
    {
        #region 定数
        /// <summary>
        /// Height of the short start-menu caption. It is also the value given to SetScreenTestResult
        /// to put the screen back to neutral, so it must not be a TestResult value.
        /// </summary>
        private const int START_MENU_SHORT_HEIGHT = 20;
        /// <summary>
        /// Window size, kept inside the form's MinimumSize and MaximumSize.
        /// </summary>
        private const int WXGA_PLUS_WIDTH = 1920;
        /// <summary>
        /// Paired with WXGA_PLUS_WIDTH to give a 1920 by 1080 window.
        /// </summary>
        private const int WXGA_PLUS_HEIGHT = 1080;
        /// <summary>
        /// Used as a form opacity, where 1.0 is fully opaque, so 0.9 leaves the window slightly
        /// see-through.
        /// </summary>
        private const double DEBUG_FORM_OPACITY = 0.9;
        #endregion

        #region コントロール
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panelMesure;
        private System.Windows.Forms.Button btnAbout;
        private System.Windows.Forms.Label lblSerialNo;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Button btnSetting;
        private System.Windows.Forms.Button btnFile;
        private System.Windows.Forms.Label lblCRCSequence;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblCRCParameter;
        private System.Windows.Forms.Label lblCRCGroup;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label lblGroupFile;
        private System.Windows.Forms.Label lblSequenceFile;
        private System.Windows.Forms.Label lblParameterFile;
        private System.Windows.Forms.Label lblTestMode;
        private System.Windows.Forms.Label lblTestModeCaption;
        private System.Windows.Forms.Button btnDebug;
        private System.Windows.Forms.Button btnTestStop;
        private System.Windows.Forms.Button btnStartTest;
        private System.Windows.Forms.Label lblProcessTime;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Panel pnlMessage;
        private System.Windows.Forms.RichTextBox rtbLogDetails;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Panel pnlTestButton;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label lblName_18;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label lblNo_7;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label lblNo_8;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblNo_6;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label lblPCName;
        private System.Windows.Forms.Label label93;
        private System.Windows.Forms.Label lblResult;
        private System.Windows.Forms.Label lblLineNumber;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.Panel pnlBarcode;
        private System.Windows.Forms.Label lblPromptBarcode;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.TextBox txtBarcode;
        /// <summary>
        /// The three chart pictures, one per camera (IN, OUT left, OUT right), each fill a 640 by
        /// 480 cell of tableLayoutPanel2.
        /// </summary>
        private System.Windows.Forms.PictureBox pbChart_IN;
        private System.Windows.Forms.PictureBox pbChart_OL;
        private System.Windows.Forms.PictureBox pbChart_OR;
        /// <summary>
        /// The white-image pictures are 320 by 240 and stretch their image to fit. pbWhite_OL is
        /// placed by location rather than docked like the other two.
        /// </summary>
        private System.Windows.Forms.PictureBox pbWhite_IN;
        private System.Windows.Forms.PictureBox pbWhite_OL;
        private System.Windows.Forms.PictureBox pbWhite_OR;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Per-result run counters. Each starts with the text "0" under a colored caption in
        /// panel1.
        /// </summary>
        private System.Windows.Forms.Label lblTestCountCHECKNG;
        private System.Windows.Forms.Label lblTestCountCHECKOK;
        private System.Windows.Forms.Label lblTestCountERROR;
        private System.Windows.Forms.Label lblTestCountSTOP;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblTestCountNG;
        private System.Windows.Forms.Label lblTestCountHO;
        private System.Windows.Forms.Label lblTestCountOK;
        private System.Windows.Forms.Label lblTestCountTotal;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label94;
        /// <summary>
        /// A 14-column, 10-row grid that pairs each step's lblTitle_ label with its lblResult_
        /// label. Camera steps have one result column per camera, and rows 0 and 1 are headers.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tlpResultStatus;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label label64;
        /// <summary>
        /// Labels named lblTitle_&lt;group&gt;_&lt;step&gt; and
        /// lblResult_&lt;group&gt;_&lt;step&gt; come in pairs placed side by side in
        /// tlpResultStatus. Keep the pair together when moving or adding a step.
        /// </summary>
        private System.Windows.Forms.Label lblTitle_Result_CheckDUTConnection;
        private System.Windows.Forms.Label lblResult_Result_CheckDUTConnection;
        private System.Windows.Forms.Label lblResult_Result_ScanSerialNumber;
        private System.Windows.Forms.Label lblTitle_Result_ScanSerialNumber;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.Label lblCameraHeader_IN;
        private System.Windows.Forms.Label lblCameraHeader_OL;
        private System.Windows.Forms.Label lblCameraHeader_OR;
        private System.Windows.Forms.Label lblTitle_Camera_DeleteTestImage;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.Label lblResult_Camera_IN_DeleteTestImage;
        private System.Windows.Forms.Label lblResult_Camera_OL_DeleteTestImage;
        private System.Windows.Forms.Label lblResult_Camera_OR_DeleteTestImage;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label lblResult_Camera_OR_GetTestImageWHITE;
        private System.Windows.Forms.Label lblResult_Camera_OL_GetTestImageWHITE;
        private System.Windows.Forms.Label lblResult_Camera_IN_GetTestImageWHITE;
        private System.Windows.Forms.Label lblTitle_Camera_GetTestImageWHITE;
        private System.Windows.Forms.Label lblTitle_Camera_CheckColor;
        private System.Windows.Forms.Label lblTitle_Camera_CheckResolution;
        private System.Windows.Forms.Label lblTitle_Camera_CheckOpticalAxisGaps;
        private System.Windows.Forms.Label lblResult_Camera_IN_CheckColor;
        private System.Windows.Forms.Label lblResult_Camera_OL_CheckColor;
        private System.Windows.Forms.Label lblResult_Camera_OR_CheckColor;
        private System.Windows.Forms.Label lblResult_Camera_OR_CheckResolution;
        private System.Windows.Forms.Label lblResult_InterFace_CheckHeadphoneR;
        private System.Windows.Forms.Label lblTitle_InterFace_CheckHeadphoneR;
        private System.Windows.Forms.Label lblResult_Camera_OL_CheckResolution;
        private System.Windows.Forms.Label lblResult_Camera_IN_CheckResolution;
        private System.Windows.Forms.Label lblResult_Camera_IN_CheckOpticalAxisGaps;
        private System.Windows.Forms.Label lblResult_Camera_OL_CheckOpticalAxisGaps;
        private System.Windows.Forms.Label lblResult_Camera_OR_CheckOpticalAxisGaps;
        private System.Windows.Forms.Label lblResult_Camera_IN_GetTestImageCHART;
        private System.Windows.Forms.Label lblResult_Camera_OL_GetTestImageCHART;
        private System.Windows.Forms.Label lblResult_Camera_OR_GetTestImageCHART;
        private System.Windows.Forms.Label lblTitle_Camera_GetTestImageCHART;
        private System.Windows.Forms.Label lblTitle_Camera_CheckStain;
        private System.Windows.Forms.Label lblResult_Camera_IN_CheckStain;
        private System.Windows.Forms.Label lblResult_Camera_OL_CheckStain;
        private System.Windows.Forms.Label lblResult_Camera_OR_CheckStain;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblTitle_Camera_CalibrateParallax;
        private System.Windows.Forms.Label lblResult_Camera_CalibrateParallax;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblTitle_Result_CheckIRNOPConnection;
        private System.Windows.Forms.Label lblResult_Result_CheckIRNOPConnection;
        private System.Windows.Forms.Label lblTitle_Result_WriteInspectionLogOKNG;
        private System.Windows.Forms.Label lblResult_Result_WriteInspectionLogOKNG;
        private System.Windows.Forms.Label lblTitle_Result_VisualInspect;
        private System.Windows.Forms.Label lblResult_Result_VisualInspect;
        private System.Windows.Forms.Label lblTitle_Result_WriteInspectionLogStart;
        private System.Windows.Forms.Label lblResult_Result_WriteInspectionLogStart;
        private System.Windows.Forms.Label lblTitle_Result_WriteSerialNumber;
        private System.Windows.Forms.Label lblResult_Result_WriteSerialNumber;
        private System.Windows.Forms.Label lblTitle_Result_GetModuleInfo;
        private System.Windows.Forms.Label lblResult_Result_GetModuleInfo;
        private System.Windows.Forms.Label lblTitle_InterFace_CheckBattery;
        private System.Windows.Forms.Label lblResult_InterFace_CheckBattery;
        private System.Windows.Forms.Label lblResult_InterFace_WaitHandling;
        private System.Windows.Forms.Label lblTitle_InterFace_WaitHandling;
        private System.Windows.Forms.Label lblTitle_InterFace_CheckIR;
        private System.Windows.Forms.Label lblResult_InterFace_CheckIR;
        private System.Windows.Forms.Label lblTitle_InterFace_CheckMic;
        private System.Windows.Forms.Label lblResult_InterFace_CheckMic;
        private System.Windows.Forms.Label lblTitle_InterFace_CheckHeadphoneL;
        private System.Windows.Forms.Label lblResult_InterFace_CheckHeadphoneL;
        private System.Windows.Forms.Label lblTitle_InterFace_CheckFANG;
        private System.Windows.Forms.Label lblResult_InterFace_CheckFANG;
        private System.Windows.Forms.Label lblNumber_WHITE_OR;
        private System.Windows.Forms.Label lblNumber_WHITE_OL;
        private System.Windows.Forms.Label lblNumber_WHITE_IN;
        private System.Windows.Forms.Label lblNumber_CHART_OR;
        private System.Windows.Forms.Label lblNumber_CHART_OL;
        private System.Windows.Forms.Label lblNumber_CHART_IN;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblNGCode;
        /// <summary>
        /// cmbError sits next to lblNGCode. Its items are filled elsewhere.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbError;
        private System.Windows.Forms.Label lblTitle_InterFace_RegistryInspectionItems;
        private System.Windows.Forms.Label lblResult_InterFace_RegistryInspectionItems;
        #endregion

        #region 検査状態
        /// <summary>
        /// A value type: the constructor sets its members without creating it. That is why
        /// moveNextState takes it by ref, so the changes land in this field rather than in a copy.
        /// Its nextState is also how a stop request reaches ExecSequenceProc.
        /// </summary>
        private stateManageType smcState;
        private DateTime dtNow;
        /// <summary>
        /// A Windows Forms timer, so its ticks run on the UI thread.
        /// </summary>
        private System.Windows.Forms.Timer timeStatus;
        private NtdCommunicateFR comFR;
        private NtdCommunicateIRNOP comIRNOP;
        private clsPropertyInspection inspectProperty;
        /// <summary>
        /// One entry per image index, Define.IMAGE_INDEX_COUNT in all. Each holds the enum's
        /// default value until a result is stored.
        /// </summary>
        private Define.VisualInspectionState[] visualInspectionResults = new Define.VisualInspectionState[Define.IMAGE_INDEX_COUNT];
        /// <summary>
        /// Its IsStopSequence flag is checked before every state of the sequence. Setting it ends
        /// the run after the current state.
        /// </summary>
        private NtdSequenceResultManager sequenceResultManager;
        private int ctAging;
        /// <summary>
        /// saveCabinet reads the "Serial Number" entry of its Header to name the unit folder.
        /// </summary>
        private NtdDefine.SummaryCsvStruct SummaryCsv;
        private int BaseMarginLeft;
        private MioDelegateWriteText DelegateWriteText = new MioDelegateWriteText();
        /// <summary>
        /// Empty until set elsewhere.
        /// </summary>
        private string strSoftWareVersion = "";
        #endregion

        #region バーコード
        /// <summary>
        /// Barcode input state. The mode starts off, and both buffers start empty.
        /// </summary>
        private bool IsBarcodeMode = false;
        private string BarcodeStrings = "";
        private string BarcodeStringsSerialNumber = "";
        #endregion

        public FormMain()
        {
            // Must come before the listener is built, because rtbLogDetails is created here. Built
            // earlier, the listener would get no text box.
            InitializeComponent();
            TextBoxTraceListener traceListener = new TextBoxTraceListener(rtbLogDetails);
            // Trace.Listeners is shared by the whole process, so Trace output from any thread,
            // including the sequence thread, is written to this box.
            System.Diagnostics.Trace.Listeners.Add(traceListener);
            // The same listener instance is removed on close, so later Trace output no longer goes
            // to the closed form's text box.
            FormClosed += delegate { System.Diagnostics.Trace.Listeners.Remove(traceListener); };
            // Current and next state are set equal, so a moveNextState call before anything sets
            // nextState keeps the machine waiting instead of entering a step.
            smcState.curState = stateType.SystemWaiting;
            smcState.nextState = stateType.SystemWaiting;
        }

        #region 状態遷移
        /// <summary>
        /// Enters the next state and runs it on the calling thread. nextState is left as it is, so
        /// a Stop set meanwhile is still seen.
        /// </summary>
        private void moveNextState(ref stateManageType state)
        {
            // Saved before curState is overwritten, so the state being entered can see which state
            // it came from.
            state.beforeState = state.curState;
            state.curState = state.nextState;
            // stateProc runs to completion on the calling thread before moveNextState returns.
            stateProc(state.curState);
        }

        /// <summary>
        /// The inspection sequence, on a pool thread: every state after the serial scan in the
        /// order of stateType, until Stop or a step asks to stop; it always ends with
        /// InspectionExiting and InspectionEnd, which the UI thread waits for.
        /// </summary>
        private void ExecSequenceProc()
        {
            try
            {
                // Relies on the declared order of stateType. A value declared between these two
                // bounds joins the sequence, and moving one outside them drops it. state++ steps
                // the underlying number, so a gap in the enum's values would hand stateProc an
                // undeclared value.
                for (stateType state = stateType.InspectionInitializing; state <= stateType.Inspection_Result_WriteInspectionLogOKNG; state++)
                {
                    // Checked only between states. A stop set during a state takes effect once
                    // that state returns.
                    if (smcState.nextState == stateType.InspectionExiting || sequenceResultManager.IsStopSequence)
                    {
                        break;
                    }
                    // The serial scan lies inside the range but is skipped here, so it never runs
                    // as part of this loop.
                    if (state == stateType.Inspection_Result_ScanSerialNumber)
                    {
                        continue;
                    }
                    // nextState is set to the loop's own state, so moveNextState enters exactly
                    // that state.
                    smcState.nextState = state;
                    moveNextState(ref smcState);
                }
            }
            finally
            {
                // Nested finally blocks: if the exiting state throws, InspectionEnd still runs. If
                // an earlier state threw, both exit states run first and the exception then leaves
                // ExecSequenceProc.
                try
                {
                    // This overwrites whatever nextState held, including InspectionExiting from a
                    // stop, so the exiting state is entered exactly once here.
                    smcState.nextState = stateType.InspectionExiting;
                    moveNextState(ref smcState);
                }
                finally
                {
                    // Always the last state entered, whether the run finished, stopped or threw.
                    smcState.nextState = stateType.InspectionEnd;
                    moveNextState(ref smcState);
                }
            }
        }

        /// <summary>
        /// Runs one step: Entry, Do and Exit. Each returns true to stop the step there.
        /// </summary>
        private void callProcess(clsProcessCR_CAM_IF process)
        {
            // A true from Entry skips both Do and Exit.
            if (process.Entry())
            {
                return;
            }
            // A true from Do skips Exit. For example, Entry false and Do true means Exit never
            // runs.
            if (process.Do())
            {
                return;
            }
            // Reached only when both Entry and Do returned false.
            process.Exit();
        }
        #endregion

        /// <summary>
        /// Files the run's summary CSV and details log, and its images when IsImageSaveInCabinet
        /// is set, in the cabinet folder of the unit: CabinetOutputPath\serial number.
        /// </summary>
        private void saveCabinet(string firstLogFilePath, string secondLogFilePath)
        {
            // A missing or empty CabinetOutputPath setting turns saving off, and nothing is
            // created or copied.
            string cabinetPath = ConfigurationSettings.AppSettings["CabinetOutputPath"];
            if (string.IsNullOrEmpty(cabinetPath))
            {
                return;
            }
            string serialNumber = Util.ConvertNulltoString(SummaryCsv.Header["Serial Number"]);
            // "---" or an empty serial number goes to a shared NoSerialNumber folder. A serial
            // such as A1 goes to CabinetOutputPath\A1, so every run of that unit lands in the same
            // folder.
            string unitPath = Path.Combine(cabinetPath, serialNumber == "---" || serialNumber == "" ? "NoSerialNumber" : serialNumber);
            // The folder is made before any copy, since File.Copy does not create folders.
            Util.MakeFolder(unitPath);
            // Each path is checked on its own. A log that was never written is skipped without
            // error, and the other is still copied.
            foreach (string filePath in new string[] { firstLogFilePath, secondLogFilePath })
            {
                if (File.Exists(filePath))
                {
                    // Overwrite is on, so a later run of the same unit replaces a file of the same
                    // name from an earlier run instead of failing.
                    File.Copy(filePath, Path.Combine(unitPath, Path.GetFileName(filePath)), true);
                }
            }
            if (inspectProperty.IsImageSaveInCabinet)
            {
                // Only paths that exist are copied, so images that were never captured are
                // skipped.
                foreach (string imagePath in inspectProperty.savedInspection_Camera_GetTestImage_Path)
                {
                    if (File.Exists(imagePath))
                    {
                        File.Copy(imagePath, Path.Combine(unitPath, Path.GetFileName(imagePath)), true);
                    }
                }
            }
            // Logged only when the cabinet setting is present, after all copies have been made.
            Program.clsSysLogger.Write("Save Cabinet : " + unitPath);
        }
    }
}
