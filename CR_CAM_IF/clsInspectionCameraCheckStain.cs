/*
 * Checks one white test image, picked by imageIndex, for stains and records Pass, Fail or Fault in
 * sequenceResult. Do runs stages in order, and each stage runs only while the result is still
 * Pass. First both image pointers must exist. Then a grayscale copy must not be over-exposed. Then
 * the stain count must stay under NGStainNum. Last, the source's edge brightness must be even from
 * top to bottom and from left to right. A Fail opens the visual judgement dialog on the UI thread
 * through showModalWindowAtMainThread, which can turn the result back to Pass and the state to
 * HAND_OK before the label is written.
 */
using ZenneLin;
using WeldaRa;
using static WeldaRa.NtdFR;
using System.Windows.Forms;
using System.Collections.Generic;
using System;

namespace CR_CAM_IF
{
    /// <summary>
    /// Each instance checks only the image at imageIndex. Whether that index is IN, OL or OR
    /// decides the error sequence number, the summary CSV column and the limit sample config key.
    /// </summary>
    public class clsInspectionCameraCheckStain : clsProcessCR_CAM_IF
    {
        // 外部設定（Program.Design.cs）.

        public uint imageIndex;

        /// <summary>
        /// Refreshed after stain marks are drawn on the destination image, so it shows those marks.
        /// </summary>
        public PictureBox picWhite;

        // 検査初期設定ファイルの閾値(Key : 検査初期設定ファイルの設定名称).

        public int Inspection_Camera_CheckStain_NGStainNum;

        /// <summary>
        /// This value and the five fields after it go unchanged into findStainAuto.
        /// </summary>
        public double Inspection_Camera_CheckStain_SrcGamma;

        public int Inspection_Camera_CheckStain_RaduisStepMaxCount;

        public double Inspection_Camera_CheckStain_DestGamma;

        public int Inspection_Camera_CheckStain_BlurSize;

        public double Inspection_Camera_CheckStain_SkipAreaMin;

        public int Inspection_Camera_CheckStain_InBoxCountThresh;

        /// <summary>
        /// Only an average strictly above this value is a Fault: with a limit of 230, an average of
        /// 230 still passes.
        /// </summary>
        public int Inspection_Camera_CheckStain_ErrorOverExposureBrightnessAveThresh;

        /// <summary>
        /// Indexed by imageIndex; Do moves an entry to AUTO_OK or AUTO_NG only when it is not
        /// NOT_GET_IMAGE.
        /// </summary>
        public Define.VisualInspectionState[] visualInspectionResults;

