/*
 * Measures the mean hue of a red, a green and a blue patch on one chart image and judges how far
 * each sits from its configured value. Do runs only while sequenceResult is OK. It checks that the
 * source and destination images exist, places each patch from the image's chart intersection,
 * scale and rotation, and averages hue on an HSV copy of the rotated source. It also draws
 * labelled boxes onto the destination image. The differences go into inspectProperty and the
 * summary CSV and are then compared with min/max limits; a breach sets NG, raises an error code
 * and adds a description. An automatic NG opens a judgement dialog on the UI thread, where
 * showModalWindowAtMainThread can turn the result into a hand OK before the label is written.
 */
using System;
using System.Configuration;

using ZenneLin;
using WeldaRa;
using System.Windows.Forms;
using System.Collections.Generic;

namespace CR_CAM_IF
{
    //------------------------------
    // 色チェック_CAM
    //------------------------------
    public class clsInspectionCameraCheckColor : clsProcessCR_CAM_IF
    {
        /// <summary>
        /// Refreshed through DelegateWriteText once the boxes and labels are drawn, so the
        /// annotated image is shown.
        /// </summary>
        public PictureBox picChart;
        /// <summary>
        /// Slot used in every per-image array touched here: the image pointers, intersection,
        /// diffScale, diffThetaAve, the stored hue differences, the NG descriptions and
        /// visualInspectionResults.
        /// </summary>
        public UInt32 imageIndex;
        /// <summary>
        /// The two corner points are offsets from the chart intersection, hue_ave is the expected
        /// mean hue, and hue_min/hue_max bound the measured-minus-expected difference; the green
        /// and blue settings below have the same shape.
        /// </summary>
        public SettingParameterCR_CAM_IF.SettingCheckColorThreshold Inspection_Camera_CheckColorRed_Threshold;
        public SettingParameterCR_CAM_IF.SettingCheckColorThreshold Inspection_Camera_CheckColorGreen_Threshold;
        public SettingParameterCR_CAM_IF.SettingCheckColorThreshold Inspection_Camera_CheckColorBlue_Threshold;
        /// <summary>
        /// Read and written only at imageIndex; Do reads this and the fields above directly, so all
        /// of them must be set before it runs.
        /// </summary>
        public Define.VisualInspectionState[] visualInspectionResults;

