/*
 * Turns a chart image into a binary edge map and measures the share of white pixels in seven
 * rectangles laid out from four matched anchor points. Do reads the source image, the anchors, the
 * average angle and the intersection from inspectProperty, where earlier steps must have placed
 * them. It writes back the grey edge image, the seven percentages and the NG descriptions under
 * the same imageIndex. Each stage runs only while sequenceResult is still Doing, so an input
 * failure skips both measurement and judgement. A region at or below its limit fails the step; the
 * operator may then accept the image in a modal window on the UI thread, which puts the result
 * back to Doing, and the result label is written last from the state this leaves.
 */
using System;
using System.Configuration;
using System.Collections.Generic;
using System.Windows.Forms;
using ZenneLin;
using WeldaRa;


namespace CR_CAM_IF
{
    /// <summary>
    /// Measures the share of edge pixels in seven regions of the chart image at imageIndex and
    /// fails any region at or below its limit. Summary columns are written only for indices 3, 4
    /// and 5 (IN, OL, OR).
    /// </summary>
    public class clsInspectionCameraCheckResolution : clsProcessCR_CAM_IF
    {
        /// <summary>
        /// Passed to the refresh call once measurement finishes; nothing else in this class reads
        /// or writes it.
        /// </summary>
        public PictureBox picChart;
        /// <summary>
        /// Selects the slot in each per-image array of inspectProperty and in
        /// visualInspectionResults. Only the IN, OL and OR chart indices get summary columns, error
        /// codes and a limit sample path; any other index is still measured and judged.
        /// </summary>
        public uint imageIndex;
        /// <summary>
        /// Limit for the top-left region, in the same percent unit the measurement returns; a
        /// measured value equal to it fails. The six fields below play the same role for their own
        /// regions.
        /// </summary>
        public double Inspection_Camera_CheckResolution_NGWhiteAreaPercentTopLeft;
        public double Inspection_Camera_CheckResolution_NGWhiteAreaPercentTopCenter;
        public double Inspection_Camera_CheckResolution_NGWhiteAreaPercentTopRight;
        public double Inspection_Camera_CheckResolution_NGWhiteAreaPercentBottomLeft;
        public double Inspection_Camera_CheckResolution_NGWhiteAreaPercentBottomCenter;
        public double Inspection_Camera_CheckResolution_NGWhiteAreaPercentBottomRight;
        public double Inspection_Camera_CheckResolution_NGWhiteAreaPercentCenter;
        /// <summary>
        /// Grey-level cut applied to the absolute Laplacian; with a value of 30, a pixel whose edge
        /// response is 31 or more turns white and one at 30 or less turns black.
        /// </summary>
        public int Inspection_Camera_CheckResolution_Binlevel;
        /// <summary>
        /// Per-image judgement state indexed by imageIndex. This step reads it to leave
        /// NOT_GET_IMAGE entries alone and writes AUTO_OK, AUTO_NG or HAND_OK into it.
        /// </summary>
        public Define.VisualInspectionState[] visualInspectionResults;