        public override bool Do()
        {
            Logger.WriteWithDateTime(NtdUtility.createSeqTitle(sequenceTitle, ErrorLocation) + System.Environment.NewLine);
            // Both source and destination images must exist; a missing one is a Fault because the
            // earlier image capture step did not run.
            if (sequenceResult == ResultType.Pass)
            {
                // 白の検査画像をチェックする.

                if (inspectProperty.iplImagePtrSrc[imageIndex] == IntPtr.Zero)
                {
                    Logger.WriteWithDateTime("[ERROR] Did not exist iplImagePtrSrc. Please inspect [Get Test Image WHITE]." + System.Environment.NewLine);
                    // Both pointer checks always run, so when both images are missing both errors
                    // are logged.
                    sequenceResult = ResultType.Fault;
                }

                if (inspectProperty.iplImagePtrDest[imageIndex] == IntPtr.Zero)
                {
                    Logger.WriteWithDateTime("[ERROR] Did not exist iplImagePtrDest. Please inspect [Get Test Image WHITE]." + System.Environment.NewLine);
                    sequenceResult = ResultType.Fault;
                }
            }



            // The grayscale image created here is released at the end of this block whether or not
            // the exposure check fails.
            if (sequenceResult == ResultType.Pass)
            {


                //露光Check
                IntPtr chk = MioOpenCVWrapper.cvCreateImage(MioOpenCVWrapper.cvGetSize(inspectProperty.iplImagePtrSrc[imageIndex]), MioOpenCVWrapper.IPL_DEPTH_8U, 1);

                //グレースケール
                MioOpenCVWrapper.cvCvtColor(inspectProperty.iplImagePtrSrc[imageIndex], chk, MioOpenCVWrapper.cvCvtColorCode.CV_BGR2GRAY);

                int brightnessAve = 0;
                // The average is returned through the ref argument, which starts at 0.
                MioOpenCVWrapper.getBrightnessAve(chk, ref brightnessAve);
                // This is a Fault, not a Fail, because an over-exposed image cannot be checked for
                // stains; the steps after it are skipped.
                if (brightnessAve > Inspection_Camera_CheckStain_ErrorOverExposureBrightnessAveThresh)
                {
                    String messageText = "[ERROR] Over Exposure Brightness Ave Thresh Over. brightnessAve = " + brightnessAve + " thresh = " + Inspection_Camera_CheckStain_ErrorOverExposureBrightnessAveThresh;
                    // For an imageIndex other than IN, OL or OR no sequence error is recorded, but
                    // the result still becomes Fault.
                    if (imageIndex == clsPropertyInspection.TARGET_INDEX.IN)
                    {
                        // The second argument tells this class's checks apart: 1 is over-exposure,
                        // 0 is too many stains and 2 is uneven edge brightness.
                        NtdErrorCodeFR.SequenceError((int)SeqNumberCR_CAM_IF.Inspection_Camera_CheckStain_IN, 1, 0, 0, messageText);
                    }
                    else if (imageIndex == clsPropertyInspection.TARGET_INDEX.OL)
                    {
                        NtdErrorCodeFR.SequenceError((int)SeqNumberCR_CAM_IF.Inspection_Camera_CheckStain_OL, 1, 0, 0, messageText);
                    }
                    else if (imageIndex == clsPropertyInspection.TARGET_INDEX.OR)
                    {
                        NtdErrorCodeFR.SequenceError((int)SeqNumberCR_CAM_IF.Inspection_Camera_CheckStain_OR, 1, 0, 0, messageText);
                    }

                    sequenceResult = ResultType.Fault;
                }
                MioOpenCVWrapper.cvReleaseImage(ref chk);
            }

            // Stays null unless the stain search below runs.
            List<MioOpenCVWrapper.FindStainResult> results = null;

            if (sequenceResult == ResultType.Pass)
            {
                // The search runs on its own grayscale copy of the source, so neither stored image
                // is changed by it.
                IntPtr dest = MioOpenCVWrapper.cvCreateImage(MioOpenCVWrapper.cvGetSize(inspectProperty.iplImagePtrSrc[imageIndex]), MioOpenCVWrapper.IPL_DEPTH_8U, 1);
                MioOpenCVWrapper.cvCvtColor(inspectProperty.iplImagePtrSrc[imageIndex], dest, MioOpenCVWrapper.cvCvtColorCode.CV_BGR2GRAY);
                // A negative return means the search did not finish, so its empty results prove
                // nothing: a Fault, like an image that cannot be checked.
                if (MioOpenCVWrapper.findStainAuto(
                    dest, out results, Inspection_Camera_CheckStain_SrcGamma
                    , Inspection_Camera_CheckStain_RaduisStepMaxCount, Inspection_Camera_CheckStain_DestGamma, Inspection_Camera_CheckStain_BlurSize
                    , Inspection_Camera_CheckStain_SkipAreaMin, Inspection_Camera_CheckStain_InBoxCountThresh, 4
                    ) < 0)
                {
                    MessageBox.Show("Failed to findStainAuto.");
                    sequenceResult = ResultType.Fault;
                }

                // Stains are drawn on the destination image, which picWhite shows, so the source
                // image stays untouched for the later edge check.
                MioOpenCVWrapper.drawStainsByFindStainAuto(inspectProperty.iplImagePtrDest[imageIndex], results);
                MioOpenCVWrapper.cvReleaseImage(ref dest);

                // Refreshing after the draw call makes the picture box show the stain marks.
                DelegateWriteText.refresh(ownControl, picWhite);
            }

            // 結果の取得.
            string detailResult = "";

            if (sequenceResult == ResultType.Pass)
            {
                // results is read only inside this Pass branch, where the stain search above has
                // run to its end.
                detailResult = "stain:" + results.Count;

                //StainResult結果束ね
                inspectProperty.stainsResult[imageIndex] = new List<MioOpenCVWrapper.FindStainResult>();
                for (int i = 0; i < results.Count; i++)
                {
                    inspectProperty.stainsResult[imageIndex].Add(results[i]);
                }

                if (imageIndex == clsPropertyInspection.TARGET_INDEX.IN)
                {
                    SummaryCsv.Header["IN CheckStain StainNum"] = results.Count.ToString();
                }
                else if (imageIndex == clsPropertyInspection.TARGET_INDEX.OL)
                {
                    SummaryCsv.Header["OL CheckStain StainNum"] = results.Count.ToString();
                }
                else if (imageIndex == clsPropertyInspection.TARGET_INDEX.OR)
                {
                    SummaryCsv.Header["OR CheckStain StainNum"] = results.Count.ToString();
                }
                // The NG descriptions are cleared even when the count is under the limit, so an
                // old NG text does not stay for this image.
                inspectProperty.ngDescriptions_CheckStain[imageIndex] = new List<String>();
                // The limit is inclusive: with NGStainNum = 3, three stains already fail.
                if (results.Count >= Inspection_Camera_CheckStain_NGStainNum)
                {
                    String messageText = "[NG] NG Stain Num Over. Stain num = " + results.Count;
                    if (imageIndex == clsPropertyInspection.TARGET_INDEX.IN)
                    {
                        NtdErrorCodeFR.SequenceError((int)SeqNumberCR_CAM_IF.Inspection_Camera_CheckStain_IN, 0, 0, 0, messageText);
                    }
                    else if (imageIndex == clsPropertyInspection.TARGET_INDEX.OL)
                    {
                        NtdErrorCodeFR.SequenceError((int)SeqNumberCR_CAM_IF.Inspection_Camera_CheckStain_OL, 0, 0, 0, messageText);
                    }
                    else if (imageIndex == clsPropertyInspection.TARGET_INDEX.OR)
                    {
                        NtdErrorCodeFR.SequenceError((int)SeqNumberCR_CAM_IF.Inspection_Camera_CheckStain_OR, 0, 0, 0, messageText);
                    }
                    inspectProperty.ngDescriptions_CheckStain[imageIndex].Add(messageText);
                    // Fail rather than Fault, so the operator is asked later to judge the image by
                    // eye.
                    sequenceResult = ResultType.Fail;
                }
            }

            // The edge check runs only when the stain count stayed under the limit.
            if (sequenceResult == ResultType.Pass)
            {
                //----
                //-- 検査画像の端部の輝度を取得する
                //-- 輝度のDiffを取得して閾値超えでNGとする
                //----
                int samplingEdgePixel = Program.clsMng.parameter.Inspection_Camera_CheckStain_CheckImageEdgeBrightness_SamplingEdgePixel.get(0);
                // Both limits come from the shared parameter store through get(0), not from this
                // class's fields.
                int brightnessThreshold = Program.clsMng.parameter.Inspection_Camera_CheckStain_CheckImageEdgeBrightness_BrightnessAverageThreshold.get(0);
                //グレースケール変換
                IntPtr iplImageGray = MioOpenCVWrapper.cvCreateImage(MioOpenCVWrapper.cvGetSize(inspectProperty.iplImagePtrSrc[imageIndex]), MioOpenCVWrapper.IPL_DEPTH_8U, 1);
                MioOpenCVWrapper.cvCvtColor(inspectProperty.iplImagePtrSrc[imageIndex], iplImageGray, MioOpenCVWrapper.cvCvtColorCode.CV_BGR2GRAY);

                int right = 0, left = 0, top = 0, bottom = 0;
                int difference_vertical = 0, difference_horizon = 0;
                //輝度のDiffをとる
                MioOpenCVWrapper.getBrightnessAveAtRectEdge(iplImageGray, samplingEdgePixel, ref top, ref bottom, ref left, ref right);
                difference_vertical = Math.Abs(top - bottom);
                // With left 100 and right 130 the horizontal difference is 30, which fails with a
                // limit of 25 even when top and bottom match.
                difference_horizon = Math.Abs(left - right);

                // Only differences strictly over the limit fail: top 120 and bottom 110 give a
                // difference of 10, which passes with a limit of 10.
                if ((brightnessThreshold < difference_vertical) || (brightnessThreshold < difference_horizon))
                {
                    String messageText = "[ERROR] Check Image Edge Brightness Ave Thresh Over. difference_vertical = " + difference_vertical + " difference_horizon = " + difference_horizon + " thresh = " + brightnessThreshold;
                    if (imageIndex == clsPropertyInspection.TARGET_INDEX.IN)
                    {
                        NtdErrorCodeFR.SequenceError((int)SeqNumberCR_CAM_IF.Inspection_Camera_CheckStain_IN, 2, 0, 0, messageText);
                    }
                    else if (imageIndex == clsPropertyInspection.TARGET_INDEX.OL)
                    {
                        NtdErrorCodeFR.SequenceError((int)SeqNumberCR_CAM_IF.Inspection_Camera_CheckStain_OL, 2, 0, 0, messageText);
                    }
                    else if (imageIndex == clsPropertyInspection.TARGET_INDEX.OR)
                    {
                        NtdErrorCodeFR.SequenceError((int)SeqNumberCR_CAM_IF.Inspection_Camera_CheckStain_OR, 2, 0, 0, messageText);
                    }

                    // Fault, not Fail, so uneven lighting never reaches the operator dialog.
                    sequenceResult = ResultType.Fault;
                }
                MioOpenCVWrapper.cvReleaseImage(ref iplImageGray);
            }

            // If the image was never captured, the state is left alone and the operator is never
            // asked to judge it.
            if (this.visualInspectionResults[imageIndex] != Define.VisualInspectionState.NOT_GET_IMAGE)
            {
                //画像取得済みの場合のみ動く

                if (sequenceResult == ResultType.Pass)
                {
                    // A Fault matches neither branch, so the state keeps its old value and no
                    // dialog opens.
                    visualInspectionResults[imageIndex] = Define.VisualInspectionState.AUTO_OK;
                }
                else if (sequenceResult == ResultType.Fail)
                {
                    visualInspectionResults[imageIndex] = Define.VisualInspectionState.AUTO_NG;

                    //手動目視モード処理
                    //UI制御するのでメインスレッドで呼び出す
                    //リミットサンプルのファイルパスを設定ファイルから取得する.
                    String limitSampleImagePath = "";
                    if (imageIndex == clsPropertyInspection.TARGET_INDEX.IN)
                    {
                        // A key absent from the application config gives null, which is passed to
                        // the dialog as it stands.
                        limitSampleImagePath = System.Configuration.ConfigurationSettings.AppSettings["FormVisualJudgement_LimitSampleImagePath_CheckStain_IN"];
                    }
                    else if (imageIndex == clsPropertyInspection.TARGET_INDEX.OL)
                    {
                        limitSampleImagePath = System.Configuration.ConfigurationSettings.AppSettings["FormVisualJudgement_LimitSampleImagePath_CheckStain_OL"];
                    }
                    else if (imageIndex == clsPropertyInspection.TARGET_INDEX.OR)
                    {
                        limitSampleImagePath = System.Configuration.ConfigurationSettings.AppSettings["FormVisualJudgement_LimitSampleImagePath_CheckStain_OR"];
                    }

                    // The dialog is UI work, so it is marshalled onto the thread that owns
                    // ownControl.
                    ShowModalWindowAtMainThreadDelegate deleg = new ShowModalWindowAtMainThreadDelegate(showModalWindowAtMainThread);
                    // Invoke blocks until the modal dialog closes, so the label below already
                    // shows the operator's verdict.
                    ownControl.Invoke(deleg, new object[] { limitSampleImagePath });
                }
            }


            // An operator OK gets its own label, even when the image was judged OK by hand in an
            // earlier run.
            if (this.visualInspectionResults[imageIndex] == Define.VisualInspectionState.HAND_OK)
            {
                // The label text falls back to "-" when no stain count was recorded, for example
                // after a Fault.
                setLabelHandOK(detailResult != "" ? detailResult : "-", lblResult);
            }
            else
            {
                NtdUtility.WriteResultToResultLabel(DelegateWriteText, ownControl, lblResult, sequenceResult, detailResult != "" ? detailResult : "-");
            }

            // The outcome is reported only through sequenceResult and the label.
            return false;
        }

        /// <summary>
        /// Invokeで呼び出すFormVisualJudgementを表示する.
        /// </summary>
        /// <param name="limitSampleImagePath"></param>
        private void showModalWindowAtMainThread(String limitSampleImagePath)
        {
            FormVisualJudgement formVisualJudgement = new FormVisualJudgement(inspectProperty, imageIndex, false, limitSampleImagePath, Define.CameraInspectItem.CheckStain);
            formVisualJudgement.ShowDialog();
            // A rejection by the operator leaves the state AUTO_NG and the result Fail; only
            // acceptance changes both.
            if (formVisualJudgement.visualInspectionResult)
            {
                this.visualInspectionResults[imageIndex] = Define.VisualInspectionState.HAND_OK;
                // Written on the UI thread while Do waits inside Invoke, so Do reads the new value
                // once Invoke returns.
                sequenceResult = ResultType.Pass;
            }
            // Disposed only after its verdict has been read.
            formVisualJudgement.Dispose();
        }

        //UI制御用のデリゲートメソッドの宣言
        private delegate void ShowModalWindowAtMainThreadDelegate(String limitSampleImagePath);
    }
}
