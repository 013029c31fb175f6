/*
 * Runs one sequence step that gets a camera image for the slot imageIndex, saves it as a PNG under
 * a dated folder, loads it through the OpenCV wrapper and shows it in picImage. Do first gets the
 * picture size, either from the device or as a fixed value in QC modes. It then runs
 * pngReceiveProc on the UI thread through ownControl.Invoke; that method receives the bytes, saves
 * the file and records its path in inspectProperty. Do then loads that path into iplImagePtrSrc
 * and clones it into iplImagePtrDest for display. Each stage runs only while sequenceResult is
 * still OK, and a failure sets NG or NA and reports a sequence error chosen by imageIndex.
 */
using System;
using ZenneLin;
using WeldaRa;
using System.Windows.Forms;
using System.Drawing;
using System.Configuration;
using static WeldaRa.NtdFR;


namespace CR_CAM_IF
{
    /// <summary>
    /// 表示シーケンスを実行するクラスを表します。
    /// </summary>
    public class clsInspectionCameraGetTestImage : clsProcessCR_CAM_IF
    {
        #region 入出力パラメータ

        /// <summary>
        /// Indexes visualInspectionResults, the inspectProperty path and image-pointer arrays, and
        /// the errorNos table in sequenceErrorOfImageIndex.
        /// </summary>
        public uint imageIndex;
        public PictureBox picImage;
        public Define.VisualInspectionState[] visualInspectionResults;
        /// <summary>
        /// Device-side path passed to CAM_GetPictureSize and CAM_SendPicture.
        /// </summary>
        public string getTestImagePath = "";
        /// <summary>
        /// Joined into the saved file name.
        /// </summary>
        public string getTestImageId = "";
        /// <summary>
        /// When not empty and the sequence is still OK, Do loads this local file and skips the
        /// device completely.
        /// </summary>
        public string DebugGetTestImagePath = "";

        /// <summary>
        /// Has the same signature as pngReceiveProc, so that method can be handed to
        /// Control.Invoke.
        /// </summary>
        private delegate void PngReceiveDelegate(string strSaveDirName, string strFilePath, uint pngSize);

        #endregion

        #region シーケンス