        //------------------------------
        //  実行内容
        //------------------------------
        public override bool Do()
        {//
            // The title is logged even when an earlier step left the result other than OK; every
            // check below is then skipped and the label shows "-".
            Logger.WriteWithDateTime(NtdUtility.createSeqTitle(sequenceTitle, ErrorLocation) + Environment.NewLine);

            if ( sequenceResult == ResultType.OK )
            {
                // Both images are checked without returning early, so one run can log two errors
                // and still ends up ERROR.
                if (inspectProperty.iplImagePtrSrc[imageIndex] == IntPtr.Zero)
                {
                    Logger.WriteWithDateTime("[ERROR] Did not exist iplImagePtrSrc. Please inspect [Get Test Image CHART]." + Environment.NewLine);
                    sequenceResult = ResultType.ERROR;
                }

                if (inspectProperty.iplImagePtrDest[imageIndex] == IntPtr.Zero)
                {
                    Logger.WriteWithDateTime("[ERROR] Did not exist iplImagePtrDest. Please inspect [Get Test Image CHART]." + Environment.NewLine);
                    sequenceResult = ResultType.ERROR;
                }
            }
            //
            float hue_ave_red   = 0;
            // These stay 0 when measurement is skipped, but every later read of them is guarded by
            // an OK result, so the zeros are never judged.
            float hue_ave_green = 0;
            float hue_ave_blue  = 0;

            // An ERROR set just above for a missing image skips all measuring and drawing.
            if (sequenceResult == ResultType.OK)
            {
                // Patch origins are configured as offsets from the chart intersection found for
                // this image; the side comes from the x extent only, so every patch is square.
                int ref_left_red = inspectProperty.intersection[imageIndex].x + Inspection_Camera_CheckColorRed_Threshold.ref_point_lefttop.x.get();
                int ref_top_red = inspectProperty.intersection[imageIndex].y + Inspection_Camera_CheckColorRed_Threshold.ref_point_lefttop.y.get();
                // Example: lefttop (10, 20) and rightbottom (40, 60) with the intersection at
                // (300, 200) give an origin of (310, 220) and a side of 30; the y value of
                // rightbottom is not used.
                int ref_side_red = Inspection_Camera_CheckColorRed_Threshold.ref_point_rightbottom.x.get() - Inspection_Camera_CheckColorRed_Threshold.ref_point_lefttop.x.get();

                int ref_left_green = inspectProperty.intersection[imageIndex].x + Inspection_Camera_CheckColorGreen_Threshold.ref_point_lefttop.x.get();
                int ref_top_green = inspectProperty.intersection[imageIndex].y + Inspection_Camera_CheckColorGreen_Threshold.ref_point_lefttop.y.get();
                int ref_side_green = Inspection_Camera_CheckColorGreen_Threshold.ref_point_rightbottom.x.get() - Inspection_Camera_CheckColorGreen_Threshold.ref_point_lefttop.x.get();

                int ref_left_blue = inspectProperty.intersection[imageIndex].x + Inspection_Camera_CheckColorBlue_Threshold.ref_point_lefttop.x.get();
                int ref_top_blue = inspectProperty.intersection[imageIndex].y + Inspection_Camera_CheckColorBlue_Threshold.ref_point_lefttop.y.get();
                int ref_side_blue = Inspection_Camera_CheckColorBlue_Threshold.ref_point_rightbottom.x.get() - Inspection_Camera_CheckColorBlue_Threshold.ref_point_lefttop.x.get();
                //縮小・拡大対応
                MioOpenCVWrapper.CvPoint2D32f scaledPointRed = MioOpenCVWrapper.calcScaledPoint(MioOpenCVWrapper.cvPoint2D32f((float)ref_left_red, (float)ref_top_red), inspectProperty.diffScale[imageIndex], MioOpenCVWrapper.cnvCP2CPF(inspectProperty.intersection[imageIndex]));
                // Only the origins pass through calcScaledPoint, together with diffScale and the
                // intersection; the side lengths keep their configured, unscaled size.
                MioOpenCVWrapper.CvPoint2D32f scaledPointGreen = MioOpenCVWrapper.calcScaledPoint(MioOpenCVWrapper.cvPoint2D32f((float)ref_left_green, (float)ref_top_green), inspectProperty.diffScale[imageIndex], MioOpenCVWrapper.cnvCP2CPF(inspectProperty.intersection[imageIndex]));
                MioOpenCVWrapper.CvPoint2D32f scaledPointBlue = MioOpenCVWrapper.calcScaledPoint(MioOpenCVWrapper.cvPoint2D32f((float)ref_left_blue, (float)ref_top_blue), inspectProperty.diffScale[imageIndex], MioOpenCVWrapper.cnvCP2CPF(inspectProperty.intersection[imageIndex]));

                // Casting to int truncates toward zero, e.g. a scaled 310.7 becomes 310.
                ref_left_red = (int)scaledPointRed.x;
                ref_top_red = (int)scaledPointRed.y;

                ref_left_green = (int)scaledPointGreen.x;
                ref_top_green = (int)scaledPointGreen.y;

                ref_left_blue = (int)scaledPointBlue.x;
                ref_top_blue = (int)scaledPointBlue.y;
                //画像回転
                IntPtr rotationImageSrc = MioOpenCVWrapper.cvCloneImage(inspectProperty.iplImagePtrSrc[imageIndex]);
                // The rotation centre is the intersection and the angle is the image's
                // diffThetaAve; the rotated source is written into the clone rotationImageSrc.
                MioOpenCVWrapper.CvPoint2D32f rotationCenter = MioOpenCVWrapper.cvPoint2D32f((float)inspectProperty.intersection[imageIndex].x, (float)inspectProperty.intersection[imageIndex].y);
                float rotationTheta = inspectProperty.diffThetaAve[imageIndex];
                MioOpenCVWrapper.imageRotation(inspectProperty.iplImagePtrSrc[imageIndex], rotationImageSrc, rotationTheta, rotationCenter);
                // Dest is rotated so the boxes drawn in the aligned frame line up, then rotated
                // back after drawing.
                MioOpenCVWrapper.imageRotation(inspectProperty.iplImagePtrDest[imageIndex], inspectProperty.iplImagePtrDest[imageIndex], rotationTheta, rotationCenter);
                //
                IntPtr convertedImage = MioOpenCVWrapper.cvCloneImage(inspectProperty.iplImagePtrSrc[imageIndex]);
                // Hue is measured on the rotated copy, so the patch coordinates apply in the
                // aligned frame.
                MioOpenCVWrapper.cvCvtColor(rotationImageSrc, convertedImage, MioOpenCVWrapper.cvCvtColorCode.CV_BGR2HSV);
                //
                hue_ave_red = MioOpenCVWrapper.getHueInHSV2(convertedImage, ref_left_red, ref_top_red, ref_side_red, ref_side_red, Convert.ToInt32(ConfigurationSettings.AppSettings["hue_zero_red"]) );
                // Each patch is a square of the HSV copy, with a per-colour hue_zero from
                // App.config; a missing key gives null, which Convert.ToInt32 turns into 0, while
                // a non-numeric value throws FormatException.
                hue_ave_green = MioOpenCVWrapper.getHueInHSV2(convertedImage, ref_left_green, ref_top_green, ref_side_green, ref_side_green, Convert.ToInt32(ConfigurationSettings.AppSettings["hue_zero_green"]) );
                hue_ave_blue = MioOpenCVWrapper.getHueInHSV2(convertedImage, ref_left_blue, ref_top_blue, ref_side_blue, ref_side_blue, Convert.ToInt32(ConfigurationSettings.AppSettings["hue_zero_blue"]) );
                //
                MioOpenCVWrapper.cvReleaseImage(ref convertedImage);
                // Both temporary images are released here, after the three hue reads; the
                // destination image is not released in this step.
                MioOpenCVWrapper.cvReleaseImage(ref rotationImageSrc);
                MioOpenCVWrapper.CvFont font = new MioOpenCVWrapper.CvFont();
                MioOpenCVWrapper.cvInitFont(ref font, MioOpenCVWrapper.CV_FONT_HERSHEY_PLAIN, 0.8, 0.8, 0.0, 1, 8);
                //
                MioOpenCVWrapper.cvPutText(inspectProperty.iplImagePtrDest[imageIndex], "r", MioOpenCVWrapper.cvPoint(ref_left_red, ref_top_red), ref font, MioOpenCVWrapper.CV_RGB(100, 100, 100));
                // Each box uses the scaled origin and the unscaled side, so it outlines the same
                // square that was averaged, drawn in the destination's rotated frame.
                MioOpenCVWrapper.cvRectangle(inspectProperty.iplImagePtrDest[imageIndex], MioOpenCVWrapper.cvPoint(ref_left_red, ref_top_red), MioOpenCVWrapper.cvPoint(ref_left_red + ref_side_red, ref_top_red + ref_side_red), MioOpenCVWrapper.CV_RGB(100, 100, 100), 1, 8, 0);
                MioOpenCVWrapper.cvPutText(inspectProperty.iplImagePtrDest[imageIndex], "g", MioOpenCVWrapper.cvPoint(ref_left_green, ref_top_green), ref font, MioOpenCVWrapper.CV_RGB(100, 100, 100));
                MioOpenCVWrapper.cvRectangle(inspectProperty.iplImagePtrDest[imageIndex], MioOpenCVWrapper.cvPoint(ref_left_green, ref_top_green), MioOpenCVWrapper.cvPoint(ref_left_green + ref_side_green, ref_top_green + ref_side_green), MioOpenCVWrapper.CV_RGB(100, 100, 100), 1, 8, 0);
                MioOpenCVWrapper.cvPutText(inspectProperty.iplImagePtrDest[imageIndex], "b", MioOpenCVWrapper.cvPoint(ref_left_blue, ref_top_blue), ref font, MioOpenCVWrapper.CV_RGB(100, 100, 100));
                MioOpenCVWrapper.cvRectangle(inspectProperty.iplImagePtrDest[imageIndex], MioOpenCVWrapper.cvPoint(ref_left_blue, ref_top_blue), MioOpenCVWrapper.cvPoint(ref_left_blue + ref_side_blue, ref_top_blue + ref_side_blue), MioOpenCVWrapper.CV_RGB(100, 100, 100), 1, 8, 0);

                // Logged before the destination is rotated back, at full float precision rather
                // than the one-decimal label form.
                Logger.WriteWithDateTime("hue_ave_red = " + hue_ave_red + " hue_ave_green = " + hue_ave_green + " hue_ave_blue = " + hue_ave_blue + Environment.NewLine);
                //
                MioOpenCVWrapper.imageRotation(inspectProperty.iplImagePtrDest[imageIndex], inspectProperty.iplImagePtrDest[imageIndex], -rotationTheta, rotationCenter);
                //
                DelegateWriteText.refresh(ownControl, picChart);
            }
            //詳細画面に表示する差分情報
            string insideMessage = "";

            // hue値出力
            if ( sequenceResult == ResultType.OK)
            {
                // HUEの差の平均値
                float diff_hue_ave_red   = hue_ave_red   - (float)Inspection_Camera_CheckColorRed_Threshold.hue_ave.get();
                // Each difference is measured minus expected, e.g. a measured 62.5 against hue_ave
                // 60 gives +2.5, and that difference is what the min/max limits bound.
                float diff_hue_ave_green = hue_ave_green - (float)Inspection_Camera_CheckColorGreen_Threshold.hue_ave.get();
                float diff_hue_ave_blue  = hue_ave_blue  - (float)Inspection_Camera_CheckColorBlue_Threshold.hue_ave.get();

                // Written into the shared inspectProperty at imageIndex, replacing any value left
                // from an earlier run.
                inspectProperty.diff_hue_ave_red[imageIndex]   = diff_hue_ave_red;
                inspectProperty.diff_hue_ave_green[imageIndex] = diff_hue_ave_green;
                inspectProperty.diff_hue_ave_blue[imageIndex]  = diff_hue_ave_blue;

                // Rounded to one decimal for the label, e.g. "R:2.5 G:-0.3 B:1.0"; it stays empty
                // when measurement was skipped, and "-" is shown instead.
                insideMessage = "R:"+ diff_hue_ave_red.ToString("0.0") + " G:" + 
                            diff_hue_ave_green.ToString("0.0") + " B:" +
                            diff_hue_ave_blue.ToString("0.0");

                // Only images 3, 4 and 5 have summary columns and error codes, under the IN, OL
                // and OR prefixes; other indices are still judged but record neither.
                if(imageIndex == Define.IMAGE_INDEX_CHART_IN){
                    // Raw hues and differences use the default float ToString here, unlike the
                    // one-decimal label text.
                    SummaryCsv.Header["IN hue ave red"]           =  hue_ave_red.ToString();
                    SummaryCsv.Header["IN diff hue ave red"]      =   diff_hue_ave_red.ToString();
                    SummaryCsv.Header["IN hue ave green"]         =  hue_ave_green.ToString();
                    SummaryCsv.Header["IN diff hue ave green"]    =   diff_hue_ave_green.ToString();
                    SummaryCsv.Header["IN hue ave blue"]          =  hue_ave_blue.ToString();
                    SummaryCsv.Header["IN diff hue ave blue"]     =   diff_hue_ave_blue.ToString();
                } else if(imageIndex == Define.IMAGE_INDEX_CHART_OL){
                    SummaryCsv.Header["OL hue ave red"]           =  hue_ave_red.ToString();
                    SummaryCsv.Header["OL diff hue ave red"]      =   diff_hue_ave_red.ToString();
                    SummaryCsv.Header["OL hue ave green"]         =  hue_ave_green.ToString();                        
                    SummaryCsv.Header["OL diff hue ave green"]    =   diff_hue_ave_green.ToString();
                    SummaryCsv.Header["OL hue ave blue"]          =  hue_ave_blue.ToString();
                    SummaryCsv.Header["OL diff hue ave blue"]     =   diff_hue_ave_blue.ToString();
                } else if(imageIndex == Define.IMAGE_INDEX_CHART_OR){
                    SummaryCsv.Header["OR hue ave red"]           =  hue_ave_red.ToString();
                    SummaryCsv.Header["OR diff hue ave red"]      =   diff_hue_ave_red.ToString();
                    SummaryCsv.Header["OR hue ave green"]         =  hue_ave_green.ToString();
                    SummaryCsv.Header["OR diff hue ave green"]    =   diff_hue_ave_green.ToString();
                    SummaryCsv.Header["OR hue ave blue"]          =  hue_ave_blue.ToString();
                    SummaryCsv.Header["OR diff hue ave blue"]     =   diff_hue_ave_blue.ToString();
                }

                // A fresh list on every run keeps NG text from an earlier run from carrying over.
                inspectProperty.ngDescriptions_CheckColor[imageIndex] = new List<string>();

                // Red
                if (diff_hue_ave_red < Inspection_Camera_CheckColorRed_Threshold.hue_min.get())
                {
                    // The lower limit is tested first and the upper one only if it passes; a value
                    // equal to either limit passes. Example: with hue_min -5 and hue_max 5, a
                    // difference of -6 fails here, while -5 or 5 passes.
                    string ngForErrorCode = "[NG] Threshold Over. hue_min Red. diff_hue_ave_red = " + diff_hue_ave_red;

                    // The error code's first part is the image (13, 23 or 33) and the second is
                    // the check: 0/1 red min/max, 2/3 green, 4/5 blue.
                    if      (imageIndex == Define.IMAGE_INDEX_CHART_IN) NtdErrorCodeFR.SequenceError(13,0,0,0, ngForErrorCode );
                    else if (imageIndex == Define.IMAGE_INDEX_CHART_OL) NtdErrorCodeFR.SequenceError(23,0,0,0, ngForErrorCode );
                    else if (imageIndex == Define.IMAGE_INDEX_CHART_OR) NtdErrorCodeFR.SequenceError(33,0,0,0, ngForErrorCode );

                    inspectProperty.ngDescriptions_CheckColor[imageIndex].Add(ngForErrorCode);
                    sequenceResult = ResultType.NG;
                }
                else if (Inspection_Camera_CheckColorRed_Threshold.hue_max.get() < diff_hue_ave_red)
                {
                    string ngForErrorCode = "[NG] Threshold Over. hue_max Red. diff_hue_ave_red = " + diff_hue_ave_red;

                    if      (imageIndex == Define.IMAGE_INDEX_CHART_IN) NtdErrorCodeFR.SequenceError(13,1,0,0, ngForErrorCode );
                    else if (imageIndex == Define.IMAGE_INDEX_CHART_OL) NtdErrorCodeFR.SequenceError(23,1,0,0, ngForErrorCode );
                    else if (imageIndex == Define.IMAGE_INDEX_CHART_OR) NtdErrorCodeFR.SequenceError(33,1,0,0, ngForErrorCode );

                    inspectProperty.ngDescriptions_CheckColor[imageIndex].Add(ngForErrorCode);
                    sequenceResult = ResultType.NG;
                }
                // Green
                if (diff_hue_ave_green < Inspection_Camera_CheckColorGreen_Threshold.hue_min.get())
                {
                    // Each colour is judged on its own, so one run can add up to three NG
                    // descriptions and raise up to three error codes.
                    string ngForErrorCode = "[NG] Threshold Over. hue_min Green. diff_hue_ave_green = " + diff_hue_ave_green;

                    if      (imageIndex == Define.IMAGE_INDEX_CHART_IN) NtdErrorCodeFR.SequenceError(13,2,0,0, ngForErrorCode );
                    else if (imageIndex == Define.IMAGE_INDEX_CHART_OL) NtdErrorCodeFR.SequenceError(23,2,0,0, ngForErrorCode );
                    else if (imageIndex == Define.IMAGE_INDEX_CHART_OR) NtdErrorCodeFR.SequenceError(33,2,0,0, ngForErrorCode );

                    inspectProperty.ngDescriptions_CheckColor[imageIndex].Add(ngForErrorCode);
                    sequenceResult = ResultType.NG;
                }
                else if (Inspection_Camera_CheckColorGreen_Threshold.hue_max.get() < diff_hue_ave_green)
                {
                    string ngForErrorCode = "[NG] Threshold Over. hue_max Green. diff_hue_ave_green = " + diff_hue_ave_green;

                    if      (imageIndex == Define.IMAGE_INDEX_CHART_IN) NtdErrorCodeFR.SequenceError(13,3,0,0, ngForErrorCode );
                    else if (imageIndex == Define.IMAGE_INDEX_CHART_OL) NtdErrorCodeFR.SequenceError(23,3,0,0, ngForErrorCode );
                    else if (imageIndex == Define.IMAGE_INDEX_CHART_OR) NtdErrorCodeFR.SequenceError(33,3,0,0, ngForErrorCode );

                    inspectProperty.ngDescriptions_CheckColor[imageIndex].Add(ngForErrorCode);
                    sequenceResult = ResultType.NG;
                }

                // Blue
                if (diff_hue_ave_blue < Inspection_Camera_CheckColorBlue_Threshold.hue_min.get())
                {
                    string ngForErrorCode = "[NG] Threshold Over. hue_min Blue. diff_hue_ave_blue = " + diff_hue_ave_blue;

                    if      (imageIndex == Define.IMAGE_INDEX_CHART_IN) NtdErrorCodeFR.SequenceError(13,4,0,0, ngForErrorCode );
                    else if (imageIndex == Define.IMAGE_INDEX_CHART_OL) NtdErrorCodeFR.SequenceError(23,4,0,0, ngForErrorCode );
                    else if (imageIndex == Define.IMAGE_INDEX_CHART_OR) NtdErrorCodeFR.SequenceError(33,4,0,0, ngForErrorCode );

                    inspectProperty.ngDescriptions_CheckColor[imageIndex].Add(ngForErrorCode);
                    sequenceResult = ResultType.NG;
                }
                else if (Inspection_Camera_CheckColorBlue_Threshold.hue_max.get() < diff_hue_ave_blue )
                {
                    string ngForErrorCode = "[NG] Threshold Over. hue_max Blue. diff_hue_ave_blue = " + diff_hue_ave_blue;

                    if      (imageIndex == Define.IMAGE_INDEX_CHART_IN) NtdErrorCodeFR.SequenceError(13,5,0,0, ngForErrorCode );
                    else if (imageIndex == Define.IMAGE_INDEX_CHART_OL) NtdErrorCodeFR.SequenceError(23,5,0,0, ngForErrorCode );
                    else if (imageIndex == Define.IMAGE_INDEX_CHART_OR) NtdErrorCodeFR.SequenceError(33,5,0,0, ngForErrorCode );

                    inspectProperty.ngDescriptions_CheckColor[imageIndex].Add(ngForErrorCode);
                    sequenceResult = ResultType.NG;
                }
            }

            //
            if (visualInspectionResults[imageIndex] != Define.VisualInspectionState.NOT_GET_IMAGE)
            {
                // An ERROR result matches neither branch, so the stored visual state is left as it
                // was.
                if (sequenceResult == ResultType.OK)
                {
                    // OKの場合
                    visualInspectionResults[imageIndex] = Define.VisualInspectionState.AUTO_OK;
                }
                else if (sequenceResult == ResultType.NG)
                {
                    // NGの場合
                    visualInspectionResults[imageIndex] = Define.VisualInspectionState.AUTO_NG;

                    ShowModalWindowAtMainThreadDelegate showModal = new ShowModalWindowAtMainThreadDelegate(showModalWindowAtMainThread);
                    // The dialog must open on the UI thread; Invoke blocks this step until the
                    // operator closes it, so HAND_OK is already set when it is checked below.
                    this.ownControl.Invoke(showModal, null);
                }
            }

            // 目視OKの場合
            if (visualInspectionResults[imageIndex] == Define.VisualInspectionState.HAND_OK)
            {
                // Any HAND_OK at imageIndex reaches this branch, whether the dialog just set it or
                // it was already stored and this run ended in ERROR; the difference text or "-" is
                // shown.
                setLabelHandOK( (insideMessage != "" ? insideMessage : "-"), lblResult );

                // Both exits return false, so the outcome is carried only by sequenceResult, the
                // visual state and the label.
                return false;
            }

            // Reached for every visual state except HAND_OK, with the "-" fallback when no
            // differences were computed.
            NtdUtility.WriteResultToResultLabel(DelegateWriteText, ownControl, lblResult, sequenceResult, (insideMessage != "" ? insideMessage : "-"));

            return false;
        }

        /// <summary>
        /// Runs on the UI thread through Invoke; Do reads the fields it sets only after Invoke has
        /// returned.
        /// </summary>
        private void showModalWindowAtMainThread()
        {
            FormVisualJudgement formVisualJudgement;
            // The form is built for this image slot and the CheckColor item, and ShowDialog blocks
            // until the operator closes it.
            formVisualJudgement = new FormVisualJudgement(inspectProperty, imageIndex, false, null, Define.CameraInspectItem.CheckColor);
            formVisualJudgement.ShowDialog();

            // Only an approval changes anything; a rejection leaves AUTO_NG and sequenceResult NG.
            if (formVisualJudgement.visualInspectionResult == true)
            {
                visualInspectionResults[imageIndex] = Define.VisualInspectionState.HAND_OK;
                sequenceResult = ResultType.OK;
            }
            // Disposed only after its result is read, because a form shown with ShowDialog is not
            // disposed when it closes.
            formVisualJudgement.Dispose();
        }

        /// <summary>
        /// A parameterless delegate type, so the method can be passed to Control.Invoke with a null
        /// argument array.
        /// </summary>
        private delegate void ShowModalWindowAtMainThreadDelegate();
    }
}