        /// <summary>
        /// Runs the input checks, the measurement, the judgement and the visual review in that
        /// order, each gated on sequenceResult being Doing at that moment. It returns false on
        /// every path, so callers learn the outcome from sequenceResult, visualInspectionResults
        /// and the result label.
        /// </summary>
        public override bool Do()
        {
            //*********************
            Logger.WriteWithDateTime(NtdUtility.createSeqTitle(sequenceTitle, ErrorLocation) + Environment.NewLine);
            //*********************

            #region 入力チェック
            if (sequenceResult == ResultType.Doing)
            {
                // Earlier steps must have filled the source and destination images and all four
                // matching results. If any is missing, the result becomes Catastrophic_failure,
                // measurement is skipped and every percentage stays 0.
                if (inspectProperty.iplImagePtrSrc[imageIndex] == IntPtr.Zero)
                {
                    // The two image checks do not stop each other, so a run missing both images
                    // logs both errors.
                    Logger.WriteWithDateTime("[ERROR] Did not exist iplImagePtrSrc. Please inspect [Get Test Image CHART]." + Environment.NewLine);
                    sequenceResult = ResultType.Catastrophic_failure;
                }
                if (inspectProperty.iplImagePtrDest[imageIndex] == IntPtr.Zero)
                {
                    Logger.WriteWithDateTime("[ERROR] Did not exist iplImagePtrDest. Please inspect [Get Test Image CHART]." + Environment.NewLine);
                    sequenceResult = ResultType.Catastrophic_failure;
                }
                // The four matching results are the chart anchor points used below. The first null
                // is enough to fail, so the loop stops there.
                for (int i = 0; i < 4; i++)
                {
                    // matchingResults is indexed by anchor number first and image second; all four
                    // anchors are needed because the regions below are placed from anchors 0, 1, 2
                    // and 3.
                    if (inspectProperty.matchingResults[i, imageIndex] == null)
                    {
                        Logger.WriteWithDateTime("[ERROR] matchingResults is null. Please inspect [Check Optical Axis Gaps]." + Environment.NewLine);
                        sequenceResult = ResultType.Catastrophic_failure;
                        break;
                    }
                }
            }
            #endregion

            // These stay 0 unless the measurement block runs. They are only judged while the
            // result is still Doing.
            double topLeftPercent = 0;
            double topCenterPercent = 0;
            double topRightPercent = 0;
            double bottomLeftPercent = 0;
            double bottomCenterPercent = 0;
            double bottomRightPercent = 0;
            double centerPercent = 0;

            // Catastrophic_failure from the checks above, or any state other than Doing set before
            // this call, skips the whole measurement and leaves the native images untouched.
            if (sequenceResult == ResultType.Doing)
            {
                IntPtr inputImage = IntPtr.Zero;
                // The 8-bit single-channel grey image is stored in inspectProperty at this index,
                // so it is kept after this method returns.
                inputImage = inspectProperty.iplImagePtrCheckResolutionResult[imageIndex] = MioOpenCVWrapper.cvCreateImage(MioOpenCVWrapper.cvGetSize(inspectProperty.iplImagePtrSrc[imageIndex]), MioOpenCVWrapper.IPL_DEPTH_8U, 1); //フォーマットを1チャンネルに変更。
                // The conversion code expects a three-channel BGR source and writes grey into the
                // single-channel image created just above.
                MioOpenCVWrapper.cvCvtColor(inspectProperty.iplImagePtrSrc[imageIndex], inputImage, MioOpenCVWrapper.cvCvtColorCode.CV_BGR2GRAY);

                //入力画像はすでに回転補正されているが、抽出X軸線はすでに回転されているので、再度回転させて、抽出位置が補正されるようにする。白色領域偏差の波及を防ぐ。
                MioOpenCVWrapper.imageRotation(inputImage, inputImage, inspectProperty.diffThetaAve[imageIndex], MioOpenCVWrapper.cnvCP2CPF(inspectProperty.intersection[imageIndex]));

                // Laplacian output can be negative or above 255, so it needs a 16-bit signed
                // scratch image. ConvertScaleAbs then folds it back into the 8-bit image as
                // absolute values.
                IntPtr tmpImageForLaplacian = MioOpenCVWrapper.cvCreateImage(MioOpenCVWrapper.cvGetSize(inputImage), MioOpenCVWrapper.IPL_DEPTH_16S, 1);

                // Aperture 3 gives a second-derivative response that is strong at sharp dark-light
                // transitions and near zero in flat areas, so softer transitions give weaker
                // responses and fewer pixels survive the threshold.
                MioOpenCVWrapper.cvLaplace(inputImage, tmpImageForLaplacian, 3);
                // Scale 1 and shift 0 keep the magnitudes unchanged, so a response of -40 becomes
                // 40 and anything past 255 saturates at 255.
                MioOpenCVWrapper.cvConvertScaleAbs(tmpImageForLaplacian, inputImage, 1, 0);
                // The 16-bit image is only scratch for the Laplacian and is freed at once;
                // inputImage stays alive because inspectProperty holds it.
                MioOpenCVWrapper.cvReleaseImage(ref tmpImageForLaplacian);
                // Pixels above Binlevel become 255 and the rest 0, so white means edge. Raising
                // Binlevel lowers every region's percentage.
                MioOpenCVWrapper.cvThreshold(inputImage, inputImage, Inspection_Camera_CheckResolution_Binlevel, 255, (int)MioOpenCVWrapper.cvThresholdType.CV_THRESH_BINARY);

                // Anchor centres are rotated by the negative average angle around the intersection
                // so that they match the rotated image. As used below, 0 is top-left, 1
                // bottom-right, 2 top-right and 3 bottom-left.
                MioOpenCVWrapper.CvPoint2D32f[] whiteAreaPositions = new MioOpenCVWrapper.CvPoint2D32f[4];
                // All four anchors use the same angle and pivot as the image rotation above, with
                // the angle's sign reversed.
                whiteAreaPositions[0] = MioOpenCVWrapper.calcRotationPoint(MioOpenCVWrapper.cnvCP2CPF(inspectProperty.matchingResults[0, imageIndex].boxCenter), -inspectProperty.diffThetaAve[imageIndex], MioOpenCVWrapper.cnvCP2CPF(inspectProperty.intersection[imageIndex]));
                whiteAreaPositions[1] = MioOpenCVWrapper.calcRotationPoint(MioOpenCVWrapper.cnvCP2CPF(inspectProperty.matchingResults[1, imageIndex].boxCenter), -inspectProperty.diffThetaAve[imageIndex], MioOpenCVWrapper.cnvCP2CPF(inspectProperty.intersection[imageIndex]));
                whiteAreaPositions[2] = MioOpenCVWrapper.calcRotationPoint(MioOpenCVWrapper.cnvCP2CPF(inspectProperty.matchingResults[2, imageIndex].boxCenter), -inspectProperty.diffThetaAve[imageIndex], MioOpenCVWrapper.cnvCP2CPF(inspectProperty.intersection[imageIndex]));
                whiteAreaPositions[3] = MioOpenCVWrapper.calcRotationPoint(MioOpenCVWrapper.cnvCP2CPF(inspectProperty.matchingResults[3, imageIndex].boxCenter), -inspectProperty.diffThetaAve[imageIndex], MioOpenCVWrapper.cnvCP2CPF(inspectProperty.intersection[imageIndex]));
                // Seven copies of the binary image, one per region, freed after the results are
                // logged; inputImage itself is not freed here because inspectProperty keeps it.
                IntPtr imageTopLeft = MioOpenCVWrapper.cvCloneImage(inputImage);
                IntPtr imageTopCenter = MioOpenCVWrapper.cvCloneImage(inputImage);
                IntPtr imageTopRight = MioOpenCVWrapper.cvCloneImage(inputImage);
                IntPtr imageBottomLeft = MioOpenCVWrapper.cvCloneImage(inputImage);
                IntPtr imageBottomCenter = MioOpenCVWrapper.cvCloneImage(inputImage);
                IntPtr imageBottomRight = MioOpenCVWrapper.cvCloneImage(inputImage);
                IntPtr imageCenter = MioOpenCVWrapper.cvCloneImage(inputImage);

                // Used as a pair of independent step sizes, not as a position.
                MioOpenCVWrapper.CvPoint2D32f pitch = new MioOpenCVWrapper.CvPoint2D32f();
                // The span between anchors is split into 16 units across and 10 down. For example,
                // anchors 800 px apart in x and 500 px in y give a pitch of 50 x 50.
                pitch.x = (whiteAreaPositions[2].x - whiteAreaPositions[0].x) / 16;
                // pitch.x depends only on anchors 0 and 2 and pitch.y only on anchors 0 and 3;
                // anchor 1 does not affect it. If two of those anchors share a coordinate, that
                // pitch is 0 and every region collapses to zero width or height.
                pitch.y = (whiteAreaPositions[3].y - whiteAreaPositions[0].y) / 10;

                //以下、ROI対象とする矩形のSD座標算出。

                //左上
                MioOpenCVWrapper.CvPoint pt_topLeft1 = MioOpenCVWrapper.cvPoint((int)(whiteAreaPositions[0].x - pitch.x * 1), (int)(whiteAreaPositions[0].y - pitch.y * 1));
                // Each region is 6 pitch units square. Top-left runs from -1 to +5 units from
                // anchor 0; with pitch 50 and anchor (100,100) that is (50,50) to (350,350). The
                // int casts truncate.
                MioOpenCVWrapper.CvPoint pt_topLeft2 = MioOpenCVWrapper.cvPoint((int)(whiteAreaPositions[0].x + pitch.x * 5), (int)(whiteAreaPositions[0].y + pitch.y * 5));
                // Points 3 and 4 are the remaining corners of the same rectangle: (350,50) at the
                // top-right and (50,350) at the bottom-left in the example above.
                MioOpenCVWrapper.CvPoint pt_topLeft3 = MioOpenCVWrapper.cvPoint((int)(whiteAreaPositions[0].x + pitch.x * 5), (int)(whiteAreaPositions[0].y - pitch.y * 1));
                MioOpenCVWrapper.CvPoint pt_topLeft4 = MioOpenCVWrapper.cvPoint((int)(whiteAreaPositions[0].x - pitch.x * 1), (int)(whiteAreaPositions[0].y + pitch.y * 5));

                //上中
                MioOpenCVWrapper.CvPoint pt_topCenter1 = MioOpenCVWrapper.cvPoint((int)(whiteAreaPositions[0].x + pitch.x * 5), (int)(whiteAreaPositions[0].y - pitch.y * 1));
                // Top-centre spans +5 to +11 units across from anchor 0, so with pitch 50 and
                // anchor (100,100) it runs from x 350 to 650 and shares its left edge with the
                // top-left region.
                MioOpenCVWrapper.CvPoint pt_topCenter2 = MioOpenCVWrapper.cvPoint((int)(whiteAreaPositions[0].x + pitch.x * 11), (int)(whiteAreaPositions[0].y + pitch.y * 5));
                MioOpenCVWrapper.CvPoint pt_topCenter3 = MioOpenCVWrapper.cvPoint((int)(whiteAreaPositions[0].x + pitch.x * 11), (int)(whiteAreaPositions[0].y - pitch.y * 1));
                MioOpenCVWrapper.CvPoint pt_topCenter4 = MioOpenCVWrapper.cvPoint((int)(whiteAreaPositions[0].x + pitch.x * 5), (int)(whiteAreaPositions[0].y + pitch.y * 5));

                //右上
                MioOpenCVWrapper.CvPoint pt_topRight1 = MioOpenCVWrapper.cvPoint((int)(whiteAreaPositions[2].x - pitch.x * 5), (int)(whiteAreaPositions[2].y - pitch.y * 1));
                // Top-right spans -5 to +1 units from anchor 2. When anchor 2 lies exactly 16
                // units right of anchor 0, say at (900,100), its left edge is 900 - 250 = 650, the
                // right edge of top-centre, so the top row covers 18 units without gaps.
                MioOpenCVWrapper.CvPoint pt_topRight2 = MioOpenCVWrapper.cvPoint((int)(whiteAreaPositions[2].x + pitch.x * 1), (int)(whiteAreaPositions[2].y + pitch.y * 5));
                MioOpenCVWrapper.CvPoint pt_topRight3 = MioOpenCVWrapper.cvPoint((int)(whiteAreaPositions[2].x + pitch.x * 1), (int)(whiteAreaPositions[2].y - pitch.y * 1));
                MioOpenCVWrapper.CvPoint pt_topRight4 = MioOpenCVWrapper.cvPoint((int)(whiteAreaPositions[2].x - pitch.x * 5), (int)(whiteAreaPositions[2].y + pitch.y * 5));

                //左下
                MioOpenCVWrapper.CvPoint pt_bottomLeft1 = MioOpenCVWrapper.cvPoint((int)(whiteAreaPositions[3].x - pitch.x * 1), (int)(whiteAreaPositions[3].y - pitch.y * 5));
                // The bottom row mirrors the top row around anchor 3, from 5 units above it to 1
                // below. With anchor 3 ten units under anchor 0, at (100,600) with pitch 50,
                // bottom-left runs from y 350 to 650 and starts where the top row ends.
                MioOpenCVWrapper.CvPoint pt_bottomLeft2 = MioOpenCVWrapper.cvPoint((int)(whiteAreaPositions[3].x + pitch.x * 5), (int)(whiteAreaPositions[3].y + pitch.y * 1));
                MioOpenCVWrapper.CvPoint pt_bottomLeft3 = MioOpenCVWrapper.cvPoint((int)(whiteAreaPositions[3].x + pitch.x * 5), (int)(whiteAreaPositions[3].y - pitch.y * 5));
                MioOpenCVWrapper.CvPoint pt_bottomLeft4 = MioOpenCVWrapper.cvPoint((int)(whiteAreaPositions[3].x - pitch.x * 1), (int)(whiteAreaPositions[3].y + pitch.y * 1));

                //下中
                MioOpenCVWrapper.CvPoint pt_bottomCenter1 = MioOpenCVWrapper.cvPoint((int)(whiteAreaPositions[3].x + pitch.x * 5), (int)(whiteAreaPositions[3].y - pitch.y * 5));
                // Bottom-centre uses the same +5 to +11 units across as top-centre, but measured
                // from anchor 3 instead of anchor 0.
                MioOpenCVWrapper.CvPoint pt_bottomCenter2 = MioOpenCVWrapper.cvPoint((int)(whiteAreaPositions[3].x + pitch.x * 11), (int)(whiteAreaPositions[3].y + pitch.y * 1));
                MioOpenCVWrapper.CvPoint pt_bottomCenter3 = MioOpenCVWrapper.cvPoint((int)(whiteAreaPositions[3].x + pitch.x * 11), (int)(whiteAreaPositions[3].y - pitch.y * 5));
                MioOpenCVWrapper.CvPoint pt_bottomCenter4 = MioOpenCVWrapper.cvPoint((int)(whiteAreaPositions[3].x + pitch.x * 5), (int)(whiteAreaPositions[3].y + pitch.y * 1));

                //右下
                MioOpenCVWrapper.CvPoint pt_bottomRight1 = MioOpenCVWrapper.cvPoint((int)(whiteAreaPositions[1].x - pitch.x * 5), (int)(whiteAreaPositions[1].y - pitch.y * 5));
                // Bottom-right is placed from anchor 1 alone, -5 to +1 units on both axes, so it
                // follows that anchor even when anchor 1 does not sit exactly at anchor 2's x and
                // anchor 3's y.
                MioOpenCVWrapper.CvPoint pt_bottomRight2 = MioOpenCVWrapper.cvPoint((int)(whiteAreaPositions[1].x + pitch.x * 1), (int)(whiteAreaPositions[1].y + pitch.y * 1));
                MioOpenCVWrapper.CvPoint pt_bottomRight3 = MioOpenCVWrapper.cvPoint((int)(whiteAreaPositions[1].x + pitch.x * 1), (int)(whiteAreaPositions[1].y - pitch.y * 5));
                MioOpenCVWrapper.CvPoint pt_bottomRight4 = MioOpenCVWrapper.cvPoint((int)(whiteAreaPositions[1].x - pitch.x * 5), (int)(whiteAreaPositions[1].y + pitch.y * 1));

                //中央
                MioOpenCVWrapper.CvPoint pt_center1 = MioOpenCVWrapper.cvPoint((int)(whiteAreaPositions[0].x + pitch.x * 5), (int)(whiteAreaPositions[0].y + pitch.y * 2));
                // The centre region uses anchor 0 offset by 5 to 11 units across and 2 to 8 units
                // down.
                MioOpenCVWrapper.CvPoint pt_center2 = MioOpenCVWrapper.cvPoint((int)(whiteAreaPositions[0].x + pitch.x * 11), (int)(whiteAreaPositions[0].y + pitch.y * 8));
                // In the example the centre runs from (350,200) to (650,500); it overlaps
                // top-centre, which ends at y 350, and bottom-centre, which starts at y 350, so
                // edge pixels there count toward two regions.
                MioOpenCVWrapper.CvPoint pt_center3 = MioOpenCVWrapper.cvPoint((int)(whiteAreaPositions[0].x + pitch.x * 11), (int)(whiteAreaPositions[0].y + pitch.y * 2));
                MioOpenCVWrapper.CvPoint pt_center4 = MioOpenCVWrapper.cvPoint((int)(whiteAreaPositions[0].x + pitch.x * 5), (int)(whiteAreaPositions[0].y + pitch.y * 8));

                // Corners are passed as points 1, 3, 2, 4, that is top-left, top-right,
                // bottom-right, bottom-left. Each region is measured on its own clone of the
                // binary image.
                topLeftPercent = MioOpenCVWrapper.getWhiteAreaPercentInBinImage(imageTopLeft, pt_topLeft1, pt_topLeft3, pt_topLeft2, pt_topLeft4);
                // Each call receives the four corners of one rectangle and returns the white share
                // inside it as the percentage that is judged below.
                topCenterPercent = MioOpenCVWrapper.getWhiteAreaPercentInBinImage(imageTopCenter, pt_topCenter1, pt_topCenter3, pt_topCenter2, pt_topCenter4);
                topRightPercent = MioOpenCVWrapper.getWhiteAreaPercentInBinImage(imageTopRight, pt_topRight1, pt_topRight3, pt_topRight2, pt_topRight4);
                bottomLeftPercent = MioOpenCVWrapper.getWhiteAreaPercentInBinImage(imageBottomLeft, pt_bottomLeft1, pt_bottomLeft3, pt_bottomLeft2, pt_bottomLeft4);
                bottomCenterPercent = MioOpenCVWrapper.getWhiteAreaPercentInBinImage(imageBottomCenter, pt_bottomCenter1, pt_bottomCenter3, pt_bottomCenter2, pt_bottomCenter4);
                bottomRightPercent = MioOpenCVWrapper.getWhiteAreaPercentInBinImage(imageBottomRight, pt_bottomRight1, pt_bottomRight3, pt_bottomRight2, pt_bottomRight4);
                centerPercent = MioOpenCVWrapper.getWhiteAreaPercentInBinImage(imageCenter, pt_center1, pt_center3, pt_center2, pt_center4);
                MioOpenCVWrapper.getWhiteAreaPercentInBinImage(inputImage, pt_topLeft1, pt_topRight3, pt_bottomRight2, pt_bottomLeft4);
                // The log uses two decimals while the summary columns and labels use four, so the
                // same value can read differently in the log.
                Logger.WriteWithDateTime(
                    "TopLeft = " + topLeftPercent.ToString("0.00") +
                    " TopCenter = " + topCenterPercent.ToString("0.00") +
                    " TopRight = " + topRightPercent.ToString("0.00") +
                    " BottomLeft = " + bottomLeftPercent.ToString("0.00") +
                    " BottomCenter = " + bottomCenterPercent.ToString("0.00") +
                    " BottomRight = " + bottomRightPercent.ToString("0.00") +
                    " Center = " + centerPercent.ToString("0.00") +
                    Environment.NewLine
                );

                //後始末
                MioOpenCVWrapper.cvReleaseImage(ref imageTopLeft);
                // Only the seven clones are freed here; the grey edge image stays referenced from
                // inspectProperty for later use.
                MioOpenCVWrapper.cvReleaseImage(ref imageTopCenter);
                MioOpenCVWrapper.cvReleaseImage(ref imageTopRight);
                MioOpenCVWrapper.cvReleaseImage(ref imageBottomLeft);
                MioOpenCVWrapper.cvReleaseImage(ref imageBottomCenter);
                MioOpenCVWrapper.cvReleaseImage(ref imageBottomRight);
                MioOpenCVWrapper.cvReleaseImage(ref imageCenter);
                // Redraws the chart picture after measurement.
                DelegateWriteText.refresh(ownControl, picChart);
            }

            // An empty string reaches the label as "-", which is what a run that skipped
            // measurement shows.
            string resultString = "";
            // Gated again so that a run whose inputs failed stores no percentages, writes no
            // summary columns and raises no region errors.
            if (sequenceResult == ResultType.Doing)
            {
                // The centre value is the default display. Each failing region below overwrites
                // it, so the last failure in check order is what the label shows.
                resultString = centerPercent.ToString("0.0000") + " %";

                // Stored for every index, including those without summary columns, so later steps
                // can read them by imageIndex.
                inspectProperty.whiteAreaPercentTopLeft[imageIndex] = topLeftPercent;
                inspectProperty.whiteAreaPercentTopCenter[imageIndex] = topCenterPercent;
                inspectProperty.whiteAreaPercentTopRight[imageIndex] = topRightPercent;
                inspectProperty.whiteAreaPercentBottomLeft[imageIndex] = bottomLeftPercent;
                inspectProperty.whiteAreaPercentBottomCenter[imageIndex] = bottomCenterPercent;
                inspectProperty.whiteAreaPercentBottomRight[imageIndex] = bottomRightPercent;
                inspectProperty.whiteAreaPercentCenter[imageIndex] = centerPercent;
                // Values for other indices are kept only in inspectProperty.
                if (imageIndex == Define.IMAGE_INDEX_CHART_IN)
                {
                    // Column names carry the chart prefix and the values are written with four
                    // decimals.
                    SummaryCsv.Header["IN CheckResolution WhiteArea TopLeft"] = topLeftPercent.ToString("0.0000");
                    SummaryCsv.Header["IN CheckResolution WhiteArea TopCenter"] = topCenterPercent.ToString("0.0000");
                    SummaryCsv.Header["IN CheckResolution WhiteArea TopRight"] = topRightPercent.ToString("0.0000");
                    SummaryCsv.Header["IN CheckResolution WhiteArea BottomLeft"] = bottomLeftPercent.ToString("0.0000");
                    SummaryCsv.Header["IN CheckResolution WhiteArea BottomCenter"] = bottomCenterPercent.ToString("0.0000");
                    SummaryCsv.Header["IN CheckResolution WhiteArea BottomRight"] = bottomRightPercent.ToString("0.0000");
                    SummaryCsv.Header["IN CheckResolution WhiteArea Center"] = centerPercent.ToString("0.0000");
                }
                else if (imageIndex == Define.IMAGE_INDEX_CHART_OL)
                {
                    SummaryCsv.Header["OL CheckResolution WhiteArea TopLeft"] = topLeftPercent.ToString("0.0000");
                    SummaryCsv.Header["OL CheckResolution WhiteArea TopCenter"] = topCenterPercent.ToString("0.0000");
                    SummaryCsv.Header["OL CheckResolution WhiteArea TopRight"] = topRightPercent.ToString("0.0000");
                    SummaryCsv.Header["OL CheckResolution WhiteArea BottomLeft"] = bottomLeftPercent.ToString("0.0000");
                    SummaryCsv.Header["OL CheckResolution WhiteArea BottomCenter"] = bottomCenterPercent.ToString("0.0000");
                    SummaryCsv.Header["OL CheckResolution WhiteArea BottomRight"] = bottomRightPercent.ToString("0.0000");
                    SummaryCsv.Header["OL CheckResolution WhiteArea Center"] = centerPercent.ToString("0.0000");
                }
                else if(imageIndex == Define.IMAGE_INDEX_CHART_OR)
                {
                    SummaryCsv.Header["OR CheckResolution WhiteArea TopLeft"] = topLeftPercent.ToString("0.0000");
                    SummaryCsv.Header["OR CheckResolution WhiteArea TopCenter"] = topCenterPercent.ToString("0.0000");
                    SummaryCsv.Header["OR CheckResolution WhiteArea TopRight"] = topRightPercent.ToString("0.0000");
                    SummaryCsv.Header["OR CheckResolution WhiteArea BottomLeft"] = bottomLeftPercent.ToString("0.0000");
                    SummaryCsv.Header["OR CheckResolution WhiteArea BottomCenter"] = bottomCenterPercent.ToString("0.0000");
                    SummaryCsv.Header["OR CheckResolution WhiteArea BottomRight"] = bottomRightPercent.ToString("0.0000");
                    SummaryCsv.Header["OR CheckResolution WhiteArea Center"] = centerPercent.ToString("0.0000");
                }

                // A new list on every run, so repeated runs do not pile up descriptions.
                inspectProperty.ngDescriptions_CheckResolution[imageIndex] = new List<string>();
                // The limit is inclusive: a value equal to it fails. Every region is checked, so
                // several failures can be recorded in one run.
                if (topLeftPercent <= Inspection_Camera_CheckResolution_NGWhiteAreaPercentTopLeft)
                {
                    // The first SequenceError argument follows the chart index, 12, 22 or 32, and
                    // the second marks the region. For an index outside IN, OL and OR no error
                    // code is raised, but the description is still recorded and the step still
                    // fails.
                    string ngDescription = "[NG] WhiteArea is less than NG white area TopLeft. whiteArea(%) = " + topLeftPercent.ToString("0.0000");
                    if (imageIndex == Define.IMAGE_INDEX_CHART_IN)
                        NtdErrorCodeFR.SequenceError(12, 1, 0, 0, ngDescription);
                    else if (imageIndex == Define.IMAGE_INDEX_CHART_OL)
                        NtdErrorCodeFR.SequenceError(22, 1, 0, 0, ngDescription);
                    else if (imageIndex == Define.IMAGE_INDEX_CHART_OR)
                        NtdErrorCodeFR.SequenceError(32, 1, 0, 0, ngDescription);
                    inspectProperty.ngDescriptions_CheckResolution[imageIndex].Add(ngDescription);
                    sequenceResult = ResultType.Violation_specification;
                    // A two-letter region tag plus the value, for example "TL 12.3456%"; a later
                    // failing region replaces it.
                    resultString = "TL " + topLeftPercent.ToString("0.0000") + "%";
                }
                // Same pattern as the top-left check, with region code 2 in the error call.
                if (topCenterPercent <= Inspection_Camera_CheckResolution_NGWhiteAreaPercentTopCenter)
                {
                    string ngDescription = "[NG] WhiteArea is less than NG white area TopCenter. whiteArea(%) = " + topCenterPercent.ToString("0.0000");
                    if (imageIndex == Define.IMAGE_INDEX_CHART_IN)
                        NtdErrorCodeFR.SequenceError(12, 2, 0, 0, ngDescription);
                    else if (imageIndex == Define.IMAGE_INDEX_CHART_OL)
                        NtdErrorCodeFR.SequenceError(22, 2, 0, 0, ngDescription);
                    else if (imageIndex == Define.IMAGE_INDEX_CHART_OR)
                        NtdErrorCodeFR.SequenceError(32, 2, 0, 0, ngDescription);
                    inspectProperty.ngDescriptions_CheckResolution[imageIndex].Add(ngDescription);
                    sequenceResult = ResultType.Violation_specification;
                    resultString = "TC " + topCenterPercent.ToString("0.0000") + "%";
                }
                if (topRightPercent <= Inspection_Camera_CheckResolution_NGWhiteAreaPercentTopRight)
                {
                    string ngDescription = "[NG] WhiteArea is less than NG white area TopRight. whiteArea(%) = " + topRightPercent.ToString("0.0000");
                    if (imageIndex == Define.IMAGE_INDEX_CHART_IN)
                        NtdErrorCodeFR.SequenceError(12, 4, 0, 0, ngDescription);
                    else if (imageIndex == Define.IMAGE_INDEX_CHART_OL)
                        NtdErrorCodeFR.SequenceError(22, 4, 0, 0, ngDescription);
                    else if (imageIndex == Define.IMAGE_INDEX_CHART_OR)
                        NtdErrorCodeFR.SequenceError(32, 4, 0, 0, ngDescription);
                    inspectProperty.ngDescriptions_CheckResolution[imageIndex].Add(ngDescription);
                    sequenceResult = ResultType.Violation_specification;
                    resultString = "TR " + topRightPercent.ToString("0.0000") + "%";
                }
                if (bottomLeftPercent <= Inspection_Camera_CheckResolution_NGWhiteAreaPercentBottomLeft)
                {
                    string ngDescription = "[NG] WhiteArea is less than NG white area BottomLeft. whiteArea(%) = " + bottomLeftPercent.ToString("0.0000");
                    if (imageIndex == Define.IMAGE_INDEX_CHART_IN)
                        NtdErrorCodeFR.SequenceError(12, 5, 0, 0, ngDescription);
                    else if (imageIndex == Define.IMAGE_INDEX_CHART_OL)
                        NtdErrorCodeFR.SequenceError(22, 5, 0, 0, ngDescription);
                    else if (imageIndex == Define.IMAGE_INDEX_CHART_OR)
                        NtdErrorCodeFR.SequenceError(32, 5, 0, 0, ngDescription);
                    inspectProperty.ngDescriptions_CheckResolution[imageIndex].Add(ngDescription);
                    sequenceResult = ResultType.Violation_specification;
                    resultString = "BL " + bottomLeftPercent.ToString("0.0000") + "%";
                }
                if (bottomCenterPercent <= Inspection_Camera_CheckResolution_NGWhiteAreaPercentBottomCenter)
                {
                    string ngDescription = "[NG] WhiteArea is less than NG white area BottomCenter. whiteArea(%) = " + bottomCenterPercent.ToString("0.0000");
                    if (imageIndex == Define.IMAGE_INDEX_CHART_IN)
                        NtdErrorCodeFR.SequenceError(12, 5, 0, 0, ngDescription);
                    else if (imageIndex == Define.IMAGE_INDEX_CHART_OL)
                        NtdErrorCodeFR.SequenceError(22, 5, 0, 0, ngDescription);
                    else if (imageIndex == Define.IMAGE_INDEX_CHART_OR)
                        NtdErrorCodeFR.SequenceError(32, 5, 0, 0, ngDescription);
                    inspectProperty.ngDescriptions_CheckResolution[imageIndex].Add(ngDescription);
                    sequenceResult = ResultType.Violation_specification;
                    resultString = "BC " + bottomCenterPercent.ToString("0.0000") + "%";
                }
                if (bottomRightPercent <= Inspection_Camera_CheckResolution_NGWhiteAreaPercentBottomRight)
                {
                    string ngDescription = "[NG] WhiteArea is less than NG white area BottomRight. whiteArea(%) = " + bottomRightPercent.ToString("0.0000");
                    if (imageIndex == Define.IMAGE_INDEX_CHART_IN)
                        NtdErrorCodeFR.SequenceError(12, 5, 0, 0, ngDescription);
                    else if (imageIndex == Define.IMAGE_INDEX_CHART_OL)
                        NtdErrorCodeFR.SequenceError(22, 5, 0, 0, ngDescription);
                    else if (imageIndex == Define.IMAGE_INDEX_CHART_OR)
                        NtdErrorCodeFR.SequenceError(32, 5, 0, 0, ngDescription);
                    inspectProperty.ngDescriptions_CheckResolution[imageIndex].Add(ngDescription);
                    sequenceResult = ResultType.Violation_specification;
                    resultString = "BR " + bottomRightPercent.ToString("0.0000") + "%";
                }
                // Centre is checked last, so whenever it fails its value is what the label shows,
                // regardless of which other regions also failed.
                if (centerPercent <= Inspection_Camera_CheckResolution_NGWhiteAreaPercentCenter)
                {
                    string ngDescription = "[NG] WhiteArea is less than NG white area Center. whiteArea(%) = " + centerPercent.ToString("0.0000");
                    if (imageIndex == Define.IMAGE_INDEX_CHART_IN)
                        NtdErrorCodeFR.SequenceError(12, 0, 0, 0, ngDescription);
                    else if (imageIndex == Define.IMAGE_INDEX_CHART_OL)
                        NtdErrorCodeFR.SequenceError(22, 0, 0, 0, ngDescription);
                    else if (imageIndex == Define.IMAGE_INDEX_CHART_OR)
                        NtdErrorCodeFR.SequenceError(32, 0, 0, 0, ngDescription);
                    inspectProperty.ngDescriptions_CheckResolution[imageIndex].Add(ngDescription);
                    sequenceResult = ResultType.Violation_specification;
                    resultString = "C " + centerPercent.ToString("0.0000") + "%";
                }
            }

            // States already NOT_GET_IMAGE are left as they are. On a failure, the judgement
            // window opens on the UI thread through Invoke, and this thread waits until it closes.
            if (visualInspectionResults[imageIndex] != Define.VisualInspectionState.NOT_GET_IMAGE)
            {
                // Only Doing and Violation_specification change the state here; after
                // Catastrophic_failure the entry keeps whatever value it already held.
                if (sequenceResult == ResultType.Doing)
                {
                    visualInspectionResults[imageIndex] = Define.VisualInspectionState.AUTO_OK;
                }
                else if (sequenceResult == ResultType.Violation_specification)
                {
                    // Set before the window opens, so if the operator rejects the image the entry
                    // already reads AUTO_NG.
                    visualInspectionResults[imageIndex] = Define.VisualInspectionState.AUTO_NG;
                    // Stays empty for an index outside IN, OL and OR; for the three chart indices
                    // a key absent from the configuration yields null from AppSettings.
                    string limitSampleImagePath = "";
                    if (imageIndex == Define.IMAGE_INDEX_CHART_IN)
                        limitSampleImagePath = ConfigurationSettings.AppSettings["FormVisualJudgement_LimitSampleImagePath_CheckResolution_IN"];
                    else if (imageIndex == Define.IMAGE_INDEX_CHART_OL)
                        limitSampleImagePath = ConfigurationSettings.AppSettings["FormVisualJudgement_LimitSampleImagePath_CheckResolution_OL"];
                    else if (imageIndex == Define.IMAGE_INDEX_CHART_OR)
                        limitSampleImagePath = ConfigurationSettings.AppSettings["FormVisualJudgement_LimitSampleImagePath_CheckResolution_OR"];

                    ShowModalWindowAtMainThreadDelegate showModalWindowAtMainThreadDelegate = new ShowModalWindowAtMainThreadDelegate(this.showModalWindowAtMainThread);
                    // Invoke is synchronous, so when it returns the window has closed and any
                    // HAND_OK and Doing written by the handler are already visible to the checks
                    // below.
                    ownControl.Invoke(showModalWindowAtMainThreadDelegate, new object[] { limitSampleImagePath });
                }
            }
            // HAND_OK comes from the operator accepting in the judgement window, and it overrides
            // the colour of the normal result label.
            if (visualInspectionResults[imageIndex] == Define.VisualInspectionState.HAND_OK)
            {
                // The label text still carries the failing region's value, such as "TL 12.3456%",
                // but it is drawn with the hand-accepted colour.
                setLabelHandOK(resultString == "" ? "-" : resultString, lblResult);
            }
            else
            {
                // Here sequenceResult decides how the label looks; an image the operator accepted
                // never reaches this branch because its state is HAND_OK.
                NtdUtility.WriteResultToResultLabel(DelegateWriteText, ownControl, lblResult, sequenceResult, resultString == "" ? "-" : resultString);
            }
            return false;

        }
        /// <summary>
        /// Runs on the UI thread through Invoke from Do and writes the shared fields that Do reads
        /// once Invoke returns.
        /// </summary>
        private void showModalWindowAtMainThread(string limitSampleImagePath)
        {
            // Only an accepted judgement changes anything. A rejection leaves the state at AUTO_NG
            // and the result at Violation_specification.
            FormVisualJudgement formVisualJudgement = new FormVisualJudgement(inspectProperty, imageIndex, false, limitSampleImagePath, Define.CameraInspectItem.CheckResolution);
            // ShowDialog blocks until the operator closes the window, which keeps the worker
            // thread waiting inside Invoke the whole time.
            formVisualJudgement.ShowDialog();
            // Only a true result counts as acceptance; any other value leaves both shared fields
            // as Do set them.
            if (formVisualJudgement.visualInspectionResult == true)
            {
                visualInspectionResults[imageIndex] = Define.VisualInspectionState.HAND_OK;
                // Putting the result back to Doing makes the step count as passed for the code
                // that reads sequenceResult afterwards.
                sequenceResult = ResultType.Doing;
            }
            // Freed once its result has been read, since a form shown with ShowDialog is not
            // disposed when it closes.
            formVisualJudgement.Dispose();
        }
        /// <summary>
        /// The signature must match the single string passed in the object array to Invoke; a
        /// mismatch there fails at run time rather than at compile time.
        /// </summary>
        private delegate void ShowModalWindowAtMainThreadDelegate(string limitSampleImagePath);
    }
}
