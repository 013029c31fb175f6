/*
 * Runs the inspection from the main form. Pressing Start checks the lock files and the serial and
 * IRNOP port settings, then repeats inspection passes up to a configured loop count. Each pass
 * resets the log, the summary CSV, the result manager and the result labels, and fills the CSV
 * header. The serial number is scanned on the first pass only. The sequence procedure then runs on
 * a worker delegate while the UI thread pumps messages until smcState reaches InspectionEnd. The
 * summed result is shown, may be sent over serial, is written to the log files, and decides
 * whether another pass follows. Every state change shown here sets smcState.nextState and then
 * calls moveNextState. The visualInspectionResults array and inspectProperty are handed to the
 * visual inspection dialog, and the CSV export reads that same array afterwards.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using System.IO;
using ZenneLin;
using WeldaRa;

namespace CR_CAM_IF
{
    public partial class FormMain : MioForm
    {
        #region "プロパティインスペクションのモーダルウインドウはメインスレッドで表示する"
        /// <summary>目視検査スレッドから呼ばれるメインスレッド処理</summary>
        private void showModalWindowAtMainThread()
        {
            // The dialog gets the current inspectProperty and the same visualInspectionResults
            // array that setCSVvisualInspectionResults reads later. ShowDialog runs a modal
            // message loop on the calling thread and blocks until the dialog closes. The dialog is
            // then disposed, because a form shown with ShowDialog is not disposed when it closes.
            FormVisualInspect f = new FormVisualInspect(inspectProperty, visualInspectionResults);
            f.ShowDialog();
            f.Dispose();
        }

        /// <summary>
        /// Turns each visual inspection state into a short code and stores it under the matching
        /// "VI ..." column of SummaryCsv. For example, a HAND_NG entry at IMAGE_INDEX_CHART_OL
        /// makes "VI Chart OL" become "HN". An entry still UNDEFINE, as reset at the start of each
        /// pass, falls through to "?". The code is computed for every index, but it is stored only
        /// when the index equals one of the six IMAGE_INDEX constants.
        /// </summary>
        private void setCSVvisualInspectionResults()
        { 
            //目視検査の結果を出力する。
            String visualResult = "";
            // The loop covers every index from 0 to IMAGE_INDEX_COUNT - 1, and visualResult is
            // overwritten on each iteration.
            for (int result_no = 0; result_no < Define.IMAGE_INDEX_COUNT; result_no++)
            {
                if (visualInspectionResults[result_no] == Define.VisualInspectionState.AUTO_OK)
                {
                    visualResult = "AO";
                }
                else if (visualInspectionResults[result_no] == Define.VisualInspectionState.AUTO_NG)
                {
                    visualResult = "AN";
                }
                else if (visualInspectionResults[result_no] == Define.VisualInspectionState.HAND_OK)
                {
                    visualResult = "HO";
                }
                else if (visualInspectionResults[result_no] == Define.VisualInspectionState.HAND_NG)
                {
                    visualResult = "HN";
                }
                else if (visualInspectionResults[result_no] == Define.VisualInspectionState.NOT_GET_IMAGE)
                {
                    visualResult = "-";
                }
                else
                {
                    visualResult = "?";
                }
                // This chain maps the index to a CSV column. An index that matches none of the six
                // constants leaves the header unchanged.
                if (result_no == Define.IMAGE_INDEX_WHITE_IN)
                {
                    SummaryCsv.Header["VI White IN"] = visualResult;
                }
                else if (result_no == Define.IMAGE_INDEX_WHITE_OL)
                {
                    SummaryCsv.Header["VI White OL"] = visualResult;
                }
                else if (result_no == Define.IMAGE_INDEX_WHITE_OR)
                {
                    SummaryCsv.Header["VI White OR"] = visualResult;
                }
                else if (result_no == Define.IMAGE_INDEX_CHART_IN)
                {
                    SummaryCsv.Header["VI Chart IN"] = visualResult;
                }
                else if (result_no == Define.IMAGE_INDEX_CHART_OL)
                {
                    SummaryCsv.Header["VI Chart OL"] = visualResult;
                }
                else if (result_no == Define.IMAGE_INDEX_CHART_OR)
                {
                    SummaryCsv.Header["VI Chart OR"] = visualResult;
                }
            }
        }
        #endregion

        #region "処理時間表示するタイマのハンドラ"
        /// <summary>
        /// Fires on the UI thread every 100 ms while a pass runs and writes the total elapsed time,
        /// formatted by timeProcess_Total, into lblProcessTime. This is a Windows Forms timer, so
        /// ticks arrive only while the UI thread pumps messages. The DoEvents wait loop in
        /// btnStartTest_Click does that while the sequence runs.
        /// </summary>
        private void timeStatus_Tick(object sender, EventArgs e)
        {
            DelegateWriteText.writeText(Program.timeProcess_Total.GetPassedProcessFormatedTime(), this, lblProcessTime);
        }
        #endregion

        #region "System Init"
        /// <summary>
        /// フォームの設定を初期化する（フォームのロード後に実行しないととち狂う） 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormMain_Load(object sender, EventArgs e)
        {
            // SystemInitialize runs first, so BaseMarginLeft, the title, the origin and the size
            // are all set before AdjustPosition and the label updates run.
            SystemInitialize();
            AdjustPosition();

            // The setup-file labels are filled first. Then every step disabled in the sequence
            // settings is greyed with "SKIP". The start cue handler is registered only after both
            // are done.
            updateFormLabelsOfSetupFile();
            updateFormLabelOfInspectFromSetupFile();

            //「起動入力Cueの受信ハンドラ」を登録する。
            this.startHandlingForReceivingStartInspectionCue();
        }

        /// <summary>
        /// システムの初期化 
        /// </summary>
        private void SystemInitialize()
        {
            // Form load event で buttonの位置を取得する
            this.BaseMarginLeft = btnFile.Left;

            #region "Ver情報"
            // The title shows the major version and a two-digit minor version; for example,
            // version 2.3 gives "CR_CAM-IF Ver 2.03". The revision appears only in
            // strSoftWareVersion, which goes into the CSV.
            string strVer;
            int major = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Major;
            strVer = major.ToString();
            strVer += "." + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Minor.ToString("00");
            this.Text = string.Format("CR_CAM-IF Ver {0}", strVer);

            // Puts the form at the top-left corner of the screen with the fixed WXGA_PLUS_WIDTH by
            // WXGA_PLUS_HEIGHT size.
            this.Left = 0;
            this.Top = 0;
            this.Width = WXGA_PLUS_WIDTH;
            this.Height = WXGA_PLUS_HEIGHT;
            #endregion
        }
        #endregion

        #region "検査開始&終了処理"
        /// <summary>
        /// [Start]ボタンのCLICKハンドラ 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStartTest_Click(object sender, EventArgs e)
        {
            // If checkLockFiles fails, nothing has been stopped or opened yet, so returning here needs
            // no cleanup.
            if (! checkLockFiles())
            {
                return;
            }

            //「起動入力Cue」受付を停止する。
            this.stopHandlingForReceivingStartInspectionCue();
            
            //シリアル出力が設定されていて、ポートが取得できない場合は検査開始させない
            if ( Program.clsMngApp.application.SerialOutputResult.get() == Define.SERIALEXECUTE_ON )
            {
                // When result output over serial is on, this only checks that a port name is set;
                // nothing is opened here. An empty name takes the abort path below.
                MioDefine.ReturnValue ret = MioDefine.ReturnValue.NTD_OK;
                string port = Program.clsMngApp.application.ComPortSerial.get();
                if (port == "") { ret = MioDefine.ReturnValue.NTD_NG; }
                
                if (ret == MioDefine.ReturnValue.NTD_NG)
                {
                    // The abort path re-registers the start cue handler and deletes the testing
                    // lock file. That is the same cleanup the normal end of the run performs, so
                    // the next Start press or start cue is accepted again.
                    Program.clsLogger.WriteWithDateTime("Failed open com port for communicate Serial." + System.Environment.NewLine);
                    // START_MENU_SHORT_HEIGHT is cast to a TestResult only to put the buttons back
                    // in their initial state; it carries no inspection result.
                    SetScreenTestResult((NtdDefine.TestResult)START_MENU_SHORT_HEIGHT); //ボタンを初期状態にするため。
                    //「起動入力Cueの受信ハンドラ」を登録する。
                    this.startHandlingForReceivingStartInspectionCue();
                    this.deleteTestingLockFile();
                    return;
                }
            }

            #region "通信ポートクラス"
            // comFR is created on every run. The IRNOP port object is created only when at least
            // one of the five listed steps is enabled. The open-failure path and the end of the
            // run both set comIRNOP back to null, so when it is not created here the later null
            // checks skip its setup and disposal.
            comFR = new NtdCommunicateFR();
            if( Program.clsMng.sequence.Sequence.Inspection_Result_CheckIRNOPConnection || 
                Program.clsMng.sequence.Sequence.Inspection_InterFace_CheckHeadphoneR || 
                Program.clsMng.sequence.Sequence.Inspection_InterFace_CheckHeadphoneL || 
                Program.clsMng.sequence.Sequence.Inspection_InterFace_CheckMic || 
                Program.clsMng.sequence.Sequence.Inspection_InterFace_CheckIR 
            )
            {

                // An empty IRNOP port name aborts before any port is opened, with a message box
                // shown to the operator as well as the cleanup used by the other aborts.
                if (Program.clsMngApp.application.ComPortIRNOP.get() == "")
                {
                    MessageBox.Show("IRNOP ComPort is not set.");
                    // DoEvents processes the window messages queued while the message box was
                    // shown, before the handler is re-registered.
                    Application.DoEvents();
                    //「起動入力Cueの受信ハンドラ」を登録する。
                    this.startHandlingForReceivingStartInspectionCue();
                    this.deleteTestingLockFile();
                    return; //検査終了
                }
                comIRNOP = new NtdCommunicateIRNOP(Program.clsMngApp.application.ComPortIRNOP.get());
                    
                // If Open fails, the object is disposed and set to null before returning, so that
                // no later run finds a port that failed to open still assigned to comIRNOP.
                if (comIRNOP.Open() == MioDefine.ReturnValue.NTD_NG)
                {
                    comIRNOP.Dispose();
                    comIRNOP = null;
                    Program.clsLogger.WriteWithDateTime("Failed open com port for communicate IRNOP." + System.Environment.NewLine);
                    Application.DoEvents();
                    //「起動入力Cueの受信ハンドラ」を登録する。
                    this.startHandlingForReceivingStartInspectionCue();
                    this.deleteTestingLockFile();
                    return;//検査終了
                }
            }
            #endregion

            //Loop設定数の初期化（1～2）
            int LoopSettingCount;
            // When the loop setting is enabled, the pass count comes from the settings, and the
            // note above gives 1 to 2. Otherwise there is exactly one pass. A count of 0 or less
            // skips the while loop completely and goes straight to port disposal and the return to
            // SystemWaiting.
            if (Program.clsMngApp.application.LoopSettingEnable.get())
            {
                LoopSettingCount = Convert.ToInt32(Program.clsMngApp.application.LoopSettingCount.get());
            }
            else
            {
                LoopSettingCount = 1;
            }

            //目視検査画像を削除する （こうしないと自動検査結果が古いものを使用してしまうので）
            clearPictureBoxOfInspect();


            //検査時にプロパティインスペクションの値を保持するクラスを追加（ここのインスタンスはメインスレッドの中で初期化しとかないとおかしくなる）
            inspectProperty = new clsPropertyInspection();
            //プロパティインスペクションの設定
            inspectProperty.readAppConfigSetting();
            inspectProperty.readParameterSetting(Program.clsMngApp.application);

            // ctAging counts the passes done. The serial scan runs only while it is 0, and the
            // while loop ends when it reaches LoopSettingCount.
            ctAging = 0;
            while (ctAging < LoopSettingCount)
            {
                //ログ初期化
                Program.clsLogger.Clear();

                //SummaryCSV初期化
                InitSummaryCsv();

                // 検査結果管理クラスの初期化
                sequenceResultManager = new NtdSequenceResultManager(getSequenceDictForSequenceResultManager());

                //目視検査結果を初期化
                for (int i = 0; i < visualInspectionResults.Length; i++)
                {
                    visualInspectionResults[i] = Define.VisualInspectionState.UNDEFINE;                    
                }

                // Entering InspectionPreparing happens before the screen shows INSPECTION_NOW and
                // before SetButtonState locks the Start button.
                smcState.nextState = stateType.InspectionPreparing;
                moveNextState(ref smcState);

                SetScreenTestResult(NtdDefine.TestResult.INSPECTION_NOW);

                //開始ボタンをロック
                SetButtonState();

                //フォームの値をクリア
                clearFormLabelOfInspect();

                //PictureBoxの値をクリア
                clearPictureBoxOfInspect();

                //ファイルの値をフォームに表示
                updateFormLabelOfInspectFromSetupFile();

                //時間を取得しておく
                dtNow = System.DateTime.Now;

                //測定時間の計測をリセットしておく
                Program.timeProcess_ScanSerialNumber.ResetMesureProcessTime();
                Program.timeProcess_VisualInspection.ResetMesureProcessTime();
                Program.timeProcess_Total.ResetMesureProcessTime();

                // A new timer is created each pass, ticking every 100 ms into timeStatus_Tick. It
                // is stopped and disposed near the end of the same pass, before the logs are
                // written.
                timeStatus = new System.Windows.Forms.Timer();
                timeStatus.Tick += new EventHandler(timeStatus_Tick);
                timeStatus.Interval = 100;
                timeStatus.Start();

                //通信ポートをセットアップ 
                setupComFR(ref comFR, inspectProperty);
                if (comIRNOP != null)
                {
                    setupComIRNOP(ref comIRNOP, inspectProperty);
                }
                

                //エラーコード出力ファイルを設定
                WeldaRa.NtdErrorCodeFR.MESSAGE_FILE = Directory.GetCurrentDirectory() + "\\" + System.Configuration.ConfigurationSettings.AppSettings["ErrorDefine.MessageFile"];
                
                //SummaryCsvをエラーコード管理クラスにセットしておく
                WeldaRa.NtdErrorCodeFR.SUMMARY_CSV = SummaryCsv;
                //ログクラスもセットしておく
                WeldaRa.NtdErrorCodeFR.LOGGER = Program.clsLogger;
                //フォームのハンドルもセット
                WeldaRa.NtdErrorCodeFR.MAIN_FORM = this;
                WeldaRa.NtdErrorCodeFR.SYSTEM_NO_ERROR_CODE = Define.SYSTEM_NO_ERROR_CODE;
                // 過去のエラーコードを消去
                WeldaRa.NtdErrorCodeFR.clearFirstErrorCode();
                // 最後のエラーコードを消去
                WeldaRa.NtdErrorCodeFR.LastErrorCode="";
                
                
                //バージョン情報
                int major = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Major;
                // The CSV version adds the revision after the two-digit minor version; for
                // example, 2.3 with revision 7 gives "2.03.7". The build number is left out.
                this.strSoftWareVersion = major.ToString() + "." + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Minor.ToString("00") + "." + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Revision.ToString();



                SummaryCsv.Header["Software Version"] = this.strSoftWareVersion;
                // The date is formatted to the minute; seconds are dropped.
                SummaryCsv.Header["Date"] = dtNow.ToString("yyyy/MM/dd HH:mm");
                SummaryCsv.Header["Test Mode Information"] = Program.clsMng.sequence.testMode.value;
                SummaryCsv.Header["File CRC Value"] = Program.clsMng.group.CRC;
                SummaryCsv.Header["Sequence CRC Value"] = Program.clsMng.sequence.CRC;
                SummaryCsv.Header["Parameter CRC Value"] = Program.clsMng.parameter.CRC;
                SummaryCsv.Header["Line Number"] = Program.clsMngApp.LineNumber;
                SummaryCsv.Header["PC ID"] = lblPCName.Text;

                // The directory time is parsed back from the Date header string rather than taken
                // from dtNow. The directory name and the CSV Date therefore agree to the minute.
                makeInspectDirectory(DateTime.Parse(SummaryCsv.Header["Date"].ToString()));

                // The Serial Number header is written here only when inspectProperty already holds
                // a non-empty serial.
                if (inspectProperty.SerialNo != "")
                {
                    SummaryCsv.Header["Serial Number"] = inspectProperty.SerialNo;
                }

                //検査時間の測定開始
                Program.timeProcess_Total.StartMesureProcessTime();

                //レジストリ設定クラスをインスタンス化
                Program.clsMng.registry = new SettingRegistryCR_CAM_IF();
                Program.clsMng.registry.initAllValue();

                #region '★★★★★★ 検査シーケンス実行スレッドを起動して検査開始★★★★★★'
                // Only the first pass runs the serial scan, on the UI thread, timed on its own.
                // Later passes set the label text to "SKIP" and keep its white background, show
                // the serial kept in inspectProperty, and record the step as TT_OK in the result
                // manager.
                if (ctAging == 0)
                {
                    Program.timeProcess_ScanSerialNumber.StartMesureProcessTime();
                    smcState.nextState = stateType.Inspection_Result_ScanSerialNumber;
                    moveNextState(ref smcState);
                    Program.timeProcess_ScanSerialNumber.StopMesureProcessTime();
                }
                else
                {
                    //シーケンス終了をマーク
                    lblResult_Result_ScanSerialNumber.Text = "SKIP";
                    if (inspectProperty.SerialNo != "")
                    {
                        lblSerialNo.Text = inspectProperty.SerialNo;
                 
                    }
                    sequenceResultManager.setResult(stateType.Inspection_Result_ScanSerialNumber, ResultType.TT_OK);
                }


                // If the scan step set nextState to InspectionExiting, the sequence procedure is
                // not started, and the result is summed from whatever was recorded so far.
                if (smcState.nextState != stateType.InspectionExiting)
                {
                    DelegateExecSequenceProc execSequence = new DelegateExecSequenceProc(ExecSequenceProc);
                    // BeginInvoke runs ExecSequenceProc on a thread-pool thread. The UI thread
                    // polls smcState.curState every 5 ms and calls DoEvents so the timer and
                    // window messages keep being handled. The loop exits only when the sequence
                    // state reaches InspectionEnd. EndInvoke then waits for the procedure to
                    // return and rethrows any exception it raised.
                    IAsyncResult result = execSequence.BeginInvoke(null, null);
                    while (smcState.curState != stateType.InspectionEnd)
                    {
                        Application.DoEvents();
                        Thread.Sleep(5);
                    }
                    execSequence.EndInvoke(result);
                }

                // Both branches sum with sumTotalResult(false). In check mode, INSPECTION_OK and
                // INSPECTION_NG become CHECK_INSPECTION_OK and CHECK_INSPECTION_NG, and any other
                // value passes through unchanged. The CHECK_ values are never sent over serial and
                // always end the loop below.
                NtdDefine.TestResult testResult = 0;
                //Check Modeのシーケンスを実行した場合、最後の結果がNGでもOKを返す
                if (inspectProperty.isCheckMode)
                {
                    testResult = sequenceResultManager.sumTotalResult(false);
                    if (testResult == NtdDefine.TestResult.INSPECTION_NG)
                    {
                        testResult = NtdDefine.TestResult.CHECK_INSPECTION_NG;
                    }
                    else if (testResult == NtdDefine.TestResult.INSPECTION_OK)
                    { 
                        testResult = NtdDefine.TestResult.CHECK_INSPECTION_OK;
                    }
                    
                }
                else
                {
                    testResult = sequenceResultManager.sumTotalResult(false);
                }
                

                //フォーム上のOK/OG設定
                SetScreenTestResult(testResult);

                //検査結果をシリアル出力する
                if (Program.clsMngApp.application.SerialOutputResult.get() == Define.SERIALEXECUTE_ON)
                {
                    // Only plain INSPECTION_OK and INSPECTION_NG are sent. Check-mode results and
                    // any other value are not output over serial, even when serial output is on.
                    if ( testResult == NtdDefine.TestResult.INSPECTION_OK || testResult == NtdDefine.TestResult.INSPECTION_NG)
                    {
                        serialCom(testResult);
                    }
                }

                // アプリケーション情報のCRC更新は時間短縮の為、ここで行う
                Program.clsMngApp.application.CRC = Program.clsMngApp.application.calcCrc();
                Program.clsMngApp.write<SettingApplicationCR_CAM_IF>(Program.clsMngApp.settingApplicationFilePath, Program.clsMngApp.application);

                //ログに検査結果や計測時間を記入
                SummaryCsv.Header["Mesurement Result"] = testResult.ToString();
                Program.timeProcess_Total.StopMesureProcessTime();
                // Each time is cast to int, truncating it to whole seconds, before the
                // subtraction. For example, a total of 50.9 s, a scan of 3.7 s and a visual
                // inspection of 10.2 s give Main = 50 - (3 + 10) = 37.
                SummaryCsv.Header["Mesurement Time(Sec) ScanSerialNumber"] = ((int)Program.timeProcess_ScanSerialNumber.GetPassedProcessTime()).ToString();
                SummaryCsv.Header["Mesurement Time(Sec) VisualInspection"] = ((int)Program.timeProcess_VisualInspection.GetPassedProcessTime()).ToString();
                SummaryCsv.Header["Mesurement Time(Sec) Main"] = ((int)Program.timeProcess_Total.GetPassedProcessTime() - ((int)Program.timeProcess_ScanSerialNumber.GetPassedProcessTime() + (int)Program.timeProcess_VisualInspection.GetPassedProcessTime())).ToString();                

                
                #endregion

                //目視検査の結果を出力する。
                setCSVvisualInspectionResults();

                //処理時間表示用タイマを終了する。
                timeStatus.Stop();
                timeStatus.Dispose();


                // WriteTestLog returns the paths of the detail log and the summary CSV it wrote,
                // and saveCabinet records those paths.
                String detailsLogFilePath, summaryCsvFilePath;
                WriteTestLog(Program.clsLogWriterString.GetLog(), out detailsLogFilePath, out summaryCsvFilePath);

                // シリアル番号順登録ファイルへ登録
                saveCabinet(detailsLogFilePath, summaryCsvFilePath);

                // On OK or CHECK_INSPECTION_OK the combo box is emptied, so the block below is
                // skipped. Otherwise, if the combo box holds any item, the last error code is
                // shown in both the label and the combo box. A failure with no items leaves
                // lblNGCode as cleared at the start of the pass.
                if (testResult == NtdDefine.TestResult.INSPECTION_OK || testResult == NtdDefine.TestResult.CHECK_INSPECTION_OK)
                {
                    // OKならコンボボックスをクリア
                    cmbError.Items.Clear();
                    cmbError.Text = "";
                }
                //NGなら最後のエラーコードを表示
                if (cmbError.Items.Count -1 >= 0)
                {
                    lblNGCode.Text = WeldaRa.NtdErrorCodeFR.LastErrorCode;
                    cmbError.Text = WeldaRa.NtdErrorCodeFR.LastErrorCode;
                }

                updateFormLabelsOfSetupFile();
                
                // Another pass follows only if the result is INSPECTION_OK, or INSPECTION_NG with
                // NGSetting on; any other result breaks out. For example, with a count of 2 and a
                // first-pass NG: with NGSetting off the run stops after one pass, and with it on
                // the second pass runs. After the last pass, ctAging equals LoopSettingCount and
                // the while condition ends the loop.
                if (testResult != NtdDefine.TestResult.INSPECTION_OK && (testResult != NtdDefine.TestResult.INSPECTION_NG || !Program.clsMngApp.application.NGSetting.get()))
                {
                    break;
                }
                else
                {
                    ctAging++;
                }
            }
            

            //通信ポートクラスをDisposeする
            comFR.DisposeFR();
            comFR = null;
            if (comIRNOP != null)
            {
                comIRNOP.Dispose();
                comIRNOP = null;
            }

            //状態をシステム待機中にする。
            smcState.nextState = stateType.SystemWaiting;
            moveNextState(ref smcState);

            //開始ボタンをアンロック
            SetButtonState();

            btnStartTest.Focus();

            // deleteTestingLockFile runs after the state has returned to SystemWaiting and the button is
            // unlocked, pairing with the checkLockFiles done at the start.
            this.deleteTestingLockFile() ;

            
            // DoEvents processes the messages still pending from the run before the start cue
            // handler is registered again.
            Application.DoEvents();

            //「起動入力Cueの受信ハンドラ」を登録する。
            this.startHandlingForReceivingStartInspectionCue();

        }
        #endregion

        #region "テスト状態のラベル表示"
        /// <summary>
        /// フォームの検査項目表示を空にクリアする。 
        /// </summary>
        private void clearFormLabelOfInspect()
        {
            #region "フォームの結果表示"
            // The same 38 result labels that updateFormLabelOfInspectFromSetupFile can grey are
            // blanked here and then set to white. A label added to one list needs adding to the
            // other, or it will keep stale text or colour between passes.
            lblResult_Result_ScanSerialNumber.Text = "";
            lblResult_Result_CheckDUTConnection.Text = "";
            lblResult_Result_CheckIRNOPConnection.Text = "";
            lblResult_Result_GetModuleInfo.Text = "";
            lblResult_Result_WriteSerialNumber.Text = "";
            lblResult_Result_WriteInspectionLogStart.Text = "";
            lblResult_InterFace_CheckBattery.Text = "";
            lblResult_InterFace_WaitHandling.Text = "";
            lblResult_InterFace_CheckHeadphoneL.Text = "";
            lblResult_InterFace_CheckHeadphoneR.Text = "";
            lblResult_InterFace_CheckMic.Text = "";
            lblResult_InterFace_RegistryInspectionItems.Text = "";
            lblResult_InterFace_CheckIR.Text = "";
            lblResult_InterFace_CheckFANG.Text = "";
            lblResult_Camera_IN_GetTestImageWHITE.Text = "";
            lblResult_Camera_IN_GetTestImageCHART.Text = "";
            lblResult_Camera_IN_CheckStain.Text = "";
            lblResult_Camera_IN_CheckOpticalAxisGaps.Text = "";
            lblResult_Camera_IN_CheckResolution.Text = "";
            lblResult_Camera_IN_CheckColor.Text = "";
            lblResult_Camera_OL_GetTestImageWHITE.Text = "";
            lblResult_Camera_OL_GetTestImageCHART.Text = "";
            lblResult_Camera_OL_CheckStain.Text = "";
            lblResult_Camera_OL_CheckOpticalAxisGaps.Text = "";
            lblResult_Camera_OL_CheckResolution.Text = "";
            lblResult_Camera_OL_CheckColor.Text = "";
            lblResult_Camera_OR_GetTestImageWHITE.Text = "";
            lblResult_Camera_OR_GetTestImageCHART.Text = "";
            lblResult_Camera_OR_CheckStain.Text = "";
            lblResult_Camera_OR_CheckOpticalAxisGaps.Text = "";
            lblResult_Camera_OR_CheckResolution.Text = "";
            lblResult_Camera_OR_CheckColor.Text = "";
            lblResult_Camera_CalibrateParallax.Text = "";
            lblResult_Camera_IN_DeleteTestImage.Text = "";
            lblResult_Camera_OL_DeleteTestImage.Text = "";
            lblResult_Camera_OR_DeleteTestImage.Text = "";
            lblResult_Result_VisualInspect.Text = "";
            lblResult_Result_WriteInspectionLogOKNG.Text = "";

            //初期背景色を白にセット
            lblResult_Result_ScanSerialNumber.BackColor = System.Drawing.Color.White;
            lblResult_Result_CheckDUTConnection.BackColor = System.Drawing.Color.White;
            lblResult_Result_CheckIRNOPConnection.BackColor = System.Drawing.Color.White;
            lblResult_Result_GetModuleInfo.BackColor = System.Drawing.Color.White;
            lblResult_Result_WriteSerialNumber.BackColor = System.Drawing.Color.White;
            lblResult_Result_WriteInspectionLogStart.BackColor = System.Drawing.Color.White;
            lblResult_InterFace_CheckBattery.BackColor = System.Drawing.Color.White;
            lblResult_InterFace_WaitHandling.BackColor = System.Drawing.Color.White;
            lblResult_InterFace_CheckHeadphoneL.BackColor = System.Drawing.Color.White;
            lblResult_InterFace_CheckHeadphoneR.BackColor = System.Drawing.Color.White;
            lblResult_InterFace_CheckMic.BackColor = System.Drawing.Color.White;
            lblResult_InterFace_RegistryInspectionItems.BackColor = System.Drawing.Color.White;
            lblResult_InterFace_CheckIR.BackColor = System.Drawing.Color.White;
            lblResult_InterFace_CheckFANG.BackColor = System.Drawing.Color.White;
            lblResult_Camera_IN_GetTestImageWHITE.BackColor = System.Drawing.Color.White;
            lblResult_Camera_IN_GetTestImageCHART.BackColor = System.Drawing.Color.White;
            lblResult_Camera_IN_CheckStain.BackColor = System.Drawing.Color.White;
            lblResult_Camera_IN_CheckOpticalAxisGaps.BackColor = System.Drawing.Color.White;
            lblResult_Camera_IN_CheckResolution.BackColor = System.Drawing.Color.White;
            lblResult_Camera_IN_CheckColor.BackColor = System.Drawing.Color.White;
            lblResult_Camera_OL_GetTestImageWHITE.BackColor = System.Drawing.Color.White;
            lblResult_Camera_OL_GetTestImageCHART.BackColor = System.Drawing.Color.White;
            lblResult_Camera_OL_CheckStain.BackColor = System.Drawing.Color.White;
            lblResult_Camera_OL_CheckOpticalAxisGaps.BackColor = System.Drawing.Color.White;
            lblResult_Camera_OL_CheckResolution.BackColor = System.Drawing.Color.White;
            lblResult_Camera_OL_CheckColor.BackColor = System.Drawing.Color.White;
            lblResult_Camera_OR_GetTestImageWHITE.BackColor = System.Drawing.Color.White;
            lblResult_Camera_OR_GetTestImageCHART.BackColor = System.Drawing.Color.White;
            lblResult_Camera_OR_CheckStain.BackColor = System.Drawing.Color.White;
            lblResult_Camera_OR_CheckOpticalAxisGaps.BackColor = System.Drawing.Color.White;
            lblResult_Camera_OR_CheckResolution.BackColor = System.Drawing.Color.White;
            lblResult_Camera_OR_CheckColor.BackColor = System.Drawing.Color.White;
            lblResult_Camera_CalibrateParallax.BackColor = System.Drawing.Color.White;
            lblResult_Camera_IN_DeleteTestImage.BackColor = System.Drawing.Color.White;
            lblResult_Camera_OL_DeleteTestImage.BackColor = System.Drawing.Color.White;
            lblResult_Camera_OR_DeleteTestImage.BackColor = System.Drawing.Color.White;
            lblResult_Result_VisualInspect.BackColor = System.Drawing.Color.White;
            lblResult_Result_WriteInspectionLogOKNG.BackColor = System.Drawing.Color.White;

            // The serial number and NG code labels are cleared too, so a pass never shows the
            // previous pass's serial or error code.
            lblSerialNo.Text = "";
            lblNGCode.Text = "";

            #endregion 
        }
        /// <summary>
        /// フォームのPictureBoxの値をクリアする
        /// </summary>
        private void clearPictureBoxOfInspect()
        {
            // Setting Image to null removes the pictures from the six boxes. Only a non-null
            // inspectProperty is asked to delete the images it holds.
            this.pbChart_IN.Image = null;
            this.pbChart_OL.Image = null;
            this.pbChart_OR.Image = null;
            this.pbWhite_IN.Image = null;
            this.pbWhite_OL.Image = null;
            this.pbWhite_OR.Image = null;

            //プロパティインスペクションクラスのPictureBoxをクリアする
            if (inspectProperty != null)
            {
                inspectProperty.deleteAllImages();
            }
        }

        /// <summary>
        /// フォームの値をファイル情報に書き換える 
        /// </summary>
        private void updateFormLabelOfInspectFromSetupFile()
        {
            // Only disabled steps are changed, to a grey background with "SKIP". Enabled steps
            // keep whatever text and colour they already have. For that reason each pass calls
            // this after clearFormLabelOfInspect. For example, with Inspection_InterFace_CheckMic
            // false, lblResult_InterFace_CheckMic turns grey with "SKIP" and keeps that look
            // during the run.
            if (!Program.clsMng.sequence.Sequence.Inspection_Result_ScanSerialNumber)
            {

                this.lblResult_Result_ScanSerialNumber.BackColor = Color.Gray;
                this.lblResult_Result_ScanSerialNumber.Text = "SKIP";
            }

            if (!Program.clsMng.sequence.Sequence.Inspection_Result_CheckDUTConnection)
            {
                this.lblResult_Result_CheckDUTConnection.BackColor = Color.Gray;
                this.lblResult_Result_CheckDUTConnection.Text = "SKIP";
            }

            if (!Program.clsMng.sequence.Sequence.Inspection_Result_CheckIRNOPConnection)
            {
                this.lblResult_Result_CheckIRNOPConnection.BackColor = Color.Gray;
                this.lblResult_Result_CheckIRNOPConnection.Text = "SKIP";
            }

            if (!Program.clsMng.sequence.Sequence.Inspection_Result_GetModuleInfo)
            {
                this.lblResult_Result_GetModuleInfo.BackColor = Color.Gray;
                this.lblResult_Result_GetModuleInfo.Text = "SKIP";
            }

            if (!Program.clsMng.sequence.Sequence.Inspection_Result_WriteSerialNumber)
            {
                this.lblResult_Result_WriteSerialNumber.BackColor = Color.Gray;
                this.lblResult_Result_WriteSerialNumber.Text = "SKIP";
            }

            if (!Program.clsMng.sequence.Sequence.Inspection_Result_WriteInspectionLogStart)
            {
                this.lblResult_Result_WriteInspectionLogStart.BackColor = Color.Gray;
                this.lblResult_Result_WriteInspectionLogStart.Text = "SKIP";
            }

            if (!Program.clsMng.sequence.Sequence.Inspection_InterFace_CheckBattery)
            {
                this.lblResult_InterFace_CheckBattery.BackColor = Color.Gray;
                this.lblResult_InterFace_CheckBattery.Text = "SKIP";
            }

            if (!Program.clsMng.sequence.Sequence.Inspection_InterFace_WaitHandling)
            {
                this.lblResult_InterFace_WaitHandling.BackColor = Color.Gray;
                this.lblResult_InterFace_WaitHandling.Text = "SKIP";
            }

            if (!Program.clsMng.sequence.Sequence.Inspection_InterFace_CheckHeadphoneR)
            {
                this.lblResult_InterFace_CheckHeadphoneR.BackColor = Color.Gray;
                this.lblResult_InterFace_CheckHeadphoneR.Text = "SKIP";
            }

            if (!Program.clsMng.sequence.Sequence.Inspection_InterFace_CheckHeadphoneL)
            {
                this.lblResult_InterFace_CheckHeadphoneL.BackColor = Color.Gray;
                this.lblResult_InterFace_CheckHeadphoneL.Text = "SKIP";
            }

            if (!Program.clsMng.sequence.Sequence.Inspection_InterFace_CheckMic)
            {
                this.lblResult_InterFace_CheckMic.BackColor = Color.Gray;
                this.lblResult_InterFace_CheckMic.Text = "SKIP";
            }

            if (!Program.clsMng.sequence.Sequence.Inspection_InterFace_RegistryInspectionItems)
            {
                this.lblResult_InterFace_RegistryInspectionItems.BackColor = Color.Gray;
                this.lblResult_InterFace_RegistryInspectionItems.Text = "SKIP";
            }

            if (!Program.clsMng.sequence.Sequence.Inspection_InterFace_CheckIR)
            {
                this.lblResult_InterFace_CheckIR.BackColor = Color.Gray;
                this.lblResult_InterFace_CheckIR.Text = "SKIP";
            }

            if (!Program.clsMng.sequence.Sequence.Inspection_InterFace_CheckFANG)
            {
                this.lblResult_InterFace_CheckFANG.BackColor = Color.Gray;
                this.lblResult_InterFace_CheckFANG.Text = "SKIP";
            }

            if (!Program.clsMng.sequence.Sequence.Inspection_Camera_IN_GetTestImageWHITE)
            {
                this.lblResult_Camera_IN_GetTestImageWHITE.BackColor = Color.Gray;
                this.lblResult_Camera_IN_GetTestImageWHITE.Text = "SKIP";
            }

            if (!Program.clsMng.sequence.Sequence.Inspection_Camera_IN_GetTestImageCHART)
            {
                this.lblResult_Camera_IN_GetTestImageCHART.BackColor = Color.Gray;
                this.lblResult_Camera_IN_GetTestImageCHART.Text = "SKIP";
            }

            if (!Program.clsMng.sequence.Sequence.Inspection_Camera_IN_CheckStain)
            {
                this.lblResult_Camera_IN_CheckStain.BackColor = Color.Gray;
                this.lblResult_Camera_IN_CheckStain.Text = "SKIP";
            }

            if (!Program.clsMng.sequence.Sequence.Inspection_Camera_IN_CheckOpticalAxisGaps)
            {
                this.lblResult_Camera_IN_CheckOpticalAxisGaps.BackColor = Color.Gray;
                this.lblResult_Camera_IN_CheckOpticalAxisGaps.Text = "SKIP";
            }

            if (!Program.clsMng.sequence.Sequence.Inspection_Camera_IN_CheckResolution)
            {
                this.lblResult_Camera_IN_CheckResolution.BackColor = Color.Gray;
                this.lblResult_Camera_IN_CheckResolution.Text = "SKIP";
            }

            if (!Program.clsMng.sequence.Sequence.Inspection_Camera_IN_CheckColor)
            {
                this.lblResult_Camera_IN_CheckColor.BackColor = Color.Gray;
                this.lblResult_Camera_IN_CheckColor.Text = "SKIP";
            }

            if (!Program.clsMng.sequence.Sequence.Inspection_Camera_OL_GetTestImageWHITE)
            {
                this.lblResult_Camera_OL_GetTestImageWHITE.BackColor = Color.Gray;
                this.lblResult_Camera_OL_GetTestImageWHITE.Text = "SKIP";
            }

            if (!Program.clsMng.sequence.Sequence.Inspection_Camera_OL_GetTestImageCHART)
            {
                this.lblResult_Camera_OL_GetTestImageCHART.BackColor = Color.Gray;
                this.lblResult_Camera_OL_GetTestImageCHART.Text = "SKIP";
            }

            if (!Program.clsMng.sequence.Sequence.Inspection_Camera_OL_CheckStain)
            {
                this.lblResult_Camera_OL_CheckStain.BackColor = Color.Gray;
                this.lblResult_Camera_OL_CheckStain.Text = "SKIP";
            }

            if (!Program.clsMng.sequence.Sequence.Inspection_Camera_OL_CheckOpticalAxisGaps)
            {
                this.lblResult_Camera_OL_CheckOpticalAxisGaps.BackColor = Color.Gray;
                this.lblResult_Camera_OL_CheckOpticalAxisGaps.Text = "SKIP";
            }

            if (!Program.clsMng.sequence.Sequence.Inspection_Camera_OL_CheckResolution)
            {
                this.lblResult_Camera_OL_CheckResolution.BackColor = Color.Gray;
                this.lblResult_Camera_OL_CheckResolution.Text = "SKIP";
            }

            if (!Program.clsMng.sequence.Sequence.Inspection_Camera_OL_CheckColor)
            {
                this.lblResult_Camera_OL_CheckColor.BackColor = Color.Gray;
                this.lblResult_Camera_OL_CheckColor.Text = "SKIP";
            }

            if (!Program.clsMng.sequence.Sequence.Inspection_Camera_OR_GetTestImageWHITE)
            {
                this.lblResult_Camera_OR_GetTestImageWHITE.BackColor = Color.Gray;
                this.lblResult_Camera_OR_GetTestImageWHITE.Text = "SKIP";
            }

            if (!Program.clsMng.sequence.Sequence.Inspection_Camera_OR_GetTestImageCHART)
            {
                this.lblResult_Camera_OR_GetTestImageCHART.BackColor = Color.Gray;
                this.lblResult_Camera_OR_GetTestImageCHART.Text = "SKIP";
            }

            if (!Program.clsMng.sequence.Sequence.Inspection_Camera_OR_CheckStain)
            {
                this.lblResult_Camera_OR_CheckStain.BackColor = Color.Gray;
                this.lblResult_Camera_OR_CheckStain.Text = "SKIP";
            }

            if (!Program.clsMng.sequence.Sequence.Inspection_Camera_OR_CheckOpticalAxisGaps)
            {
                this.lblResult_Camera_OR_CheckOpticalAxisGaps.BackColor = Color.Gray;
                this.lblResult_Camera_OR_CheckOpticalAxisGaps.Text = "SKIP";
            }

            if (!Program.clsMng.sequence.Sequence.Inspection_Camera_OR_CheckResolution)
            {
                this.lblResult_Camera_OR_CheckResolution.BackColor = Color.Gray;
                this.lblResult_Camera_OR_CheckResolution.Text = "SKIP";
            }

            if (!Program.clsMng.sequence.Sequence.Inspection_Camera_OR_CheckColor)
            {
                this.lblResult_Camera_OR_CheckColor.BackColor = Color.Gray;
                this.lblResult_Camera_OR_CheckColor.Text = "SKIP";
            }

            if (!Program.clsMng.sequence.Sequence.Inspection_Camera_CalibrateParallax)
            {
                this.lblResult_Camera_CalibrateParallax.BackColor = Color.Gray;
                this.lblResult_Camera_CalibrateParallax.Text = "SKIP";
            }

            if (!Program.clsMng.sequence.Sequence.Inspection_Camera_IN_DeleteTestImage)
            {
                this.lblResult_Camera_IN_DeleteTestImage.BackColor = Color.Gray;
                this.lblResult_Camera_IN_DeleteTestImage.Text = "SKIP";
            }

            if (!Program.clsMng.sequence.Sequence.Inspection_Camera_OL_DeleteTestImage)
            {
                this.lblResult_Camera_OL_DeleteTestImage.BackColor = Color.Gray;
                this.lblResult_Camera_OL_DeleteTestImage.Text = "SKIP";
            }

            if (!Program.clsMng.sequence.Sequence.Inspection_Camera_OR_DeleteTestImage)
            {
                this.lblResult_Camera_OR_DeleteTestImage.BackColor = Color.Gray;
                this.lblResult_Camera_OR_DeleteTestImage.Text = "SKIP";
            }

            if (!Program.clsMng.sequence.Sequence.Inspection_Result_VisualInspect)
            {
                this.lblResult_Result_VisualInspect.BackColor = Color.Gray;
                this.lblResult_Result_VisualInspect.Text = "SKIP";
            }

            if (!Program.clsMng.sequence.Sequence.Inspection_Result_WriteInspectionLogOKNG)
            {
                this.lblResult_Result_WriteInspectionLogOKNG.BackColor = Color.Gray;
                this.lblResult_Result_WriteInspectionLogOKNG.Text = "SKIP";
            }
        }
        #endregion
    }
}