        /// <summary>
        /// Returns false on every path; the outcome is carried only in sequenceResult and the
        /// result label.
        /// </summary>
        public override bool Do()
        {
            Logger.WriteWithDateTime(WeldaRa.NtdUtility.createSeqTitle(sequenceTitle, ErrorLocation) + "\r\n");

            // When the process is not run, this slot is marked NOT_GET_IMAGE, but the rest of the
            // step still runs.
            if (!isRunProcess)
            {
                this.visualInspectionResults[this.imageIndex] = Define.VisualInspectionState.NOT_GET_IMAGE;
            }

            if ((this.sequenceResult == ResultType.OK) && (this.DebugGetTestImagePath != ""))
            {
                // Returns early, so the label is not written on the debug path.
                this.debugGetTestImage(this.DebugGetTestImagePath);
                return false;
            }

            // Folder is TestLogOutputPath plus the run date in yyyyMMdd form.
            string strSaveDirName = ConfigurationSettings.AppSettings["TestLogOutputPath"] + "\\" + dtNow.ToString("yyyyMMdd");
            // Name is machine, test mode, serial, MAC, image id and timestamp joined by
            // underscores; pngReceiveProc adds the ".png" extension.
            string strFilePath = System.Environment.MachineName + "_" + Program.clsMng.sequence.testMode.get()
                + "_" + this.inspectProperty.SerialNo + "_" + this.inspectProperty.MacAddress
                + "_" + this.getTestImageId + "_" + dtNow.ToString("yyyyMMdd_HHmmss");

            // This check does not look at the mode, so an empty path fails the step even in QC
            // mode.
            if ((this.sequenceResult == ResultType.OK) && (this.getTestImagePath == ""))
            {
                Logger.WriteWithDateTime("[ERROR] Not Selected getImagePath. Please check Parameter window.\r\n");
                this.sequenceResult = ResultType.NG;
            }

            // Get picture size
            uint pngSize = 0;
            // In QC mode no size query is sent; the fixed value is passed on as the expected byte
            // count.
            if (isQCMode())
            {
                pngSize = 921654;
            }
            else if (this.sequenceResult == ResultType.OK)
            {
                F2USBCommand f2cmd = new F2USBCommand(NtdDefine.EnumFRCommand.CAM_GetPictureSize, this.getTestImagePath);
                CommunicationResultF2USB comRslt = comFR.SendCommandWithRetry(f2cmd);
                if (comRslt.totalResult == false)
                {
                    if (comRslt.RSC == NtdDefine.EnumResultStatusCode.NA)
                    {
                        this.sequenceResult = ResultType.NA;
                    }
                    else
                    {
                        this.sequenceResult = ResultType.NG;
                    }
                    // Sub number 0 marks a failure in the size query; the transfer stage uses 1.
                    this.sequenceErrorOfImageIndex(0, comRslt.RSC);
                }
                else if (!uint.TryParse(comRslt.responseArgument, out pngSize))
                {
                    Logger.WriteWithDateTime("[ERROR] Can not try parse PictureSize. CAM_GetPictureSize = " + comRslt.responseArgument + "\r\n");
                    this.sequenceResult = ResultType.NG;
                }
                else if (pngSize == 0)
                {
                    Logger.WriteWithDateTime("[NG] PngSize is 0. Please check Parameter window.\r\n");
                    // A zero size is treated as NA, not NG.
                    this.sequenceResult = ResultType.NA;
                }
            }

            // Receive picture
            if (this.sequenceResult == ResultType.OK)
            {
                PngReceiveDelegate pngReceive = new PngReceiveDelegate(this.pngReceiveProc);
                // Invoke blocks until pngReceiveProc has finished on the control's thread, so the
                // sequenceResult and saved path it sets are in place before the load below.
                this.ownControl.Invoke(pngReceive, new object[] { strSaveDirName, strFilePath, pngSize });
            }

            // Load and show picture
            if (this.sequenceResult == ResultType.OK)
            {
                // Loads the path that pngReceiveProc recorded for this slot.
                this.inspectProperty.iplImagePtrSrc[this.imageIndex] = MioOpenCVWrapper.cvLoadImage(
                    this.inspectProperty.savedInspection_Camera_GetTestImage_Path[this.imageIndex],
                    MioOpenCVWrapper.cvLoadImageColor.CV_LOAD_IMAGE_COLOR);
                // A zero pointer means the file could not be loaded.
                if (this.inspectProperty.iplImagePtrSrc[this.imageIndex] == IntPtr.Zero)
                {
                    Logger.WriteWithDateTime("[ERROR] Can not load Image. path = "
                        + this.inspectProperty.savedInspection_Camera_GetTestImage_Path[this.imageIndex] + "\r\n");
                    this.sequenceResult = ResultType.NG;
                }
                else
                {
                    // The loaded Src image is kept, and the Dest clone is the one turned into the
                    // displayed bitmap.
                    this.inspectProperty.iplImagePtrDest[this.imageIndex] = MioOpenCVWrapper.cvCloneImage(this.inspectProperty.iplImagePtrSrc[this.imageIndex]);
                    Bitmap bitmap = MioOpenCVWrapper.iplImagePtrToBitmap(this.inspectProperty.iplImagePtrDest[this.imageIndex]);
                    this.picImage.Image = bitmap;
                    this.DelegateWriteText.refresh(this.ownControl, this.picImage);
                }
            }

            // write Lbl
            NtdUtility.WriteResultToResultLabel(this.DelegateWriteText, this.ownControl, this.lblResult, this.sequenceResult,
                (pngSize == 0) ? "-" : pngSize.ToString());

            return false;
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 画像を受信し、PNGで保存します。
        /// </summary>
        private void pngReceiveProc(string strSaveDirName, string strFilePath, uint pngSize)
        {
            byte[] pngData = null;

            // Optionally attaches a timestamp-named log file and a restarted stopwatch to comFR
            // for this transfer only; both are detached after the call.
            if (this.inspectProperty.OutputF2USBLog_GetTestImage)
            {
                MioLogger pngLogger = new MioLogger();
                pngLogger.AddWriter(new MioLogWriterFile("PngReceive_log_" + dtNow.ToString("yyyyMMdd_HHmmss") + ".log"));
                comFR.loggerForOutputLogFile = pngLogger;
                comFR.loggerForOutputLogFileStopwatch.Reset();
                comFR.loggerForOutputLogFileStopwatch.Start();
            }

            CommunicationResultF2USB comRslt = null;
            if (isQCMode())
            {
                F2USBCommand f2cmd = null;
                // Capture command is picked by slot: the chart and white IN slots use Capture1, OL
                // uses Capture2 and OR uses Capture3.
                if (this.imageIndex == Define.IMAGE_INDEX_CHART_IN || this.imageIndex == Define.IMAGE_INDEX_WHITE_IN)
                {
                    f2cmd = new F2USBCommand(NtdDefine.EnumFRCommand.CAM_Capture1, "");
                }
                else if (this.imageIndex == Define.IMAGE_INDEX_CHART_OL || this.imageIndex == Define.IMAGE_INDEX_WHITE_OL)
                {
                    f2cmd = new F2USBCommand(NtdDefine.EnumFRCommand.CAM_Capture2, "");
                }
                else if (this.imageIndex == Define.IMAGE_INDEX_CHART_OR || this.imageIndex == Define.IMAGE_INDEX_WHITE_OR)
                {
                    f2cmd = new F2USBCommand(NtdDefine.EnumFRCommand.CAM_Capture3, "");
                }
                // pngSize is passed as the expected length, and the received bytes come back in
                // pngData; the timing and retry values are per-command settings in
                // inspectProperty.
                comRslt = comFR.SendCommandForPngReceiveWithRetry(f2cmd,
                    this.inspectProperty.CommandLoopWait_CAM_Capture,
                    this.inspectProperty.CallBackTimeoutFor_CAM_Capture,
                    this.inspectProperty.WaitReceivedFromCtr_CAM_Capture,
                    this.inspectProperty.CommandRetryLimit_CAM_Capture,
                    pngSize, out pngData);
            }
            else
            {
                F2USBCommand f2cmd = new F2USBCommand(NtdDefine.EnumFRCommand.CAM_SendPicture, this.getTestImagePath);
                comRslt = comFR.SendCommandForPngReceiveWithRetry(f2cmd,
                    this.inspectProperty.CommandLoopWait_CAM_SendPicture,
                    this.inspectProperty.CallBackTimeoutFor_CAM_SendPicture,
                    this.inspectProperty.WaitReceivedFromCtr_CAM_SendPicture,
                    this.inspectProperty.CommandRetryLimit_CAM_SendPicture,
                    pngSize, out pngData);
            }

            if (this.inspectProperty.OutputF2USBLog_GetTestImage)
            {
                comFR.loggerForOutputLogFile = null;
                comFR.loggerForOutputLogFileStopwatch.Stop();
            }

            // On failure nothing is saved, and the path slot keeps whatever it held before.
            if (comRslt.totalResult == false)
            {
                if (comRslt.RSC == NtdDefine.EnumResultStatusCode.NA)
                {
                    this.sequenceResult = ResultType.NA;
                }
                else
                {
                    this.sequenceResult = ResultType.NG;
                }
                this.sequenceErrorOfImageIndex(1, comRslt.RSC);
            }
            else
            {
                string extension = ".png";
                this.saveBmpAsPNG(strSaveDirName, strFilePath + extension, pngData);
                // The recorded path is built the same way saveBmpAsPNG builds the file it writes,
                // so Do loads the same file.
                this.inspectProperty.savedInspection_Camera_GetTestImage_Path[this.imageIndex] = strSaveDirName + "\\" + strFilePath + extension;
            }
        }

        /// <summary>
        /// 受信した画像データをPNGで保存します。
        /// </summary>
        public void saveBmpAsPNG(string strSaveDirName, string strSaveFilePath, byte[] bmpData)
        {
            // ImageConverter decodes the received bytes into an Image, which is copied to a Bitmap
            // and re-encoded as PNG. FileMode.Create overwrites an existing file, and the folder
            // is not created here, so it must already exist.
            ImageConverter converter = new ImageConverter();
            using (Image image = (Image)converter.ConvertFrom(bmpData))
            using (Bitmap bitmap = new Bitmap(image))
            using (System.IO.FileStream stream = new System.IO.FileStream(strSaveDirName + "\\" + strSaveFilePath, System.IO.FileMode.Create))
            {
                bitmap.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
            }
        }

        /// <summary>
        /// 指定したパスのイメージを読み込みます。
        /// </summary>
        /// <param name="path"></param>
        private void debugGetTestImage(string path)
        {
            // Stores the given path as the saved path so later steps read this file, then loads,
            // clones and shows it in the same way as Do.
            this.inspectProperty.savedInspection_Camera_GetTestImage_Path[imageIndex] = path;
            this.inspectProperty.iplImagePtrSrc[imageIndex] = MioOpenCVWrapper.cvLoadImage(
                this.inspectProperty.savedInspection_Camera_GetTestImage_Path[imageIndex],
                                                        MioOpenCVWrapper.cvLoadImageColor.CV_LOAD_IMAGE_COLOR);
            if (this.inspectProperty.iplImagePtrSrc[imageIndex] == IntPtr.Zero)
            {
                Logger.WriteWithDateTime("[ERROR] Can not load Image. path = "
                    + this.inspectProperty.savedInspection_Camera_GetTestImage_Path[imageIndex] + "\r\n");
                this.sequenceResult = ResultType.NG;
                return;
            }

            this.inspectProperty.iplImagePtrDest[imageIndex] = MioOpenCVWrapper.cvCloneImage(this.inspectProperty.iplImagePtrSrc[imageIndex]);
            Bitmap bitmap = MioOpenCVWrapper.iplImagePtrToBitmap(this.inspectProperty.iplImagePtrDest[imageIndex]);
            this.picImage.Image = bitmap;
            this.DelegateWriteText.refresh(this.ownControl, this.picImage);
        }

        /// <summary>
        /// QCモードかどうかを返します。
        /// </summary>
        private static bool isQCMode()
        {
            // True only for the test modes QC_CHART and QC_WHITE.
            return (Program.clsMng.sequence.testMode.get() == "QC_CHART")
                || (Program.clsMng.sequence.testMode.get() == "QC_WHITE");
        }

        /// <summary>
        /// imageIndexに対応するシーケンスエラーを設定します。
        /// </summary>
        private void sequenceErrorOfImageIndex(int subNo, NtdDefine.EnumResultStatusCode rsc)
        {
            // Main error number by imageIndex 0 to 5; for example, imageIndex 1 with subNo 0
            // reports error 24 sub 0. Index 6 or higher reports nothing.
            int[] errorNos = { 14, 24, 34, 10, 20, 30 };
            if (this.imageIndex < errorNos.Length)
            {
                NtdErrorCodeFR.SequenceError(errorNos[this.imageIndex], subNo, 0, 0, "RSC = " + rsc);
            }
        }
        #endregion
    }
}
