/*
 * Measures how far the chart image selected by imageIndex has shifted, turned and scaled against a
 * reference chart, and passes or fails it. Do loads four template images from paths in the
 * application settings and pattern-matches them in the source image. It compares the match
 * centers, two angles, a derived intersection point and a distance ratio with the reference
 * values, and writes the results into shared inspectProperty arrays and into SummaryCsv entries
 * prefixed IN, OL or OR. It then builds an inspection frame around the measured intersection,
 * turns and scales it by the measured differences, draws it, and ends as NG if any corner falls
 * outside the camera image. An NG result opens a modal judgement form on the UI thread, where an
 * operator OK turns the result into HAND_OK. Each stage runs only while sequenceResult is still
 * GOING, so a stage that records an error makes every later stage skip.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using ZenneLin;

using SettingParameterCR_CAM_IF = WeldaRa.SettingParameterCR_CAM_IF;
using NtdUtility = WeldaRa.NtdUtility;
using NtdErrorCodeFR = WeldaRa.NtdErrorCodeFR;
using ResultType = WeldaRa.ResultType;

namespace CR_CAM_IF
{
    /// <summary>
    /// The IN fields must be set before Do is called. visualInspectionResults is read and written
    /// at imageIndex, so it must already hold an entry for that index.
    /// </summary>
    public class clsInspectionCameraCheckOpticalAxisGaps : clsProcessCR_CAM_IF
    {
        /// <summary>
        /// Lets showModalWindowAtMainThread be passed to ownControl.Invoke, so the dialog is
        /// created on the thread that owns the control.
        /// </summary>
        private delegate void ShowModalWindowAtMainThreadDelegate();

        // IN
        public PictureBox picChart;
        /// <summary>
        /// Selects the slot in every per-image array of inspectProperty and in
        /// visualInspectionResults. CSV entries and SequenceError codes are written only when it
        /// equals one of the IN, OL or OR chart indices. For any other value the measurements are
        /// still stored and NG texts are still collected, but no CSV entry is written and no error
        /// code is raised.
        /// </summary>
        public UInt32 imageIndex;
        /// <summary>
        /// Reference chart values that the measurements are subtracted from. Only element [0] of
        /// each x, y and theta array is read.
        /// </summary>
        public SettingParameterCR_CAM_IF.SettingStandardChart Inspection_Camera_StandardChartSetting;
        /// <summary>
        /// Frame corners given as signed offsets from the measured intersection. Only element [0]
        /// of each coordinate is read.
        /// </summary>
        public SettingParameterCR_CAM_IF.SettingCheckOpticalAxisGapsRect Inspection_Camera_CheckOpticalAxisGaps_Rect;

        // OUT
        public Define.VisualInspectionState[] visualInspectionResults;

        /// <summary>
        /// Runs the whole inspection for one image. The outcome is carried by sequenceResult,
        /// visualInspectionResults[imageIndex], the result label and the shared inspectProperty
        /// arrays, not by the return value.
        /// </summary>
        public override bool Do()
        {
            // The title is logged on every call, including when an earlier sequence step has
            // already left sequenceResult at something other than GOING.
            Logger.WriteWithDateTime(NtdUtility.createSeqTitle(sequenceTitle, ErrorLocation) + Environment.NewLine);

            // Both image pointers are checked without an early exit, so a run with neither image
            // present logs two errors before ending as END_ERROR.
            if (sequenceResult == ResultType.GOING)
            {
                if (inspectProperty.iplImagePtrSrc[imageIndex] == IntPtr.Zero)
                {
                    Logger.WriteWithDateTime("[ERROR] Did not exist iplImagePtrSrc. Please inspect [Get Test Image CHART]." + Environment.NewLine);
                    sequenceResult = ResultType.END_ERROR;
                }
                if (inspectProperty.iplImagePtrDest[imageIndex] == IntPtr.Zero)
                {
                    Logger.WriteWithDateTime("[ERROR] Did not exist iplImagePtrDest. Please inspect [Get Test Image CHART]." + Environment.NewLine);
                    sequenceResult = ResultType.END_ERROR;
                }
            }

            // The four paths are read even when the sequence has already stopped. A missing key
            // yields null, which then shows up as a load failure below.
            String chartPatternPath1 = System.Configuration.ConfigurationSettings.AppSettings["StandardChartPatPath_1"];
            String chartPatternPath2 = System.Configuration.ConfigurationSettings.AppSettings["StandardChartPatPath_2"];
            String chartPatternPath3 = System.Configuration.ConfigurationSettings.AppSettings["StandardChartPatPath_3"];
            String chartPatternPath4 = System.Configuration.ConfigurationSettings.AppSettings["StandardChartPatPath_4"];

            if (sequenceResult == ResultType.GOING)
            {
                // The slot order 0 to 3 fixes which template becomes pattern point 1 to 4 in every
                // later step. All four loads are attempted even after one fails, so each missing
                // file is logged.
                inspectProperty.iplImagePtrTemp[0] = MioOpenCVWrapper.cvLoadImage(chartPatternPath1, MioOpenCVWrapper.cvLoadImageColor.CV_LOAD_IMAGE_COLOR);
                if (inspectProperty.iplImagePtrTemp[0] == IntPtr.Zero)
                {
                    Logger.WriteWithDateTime("[ERROR] Can not load Image Pattern1Chart." + Environment.NewLine);
                    sequenceResult = ResultType.END_ERROR;
                }
                inspectProperty.iplImagePtrTemp[1] = MioOpenCVWrapper.cvLoadImage(chartPatternPath2, MioOpenCVWrapper.cvLoadImageColor.CV_LOAD_IMAGE_COLOR);
                if (inspectProperty.iplImagePtrTemp[1] == IntPtr.Zero)
                {
                    Logger.WriteWithDateTime("[ERROR] Can not load Image Pattern2Chart." + Environment.NewLine);
                    sequenceResult = ResultType.END_ERROR;
                }
                inspectProperty.iplImagePtrTemp[2] = MioOpenCVWrapper.cvLoadImage(chartPatternPath3, MioOpenCVWrapper.cvLoadImageColor.CV_LOAD_IMAGE_COLOR);
                if (inspectProperty.iplImagePtrTemp[2] == IntPtr.Zero)
                {
                    Logger.WriteWithDateTime("[ERROR] Can not load Image Pattern3Chart." + Environment.NewLine);
                    sequenceResult = ResultType.END_ERROR;
                }
                inspectProperty.iplImagePtrTemp[3] = MioOpenCVWrapper.cvLoadImage(chartPatternPath4, MioOpenCVWrapper.cvLoadImageColor.CV_LOAD_IMAGE_COLOR);
                if (inspectProperty.iplImagePtrTemp[3] == IntPtr.Zero)
                {
                    Logger.WriteWithDateTime("[ERROR] Can not load Image Pattern4Chart." + Environment.NewLine);
                    sequenceResult = ResultType.END_ERROR;
                }
            }

            // pattern matching
            MioOpenCVWrapper.PatternsMatchingResult[] matchingResults = null;
            int matchingResult;

            if (sequenceResult == ResultType.GOING)
            {
                // The whole iplImagePtrTemp array is passed, and the returned results follow the
                // same order. A negative return counts as failure.
                matchingResult = MioOpenCVWrapper.patternsMatching(inspectProperty.iplImagePtrSrc[imageIndex], inspectProperty.iplImagePtrTemp, out matchingResults);
                if (matchingResult < 0)
                {
                    Logger.WriteWithDateTime("[ERROR] Failed to patternsMatching." + Environment.NewLine);
                    sequenceResult = ResultType.END_ERROR;
                }

                // Copies every match result into the two-dimensional store at column imageIndex,
                // so results for different chart images can be kept side by side.
                for (int i = 0; i < matchingResults.Length; i++)
                {
                    // A fresh object is created per slot and filled by copy, so the stored result
                    // is a separate instance from the local array entry.
                    inspectProperty.matchingResults[i, imageIndex] = new MioOpenCVWrapper.PatternsMatchingResult();
                    inspectProperty.matchingResults[i, imageIndex].copy(matchingResults[i]);
                }
            }

            // cross points set to csv
            if (sequenceResult == ResultType.GOING)
            {
                // The loop length follows the template array, and the index picks which point's
                // keys to write. Theta 1 is written together with point 2 and is taken from points
                // 1 and 2. Theta 2 is written with point 4 and is taken from points 3 and 4.
                for (int i = 0; i < inspectProperty.iplImagePtrTemp.Length; i++)
                {
                    if (i == 0)
                    {
                        // The IN, OL and OR branches differ only in the key prefix. A new chart
                        // index needs its own branch here and in each of the matching blocks
                        // below.
                        if (imageIndex == Define.IMAGE_INDEX_CHART_IN)
                        {
                            SummaryCsv.Header["IN Pattern point 1 x"] = inspectProperty.matchingResults[i, imageIndex].boxCenter.x.ToString();
                            SummaryCsv.Header["IN Pattern point 1 y"] = inspectProperty.matchingResults[i, imageIndex].boxCenter.y.ToString();
                        }
                        else if (imageIndex == Define.IMAGE_INDEX_CHART_OL)
                        {
                            SummaryCsv.Header["OL Pattern point 1 x"] = inspectProperty.matchingResults[i, imageIndex].boxCenter.x.ToString();
                            SummaryCsv.Header["OL Pattern point 1 y"] = inspectProperty.matchingResults[i, imageIndex].boxCenter.y.ToString();
                        }
                        else if (imageIndex == Define.IMAGE_INDEX_CHART_OR)
                        {
                            SummaryCsv.Header["OR Pattern point 1 x"] = inspectProperty.matchingResults[i, imageIndex].boxCenter.x.ToString();
                            SummaryCsv.Header["OR Pattern point 1 y"] = inspectProperty.matchingResults[i, imageIndex].boxCenter.y.ToString();
                        }
                    }
                    else if (i == 1)
                    {
                        if (imageIndex == Define.IMAGE_INDEX_CHART_IN)
                        {
                            SummaryCsv.Header["IN Pattern point 2 x"] = inspectProperty.matchingResults[i, imageIndex].boxCenter.x.ToString();
                            SummaryCsv.Header["IN Pattern point 2 y"] = inspectProperty.matchingResults[i, imageIndex].boxCenter.y.ToString();
                            // getTheta receives point 1 then point 2. The reference
                            // Pattern_theta_1 subtracted further down is compared against the
                            // angle built from this same pair.
                            SummaryCsv.Header["IN Pattern Theta 1"] = MioOpenCVWrapper.getTheta(
                                inspectProperty.matchingResults[0, imageIndex].boxCenter,
                                inspectProperty.matchingResults[1, imageIndex].boxCenter).ToString();
                        }
                        else if (imageIndex == Define.IMAGE_INDEX_CHART_OL)
                        {
                            SummaryCsv.Header["OL Pattern point 2 x"] = inspectProperty.matchingResults[i, imageIndex].boxCenter.x.ToString();
                            SummaryCsv.Header["OL Pattern point 2 y"] = inspectProperty.matchingResults[i, imageIndex].boxCenter.y.ToString();
                            SummaryCsv.Header["OL Pattern Theta 1"] = MioOpenCVWrapper.getTheta(
                                inspectProperty.matchingResults[0, imageIndex].boxCenter, 
                                inspectProperty.matchingResults[1, imageIndex].boxCenter).ToString();
                        }
                        else if (imageIndex == Define.IMAGE_INDEX_CHART_OR)
                        {
                            SummaryCsv.Header["OR Pattern point 2 x"] = inspectProperty.matchingResults[i, imageIndex].boxCenter.x.ToString();
                            SummaryCsv.Header["OR Pattern point 2 y"] = inspectProperty.matchingResults[i, imageIndex].boxCenter.y.ToString();
                            SummaryCsv.Header["OR Pattern Theta 1"] = MioOpenCVWrapper.getTheta(
                                inspectProperty.matchingResults[0, imageIndex].boxCenter,
                                inspectProperty.matchingResults[1, imageIndex].boxCenter).ToString();
                        }
                    }
                    else if (i == 2)
                    {
                        if (imageIndex == Define.IMAGE_INDEX_CHART_IN)
                        {
                            SummaryCsv.Header["IN Pattern point 3 x"] = inspectProperty.matchingResults[i, imageIndex].boxCenter.x.ToString();
                            SummaryCsv.Header["IN Pattern point 3 y"] = inspectProperty.matchingResults[i, imageIndex].boxCenter.y.ToString();
                        }
                        else if (imageIndex == Define.IMAGE_INDEX_CHART_OL)
                        {
                            SummaryCsv.Header["OL Pattern point 3 x"] = inspectProperty.matchingResults[i, imageIndex].boxCenter.x.ToString();
                            SummaryCsv.Header["OL Pattern point 3 y"] = inspectProperty.matchingResults[i, imageIndex].boxCenter.y.ToString();
                        }
                        else if (imageIndex == Define.IMAGE_INDEX_CHART_OR)
                        {
                            SummaryCsv.Header["OR Pattern point 3 x"] = inspectProperty.matchingResults[i, imageIndex].boxCenter.x.ToString();
                            SummaryCsv.Header["OR Pattern point 3 y"] = inspectProperty.matchingResults[i, imageIndex].boxCenter.y.ToString();
                        }
                    }
                    else if (i == 3)
                    {
                        if (imageIndex == Define.IMAGE_INDEX_CHART_IN)
                        {
                            SummaryCsv.Header["IN Pattern point 4 x"] = inspectProperty.matchingResults[i, imageIndex].boxCenter.x.ToString();
                            SummaryCsv.Header["IN Pattern point 4 y"] = inspectProperty.matchingResults[i, imageIndex].boxCenter.y.ToString();
                            // Uses points 3 and 4, the pair behind Pattern_theta_2.
                            SummaryCsv.Header["IN Pattern Theta 2"] = MioOpenCVWrapper.getTheta(
                                inspectProperty.matchingResults[2, imageIndex].boxCenter,
                                inspectProperty.matchingResults[3, imageIndex].boxCenter).ToString();
                        }
                        else if (imageIndex == Define.IMAGE_INDEX_CHART_OL)
                        {
                            SummaryCsv.Header["OL Pattern point 4 x"] = inspectProperty.matchingResults[i, imageIndex].boxCenter.x.ToString();
                            SummaryCsv.Header["OL Pattern point 4 y"] = inspectProperty.matchingResults[i, imageIndex].boxCenter.y.ToString();
                            SummaryCsv.Header["OL Pattern Theta 2"] = MioOpenCVWrapper.getTheta(
                                inspectProperty.matchingResults[2, imageIndex].boxCenter,
                                inspectProperty.matchingResults[3, imageIndex].boxCenter).ToString();
                        }
                        else if (imageIndex == Define.IMAGE_INDEX_CHART_OR)
                        {
                            SummaryCsv.Header["OR Pattern point 4 x"] = inspectProperty.matchingResults[i, imageIndex].boxCenter.x.ToString();
                            SummaryCsv.Header["OR Pattern point 4 y"] = inspectProperty.matchingResults[i, imageIndex].boxCenter.y.ToString();
                            SummaryCsv.Header["OR Pattern Theta 2"] = MioOpenCVWrapper.getTheta(
                                inspectProperty.matchingResults[2, imageIndex].boxCenter,
                                inspectProperty.matchingResults[3, imageIndex].boxCenter).ToString();
                        }
                    }
                }

                // The intersection is derived from all four match centers. It is an integer
                // CvPoint, which later steps cast to float.
                MioOpenCVWrapper.CvPoint intersection = MioOpenCVWrapper.calcIntersection(
                    inspectProperty.matchingResults[0, imageIndex].boxCenter,
                    inspectProperty.matchingResults[1, imageIndex].boxCenter,
                    inspectProperty.matchingResults[2, imageIndex].boxCenter,
                    inspectProperty.matchingResults[3, imageIndex].boxCenter);

                // Stored per image because the frame placement, the rotation center and the
                // overlay drawing below all start from this point.
                inspectProperty.intersection[imageIndex] = intersection;
            }

            // Stays empty unless the difference stage runs. An empty value is shown as "-" on the
            // result label at the end.
            String resultString = "";

            if (sequenceResult == ResultType.GOING)
            {
                // Each point difference is measured minus reference, in image pixels. For example,
                // a match center at x = 310 against a reference of 300 gives diffX = +10, and 290
                // gives -10.
                inspectProperty.diffX[0, imageIndex] = matchingResults[0].boxCenter.x - Inspection_Camera_StandardChartSetting.Pattern_point_1.x[0];
                inspectProperty.diffY[0, imageIndex] = matchingResults[0].boxCenter.y - Inspection_Camera_StandardChartSetting.Pattern_point_1.y[0];

                inspectProperty.diffX[1, imageIndex] = matchingResults[1].boxCenter.x - Inspection_Camera_StandardChartSetting.Pattern_point_2.x[0];
                inspectProperty.diffY[1, imageIndex] = matchingResults[1].boxCenter.y - Inspection_Camera_StandardChartSetting.Pattern_point_2.y[0];

                inspectProperty.diffX[2, imageIndex] = matchingResults[2].boxCenter.x - Inspection_Camera_StandardChartSetting.Pattern_point_3.x[0];
                inspectProperty.diffY[2, imageIndex] = matchingResults[2].boxCenter.y - Inspection_Camera_StandardChartSetting.Pattern_point_3.y[0];

                inspectProperty.diffX[3, imageIndex] = matchingResults[3].boxCenter.x - Inspection_Camera_StandardChartSetting.Pattern_point_4.x[0];
                inspectProperty.diffY[3, imageIndex] = matchingResults[3].boxCenter.y - Inspection_Camera_StandardChartSetting.Pattern_point_4.y[0];

                // The reference theta is cast to float so the subtraction is done in float, the
                // same type as the stored difference.
                inspectProperty.diffTheta[0, imageIndex] = MioOpenCVWrapper.getTheta(matchingResults[0].boxCenter, matchingResults[1].boxCenter) - (float)Inspection_Camera_StandardChartSetting.Pattern_theta_1[0];

                inspectProperty.diffTheta[1, imageIndex] = MioOpenCVWrapper.getTheta(matchingResults[2].boxCenter, matchingResults[3].boxCenter) - (float)Inspection_Camera_StandardChartSetting.Pattern_theta_2[0];

                // Plain mean of the two angle differences. For example, 0.4 and 0.2 give 0.3. This
                // single value is the one used to turn the frame and the overlay.
                inspectProperty.diffThetaAve[imageIndex] = (inspectProperty.diffTheta[0, imageIndex] + inspectProperty.diffTheta[1, imageIndex]) / 2;

                // Both sides are cast to float before subtracting, so the integer intersection
                // gives a float difference.
                inspectProperty.diffIntersectionX[imageIndex] = (float)inspectProperty.intersection[imageIndex].x - (float)Inspection_Camera_StandardChartSetting.Pattern_point_Intersection.x[0];

                inspectProperty.diffIntersectionY[imageIndex] = (float)inspectProperty.intersection[imageIndex].y - (float)Inspection_Camera_StandardChartSetting.Pattern_point_Intersection.y[0];

                // Ratio of the measured distance between points 1 and 2 to the reference distance
                // between the same points. For example, measured centers (0,0) and (300,400) are
                // 500 apart; with a reference distance of 250 the ratio is 2.0. If reference
                // points 1 and 2 are the same, the divisor is zero and the float result is
                // infinite or NaN.
                inspectProperty.diffScale[imageIndex] = (float)Math.Sqrt(Math.Pow(matchingResults[1].boxCenter.x - matchingResults[0].boxCenter.x, 2) + Math.Pow(matchingResults[1].boxCenter.y - matchingResults[0].boxCenter.y, 2)) 
                    / (float)Math.Sqrt(Math.Pow(Inspection_Camera_StandardChartSetting.Pattern_point_2.x[0] - Inspection_Camera_StandardChartSetting.Pattern_point_1.x[0], 2) + Math.Pow(Inspection_Camera_StandardChartSetting.Pattern_point_2.y[0] - Inspection_Camera_StandardChartSetting.Pattern_point_1.y[0], 2));

                // The summary records only the intersection offsets and the averaged angle. The
                // per-point differences stay in inspectProperty.
                if (imageIndex == Define.IMAGE_INDEX_CHART_IN)
                {
                    SummaryCsv.Header["IN Diff x"] = inspectProperty.diffIntersectionX[imageIndex].ToString();
                    SummaryCsv.Header["IN Diff y"] = inspectProperty.diffIntersectionY[imageIndex].ToString();
                    SummaryCsv.Header["IN Diff theta"] = inspectProperty.diffThetaAve[imageIndex].ToString();
                }
                else if (imageIndex == Define.IMAGE_INDEX_CHART_OL)
                {
                    SummaryCsv.Header["OL Diff x"] = inspectProperty.diffIntersectionX[imageIndex].ToString();
                    SummaryCsv.Header["OL Diff y"] = inspectProperty.diffIntersectionY[imageIndex].ToString();
                    SummaryCsv.Header["OL Diff theta"] = inspectProperty.diffThetaAve[imageIndex].ToString();
                }
                else if (imageIndex == Define.IMAGE_INDEX_CHART_OR)
                {
                    SummaryCsv.Header["OR Diff x"] = inspectProperty.diffIntersectionX[imageIndex].ToString();
                    SummaryCsv.Header["OR Diff y"] = inspectProperty.diffIntersectionY[imageIndex].ToString();
                    SummaryCsv.Header["OR Diff theta"] = inspectProperty.diffThetaAve[imageIndex].ToString();
                }

                // This text goes to the log and is later shown on the result label. X and theta
                // come from the intersection and the averaged angle, Y from diffY[0, imageIndex],
                // and only theta is rounded to two decimals.
                resultString = "X:" + inspectProperty.diffIntersectionX[imageIndex] + " Y:" + inspectProperty.diffY[0, imageIndex] + " T:" + inspectProperty.diffThetaAve[imageIndex].ToString("0.00");
                Logger.WriteWithDateTime(resultString + Environment.NewLine);

                // A new list on every run drops any NG texts left from an earlier run on the same
                // image before the corner checks add new ones.
                inspectProperty.ngDescriptions_CheckOpticalAxisGaps[imageIndex] = new List<string>();

                int frameLeft;
                int frameTop;
                int frameRight;
                int frameBottom;
                // The rectangle's left/top and right/bottom values are offsets relative to the
                // intersection, so they may be negative.
                frameLeft = Inspection_Camera_CheckOpticalAxisGaps_Rect.point_leftTop.x[0];
                frameTop = Inspection_Camera_CheckOpticalAxisGaps_Rect.point_leftTop.y[0];
                frameRight = Inspection_Camera_CheckOpticalAxisGaps_Rect.point_rightBottom.x[0];
                frameBottom = Inspection_Camera_CheckOpticalAxisGaps_Rect.point_rightBottom.y[0];
                float lt_X;
                float lt_Y;
                float rb_X;
                float rb_Y;
                float rt_X;
                float rt_Y;
                float lb_X;
                float lb_Y;
                // The corners of the inspection frame are offsets frameLeft, frameTop, frameRight,
                // frameBottom added to the measured intersection, not to the reference one. The
                // frame therefore moves with the chart. For example, an intersection at (320, 240)
                // with frameLeft = -100 and frameBottom = 80 puts the left-bottom corner at
                // (220, 320) before rotation and scaling.
                lt_X = inspectProperty.intersection[imageIndex].x + frameLeft;
                lt_Y = inspectProperty.intersection[imageIndex].y + frameTop;
                rb_X = inspectProperty.intersection[imageIndex].x + frameRight;
                rb_Y = inspectProperty.intersection[imageIndex].y + frameBottom;
                // The right-top and left-bottom corners pair the right or left x offset with the
                // top or bottom y offset, so the four points form an upright rectangle before it
                // is turned.
                rt_X = inspectProperty.intersection[imageIndex].x + frameRight;
                rt_Y = inspectProperty.intersection[imageIndex].y + frameTop;
                lb_X = inspectProperty.intersection[imageIndex].x + frameLeft;
                lb_Y = inspectProperty.intersection[imageIndex].y + frameBottom;

                MioOpenCVWrapper.CvPoint2D32f lt = new MioOpenCVWrapper.CvPoint2D32f();
                MioOpenCVWrapper.CvPoint2D32f rb = new MioOpenCVWrapper.CvPoint2D32f();
                MioOpenCVWrapper.CvPoint2D32f rt = new MioOpenCVWrapper.CvPoint2D32f();
                MioOpenCVWrapper.CvPoint2D32f lb = new MioOpenCVWrapper.CvPoint2D32f();
                // Each corner is turned about the measured intersection by the averaged angle
                // difference. The intersection is converted to a float point to serve as the
                // center.
                lt = ZenneLin.MioOpenCVWrapper.calcRotationPoint(ZenneLin.MioOpenCVWrapper.cvPoint2D32f(lt_X, lt_Y), inspectProperty.diffThetaAve[imageIndex], ZenneLin.MioOpenCVWrapper.cnvCP2CPF(inspectProperty.intersection[imageIndex]));
                rb = ZenneLin.MioOpenCVWrapper.calcRotationPoint(ZenneLin.MioOpenCVWrapper.cvPoint2D32f(rb_X, rb_Y), inspectProperty.diffThetaAve[imageIndex], ZenneLin.MioOpenCVWrapper.cnvCP2CPF(inspectProperty.intersection[imageIndex]));
                rt = ZenneLin.MioOpenCVWrapper.calcRotationPoint(ZenneLin.MioOpenCVWrapper.cvPoint2D32f(rt_X, rt_Y), inspectProperty.diffThetaAve[imageIndex], ZenneLin.MioOpenCVWrapper.cnvCP2CPF(inspectProperty.intersection[imageIndex]));
                lb = ZenneLin.MioOpenCVWrapper.calcRotationPoint(ZenneLin.MioOpenCVWrapper.cvPoint2D32f(lb_X, lb_Y), inspectProperty.diffThetaAve[imageIndex], ZenneLin.MioOpenCVWrapper.cnvCP2CPF(inspectProperty.intersection[imageIndex]));

                MioOpenCVWrapper.CvPoint2D32f lts = new MioOpenCVWrapper.CvPoint2D32f();
                MioOpenCVWrapper.CvPoint2D32f rbs = new MioOpenCVWrapper.CvPoint2D32f();
                MioOpenCVWrapper.CvPoint2D32f rts = new MioOpenCVWrapper.CvPoint2D32f();
                MioOpenCVWrapper.CvPoint2D32f lbs = new MioOpenCVWrapper.CvPoint2D32f();
                // Scaling comes after turning and uses the same center, so the intersection itself
                // stays fixed while the frame grows or shrinks by diffScale.
                lts = ZenneLin.MioOpenCVWrapper.calcScaledPoint(lt, inspectProperty.diffScale[imageIndex], ZenneLin.MioOpenCVWrapper.cnvCP2CPF(inspectProperty.intersection[imageIndex]));
                rbs = ZenneLin.MioOpenCVWrapper.calcScaledPoint(rb, inspectProperty.diffScale[imageIndex], ZenneLin.MioOpenCVWrapper.cnvCP2CPF(inspectProperty.intersection[imageIndex]));
                rts = ZenneLin.MioOpenCVWrapper.calcScaledPoint(rt, inspectProperty.diffScale[imageIndex], ZenneLin.MioOpenCVWrapper.cnvCP2CPF(inspectProperty.intersection[imageIndex]));
                lbs = ZenneLin.MioOpenCVWrapper.calcScaledPoint(lb, inspectProperty.diffScale[imageIndex], ZenneLin.MioOpenCVWrapper.cnvCP2CPF(inspectProperty.intersection[imageIndex]));

                // The corners are converted to integer points and passed in the order left-top,
                // left-bottom, right-bottom, right-top, so each neighbour pair is one side of the
                // frame. It is drawn on the destination image in light grey, one pixel wide.
                ZenneLin.MioOpenCVWrapper.drawRotationRect(inspectProperty.iplImagePtrDest[imageIndex], ZenneLin.MioOpenCVWrapper.cnvCPF2CP(lts), ZenneLin.MioOpenCVWrapper.cnvCPF2CP(lbs), ZenneLin.MioOpenCVWrapper.cnvCPF2CP(rbs), ZenneLin.MioOpenCVWrapper.cnvCPF2CP(rts), ZenneLin.MioOpenCVWrapper.CV_RGB(200, 200, 200), 1, 8, 0);

                Logger.WriteWithDateTime("Calced points Left-Top:(" + lts.x + ", " + lts.y + ") "
                    + "Right-Bottom:(" + rbs.x + ", " + rbs.y + ") "
                    + "Right-Top:(" + rts.x + ", " + rts.y + ") "
                    + "Left-Bottom:(" + lbs.x + ", " + lbs.y + ")" + Environment.NewLine);

                // The bounds test uses the unrounded float corners and lets a coordinate equal to
                // the width or height pass. Each corner is tested separately, so one run can add
                // up to four NG texts, and any one of them sets END_NG.
                if (lts.x < 0 || lts.x > Define.INSPECTION_CAMERA_SIZE_WIDTH || lts.y < 0 || lts.y > Define.INSPECTION_CAMERA_SIZE_HEIGHT)
                {
                    String str = "[NG] left-top point is not in image. position : (" + lts.x + ", " + lts.y + ")";
                    if (imageIndex == Define.IMAGE_INDEX_CHART_IN)
                    {
                        // The first argument depends on which chart image is being checked. The
                        // second is the corner's position in the check order: 0 left-top, 1
                        // right-bottom, 2 right-top, 3 left-bottom.
                        NtdErrorCodeFR.SequenceError(11, 0, 0, 0, str);
                    }
                    else if (imageIndex == Define.IMAGE_INDEX_CHART_OL)
                    {
                        NtdErrorCodeFR.SequenceError(21, 0, 0, 0, str);
                    }
                    else if (imageIndex == Define.IMAGE_INDEX_CHART_OR)
                    {
                        NtdErrorCodeFR.SequenceError(31, 0, 0, 0, str);
                    }
                    // The NG text is recorded for every imageIndex, including values that raise no
                    // error code above.
                    inspectProperty.ngDescriptions_CheckOpticalAxisGaps[imageIndex].Add(str);
                    sequenceResult = ResultType.END_NG;
                }
                // Same test for the right-bottom corner, with second code argument 1.
                if (rbs.x < 0 || rbs.x > Define.INSPECTION_CAMERA_SIZE_WIDTH || rbs.y < 0 || rbs.y > Define.INSPECTION_CAMERA_SIZE_HEIGHT)
                {
                    String str = "[NG] right-bottom point is not in image. position : (" + rbs.x + ", " + rbs.y + ")";
                    if (imageIndex == Define.IMAGE_INDEX_CHART_IN)
                    {
                        NtdErrorCodeFR.SequenceError(11, 1, 0, 0, str);
                    }
                    else if (imageIndex == Define.IMAGE_INDEX_CHART_OL)
                    {
                        NtdErrorCodeFR.SequenceError(21, 1, 0, 0, str);
                    }
                    else if (imageIndex == Define.IMAGE_INDEX_CHART_OR)
                    {
                        NtdErrorCodeFR.SequenceError(31, 1, 0, 0, str);
                    }
                    inspectProperty.ngDescriptions_CheckOpticalAxisGaps[imageIndex].Add(str);
                    sequenceResult = ResultType.END_NG;
                }
                // Same test for the right-top corner, with second code argument 2.
                if (rts.x < 0 || rts.x > Define.INSPECTION_CAMERA_SIZE_WIDTH || rts.y < 0 || rts.y > Define.INSPECTION_CAMERA_SIZE_HEIGHT)
                {
                    String str = "[NG] right-top point is not in image. position : (" + rts.x + ", " + rts.y + ")";
                    if (imageIndex == Define.IMAGE_INDEX_CHART_IN)
                    {
                        NtdErrorCodeFR.SequenceError(11, 2, 0, 0, str);
                    }
                    else if (imageIndex == Define.IMAGE_INDEX_CHART_OL)
                    {
                        NtdErrorCodeFR.SequenceError(21, 2, 0, 0, str);
                    }
                    else if (imageIndex == Define.IMAGE_INDEX_CHART_OR)
                    {
                        NtdErrorCodeFR.SequenceError(31, 2, 0, 0, str);
                    }
                    inspectProperty.ngDescriptions_CheckOpticalAxisGaps[imageIndex].Add(str);
                    sequenceResult = ResultType.END_NG;
                }
                // Same test for the left-bottom corner, with second code argument 3.
                if (lbs.x < 0 || lbs.x > Define.INSPECTION_CAMERA_SIZE_WIDTH || lbs.y < 0 || lbs.y > Define.INSPECTION_CAMERA_SIZE_HEIGHT)
                {
                    String str = "[NG] left-bottom point is not in image. position : (" + lbs.x + ", " + lbs.y + ")";
                    if (imageIndex == Define.IMAGE_INDEX_CHART_IN)
                    {
                        NtdErrorCodeFR.SequenceError(11, 3, 0, 0, str);
                    }
                    else if (imageIndex == Define.IMAGE_INDEX_CHART_OL)
                    {
                        NtdErrorCodeFR.SequenceError(21, 3, 0, 0, str);
                    }
                    else if (imageIndex == Define.IMAGE_INDEX_CHART_OR)
                    {
                        NtdErrorCodeFR.SequenceError(31, 3, 0, 0, str);
                    }

                    inspectProperty.ngDescriptions_CheckOpticalAxisGaps[imageIndex].Add(str);
                    sequenceResult = ResultType.END_NG;
                }

                MioOpenCVWrapper.CvPoint2D32f rotationCenter;
                float rotationTheta;
                // The overlay uses the same center and angle as the frame, so the drawn match
                // results line up with it. It is drawn even when a corner check has just set
                // END_NG, because this block was entered while the result was still GOING.
                rotationCenter = ZenneLin.MioOpenCVWrapper.cvPoint2D32f((float)inspectProperty.intersection[imageIndex].x, (float)inspectProperty.intersection[imageIndex].y);
                rotationTheta = inspectProperty.diffThetaAve[imageIndex];

                ZenneLin.MioOpenCVWrapper.drawPatternsMatchingCalibRot(
                    inspectProperty.iplImagePtrDest[imageIndex],
                    matchingResults,
                    rotationCenter,
                    rotationTheta);
                
                // Refreshes the chart picture box after all drawing on the destination image is
                // done, so the frame and overlay are displayed.
                DelegateWriteText.refresh(ownControl, picChart);
            }
            
            // An image already marked NOT_GET_IMAGE keeps that state. Otherwise GOING becomes
            // AUTO_OK and END_NG becomes AUTO_NG, while END_ERROR leaves the stored state as it
            // was.
            if (visualInspectionResults[imageIndex] != Define.VisualInspectionState.NOT_GET_IMAGE)
            {
                if (sequenceResult == ResultType.GOING)
                {
                    // 自動判定 OK
                    visualInspectionResults[imageIndex] = Define.VisualInspectionState.AUTO_OK;
                }
                else if (sequenceResult == ResultType.END_NG)
                {
                    // 自動判定 NG
                    visualInspectionResults[imageIndex] = Define.VisualInspectionState.AUTO_NG;
                    
                    // 目視判定用の画面表示
                    ShowModalWindowAtMainThreadDelegate showModalWindow = new ShowModalWindowAtMainThreadDelegate(showModalWindowAtMainThread);
                    // Invoke blocks until the dialog closes. Any HAND_OK and GOING set by the
                    // operator are therefore already stored when the label is chosen below.
                    ownControl.Invoke(showModalWindow);
                }
            }

            // A hand-approved image gets its own label call. Every other case shows a label based
            // on sequenceResult.
            if (visualInspectionResults[imageIndex] == Define.VisualInspectionState.HAND_OK)
            {
                // Shows "-" when the difference stage never ran and produced no text.
                resultString = resultString != "" ? resultString : "-";
                setLabelHandOK(resultString, lblResult);
            }
            else
            {
                // The same "-" fallback applies here. An operator OK never reaches this call,
                // because it is handled in the HAND_OK branch above.
                NtdUtility.WriteResultToResultLabel(DelegateWriteText, ownControl, lblResult, sequenceResult, resultString != "" ? resultString : "-");
            }

            // False is returned on every path.
            return false;
        }

        /// <summary>
        /// Runs on the UI thread through ownControl.Invoke. It may change
        /// visualInspectionResults[imageIndex] and sequenceResult, which Do reads after Invoke
        /// returns.
        /// </summary>
        private void showModalWindowAtMainThread()
        {
            // The form receives the shared inspectProperty and the current imageIndex, so it works
            // on the same stored images and results as this step.
            FormVisualJudgement formVisualJudgement = new FormVisualJudgement(
                inspectProperty,
                imageIndex,
                false,
                null,
                Define.CameraInspectItem.CheckOpticalAxisGaps);
            // ShowDialog blocks until the operator closes the form, so its result is ready on the
            // next line.
            formVisualJudgement.ShowDialog();

            // Only an explicit true result overrides the automatic NG. Any other result leaves
            // AUTO_NG and END_NG in place.
            if (formVisualJudgement.visualInspectionResult == true)
            {
                visualInspectionResults[imageIndex] = Define.VisualInspectionState.HAND_OK;
                sequenceResult = ResultType.GOING;
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here,
            // after its result has been read.
            formVisualJudgement.Dispose();
        }
    }
}
