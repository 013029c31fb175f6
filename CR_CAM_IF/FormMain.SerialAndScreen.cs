/*
 * Holds the main window's serial-link and screen logic: it configures the two communicator
 * objects, maps inspection states to result types, sets button availability and the result
 * colours, counters and sounds, and sends the final verdict over a serial port. It also runs a
 * background receiver that listens on the same configured port for a start-inspection cue and,
 * when one arrives, triggers the Start Test click on the UI thread. The receiver state is shared
 * across three fields (the delegate, its IAsyncResult and the receiver object), which are filled
 * by the start method and cleared only by the stop method. Every modal dialog opened from a button
 * is wrapped in a stop call before it and a start call after it, so the port is released while the
 * dialog is open and reopened afterwards.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Activation;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Lifetime;
using System.Runtime.Remoting.Services;
using System.Runtime.Remoting.Proxies;
using System.Runtime.Remoting.Channels;

using ZenneLin;
using WeldaRa;
using CR_CAM_IF;
using System.Diagnostics;

namespace CR_CAM_IF
{
    partial class FormMain
    {
        /// <summary>
        /// Copies the three wait times and the callback timeout from the inspectProperty parameter
        /// onto the passed communicator, but takes the retry limit from the form's own
        /// inspectProperty field. The settings are written onto the object the reference points to.
        /// </summary>
        private void setupComFR(ref WeldaRa.NtdCommunicateFR comFR, clsPropertyInspection inspectProperty)
        {
            comFR.COMMAND_LOOP_WAIT = inspectProperty.COMMAND_LOOP_WAIT;
            comFR.CALLBACK_TIME_OUT = inspectProperty.CALLBACK_TIME_OUT;
            comFR.COMMAND_WAIT = inspectProperty.COMMAND_WAIT;
            comFR.WAIT_RECEIVED_FROM_CTR = inspectProperty.WAIT_RECEIVED_FROM_CTR;
            comFR.Logger = Program.clsLogger;
            comFR.CommandRetryLimit = this.inspectProperty.CommandRetryLimit;
        }

        /// <summary>
        /// Every value here is read from the form's inspectProperty field. The communicator is set
        /// to log all traffic (ComLogModeAll) and to use no flow-control handshake, with the
        /// IRNOP-specific baud rate, interval, retry and response-wait values.
        /// </summary>
        private void setupComIRNOP(ref WeldaRa.NtdCommunicateIRNOP comIRNOP, clsPropertyInspection inspectProperty)
        {
            comIRNOP.CommandIntervalTime = this.inspectProperty.IRNOP_CommandIntervalTime;
            comIRNOP.Logger = Program.clsLogger;
            comIRNOP.CommandRetryLimit = this.inspectProperty.IRNOP_CommandRetryLimit;
            comIRNOP.DefaultReceivedDataWaitingMsec = this.inspectProperty.IRNOP_DefaultReceivedResponseWaitingMsec;
            comIRNOP.comLogMode = NtdDefine.ComLogModeAll;
            comIRNOP.BaudRate = this.inspectProperty.IRNOP_BaudRate;
            comIRNOP.Handshake = System.IO.Ports.Handshake.None;
        }

        /// <summary>
        /// Builds a new dictionary on each call, keyed by inspection state and grouped into
        /// preparation, per-camera execution (IN, OL and OR each get white and chart capture,
        /// stain, optical axis, resolution and colour checks), and post-processing. Every entry
        /// maps to ResultType.Other. The keys are boxed as Enum, and the collection initializer
        /// calls Add, so a repeated state would throw ArgumentException when the dictionary is
        /// built.
        /// </summary>
        Dictionary<Enum, WeldaRa.ResultType> getSequenceDictForSequenceResultManager()
        {
            // SequenceResult情報配列
            return new Dictionary<Enum, WeldaRa.ResultType>() {
                // 検査前準備処理
                { FormMain.stateType.Inspection_Result_ScanSerialNumber, WeldaRa.ResultType.Other },
                { FormMain.stateType.Inspection_Result_CheckDUTConnection, WeldaRa.ResultType.Other },
                { FormMain.stateType.Inspection_Result_CheckIRNOPConnection, WeldaRa.ResultType.Other },
                { FormMain.stateType.Inspection_Result_GetModuleInfo, WeldaRa.ResultType.Other },
                { FormMain.stateType.Inspection_Result_WriteSerialNumber, WeldaRa.ResultType.Other },
                { FormMain.stateType.Inspection_Result_WriteInspectionLogStart, WeldaRa.ResultType.Other },
                { FormMain.stateType.Inspection_InterFace_CheckBattery, WeldaRa.ResultType.Other },
                { FormMain.stateType.Inspection_InterFace_WaitHandling, WeldaRa.ResultType.Other },
                { FormMain.stateType.Inspection_InterFace_CheckHeadphoneR, WeldaRa.ResultType.Other },
                { FormMain.stateType.Inspection_InterFace_CheckHeadphoneL, WeldaRa.ResultType.Other },
                { FormMain.stateType.Inspection_InterFace_CheckMic, WeldaRa.ResultType.Other },
                { FormMain.stateType.Inspection_InterFace_RegistryInspectionItems, WeldaRa.ResultType.Other },
                { FormMain.stateType.Inspection_InterFace_CheckIR, WeldaRa.ResultType.Other },
                { FormMain.stateType.Inspection_InterFace_CheckFANG, WeldaRa.ResultType.Other },

                // 検査実行
                { FormMain.stateType.Inspection_Camera_IN_GetTestImageWHITE, WeldaRa.ResultType.Other },
                { FormMain.stateType.Inspection_Camera_IN_GetTestImageCHART, WeldaRa.ResultType.Other },
                { FormMain.stateType.Inspection_Camera_IN_CheckStain, WeldaRa.ResultType.Other },
                { FormMain.stateType.Inspection_Camera_IN_CheckOpticalAxisGaps, WeldaRa.ResultType.Other },
                { FormMain.stateType.Inspection_Camera_IN_CheckResolution, WeldaRa.ResultType.Other },
                { FormMain.stateType.Inspection_Camera_IN_CheckColor, WeldaRa.ResultType.Other },
                { FormMain.stateType.Inspection_Camera_OL_GetTestImageWHITE, WeldaRa.ResultType.Other },
                { FormMain.stateType.Inspection_Camera_OL_GetTestImageCHART, WeldaRa.ResultType.Other },
                { FormMain.stateType.Inspection_Camera_OL_CheckStain, WeldaRa.ResultType.Other },
                { FormMain.stateType.Inspection_Camera_OL_CheckOpticalAxisGaps, WeldaRa.ResultType.Other },
                { FormMain.stateType.Inspection_Camera_OL_CheckResolution, WeldaRa.ResultType.Other },
                { FormMain.stateType.Inspection_Camera_OL_CheckColor, WeldaRa.ResultType.Other },
                { FormMain.stateType.Inspection_Camera_OR_GetTestImageWHITE, WeldaRa.ResultType.Other },
                { FormMain.stateType.Inspection_Camera_OR_GetTestImageCHART, WeldaRa.ResultType.Other },
                { FormMain.stateType.Inspection_Camera_OR_CheckStain, WeldaRa.ResultType.Other },
                { FormMain.stateType.Inspection_Camera_OR_CheckOpticalAxisGaps, WeldaRa.ResultType.Other },
                { FormMain.stateType.Inspection_Camera_OR_CheckResolution, WeldaRa.ResultType.Other },
                { FormMain.stateType.Inspection_Camera_OR_CheckColor, WeldaRa.ResultType.Other },
                { FormMain.stateType.Inspection_Camera_CalibrateParallax, WeldaRa.ResultType.Other },
                { FormMain.stateType.Inspection_Camera_IN_DeleteTestImage, WeldaRa.ResultType.Other },
                { FormMain.stateType.Inspection_Camera_OL_DeleteTestImage, WeldaRa.ResultType.Other },
                { FormMain.stateType.Inspection_Camera_OR_DeleteTestImage, WeldaRa.ResultType.Other },
                // 検査後処理
                { FormMain.stateType.Inspection_Result_VisualInspect, WeldaRa.ResultType.Other },
                { FormMain.stateType.Inspection_Result_WriteInspectionLogOKNG, WeldaRa.ResultType.Other }
            };
        }

        /// <summary>
        /// Only the SystemWaiting state lets the operator start a test or open the File, Setting
        /// and About dialogs. Any other state, including every inspection step, locks those out and
        /// enables only Stop. The start button text is reset to "Start Test" in both branches.
        /// </summary>
        private void SetButtonState()
        {
            switch (smcState.curState)
            {
                case FormMain.stateType.SystemWaiting:
                    btnStartTest.Enabled = true;
                    btnStartTest.Text = "Start Test";
                    btnTestStop.Enabled = false;

                    btnFile.Enabled = true;
                    btnSetting.Enabled = true;
                    btnAbout.Enabled = true;
                    break;

                default:
                    btnStartTest.Enabled = false;
                    btnStartTest.Text = "Start Test";
                    btnTestStop.Enabled = true;

                    btnFile.Enabled = false;
                    btnSetting.Enabled = false;
                    btnAbout.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// Each recognised result recolours the form and both panels, sets the result label, adds
        /// one to TOTAL and to the matching counter, redraws the panel corners, and plays ok.wav or
        /// ng.wav from the application folder. The default branch restores system colours and
        /// clears the label without counting anything.
        /// </summary>
        private void SetScreenTestResult(NtdDefine.TestResult testResult)
        {
            switch (testResult)
            {
                case WeldaRa.NtdDefine.TestResult.OK:
                    this.BackColor = Color.LimeGreen;
                    this.lblResult.Text = WeldaRa.NtdDefine.TestResult.OK.ToString();
                    pnlMessage.BackColor = Color.LimeGreen;
                    pnlTestButton.BackColor = Color.LimeGreen;
                    ++Program.clsMngApp.application.ExecuteTestCount.TOTAL;
                    ++Program.clsMngApp.application.ExecuteTestCount.OK;
                    // SetCornerColor reads this.BackColor, so it must run after the form colour
                    // has been set above.
                    SetCornerColor();
                    MioUtility.PlaySound(Path.Combine(MioUtility.GetAppPath(), "ok.wav"));
                    break;

                case WeldaRa.NtdDefine.TestResult.NG:
                    this.BackColor = Color.Red;
                    this.lblResult.Text = WeldaRa.NtdDefine.TestResult.NG.ToString();
                    pnlMessage.BackColor = Color.Red;
                    pnlTestButton.BackColor = Color.Red;
                    ++Program.clsMngApp.application.ExecuteTestCount.TOTAL;
                    ++Program.clsMngApp.application.ExecuteTestCount.NG;
                    SetCornerColor();
                    MioUtility.PlaySound(Path.Combine(MioUtility.GetAppPath(), "ng.wav"));
                    break;

                case WeldaRa.NtdDefine.TestResult.ERROR:
                    this.BackColor = Color.Orange;
                    this.lblResult.Text = WeldaRa.NtdDefine.TestResult.ERROR.ToString();
                    pnlMessage.BackColor = Color.Orange;
                    pnlTestButton.BackColor = Color.Orange;
                    ++Program.clsMngApp.application.ExecuteTestCount.TOTAL;
                    ++Program.clsMngApp.application.ExecuteTestCount.ERROR;
                    SetCornerColor();
                    MioUtility.PlaySound(Path.Combine(MioUtility.GetAppPath(), "ng.wav"));
                    break;

                // STOP is counted like the other results but is the only counted result that plays
                // no sound.
                case WeldaRa.NtdDefine.TestResult.STOP:
                    this.BackColor = Color.Yellow;
                    this.lblResult.Text = WeldaRa.NtdDefine.TestResult.STOP.ToString();
                    pnlMessage.BackColor = Color.Yellow;
                    pnlTestButton.BackColor = Color.Yellow;
                    ++Program.clsMngApp.application.ExecuteTestCount.TOTAL;
                    ++Program.clsMngApp.application.ExecuteTestCount.STOP;
                    SetCornerColor();
                    break;

                // ORNG is shown to the operator as a plain green OK but is counted under CHECKOK,
                // not OK.
                case WeldaRa.NtdDefine.TestResult.ORNG:
                    this.BackColor = Color.LimeGreen;
                    this.lblResult.Text = WeldaRa.NtdDefine.TestResult.OK.ToString();
                    pnlMessage.BackColor = Color.LimeGreen;
                    pnlTestButton.BackColor = Color.LimeGreen;
                    ++Program.clsMngApp.application.ExecuteTestCount.TOTAL;
                    ++Program.clsMngApp.application.ExecuteTestCount.CHECKOK;
                    SetCornerColor();
                    MioUtility.PlaySound(Path.Combine(MioUtility.GetAppPath(), "ok.wav"));
                    break;

                // OrNG is shown as a red NG but is counted under CHECKNG, not NG.
                case WeldaRa.NtdDefine.TestResult.OrNG:
                    this.BackColor = Color.Red;
                    this.lblResult.Text = WeldaRa.NtdDefine.TestResult.NG.ToString();
                    pnlMessage.BackColor = Color.Red;
                    pnlTestButton.BackColor = Color.Red;
                    ++Program.clsMngApp.application.ExecuteTestCount.TOTAL;
                    ++Program.clsMngApp.application.ExecuteTestCount.CHECKNG;
                    SetCornerColor();
                    MioUtility.PlaySound(Path.Combine(MioUtility.GetAppPath(), "ng.wav"));
                    break;

                default:
                    this.BackColor = SystemColors.Control;
                    pnlMessage.BackColor = SystemColors.Control;
                    pnlTestButton.BackColor = SystemColors.Control;
                    this.lblResult.Text = "";
                    break;
            }

            // Refresh repaints the form synchronously, so the verdict colour is visible even if
            // the caller keeps the UI thread busy afterwards.
            this.Refresh();
        }

        /// <summary>
        /// Chooses a test id and an image kind from the current test mode, then sends the verdict,
        /// the error code, the version, both CRCs, the PC name and the serial numbers through
        /// NtdSerialCom. The outcome is written to the logger, followed by the communication DLL's
        /// file version.
        /// </summary>
        private void serialCom(WeldaRa.NtdDefine.TestResult totalTestResult)
        {
            int test_id = 0;
            int test_img_kind = 0;
            // The modes are tested in order LINE, QC_CHART, QC_WHITE, so the check-mode branch
            // applies only when the test mode is none of those three. If nothing matches, both
            // test_id and test_img_kind stay 0.
            if (Program.clsMng.sequence.testMode.get() == "LINE")
            {
                // The config value is parsed as hexadecimal without a prefix, so a setting of "1A"
                // gives test_id 26. A missing or non-hex value throws here.
                test_id = Int32.Parse(ConfigurationSettings.AppSettings["SerialOutputResult_SystemModeSetting_To_TestId_LINE"],
                                                        System.Globalization.NumberStyles.HexNumber);
                test_img_kind = 1;
            }
            else if (Program.clsMng.sequence.testMode.get() == "QC_CHART")
            {
                test_id = Int32.Parse(ConfigurationSettings.AppSettings["SerialOutputResult_SystemModeSetting_To_TestId_QC_CHART"],
                                                        System.Globalization.NumberStyles.HexNumber);
                test_img_kind = 2;
            }
            else if (Program.clsMng.sequence.testMode.get() == "QC_WHITE")
            {
                test_id = Int32.Parse(ConfigurationSettings.AppSettings["SerialOutputResult_SystemModeSetting_To_TestId_QC_WHITE"],
                                                        System.Globalization.NumberStyles.HexNumber);
                test_img_kind = 2;
            }
            else if (inspectProperty.isCheckMode == true)
            {
                test_id = Int32.Parse(ConfigurationSettings.AppSettings["SerialOutputResult_SystemModeSetting_To_TestId_CHECK"],
                                                        System.Globalization.NumberStyles.HexNumber);
                test_img_kind = 1;
            }


            // OK is the only result that sends 1. Every other result, including ORNG, sends 2.
            byte bytes_just_length = (totalTestResult == WeldaRa.NtdDefine.TestResult.OK) ? (byte)1 : (byte)2;

            string version = (strSoftWareVersion.Length > 8) ? strSoftWareVersion.Substring(0, 8) : strSoftWareVersion;

            // 送信情報の出力
            bool isOutputLogNclTester;
            // Convert.ToInt32 of a missing key (null) returns 0, which leaves send logging off. A
            // value that is not numeric throws FormatException instead.
            if (Convert.ToInt32(ConfigurationSettings.AppSettings["IsOutputLogNclTerster"]) == 1)
                isOutputLogNclTester = true;
            else
                isOutputLogNclTester = false;

            // 送信情報の出力
            string logFilePath = null;
            if (isOutputLogNclTester == true)
            {
                DateTime datetime;
                // The dated folder name comes from the summary CSV's "Date" header, not the clock,
                // so the send log goes into the folder of the test's own date. That header must
                // hold a parseable date, or DateTime.Parse throws.
                datetime = DateTime.Parse(SummaryCsv.Header["Date"].ToString());
                string outputLogfolder = Path.Combine(ConfigurationSettings.AppSettings["TestLogOutputPath"],
                                                        datetime.ToString("yyyyMMdd"));
                Util.MakeFolder(outputLogfolder);
                // ファイル指定
                logFilePath = outputLogfolder + @"\SendLog.txt";
            }
            // logFilePath stays null when logging is off and is handed to the send call as is.
            string errMsg;
            // The port and baud rate come from the application settings, and 19200 is the value
            // given to the baud-rate getter. lblPCName.Text is sent as the PC name, so
            // updateFormLabelsOfSetupFile must already have filled it.
            if (NtdSerialCom.sendDataCR_WA(  Program.clsMngApp.application.ComPortSerial.get()             // シリアルポート
                                           , Program.clsMngApp.application.SerialBaudrate.get(19200)       // ボーレート
                                           , out errMsg

                                           , logFilePath

                                           // 設定値
                                           , inspectProperty.targetIdOfCTRPlatform                                           // こちらから送るPCからのID
                                           , test_id                                                        // テストID
                                           , test_img_kind                                                  // テスト画面区分
                                           , bytes_just_length                                              // 送信バイト数指定

                                           // テスト結果
                                           , NtdErrorCodeFR.LastErrorCode                                   // エラーコード
                                           , version                                                        // バージョン
                                           , Program.clsMng.sequence.CRC                                    // プログラムのCRC
                                           , Program.clsMng.parameter.CRC                                   // セッティング情報のCRC
                                           , inspectProperty.testerVersion                                  // テスタV
                                           , lblPCName.Text                                                 // PC名
                                           , inspectProperty.SerialNo                                       // カメラシリアル
                                           , inspectProperty.EMSSerialNo                                    // EMSシリアル

                                           ))
            {
                // The return value decides which log line is written. Nothing is retried here on
                // failure; errMsg is only logged.
                Program.clsLogger.WriteWithDateTime("NclTester: Success to send." + Environment.NewLine);
            }
            else
            {
                Program.clsLogger.WriteWithDateTime("NclTester: Failed to Send. errormsg = "
                                                    + errMsg
                                                    + Environment.NewLine);
            }

            // DLLバージョン出力
            FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo(ConfigurationSettings.AppSettings["NclTersterCommunicationDllPath"]);
            // This runs after every send attempt, whether it succeeded or failed. GetVersionInfo
            // throws FileNotFoundException if the configured DLL path does not exist.
            Program.clsLogger.WriteWithDateTime("NclTester: DLL version = "
                                                + versionInfo.FileVersion
                                                + Environment.NewLine);
        }

        #region Private Member Variables - Serial Communication

        /// <summary>
        /// The receiver setup runs through BeginInvoke of this delegate on a pool thread, which
        /// keeps opening the port off the UI thread.
        /// </summary>
        private StartHandlingForReceivingStartInspectionCueProc asyncCall;
        /// <summary>
        /// Holds the handle of the pending setup call. The stop method waits on it and then passes
        /// it to EndInvoke, and a non-null value makes the start method refuse a second start.
        /// </summary>
        private IAsyncResult asyncResultStartHandlingForReceivingStartInspectionCue;
        /// <summary>
        /// Null means no receiver is running. The setup proc refuses to build a second one while
        /// this is set, and only the stop method clears it.
        /// </summary>
        private NtdSerialComReceive ntdSerialComReceive;

        /// <summary>
        /// Runs on a thread-pool thread by way of BeginInvoke. It reads the two reply flags and the
        /// logging flag from app settings, builds the receiver, and starts it listening on the
        /// configured port with the callback below.
        /// </summary>
        private void startHandlingForReceivingStartInspectionCueProc()
        {
            if (ntdSerialComReceive != null)
            {
                Console.WriteLine("[WARNING] ntdSerialComReceive is alreday exist.");
                return;
            }

            bool isExecuteReplyOk;
            if (Convert.ToInt32(ConfigurationSettings.AppSettings["IsExecuteReplyOk"]) == 1)
                isExecuteReplyOk = true;
            else
                isExecuteReplyOk = false;

            bool isExecuteReplyRetry;
            if (Convert.ToInt32(ConfigurationSettings.AppSettings["IsExecuteReplyRetry"]) == 1)
                isExecuteReplyRetry = true;
            else
                isExecuteReplyRetry = false;

            // The receiver is stored in the field before listening starts, so a stop call, which
            // waits for this proc to finish, always finds it there to stop.
            this.ntdSerialComReceive = new WeldaRa.NtdSerialComReceive(isExecuteReplyOk, isExecuteReplyRetry);

            // 送信情報の出力
            bool isOutputLogNclTester;
            if (Convert.ToInt32(ConfigurationSettings.AppSettings["IsOutputLogNclTerster"]) == 1)
                isOutputLogNclTester = true;
            else
                isOutputLogNclTester = false;
            
            // 送信情報の出力
            string logFilePath = null;
            if (isOutputLogNclTester == true)
            {
                // Unlike the send path, this dated folder uses the current clock, because no test
                // has run yet when the receiver starts.
                DateTime dateNow = DateTime.Now;
                string outputLogfolder = Path.Combine(ConfigurationSettings.AppSettings["TestLogOutputPath"],
                                                        dateNow.ToString("yyyyMMdd"));
                Util.MakeFolder(outputLogfolder);
                // ファイル指定
                logFilePath = outputLogfolder + @"\SendLog.txt";
            }

            // The callback may be raised on a non-UI thread, so it only marshals work to the UI
            // thread and never touches controls directly. The receiver is started with
            // WaitMode.None.
            this.ntdSerialComReceive.startHandlingForReceivingStartInspectionCue(Program.clsMngApp.application.ComPortSerial.get()   // シリアルポート
                                                                                , Program.clsMngApp.application.SerialBaudrate.get(19200)    // ボーレート
                                                                                , logFilePath
                                                                                , receivedMessageFromHandlingForReceivingStartInspectionCue  // コールバック
                                                                                , WeldaRa.NtdSerialComReceive.WaitMode.None               // 受信再開モード
                                                                                );
        }

        /// <summary>
        /// With serial start turned off, this and the stop method both return at once, so the pair
        /// stays balanced. Either async field still being set means an earlier start was never
        /// stopped, and the call is ignored.
        /// </summary>
        private void startHandlingForReceivingStartInspectionCue()
        {
            if (Program.clsMngApp.application.SerialStartInspection.get() == Define.SERIALEXECUTE_OFF)
            {
                Console.WriteLine("[INFO] SerialStartInspection SERIALEXECUTE_OFF.");
                return;
            }

            if (asyncCall != null)
            {
                Console.WriteLine("[WARNING] asyncCall is alreday exist.");
                return;
            }
            if (asyncResultStartHandlingForReceivingStartInspectionCue != null)
            {
                Console.WriteLine("[WARNING] asyncResultStartHandlingForReceivingStartInspectionCue is alreday exist.");
                return;
            }

            asyncCall = new StartHandlingForReceivingStartInspectionCueProc(this.startHandlingForReceivingStartInspectionCueProc);
            // BeginInvoke is given no completion callback, so the matching EndInvoke happens only
            // in the stop method. Every start therefore needs a later stop before another start
            // can succeed.
            asyncResultStartHandlingForReceivingStartInspectionCue = asyncCall.BeginInvoke(null, null);
        }

        /// <summary>
        /// Must run before any modal dialog and on closing. It blocks the calling thread until the
        /// setup proc finishes, then stops the receiver, ends the async call and clears all three
        /// fields.
        /// </summary>
        private void stopHandlingForReceivingStartInspectionCue()
        {
            if (Program.clsMngApp.application.SerialStartInspection.get() == Define.SERIALEXECUTE_OFF)
            {
                Console.WriteLine("[INFO] SerialStartInspection SERIALEXECUTE_OFF.");
                return;
            }

            // The setup proc is waited for first, so the receiver it builds is there to be stopped.
            if (asyncResultStartHandlingForReceivingStartInspectionCue != null)
            {
                // Blocks the caller, normally the UI thread, until the setup proc has returned,
                // however long opening the port takes.
                asyncResultStartHandlingForReceivingStartInspectionCue.AsyncWaitHandle.WaitOne();
            }

            // The receiver is stopped and cleared, so the setup proc's null check lets a later
            // start build a new one.
            if (this.ntdSerialComReceive != null)
            {
                this.ntdSerialComReceive.stopHandlingForReceivingStartInspectionCue();
                this.ntdSerialComReceive = null;
            }
            else
            {
                Console.WriteLine("[NOTE] stopHandlingForReceivingStartInspectionCue. ntdSerialComReceive is alreday null.");
            }


            // EndInvoke ends the setup proc waited for above before the fields are reset.
            if (asyncCall != null && asyncResultStartHandlingForReceivingStartInspectionCue != null)
            {
                Console.WriteLine("prev asyncCall.EndInvoke(asyncResultStartHandlingForReceivingStartInspectionCue);");
                // EndInvoke rethrows any exception raised inside the setup proc, so a failure
                // while starting the receiver surfaces here on the stopping thread.
                asyncCall.EndInvoke(asyncResultStartHandlingForReceivingStartInspectionCue);
                Console.WriteLine("after asyncCall.EndInvoke(asyncResultStartHandlingForReceivingStartInspectionCue);");

                // Both fields are cleared only after EndInvoke, so the guards in the start method
                // pass again for the next start.
                asyncResultStartHandlingForReceivingStartInspectionCue = null;

                asyncCall = null;
            }
            else
            {
                Console.WriteLine("[NOTE] stopHandlingForReceivingStartInspectionCue. asyncCall is alreday null.");
            }
        }

        /// <summary>
        /// A false flag only logs errormsg, and the operator must start the test by hand. A true
        /// flag queues a simulated Start Test click without waiting for it.
        /// </summary>
        private void receivedMessageFromHandlingForReceivingStartInspectionCue(bool hasReceivedStartInspectionCue, string errormsg)
        {
            if (hasReceivedStartInspectionCue)
            {
                Console.WriteLine("receivedMessageFromHandlingForReceivingStartInspectionCue success");

                StartTest_ClickAtMainThreadDelegate callbackMainThreadDelegate = new StartTest_ClickAtMainThreadDelegate(this.startTest_ClickAtMainThreadDelegate);
                // Control.BeginInvoke posts the delegate to the UI message loop and returns at
                // once, so the receiver's thread is never blocked by the test start.
                this.BeginInvoke(callbackMainThreadDelegate);
            }
            else
            {
                Console.WriteLine("receivedMessageFromHandlingForReceivingStartInspectionCue error errormsg = " + errormsg);
            }
        }

        private void startTest_ClickAtMainThreadDelegate()
        {
            // The click handler is called with a null sender and null event arguments.
            btnStartTest_Click(null, null);
        }
        
        #endregion Private Member Variables - Serial Communication

        /// <summary>
        /// Each panel gets a new bitmap the size of the panel, in which only three pixels at each
        /// of two corners are painted in the form's colour and the rest stays transparent. The
        /// message panel gets its left corners and the test-button panel its right corners. Each
        /// panel must be at least 2 by 2 pixels, or the Bitmap constructor or SetPixel throws.
        /// </summary>
        private void SetCornerColor()
        {
            Bitmap cornerImage = new Bitmap(pnlMessage.Width, pnlMessage.Height); 
            cornerImage.SetPixel(0, 0, this.BackColor);
            cornerImage.SetPixel(1, 0, this.BackColor);
            cornerImage.SetPixel(0, 1, this.BackColor);
            cornerImage.SetPixel(0, cornerImage.Height - 1, this.BackColor);
            cornerImage.SetPixel(1, cornerImage.Height - 1, this.BackColor);
            cornerImage.SetPixel(0, cornerImage.Height - 2, this.BackColor);
            // The old background image is disposed before it is replaced, so repeated results do
            // not keep old bitmaps alive. Null is skipped by the ?. operator.
            pnlMessage.BackgroundImage?.Dispose();
            pnlMessage.BackgroundImage = cornerImage; 

            // A new bitmap is built on every call and replaces the previous background image,
            // which is disposed.
            cornerImage = new Bitmap(pnlTestButton.Width, pnlTestButton.Height);
            // These are the mirror of the message panel's pixels: top-right and bottom-right, each
            // with the corner pixel and its two inner neighbours.
            cornerImage.SetPixel(cornerImage.Width - 1, 0, this.BackColor);
            cornerImage.SetPixel(cornerImage.Width - 2, 0, this.BackColor);
            cornerImage.SetPixel(cornerImage.Width - 1, 1, this.BackColor);
            cornerImage.SetPixel(cornerImage.Width - 1, cornerImage.Height - 1, this.BackColor);
            cornerImage.SetPixel(cornerImage.Width - 2, cornerImage.Height - 1, this.BackColor);
            cornerImage.SetPixel(cornerImage.Width - 1, cornerImage.Height - 2, this.BackColor);
            pnlTestButton.BackgroundImage?.Dispose();
            pnlTestButton.BackgroundImage = cornerImage;
        }

        /// <summary>
        /// Copies the test mode, the file names and CRCs, and every result counter from the
        /// managers into the labels. It must run after any change to the setup files or counters,
        /// because the labels are not bound to those values.
        /// </summary>
        private void updateFormLabelsOfSetupFile()
        {
            lblTestMode.Text = Program.clsMng.sequence.testMode.get();
            lblGroupFile.Text = Program.clsMng.group.fileName;
            lblCRCGroup.Text = Program.clsMng.group.CRC;
            lblSequenceFile.Text = Program.clsMng.sequence.fileName;
            lblCRCSequence.Text = Program.clsMng.sequence.CRC;
            lblParameterFile.Text = Program.clsMng.parameter.fileName;
            lblCRCParameter.Text = Program.clsMng.parameter.CRC;
            lblTestCountTotal.Text = Program.clsMngApp.application.ExecuteTestCount.TOTAL.ToString();
            lblTestCountOK.Text = Program.clsMngApp.application.ExecuteTestCount.OK.ToString();
            lblTestCountHO.Text = Program.clsMngApp.application.ExecuteTestCount.HAND_OK.ToString();
            lblTestCountNG.Text = Program.clsMngApp.application.ExecuteTestCount.NG.ToString();
            lblTestCountSTOP.Text = Program.clsMngApp.application.ExecuteTestCount.STOP.ToString();
            lblTestCountERROR.Text = Program.clsMngApp.application.ExecuteTestCount.ERROR.ToString();
            lblTestCountCHECKOK.Text = Program.clsMngApp.application.ExecuteTestCount.CHECKOK.ToString();
            lblTestCountCHECKNG.Text = Program.clsMngApp.application.ExecuteTestCount.CHECKNG.ToString();

            // 工場設備INFO
            lblLineNumber.Text = Program.clsMngApp.LineNumber;

            // コンピュータ名ラベル
            string pcName = System.Environment.MachineName;
            // Only the last 13 characters of a longer machine name are kept, so a 15-character
            // "ABCDEFGHIJKLMNO" shows as "CDEFGHIJKLMNO". This label is also what serialCom sends
            // as the PC name.
            if (pcName.Length > 13) lblPCName.Text = pcName.Substring(pcName.Length - 13);
            else lblPCName.Text = pcName;
        }


        #region Event Methods

        #region EventMethod - Button.Click

        /// <summary>
        /// No serial start cue is received while the About dialog is open, because the receiver is
        /// stopped before it opens and restarted after it closes.
        /// </summary>
        private void btnAbout_Click(object sender, EventArgs e)
        {
            stopHandlingForReceivingStartInspectionCue();

            Form formAbout = new FormAbout();
            formAbout.ShowDialog();

            startHandlingForReceivingStartInspectionCue();
        }

        /// <summary>
        /// This only disables the button and requests the exiting state. The state machine performs
        /// the actual stop later, and the disabled button prevents a second request meanwhile.
        /// </summary>
        private void btnTestStop_Click(object sender, EventArgs e)
        {
            this.btnTestStop.Enabled = false;
            smcState.nextState = FormMain.stateType.InspectionExiting;
        }

        /// <summary>
        /// The receiver is stopped for the whole password and settings flow. Every exit path,
        /// including a rejected password, restarts it before returning.
        /// </summary>
        private void btnSetting_Click(object sender, EventArgs e)
        {
            stopHandlingForReceivingStartInspectionCue();

            // The settings are behind the setting password; a wrong one opens nothing.
            FormPassword formPassword = new FormPassword();
            formPassword.ShowDialog();
            if (!formPassword.IsPasswordOK)
            {
                startHandlingForReceivingStartInspectionCue();
                return;
            }

            Form formSetting = new FormSetting();
            formSetting.ShowDialog();
            // The labels are refreshed after the settings dialog, since it may change the values
            // they show.
            updateFormLabelsOfSetupFile();

            startHandlingForReceivingStartInspectionCue();
        }

        /// <summary>
        /// The sequence CRC is recomputed before and after the file dialog to detect whether the
        /// sequence changed. The inspection labels and pictures are cleared only on a change, while
        /// the setup labels are always refreshed.
        /// </summary>
        private void btnFile_Click(object sender, EventArgs e)
        {
            stopHandlingForReceivingStartInspectionCue();

            string sequence_crc = Program.clsMng.sequence.calcCrc();

            Form formGroupFile = new FormGroupFile();
            formGroupFile.ShowDialog();

            if (sequence_crc != Program.clsMng.sequence.calcCrc())
            {
                // detailsはクリアする
                this.clearFormLabelOfInspect();
                this.clearPictureBoxOfInspect();
            }
            updateFormLabelsOfSetupFile();
            updateFormLabelOfInspectFromSetupFile();

            startHandlingForReceivingStartInspectionCue();
        }

        /// <summary>
        /// The debug form is shown modelessly, with this form as owner, so it stays above the main
        /// window and closes with it. Its opacity comes from DEBUG_FORM_OPACITY.
        /// </summary>
        private void btnDebug_Click(object sender, EventArgs e)
        {
            Program.clsDebug.Opacity = DEBUG_FORM_OPACITY;

            Program.clsDebug.Owner = this;
            Program.clsDebug.Visible = true;
        }

        #endregion EventMethod - Button.Click

        #region EventMethod - Form

        /// <summary>
        /// The receiver is stopped first, which waits for any pending setup, so the serial port is
        /// released before the debug form closes, the exit state is requested and the form disposes
        /// itself.
        /// </summary>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            stopHandlingForReceivingStartInspectionCue();

            Program.clsDebug.CloseForm();
            smcState.nextState = FormMain.stateType.InspectionExiting;
            Dispose();
        }

        private void FormMain_ClientSizeChanged(object sender, EventArgs e)
        {
            // AdjustPosition is called on every client-size change, including while the window is
            // being resized.
            AdjustPosition();
        }

        #endregion EventMethod - Form

        #endregion Event Methods

        #region Form's Members

        private void AdjustPosition()
        {
        }

        #endregion Form's Members

    }

    partial class FormMain
    {
        /// <summary>
        /// Stretches the result table to the client width minus BaseMarginLeft on both sides, then
        /// sets its first four column widths.
        /// </summary>
        private void AdjustScreen()
        {
            var ws = SystemInformation.WorkingArea.Size;

            tlpResultStatus.Left = BaseMarginLeft;
            tlpResultStatus.Width = this.ClientSize.Width - tlpResultStatus.Left * 2;

            // CAMERA LABEL WIDTH.
            tlpResultStatus.ColumnStyles[0].Width = 35;

            // RESULT LABEL WIDTH. ラベルサイズ変更
            int tempMargin = this.ClientSize.Width - (BaseMarginLeft * 2) - 35 - (690);
            if (tempMargin < 0) tempMargin = 0;
            tlpResultStatus.ColumnStyles[1].Width = tempMargin;

            // その他報知領域 ラベルサイズ
            int column_index = 2;

            // BATTERY LEVEL WIDTH.
            tlpResultStatus.ColumnStyles[column_index].Width = 120;
            // column_index steps through the fixed columns after the first two, so each further
            // 120-pixel column goes at the next index, here 2 and then 3.
            ++column_index;
            // MIC VOLUME  WIDTH.
            tlpResultStatus.ColumnStyles[column_index].Width = 120;
            ++column_index;
        }
    }
}
