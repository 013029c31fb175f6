/*
 * Runs one inspection step: it finds a chessboard-style corner grid in the left and right chart
 * images, and accepts each detection only after checkCorrectPosition has tested it against four
 * pattern-matched marker boxes and for straight rows and columns. It then passes both corner sets
 * to a native calculation that returns translation, scale, rotation and two view angles. Do drives
 * the whole step, and each stage starts only while sequenceResult is still OK, so an NG or Abort
 * set in one stage keeps all later stages from starting, apart from freeing the corner buffers and
 * writing the result label. The native corner buffers stay allocated from detection until after
 * the optional confirm dialog, which showModalWindowAtMainThread shows on the UI thread. Results
 * go to SummaryCsv header entries and the log. Outside QC_CHART mode they may be written to the
 * device as fixed-width text from formatFixedWidth; in QC_CHART mode they are compared with the
 * values read back from the device.
 */
using System;
using System.Configuration;
using System.Windows.Forms;

using ZenneLin;

using WeldaRa;
using static WeldaRa.NtdDefine;
using static WeldaRa.NtdFR;

namespace CR_CAM_IF
{
    /// <summary>
    /// The parallax calibration step finds the chart grid in the left and right images and computes
    /// translation, rotation, scale and view angles. It checks them against limits, then either
    /// writes them to the device or, in QC_CHART mode, compares them with the stored values.
    /// </summary>
    public class clsInspectionCameraCalibrateParallax : clsProcessCR_CAM_IF
    {
        /// <summary>
        /// The signature matches showModalWindowAtMainThread, so Control.Invoke can marshal the
        /// call with the nine arguments packed into an object array. The order of that array in Do
        /// must follow this parameter list exactly, because a mismatch is only detected when Invoke
        /// runs.
        /// </summary>
        private delegate void ShowModalWindowAtMainThreadDelegate(
            IntPtr cornersResultLeft, int cornerCountLeft, int foundLeft,
            IntPtr cornersResultRight, int cornerCountRight, int foundRight,
            MioOpenCVWrapper.CvPoint p, MioOpenCVWrapper.CvPoint s, MioOpenCVWrapper.CvPoint q);

        /// <summary>
        /// The limit fields are filled by the caller before Do runs. Values equal to a Min or Max
        /// still pass.
        /// </summary>
        public Define.VisualInspectionState[] visualInspectionResults;
        /// <summary>
        /// Starting contrast level for both the left and the right sweep. The same three contrast
        /// fields drive both images, so changing them changes both searches alike.
        /// </summary>
        public int adjust_contrast_from;
        /// <summary>
        /// Inclusive upper bound, so a level equal to this value is still tried. If it is below
        /// adjust_contrast_from, no detection runs at all, foundLeft stays 0, and the step reports
        /// error 48/0/0 as if no grid had been found.
        /// </summary>
        public int adjust_contrast_to = 30;
        /// <summary>
        /// Step between contrast levels. Example: with from 0 and to 30, a step of 20 tries only 0
        /// and 20, because the next level, 40, exceeds the bound.
        /// </summary>
        public int adjust_contrast_increment = 10;
        /// <summary>
        /// When true, and the step is still OK after the calculation, Do blocks on the confirm
        /// dialog. This happens before the corner buffers are freed and before the limit checks
        /// run, so the operator sees the grid even for a result that later fails a limit.
        /// </summary>
        public bool Inspection_Camera_CalibrateParallax_ShowConfirmWindow;
        /// <summary>
        /// Bounds for translationX as returned by the calculation. A value outside them raises
        /// error 48/3/0 and sets NG.
        /// </summary>
        public double translationX_Min;
        public double translationX_Max;
        /// <summary>
        /// Bounds for translationY. A failure raises error 48/3/1.
        /// </summary>
        public double translationY_Min;
        public double translationY_Max;
        /// <summary>
        /// Bounds for scale. A failure raises error 48/3/2.
        /// </summary>
        public double scale_Min;
        public double scale_Max;
        /// <summary>
        /// Bounds for rotationZ. A failure raises error 48/3/3.
        /// </summary>
        public double rotationZ_Min;
        public double rotationZ_Max;
        /// <summary>
        /// Bounds for the left view angle. A failure raises error 48/3/4.
        /// </summary>
        public double angleOfViewLeft_Min;
        public double angleOfViewLeft_Max;
        /// <summary>
        /// Bounds for the right view angle. A failure raises error 48/3/5.
        /// </summary>
        public double angleOfViewRight_Min;
        public double angleOfViewRight_Max;
        public double rotationX_Min;
        public double rotationX_Max;
        public double rotationY_Min;
        public double rotationY_Max;
        /// <summary>
        /// QC_CHART bounds apply to the absolute difference between the stored KxDist value and the
        /// measured translationX, not to the raw value. Because that difference is never negative,
        /// a negative Min never triggers. A failure raises error 48/7/0.
        /// </summary>
        public double ForQC_translationX_Min;
        public double ForQC_translationX_Max;
        /// <summary>
        /// Bounds for the absolute difference between the stored KyDist value and translationY. A
        /// failure raises error 48/7/1.
        /// </summary>
        public double ForQC_translationY_Min;
        public double ForQC_translationY_Max;
        /// <summary>
        /// Bounds for the absolute difference between the stored KxEye value and scale. A failure
        /// raises error 48/7/2.
        /// </summary>
        public double ForQC_scale_Min;
        public double ForQC_scale_Max;
        /// <summary>
        /// Bounds for the absolute difference between the stored KyEye value and rotationZ. A
        /// failure raises error 48/7/3.
        /// </summary>
        public double ForQC_rotationZ_Min;
        public double ForQC_rotationZ_Max;
        /// <summary>
        /// The grid size and the P, S, Q corner coordinates must agree with each other and with the
        /// fixed 4 × 7 CSV keys written in Do.
        /// </summary>
        public int x_corner_num = 7;
        /// <summary>
        /// Number of corner rows. The column straightness test in checkCorrectPosition looks only
        /// at inner rows, so with fewer than three rows that test checks nothing; likewise, the row
        /// test needs at least three columns.
        /// </summary>
        public int y_corner_num = 4;
        /// <summary>
        /// P, S and Q are (column, row) grid positions, not pixels. Each one is turned into the
        /// index column + row × x_corner_num, which must stay below x_corner_num × y_corner_num. A
        /// column at or past the grid width wraps into the next row instead of failing.
        /// </summary>
        public int p_x = 1;
        public int p_y = 1;
        /// <summary>
        /// With the defaults, S lies two columns to the right of P on the same row.
        /// </summary>
        public int s_x = 3;
        public int s_y = 1;
        /// <summary>
        /// With the defaults, Q lies four columns to the right of P, so P, S and Q sit on row 1 at
        /// columns 1, 3 and 5, evenly spaced.
        /// </summary>
        public int q_x = 5;
        public int q_y = 1;
        /// <summary>
        /// These distances are passed to the calculation and recorded in millimetres under the "CP
        /// D[mm]" and "CP Y[mm]" headers.
        /// </summary>
        public double real_distance = 50d;
        /// <summary>
        /// Used only as input to calcChessboardCornersForCalibrateParallax and for the CSV header.
        /// Do applies no range check to it or to real_distance, so both reach the native
        /// calculation as set.
        /// </summary>
        public double cam_chart_distance = 250d;

        /// <summary>
        /// All configuration comes through the public fields. Those the caller does not overwrite
        /// keep their initial values shown above.
        /// </summary>
        public clsInspectionCameraCalibrateParallax()
        {
        }
       //----------------------------------------------------------------------
        /// <summary>
        /// 検査シーケンス
        /// </summary>
        public override bool Do()
        {
            // The title is logged before any result check, so the step appears in the log even
            // when sequenceResult is already not OK on entry.
            Logger.WriteWithDateTime(
                NtdUtility.createSeqTitle(sequenceTitle, ErrorLocation) +
                Environment.NewLine);

            // 画像取得チェック
            if (sequenceResult == ResultType.OK) {
                // Indices 4 and 5 hold the left and right chart images. All four buffers are
                // checked, so every missing one is logged before the step aborts.
                if (inspectProperty.iplImagePtrSrc[Define.IMAGE_INDEX_CHART_OL] == IntPtr.Zero) {
                    // Each missing buffer gets its own log line naming the side, OL or OR, and
                    // whether the source or the destination buffer is missing.
                    Logger.WriteWithDateTime(
                        "[ERROR] Did not exist iplImagePtrSrc. Please inspect [Get Test Image CHART] OL." +
                        Environment.NewLine);
                    // Missing images give Abort rather than NG. No SequenceError code is raised in
                    // this block; only log lines record the cause.
                    sequenceResult = ResultType.Abort;
                }
                if (inspectProperty.iplImagePtrDest[Define.IMAGE_INDEX_CHART_OL] == IntPtr.Zero) {
                    Logger.WriteWithDateTime(
                        "[ERROR] Did not exist iplImagePtrDest. Please inspect [Get Test Image CHART] OL." +
                        Environment.NewLine);
                    sequenceResult = ResultType.Abort;
                }
                if (inspectProperty.iplImagePtrSrc[Define.IMAGE_INDEX_CHART_OR] == IntPtr.Zero) {
                    Logger.WriteWithDateTime(
                        "[ERROR] Did not exist iplImagePtrSrc. Please inspect [Get Test Image CHART] OR." +
                        Environment.NewLine);
                    sequenceResult = ResultType.Abort;
                }
                if (inspectProperty.iplImagePtrDest[Define.IMAGE_INDEX_CHART_OR] == IntPtr.Zero) {
                    Logger.WriteWithDateTime(
                        "[ERROR] Did not exist iplImagePtrDest. Please inspect [Get Test Image CHART] OR." +
                        Environment.NewLine);
                    sequenceResult = ResultType.Abort;
                }
            }

            // 解析(OL)
            if (sequenceResult == ResultType.OK)
            {
                // Width and height are read from the left source image for the CSV only. The
                // calculation later queries the same left image again for its size argument.
                MioOpenCVWrapper.CvSize leftChartImageSize = MioOpenCVWrapper.cvGetSize(inspectProperty.iplImagePtrSrc[Define.IMAGE_INDEX_CHART_OL]);
                SummaryCsv.Header["CP Width[pixel]"] = leftChartImageSize.width.ToString();
                SummaryCsv.Header["CP Height[pixel]"] = leftChartImageSize.height.ToString();

                // The header names use row and column, while the fields use y and x: rows are
                // y_corner_num and columns are x_corner_num.
                SummaryCsv.Header["CP row"] = y_corner_num.ToString();
                SummaryCsv.Header["CP column"] = x_corner_num.ToString();
                // Corner indices are row-major: index = x + y × x_corner_num. With the defaults, P
                // (1,1) is 8, S (3,1) is 10 and Q (5,1) is 12.
                SummaryCsv.Header["CP P"] = (p_x + p_y * x_corner_num).ToString();
                SummaryCsv.Header["CP S"] = (s_x + s_y * x_corner_num).ToString();
                SummaryCsv.Header["CP Q"] = (q_x + q_y * x_corner_num).ToString();
                SummaryCsv.Header["CP D[mm]"] = real_distance.ToString();
                SummaryCsv.Header["CP Y[mm]"] = cam_chart_distance.ToString();
            }            

            // Mask offsets are tried from the widest negative shift up to +5. Their order decides
            // which detection wins when several would pass.
            int[] maskOffsetsFromPatternMatch = new int[] {
                -10, -5, 0, 5
            };

            //------------------------------------------------------------------
            // OL
            //------------------------------------------------------------------
            IntPtr cornersResultLeft = IntPtr.Zero;
            // The corner count reported by the detector is forwarded only to the confirm form. The
            // array reads in Do use x_corner_num × y_corner_num instead.
            int cornerCountLeft = 0;
            // Stays 0 if the contrast sweep never runs. Any value of 0 or below after the sweep
            // leads to error 48/0/0.
            int foundLeft = 0;
            if (sequenceResult == ResultType.OK) {
                // Contrast runs from adjust_contrast_from to adjust_contrast_to inclusive. With
                // the defaults 0, 30 and 10 that is 0, 10, 20, 30. Level 0 uses an unmodified
                // clone. If the increment is zero or negative, this loop does not end.
                for (int contrast = adjust_contrast_from
                    ; contrast <= adjust_contrast_to
                    ; contrast += adjust_contrast_increment) {
                    // Logged once per contrast level, so the log shows how many levels were needed
                    // before a grid was accepted.
                    Logger.WriteWithDateTime(
                        "adjust_contrast contrast = " + contrast +
                        Environment.NewLine);
                    // Reset to Zero on every pass, so the release at the end of the pass is
                    // skipped when no clone was made.
                    IntPtr contrastAdjustedImage = IntPtr.Zero;
                    if (sequenceResult == ResultType.OK) {
                        // A fresh clone is taken for each level, so the working image of one level
                        // does not carry over changes made at the previous level.
                        contrastAdjustedImage =
                            MioOpenCVWrapper.cvCloneImage(
                            inspectProperty.iplImagePtrSrc[Define.IMAGE_INDEX_CHART_OL]);
                        // At contrast 0 the clone is used unchanged, so the first pass searches
                        // the image as captured.
                        if (contrast > 0) {
                            MioOpenCVWrapper.adjustContrast(
                                inspectProperty.iplImagePtrSrc[Define.IMAGE_INDEX_CHART_OL],
                                contrastAdjustedImage,
                                contrast);
                        }   
                    }

                    // The offsets are walked by stage index, and the index is what gets logged
                    // rather than the offset itself: stage 0 is −10, stage 1 is −5, stage 2 is 0
                    // and stage 3 is +5.
                    for (int maskOffsetFromPatternMatchStage = 0
                        ; maskOffsetFromPatternMatchStage < maskOffsetsFromPatternMatch.Length
                        ; maskOffsetFromPatternMatchStage++) {
                        Logger.WriteWithDateTime("maskOffsetFromPatternMatchStage = " + maskOffsetFromPatternMatchStage + Environment.NewLine);
                        if (sequenceResult == ResultType.OK) {
                            Logger.WriteWithDateTime(
                                "findChessboardCornersForCalibrateParallax Left " +
                                "x_corner_num = " + x_corner_num +
                                " y_corner_num = " + y_corner_num +
                                Environment.NewLine);
                            // Each attempt detects on the contrast-adjusted copy while also
                            // receiving the source image. The last argument shifts the mask
                            // derived from pattern matching by −10, −5, 0 or +5, in that order.
                            foundLeft = MioOpenCVWrapper.findChessboardCornersForCalibrateParallax2(
                                inspectProperty.iplImagePtrSrc[Define.IMAGE_INDEX_CHART_OL],
                                contrastAdjustedImage,
                                inspectProperty.iplImagePtrTemp,
                                x_corner_num,
                                y_corner_num,
                                ref cornersResultLeft,
                                ref cornerCountLeft,
                                maskOffsetsFromPatternMatch[maskOffsetFromPatternMatchStage]);
                            // A not-found result is logged on every attempt. The error code itself
                            // is raised only once, after the whole sweep.
                            if (0 >= foundLeft) {
                                string strCpErr = "[ERROR] cvFindChessboardCorners Left Not Found.";
                                Logger.WriteWithDateTime(strCpErr + Environment.NewLine);
                            }
                        }
                        // A detection that fails the position check is freed here and the next
                        // mask offset is tried. A detection that returns not-found ends the offset
                        // loop at once, so the remaining offsets are skipped for this contrast
                        // level.
                        if (0 < foundLeft) {
                            // The corners are compared with the pattern-matching results stored
                            // for the left chart image index. A false result means the grid lies
                            // outside the marker frame, is misordered, or is not straight enough.
                            if (checkCorrectPosition(cornersResultLeft, Define.IMAGE_INDEX_CHART_OL)) {
                                // Leaves the offset loop with foundLeft still positive and the
                                // verified buffer still allocated. The positive foundLeft then
                                // also stops the contrast loop below.
                                break;
                            } else {
                                // −1 marks "found but the marker positions were wrong". This keeps
                                // the outer loop going and ends in error 48/0/0 if no contrast
                                // level succeeds.
                                foundLeft = -1; // 赤十字が足りない
                                // The misplaced grid is released before the next detection writes
                                // a new pointer into cornersResultLeft through its ref argument.
                                MioOpenCVWrapper.cvFree(ref cornersResultLeft);
                            }
                        } else {
                            break;
                        }
                    }
                    // The working copy is released every iteration, whatever the outcome, so only
                    // the corner buffer outlives the loop.
                    if (contrastAdjustedImage != IntPtr.Zero) {
                        MioOpenCVWrapper.cvReleaseImage(ref contrastAdjustedImage);
                    }
                    
                    // Stop at the first contrast level that gives a verified grid;
                    // cornersResultLeft then stays allocated until it is freed after the confirm
                    // window.
                    if (0 < foundLeft) {
                        break;
                    }
                }
                // Covers both outcomes that leave foundLeft at 0 or below: no grid was detected at
                // any level, or every detected grid was rejected as misplaced.
                if (0 >= foundLeft) {
                    // Error 48/0/0 identifies a failure on the left image; the right image uses
                    // 48/1/0. The message text is empty here.
                    NtdErrorCodeFR.SequenceError(
                        48, 0, 0, 0,
                        "");
                    // NG stops the right-image search, the calculation and the device stages,
                    // because each of them starts only while the result is OK.
                    sequenceResult = ResultType.NG;
                }
            }

            // The right buffer starts as Zero, so the cvFree calls after the confirm window
            // receive Zero when the right search is skipped after a left failure.
            IntPtr cornersResultRight = IntPtr.Zero;
            int cornerCountRight = 0;
            int foundRight = 0;
            // Reached only when the left grid was verified, because a left failure has already set
            // NG.
            if (sequenceResult == ResultType.OK) {
                for (int contrast = adjust_contrast_from
                   ; contrast <= adjust_contrast_to
                   ; contrast += adjust_contrast_increment) {
                    Logger.WriteWithDateTime(
                        "adjust_contrast contrast = " + contrast +
                        Environment.NewLine);
                    IntPtr contrastAdjustedImage = IntPtr.Zero;
                    // The right sweep uses its own clone of the right source image. The left clone
                    // was already released at the end of each left pass.
                    if (sequenceResult == ResultType.OK) {
                        contrastAdjustedImage =
                            MioOpenCVWrapper.cvCloneImage(
                            inspectProperty.iplImagePtrSrc[Define.IMAGE_INDEX_CHART_OR]);
                        if (contrast > 0) {
                            MioOpenCVWrapper.adjustContrast(
                                inspectProperty.iplImagePtrSrc[Define.IMAGE_INDEX_CHART_OR],
                                contrastAdjustedImage,
                                contrast);
                        }
                    }

                    for (int maskOffsetFromPatternMatchStage = 0
                       ; maskOffsetFromPatternMatchStage < maskOffsetsFromPatternMatch.Length
                       ; maskOffsetFromPatternMatchStage++) {
                        // The stage index restarts at 0 for every contrast level, just as in the
                        // left sweep.
                        Logger.WriteWithDateTime("maskOffsetFromPatternMatchStage = " + maskOffsetFromPatternMatchStage + Environment.NewLine);
                        if (sequenceResult == ResultType.OK) {
                            Logger.WriteWithDateTime(
                                "findChessboardCornersForCalibrateParallax Right " +
                                "x_corner_num = " + x_corner_num +
                                " y_corner_num = " + y_corner_num +
                                Environment.NewLine);
                            foundRight = MioOpenCVWrapper.findChessboardCornersForCalibrateParallax2(
                                inspectProperty.iplImagePtrSrc[Define.IMAGE_INDEX_CHART_OR],
                                contrastAdjustedImage,
                                inspectProperty.iplImagePtrTemp,
                                x_corner_num,
                                y_corner_num,
                                ref cornersResultRight,
                                ref cornerCountRight,
                                maskOffsetsFromPatternMatch[maskOffsetFromPatternMatchStage]);
                            // A not-found result on the right is logged on every attempt; the
                            // error code is raised once, after the sweep.
                            if (0 >= foundRight) {
                                string strCpErr = "[ERROR] cvFindChessboardCorners Right Not Found.";
                                Logger.WriteWithDateTime(strCpErr + Environment.NewLine);
                            }
                        }
                        // The right image uses the same search as the left, with image index 5 and
                        // error sub-code 1.
                        if (0 < foundRight) {
                            // The corners are checked against the marker matches stored for the
                            // right chart image index, not the left one.
                            if (checkCorrectPosition(cornersResultRight, Define.IMAGE_INDEX_CHART_OR)) {
                                break;
                            } else {
                                foundRight = -1; // 赤十字が足りない                           
                                // The misplaced right grid is released before the next attempt
                                // overwrites the pointer.
                                MioOpenCVWrapper.cvFree(ref cornersResultRight);
                            }
                        } else {
                            break;
                        }
                    }
                    // The right working copy is released on every pass, so only cornersResultRight
                    // outlives the sweep.
                    if (contrastAdjustedImage != IntPtr.Zero) {
                        MioOpenCVWrapper.cvReleaseImage(ref contrastAdjustedImage);
                    }
                   

                    if (0 < foundRight) {
                        break;
                    }
                }
                // Error 48/1/0 is raised once if no contrast level gave a verified right grid.
                if (0 >= foundRight) {
                    NtdErrorCodeFR.SequenceError(
                        48, 1, 0, 0,
                        "");
                    sequenceResult = ResultType.NG;
                }
            }

            // The alignment outputs start at 0. They are overwritten only by a calculation that
            // returns 0, and the limit checks that read them run only in that case.
            double translationX = 0;
            double translationY = 0;
            double scale = 0;
            double rotationZ = 0;
            double angleOfViewLeft = 0;
            double angleOfViewRight = 0;

            // P, S and Q go to the native calculation as grid coordinates wrapped in CvPoint, not
            // as pixel positions. The same three points later go to the confirm form.
            MioOpenCVWrapper.CvPoint pPoint = MioOpenCVWrapper.cvPoint(p_x, p_y);
            MioOpenCVWrapper.CvPoint sPoint = MioOpenCVWrapper.cvPoint(s_x, s_y);
            MioOpenCVWrapper.CvPoint qPoint = MioOpenCVWrapper.cvPoint(q_x, q_y);

            string strTmpLabel = "";

            if (sequenceResult == ResultType.OK)
            {
                // Both corner arrays are read with the full grid count. This is valid here because
                // both detections passed checkCorrectPosition with the same grid size.
                int cornerCount = x_corner_num * y_corner_num;
                MioOpenCVWrapper.CvPoint2D32f[] imageCornersLeftTmp = MioOpenCVWrapper.cnvArrayCvPoint2D32f(cornersResultLeft, cornerCount);
                MioOpenCVWrapper.CvPoint2D32f[] imageCornersRightTmp = MioOpenCVWrapper.cnvArrayCvPoint2D32f(cornersResultRight, cornerCount);

                // The unprimed headers record the left image's pixel coordinates of P, Q and S;
                // the primed headers below record the right image's coordinates of the same grid
                // positions.
                SummaryCsv.Header["CP Point P (x)"] = imageCornersLeftTmp[pPoint.x + pPoint.y * x_corner_num].x.ToString();
                SummaryCsv.Header["CP Point P (y)"] = imageCornersLeftTmp[pPoint.x + pPoint.y * x_corner_num].y.ToString();
                SummaryCsv.Header["CP Point Q (x)"] = imageCornersLeftTmp[qPoint.x + qPoint.y * x_corner_num].x.ToString();
                SummaryCsv.Header["CP Point Q (y)"] = imageCornersLeftTmp[qPoint.x + qPoint.y * x_corner_num].y.ToString();
                SummaryCsv.Header["CP Point S (x)"] = imageCornersLeftTmp[sPoint.x + sPoint.y * x_corner_num].x.ToString();
                SummaryCsv.Header["CP Point S (y)"] = imageCornersLeftTmp[sPoint.x + sPoint.y * x_corner_num].y.ToString();

                // The right-image lookups use the same grid indices as the left, so P and P' name
                // the same chart corner seen by the two cameras.
                SummaryCsv.Header["CP Point P' (x)"] = imageCornersRightTmp[pPoint.x + pPoint.y * x_corner_num].x.ToString();
                SummaryCsv.Header["CP Point P' (y)"] = imageCornersRightTmp[pPoint.x + pPoint.y * x_corner_num].y.ToString();
                SummaryCsv.Header["CP Point Q' (x)"] = imageCornersRightTmp[qPoint.x + qPoint.y * x_corner_num].x.ToString();
                SummaryCsv.Header["CP Point Q' (y)"] = imageCornersRightTmp[qPoint.x + qPoint.y * x_corner_num].y.ToString();
                SummaryCsv.Header["CP Point S' (x)"] = imageCornersRightTmp[sPoint.x + sPoint.y * x_corner_num].x.ToString();
                SummaryCsv.Header["CP Point S' (y)"] = imageCornersRightTmp[sPoint.x + sPoint.y * x_corner_num].y.ToString();

                // The image size passed is the left image's; the right image is assumed to match
                // it. A non-zero return aborts the step, and the alignment values then stay at 0.
                int resultCalcChessboardCornersForCalibrateParallax = MioOpenCVWrapper.calcChessboardCornersForCalibrateParallax(
                    cornersResultLeft, cornersResultRight, x_corner_num, y_corner_num, MioOpenCVWrapper.cvGetSize(inspectProperty.iplImagePtrSrc[Define.IMAGE_INDEX_CHART_OL]),
                    pPoint, sPoint, qPoint, real_distance, cam_chart_distance,
                    out translationX, out translationY, out rotationZ, out scale, out angleOfViewLeft, out angleOfViewRight);
                // A return value of 0 means success. The result log, the CSV values and the tx/ty
                // label are set only in this branch.
                if (0 == resultCalcChessboardCornersForCalibrateParallax) {
                    Logger.WriteWithDateTime(
                        "translationX = " + formatFixedWidth(translationX, 8) +
                        " translationY = " + formatFixedWidth(translationY, 8) +
                        " rotationZ = " + formatFixedWidth(rotationZ, 8) +
                        " scale = " + formatFixedWidth(scale, 8) +
                        " angleOfViewLeft = " + formatFixedWidth(angleOfViewLeft, 8) +
                        " angleOfViewRight = " + formatFixedWidth(angleOfViewRight, 8) +
                        Environment.NewLine);

                    // The log below reads these entries back by the same key strings, so a renamed
                    // key has to change in both places.
                    SummaryCsv.Header["CP Scale"] = scale.ToString();
                    SummaryCsv.Header["CP Rotation Z"] = rotationZ.ToString();
                    SummaryCsv.Header["CP Transration X"] = translationX.ToString();
                    SummaryCsv.Header["CP Transration Y"] = translationY.ToString();
                    SummaryCsv.Header["CP AngleOfViewLeft"] = angleOfViewLeft.ToString();
                    SummaryCsv.Header["CP AngleOfViewRight"] = angleOfViewRight.ToString();

                    // The label shows one decimal here; a later limit failure replaces it with the
                    // value that failed.
                    strTmpLabel = "tx:" + translationX.ToString("0.0") + " ty:" + translationY.ToString("0.0");
                }
                else {
                    // The native return code goes into both the log line and the message of error
                    // 48/2/0.
                    string strCp = "[ERROR] Failed to calcChessboardCornersForCalibrateParallax. ret = " + resultCalcChessboardCornersForCalibrateParallax;
                    Logger.WriteWithDateTime(strCp + Environment.NewLine);
                    NtdErrorCodeFR.SequenceError(
                        48, 2, 0, 0,
                        strCp);
                    // Abort skips the confirm window, the limit checks, the QC comparison and the
                    // device writes. The label keeps its empty text and therefore shows "-".
                    sequenceResult = ResultType.Abort;
                }

                // This log reads back the CSV header entries. On a calculation failure the result
                // entries come from whatever the header already held.
                Logger.WriteWithDateTime(
                        Environment.NewLine +
                        "Width[pixel] : " + SummaryCsv.Header["CP Width[pixel]"] + Environment.NewLine +
                        "Height[pixel] : " + SummaryCsv.Header["CP Height[pixel]"] + Environment.NewLine +
                        "row : " + SummaryCsv.Header["CP row"] + Environment.NewLine +
                        "column : " + SummaryCsv.Header["CP column"] + Environment.NewLine +
                        "P : " + SummaryCsv.Header["CP P"] + Environment.NewLine +
                        "S : " + SummaryCsv.Header["CP S"] + Environment.NewLine +
                        "Q : " + SummaryCsv.Header["CP Q"] + Environment.NewLine +
                        "D[mm] : " + SummaryCsv.Header["CP D[mm]"] + Environment.NewLine +
                        "Y[mm] : " + SummaryCsv.Header["CP Y[mm]"] + Environment.NewLine +
                        "Point P (x) : " + SummaryCsv.Header["CP Point P (x)"] + Environment.NewLine +
                        "Point P (y) : " + SummaryCsv.Header["CP Point P (y)"] + Environment.NewLine +
                        "Point Q (x) : " + SummaryCsv.Header["CP Point Q (x)"] + Environment.NewLine +
                        "Point Q (y) : " + SummaryCsv.Header["CP Point Q (y)"] + Environment.NewLine +
                        "Point S (x) : " + SummaryCsv.Header["CP Point S (x)"] + Environment.NewLine +
                        "Point S (y) : " + SummaryCsv.Header["CP Point S (y)"] + Environment.NewLine +
                        "Point P' (x) : " + SummaryCsv.Header["CP Point P' (x)"] + Environment.NewLine +
                        "Point P' (y) : " + SummaryCsv.Header["CP Point P' (y)"] + Environment.NewLine +
                        "Point Q' (x) : " + SummaryCsv.Header["CP Point Q' (x)"] + Environment.NewLine +
                        "Point Q' (y) : " + SummaryCsv.Header["CP Point Q' (y)"] + Environment.NewLine +
                        "Point S' (x) : " + SummaryCsv.Header["CP Point S' (x)"] + Environment.NewLine +
                        "Point S' (y) : " + SummaryCsv.Header["CP Point S' (y)"] + Environment.NewLine +
                        "Scale : " + SummaryCsv.Header["CP Scale"] + Environment.NewLine +
                        "Rotation Z : " + SummaryCsv.Header["CP Rotation Z"] + Environment.NewLine +
                        "Transration X : " + SummaryCsv.Header["CP Transration X"] + Environment.NewLine +
                        "Transration Y : " + SummaryCsv.Header["CP Transration Y"] + Environment.NewLine +
                        "AngleOfViewRight : " + SummaryCsv.Header["CP AngleOfViewRight"] + Environment.NewLine +
                        "AngleOfViewLeft : " + SummaryCsv.Header["CP AngleOfViewLeft"] + Environment.NewLine
                        );

                // checker board points 
                string strText;
                // The grid log has one text line per row, with the corners listed left to right as
                // (x, y) pairs.
                strText = "Checker board Left points" + Environment.NewLine;
                for (int y = 0; y < y_corner_num; y++) {
                    for (int x = 0; x < x_corner_num; x++) {
                        strText = strText + "(" + imageCornersLeftTmp[x + y * x_corner_num].x + ", " + imageCornersLeftTmp[x + y * x_corner_num].y + ")";
                    }
                    strText = strText + Environment.NewLine;
                }
                Logger.WriteWithDateTime(strText);

                // These fixed header keys cover exactly 4 rows × 7 columns. They match only the
                // default x_corner_num and y_corner_num; a larger grid is not recorded, and a
                // smaller one would read past the array.
                SummaryCsv.Header["CP Left_Point 1-1 (x)"] = imageCornersLeftTmp[0 + 0 * x_corner_num].x.ToString();
                SummaryCsv.Header["CP Left_Point 1-1 (y)"] = imageCornersLeftTmp[0 + 0 * x_corner_num].y.ToString();
                // Header keys are row-column, both 1-based, while the array index is the 0-based x
                // + y × x_corner_num. Example: "1-2" is index 1 + 0 × 7 = 1 with the default
                // width.
                SummaryCsv.Header["CP Left_Point 1-2 (x)"] = imageCornersLeftTmp[1 + 0 * x_corner_num].x.ToString();
                SummaryCsv.Header["CP Left_Point 1-2 (y)"] = imageCornersLeftTmp[1 + 0 * x_corner_num].y.ToString();
                SummaryCsv.Header["CP Left_Point 1-3 (x)"] = imageCornersLeftTmp[2 + 0 * x_corner_num].x.ToString();
                SummaryCsv.Header["CP Left_Point 1-3 (y)"] = imageCornersLeftTmp[2 + 0 * x_corner_num].y.ToString();
                SummaryCsv.Header["CP Left_Point 1-4 (x)"] = imageCornersLeftTmp[3 + 0 * x_corner_num].x.ToString();
                SummaryCsv.Header["CP Left_Point 1-4 (y)"] = imageCornersLeftTmp[3 + 0 * x_corner_num].y.ToString();
                SummaryCsv.Header["CP Left_Point 1-5 (x)"] = imageCornersLeftTmp[4 + 0 * x_corner_num].x.ToString();
                SummaryCsv.Header["CP Left_Point 1-5 (y)"] = imageCornersLeftTmp[4 + 0 * x_corner_num].y.ToString();
                SummaryCsv.Header["CP Left_Point 1-6 (x)"] = imageCornersLeftTmp[5 + 0 * x_corner_num].x.ToString();
                SummaryCsv.Header["CP Left_Point 1-6 (y)"] = imageCornersLeftTmp[5 + 0 * x_corner_num].y.ToString();
                SummaryCsv.Header["CP Left_Point 1-7 (x)"] = imageCornersLeftTmp[6 + 0 * x_corner_num].x.ToString();
                SummaryCsv.Header["CP Left_Point 1-7 (y)"] = imageCornersLeftTmp[6 + 0 * x_corner_num].y.ToString();
                // Row 2 starts at index 0 + 1 × x_corner_num, which is 7 with the default width,
                // so "2-1" reads the eighth corner.
                SummaryCsv.Header["CP Left_Point 2-1 (x)"] = imageCornersLeftTmp[0 + 1 * x_corner_num].x.ToString();
                SummaryCsv.Header["CP Left_Point 2-1 (y)"] = imageCornersLeftTmp[0 + 1 * x_corner_num].y.ToString();
                SummaryCsv.Header["CP Left_Point 2-2 (x)"] = imageCornersLeftTmp[1 + 1 * x_corner_num].x.ToString();
                SummaryCsv.Header["CP Left_Point 2-2 (y)"] = imageCornersLeftTmp[1 + 1 * x_corner_num].y.ToString();
                SummaryCsv.Header["CP Left_Point 2-3 (x)"] = imageCornersLeftTmp[2 + 1 * x_corner_num].x.ToString();
                SummaryCsv.Header["CP Left_Point 2-3 (y)"] = imageCornersLeftTmp[2 + 1 * x_corner_num].y.ToString();
                SummaryCsv.Header["CP Left_Point 2-4 (x)"] = imageCornersLeftTmp[3 + 1 * x_corner_num].x.ToString();
                SummaryCsv.Header["CP Left_Point 2-4 (y)"] = imageCornersLeftTmp[3 + 1 * x_corner_num].y.ToString();
                SummaryCsv.Header["CP Left_Point 2-5 (x)"] = imageCornersLeftTmp[4 + 1 * x_corner_num].x.ToString();
                SummaryCsv.Header["CP Left_Point 2-5 (y)"] = imageCornersLeftTmp[4 + 1 * x_corner_num].y.ToString();
                SummaryCsv.Header["CP Left_Point 2-6 (x)"] = imageCornersLeftTmp[5 + 1 * x_corner_num].x.ToString();
                SummaryCsv.Header["CP Left_Point 2-6 (y)"] = imageCornersLeftTmp[5 + 1 * x_corner_num].y.ToString();
                SummaryCsv.Header["CP Left_Point 2-7 (x)"] = imageCornersLeftTmp[6 + 1 * x_corner_num].x.ToString();
                SummaryCsv.Header["CP Left_Point 2-7 (y)"] = imageCornersLeftTmp[6 + 1 * x_corner_num].y.ToString();
                // Row 3 starts at index 14 with the default width.
                SummaryCsv.Header["CP Left_Point 3-1 (x)"] = imageCornersLeftTmp[0 + 2 * x_corner_num].x.ToString();
                SummaryCsv.Header["CP Left_Point 3-1 (y)"] = imageCornersLeftTmp[0 + 2 * x_corner_num].y.ToString();
                SummaryCsv.Header["CP Left_Point 3-2 (x)"] = imageCornersLeftTmp[1 + 2 * x_corner_num].x.ToString();
                SummaryCsv.Header["CP Left_Point 3-2 (y)"] = imageCornersLeftTmp[1 + 2 * x_corner_num].y.ToString();
                SummaryCsv.Header["CP Left_Point 3-3 (x)"] = imageCornersLeftTmp[2 + 2 * x_corner_num].x.ToString();
                SummaryCsv.Header["CP Left_Point 3-3 (y)"] = imageCornersLeftTmp[2 + 2 * x_corner_num].y.ToString();
                SummaryCsv.Header["CP Left_Point 3-4 (x)"] = imageCornersLeftTmp[3 + 2 * x_corner_num].x.ToString();
                SummaryCsv.Header["CP Left_Point 3-4 (y)"] = imageCornersLeftTmp[3 + 2 * x_corner_num].y.ToString();
                SummaryCsv.Header["CP Left_Point 3-5 (x)"] = imageCornersLeftTmp[4 + 2 * x_corner_num].x.ToString();
                SummaryCsv.Header["CP Left_Point 3-5 (y)"] = imageCornersLeftTmp[4 + 2 * x_corner_num].y.ToString();
                SummaryCsv.Header["CP Left_Point 3-6 (x)"] = imageCornersLeftTmp[5 + 2 * x_corner_num].x.ToString();
                SummaryCsv.Header["CP Left_Point 3-6 (y)"] = imageCornersLeftTmp[5 + 2 * x_corner_num].y.ToString();
                SummaryCsv.Header["CP Left_Point 3-7 (x)"] = imageCornersLeftTmp[6 + 2 * x_corner_num].x.ToString();
                SummaryCsv.Header["CP Left_Point 3-7 (y)"] = imageCornersLeftTmp[6 + 2 * x_corner_num].y.ToString();
                // Row 4 starts at index 21, so "4-7" reads index 27, the last of the default 28
                // corners.
                SummaryCsv.Header["CP Left_Point 4-1 (x)"] = imageCornersLeftTmp[0 + 3 * x_corner_num].x.ToString();
                SummaryCsv.Header["CP Left_Point 4-1 (y)"] = imageCornersLeftTmp[0 + 3 * x_corner_num].y.ToString();
                SummaryCsv.Header["CP Left_Point 4-2 (x)"] = imageCornersLeftTmp[1 + 3 * x_corner_num].x.ToString();
                SummaryCsv.Header["CP Left_Point 4-2 (y)"] = imageCornersLeftTmp[1 + 3 * x_corner_num].y.ToString();
                SummaryCsv.Header["CP Left_Point 4-3 (x)"] = imageCornersLeftTmp[2 + 3 * x_corner_num].x.ToString();
                SummaryCsv.Header["CP Left_Point 4-3 (y)"] = imageCornersLeftTmp[2 + 3 * x_corner_num].y.ToString();
                SummaryCsv.Header["CP Left_Point 4-4 (x)"] = imageCornersLeftTmp[3 + 3 * x_corner_num].x.ToString();
                SummaryCsv.Header["CP Left_Point 4-4 (y)"] = imageCornersLeftTmp[3 + 3 * x_corner_num].y.ToString();
                SummaryCsv.Header["CP Left_Point 4-5 (x)"] = imageCornersLeftTmp[4 + 3 * x_corner_num].x.ToString();
                SummaryCsv.Header["CP Left_Point 4-5 (y)"] = imageCornersLeftTmp[4 + 3 * x_corner_num].y.ToString();
                SummaryCsv.Header["CP Left_Point 4-6 (x)"] = imageCornersLeftTmp[5 + 3 * x_corner_num].x.ToString();
                SummaryCsv.Header["CP Left_Point 4-6 (y)"] = imageCornersLeftTmp[5 + 3 * x_corner_num].y.ToString();
                SummaryCsv.Header["CP Left_Point 4-7 (x)"] = imageCornersLeftTmp[6 + 3 * x_corner_num].x.ToString();
                SummaryCsv.Header["CP Left_Point 4-7 (y)"] = imageCornersLeftTmp[6 + 3 * x_corner_num].y.ToString();

                // The right-image grid is logged in the same layout as the left one and recorded
                // under "Right_Point" keys with the same row-column numbering.
                strText = "Checker board Right points" + Environment.NewLine;
                for (int y = 0; y < y_corner_num; y++) {
                    for (int x = 0; x < x_corner_num; x++) {
                        strText = strText + "(" + imageCornersRightTmp[x + y * x_corner_num].x + ", " + imageCornersRightTmp[x + y * x_corner_num].y + ")";
                    }
                    strText = strText + Environment.NewLine;
                }
                Logger.WriteWithDateTime(strText);

                // The same index arithmetic as the left keys applies; with the default width,
                // "r-c" reads index (c − 1) + (r − 1) × 7.
                SummaryCsv.Header["CP Right_Point 1-1 (x)"] = imageCornersRightTmp[0 + 0 * x_corner_num].x.ToString();
                SummaryCsv.Header["CP Right_Point 1-1 (y)"] = imageCornersRightTmp[0 + 0 * x_corner_num].y.ToString();
                SummaryCsv.Header["CP Right_Point 1-2 (x)"] = imageCornersRightTmp[1 + 0 * x_corner_num].x.ToString();
                SummaryCsv.Header["CP Right_Point 1-2 (y)"] = imageCornersRightTmp[1 + 0 * x_corner_num].y.ToString();
                SummaryCsv.Header["CP Right_Point 1-3 (x)"] = imageCornersRightTmp[2 + 0 * x_corner_num].x.ToString();
                SummaryCsv.Header["CP Right_Point 1-3 (y)"] = imageCornersRightTmp[2 + 0 * x_corner_num].y.ToString();
                SummaryCsv.Header["CP Right_Point 1-4 (x)"] = imageCornersRightTmp[3 + 0 * x_corner_num].x.ToString();
                SummaryCsv.Header["CP Right_Point 1-4 (y)"] = imageCornersRightTmp[3 + 0 * x_corner_num].y.ToString();
                SummaryCsv.Header["CP Right_Point 1-5 (x)"] = imageCornersRightTmp[4 + 0 * x_corner_num].x.ToString();
                SummaryCsv.Header["CP Right_Point 1-5 (y)"] = imageCornersRightTmp[4 + 0 * x_corner_num].y.ToString();
                SummaryCsv.Header["CP Right_Point 1-6 (x)"] = imageCornersRightTmp[5 + 0 * x_corner_num].x.ToString();
                SummaryCsv.Header["CP Right_Point 1-6 (y)"] = imageCornersRightTmp[5 + 0 * x_corner_num].y.ToString();
                SummaryCsv.Header["CP Right_Point 1-7 (x)"] = imageCornersRightTmp[6 + 0 * x_corner_num].x.ToString();
                SummaryCsv.Header["CP Right_Point 1-7 (y)"] = imageCornersRightTmp[6 + 0 * x_corner_num].y.ToString();
                SummaryCsv.Header["CP Right_Point 2-1 (x)"] = imageCornersRightTmp[0 + 1 * x_corner_num].x.ToString();
                SummaryCsv.Header["CP Right_Point 2-1 (y)"] = imageCornersRightTmp[0 + 1 * x_corner_num].y.ToString();
                SummaryCsv.Header["CP Right_Point 2-2 (x)"] = imageCornersRightTmp[1 + 1 * x_corner_num].x.ToString();
                SummaryCsv.Header["CP Right_Point 2-2 (y)"] = imageCornersRightTmp[1 + 1 * x_corner_num].y.ToString();
                SummaryCsv.Header["CP Right_Point 2-3 (x)"] = imageCornersRightTmp[2 + 1 * x_corner_num].x.ToString();
                SummaryCsv.Header["CP Right_Point 2-3 (y)"] = imageCornersRightTmp[2 + 1 * x_corner_num].y.ToString();
                SummaryCsv.Header["CP Right_Point 2-4 (x)"] = imageCornersRightTmp[3 + 1 * x_corner_num].x.ToString();
                SummaryCsv.Header["CP Right_Point 2-4 (y)"] = imageCornersRightTmp[3 + 1 * x_corner_num].y.ToString();
                SummaryCsv.Header["CP Right_Point 2-5 (x)"] = imageCornersRightTmp[4 + 1 * x_corner_num].x.ToString();
                SummaryCsv.Header["CP Right_Point 2-5 (y)"] = imageCornersRightTmp[4 + 1 * x_corner_num].y.ToString();
                SummaryCsv.Header["CP Right_Point 2-6 (x)"] = imageCornersRightTmp[5 + 1 * x_corner_num].x.ToString();
                SummaryCsv.Header["CP Right_Point 2-6 (y)"] = imageCornersRightTmp[5 + 1 * x_corner_num].y.ToString();
                SummaryCsv.Header["CP Right_Point 2-7 (x)"] = imageCornersRightTmp[6 + 1 * x_corner_num].x.ToString();
                SummaryCsv.Header["CP Right_Point 2-7 (y)"] = imageCornersRightTmp[6 + 1 * x_corner_num].y.ToString();
                SummaryCsv.Header["CP Right_Point 3-1 (x)"] = imageCornersRightTmp[0 + 2 * x_corner_num].x.ToString();
                SummaryCsv.Header["CP Right_Point 3-1 (y)"] = imageCornersRightTmp[0 + 2 * x_corner_num].y.ToString();
                SummaryCsv.Header["CP Right_Point 3-2 (x)"] = imageCornersRightTmp[1 + 2 * x_corner_num].x.ToString();
                SummaryCsv.Header["CP Right_Point 3-2 (y)"] = imageCornersRightTmp[1 + 2 * x_corner_num].y.ToString();
                SummaryCsv.Header["CP Right_Point 3-3 (x)"] = imageCornersRightTmp[2 + 2 * x_corner_num].x.ToString();
                SummaryCsv.Header["CP Right_Point 3-3 (y)"] = imageCornersRightTmp[2 + 2 * x_corner_num].y.ToString();
                SummaryCsv.Header["CP Right_Point 3-4 (x)"] = imageCornersRightTmp[3 + 2 * x_corner_num].x.ToString();
                SummaryCsv.Header["CP Right_Point 3-4 (y)"] = imageCornersRightTmp[3 + 2 * x_corner_num].y.ToString();
                SummaryCsv.Header["CP Right_Point 3-5 (x)"] = imageCornersRightTmp[4 + 2 * x_corner_num].x.ToString();
                SummaryCsv.Header["CP Right_Point 3-5 (y)"] = imageCornersRightTmp[4 + 2 * x_corner_num].y.ToString();
                SummaryCsv.Header["CP Right_Point 3-6 (x)"] = imageCornersRightTmp[5 + 2 * x_corner_num].x.ToString();
                SummaryCsv.Header["CP Right_Point 3-6 (y)"] = imageCornersRightTmp[5 + 2 * x_corner_num].y.ToString();
                SummaryCsv.Header["CP Right_Point 3-7 (x)"] = imageCornersRightTmp[6 + 2 * x_corner_num].x.ToString();
                SummaryCsv.Header["CP Right_Point 3-7 (y)"] = imageCornersRightTmp[6 + 2 * x_corner_num].y.ToString();
                SummaryCsv.Header["CP Right_Point 4-1 (x)"] = imageCornersRightTmp[0 + 3 * x_corner_num].x.ToString();
                SummaryCsv.Header["CP Right_Point 4-1 (y)"] = imageCornersRightTmp[0 + 3 * x_corner_num].y.ToString();
                SummaryCsv.Header["CP Right_Point 4-2 (x)"] = imageCornersRightTmp[1 + 3 * x_corner_num].x.ToString();
                SummaryCsv.Header["CP Right_Point 4-2 (y)"] = imageCornersRightTmp[1 + 3 * x_corner_num].y.ToString();
                SummaryCsv.Header["CP Right_Point 4-3 (x)"] = imageCornersRightTmp[2 + 3 * x_corner_num].x.ToString();
                SummaryCsv.Header["CP Right_Point 4-3 (y)"] = imageCornersRightTmp[2 + 3 * x_corner_num].y.ToString();
                SummaryCsv.Header["CP Right_Point 4-4 (x)"] = imageCornersRightTmp[3 + 3 * x_corner_num].x.ToString();
                SummaryCsv.Header["CP Right_Point 4-4 (y)"] = imageCornersRightTmp[3 + 3 * x_corner_num].y.ToString();
                SummaryCsv.Header["CP Right_Point 4-5 (x)"] = imageCornersRightTmp[4 + 3 * x_corner_num].x.ToString();
                SummaryCsv.Header["CP Right_Point 4-5 (y)"] = imageCornersRightTmp[4 + 3 * x_corner_num].y.ToString();
                SummaryCsv.Header["CP Right_Point 4-6 (x)"] = imageCornersRightTmp[5 + 3 * x_corner_num].x.ToString();
                SummaryCsv.Header["CP Right_Point 4-6 (y)"] = imageCornersRightTmp[5 + 3 * x_corner_num].y.ToString();
                SummaryCsv.Header["CP Right_Point 4-7 (x)"] = imageCornersRightTmp[6 + 3 * x_corner_num].x.ToString();
                SummaryCsv.Header["CP Right_Point 4-7 (y)"] = imageCornersRightTmp[6 + 3 * x_corner_num].y.ToString();
            }
            
            // The confirm window must be built on the UI thread, so Invoke blocks this worker
            // until the dialog closes. The corner buffers are freed only after that, so the form
            // can still read them.
            if (Inspection_Camera_CalibrateParallax_ShowConfirmWindow &&
                sequenceResult == ResultType.OK) {
                // Binding the method to the delegate type lets Control.Invoke run it on the thread
                // that owns ownControl while this worker waits.
                ShowModalWindowAtMainThreadDelegate showModal = this.showModalWindowAtMainThread;
                // The object array must list the arguments in the delegate's parameter order. A
                // type or count mismatch is reported only when Invoke runs, not when the code
                // compiles.
                ownControl.Invoke(showModal,
                    new object[] { cornersResultLeft, cornerCountLeft, foundLeft,
                                            cornersResultRight, cornerCountRight, foundRight,
                                            pPoint, sPoint, qPoint });
            }

            // Both buffers are freed on every path that reaches here, including not-found ones.
            MioOpenCVWrapper.cvFree(ref cornersResultLeft);
            MioOpenCVWrapper.cvFree(ref cornersResultRight);

            if (sequenceResult == ResultType.OK) {
                // Every limit is checked, not just the first one that fails. Each failure sets NG
                // and overwrites the label, so the label shows the last failing value in the order
                // tx, ty, s, rz, al, ar.
                if ((translationX < translationX_Min) || (translationX > translationX_Max)) {
                    // Sub-code 3 marks a limit failure, and the third number identifies the value:
                    // 0 for tx, 1 for ty, 2 for s, 3 for rz, 4 for al and 5 for ar.
                    NtdErrorCodeFR.SequenceError(
                        48, 3, 0, 0,
                        "[NG] Threshold Over translationX.");
                    sequenceResult = ResultType.NG;
                    // A failure label shows three decimals, while the OK label shows one.
                    strTmpLabel = "[NG]tx:" + translationX.ToString("0.000");
                }
                // Checked even when translationX has already failed, so several errors can be
                // raised in one run.
                if ((translationY < translationY_Min) || (translationY > translationY_Max)) {
                    NtdErrorCodeFR.SequenceError(
                        48, 3, 1, 0,
                        "[NG] Threshold Over translationY.");
                    sequenceResult = ResultType.NG;
                    strTmpLabel = "[NG]ty:" + translationY.ToString("0.000");
                }
                // Scale has its own pair of bounds, separate from the QC bounds for the scale
                // difference.
                if ((scale < scale_Min) || (scale > scale_Max)) {
                    NtdErrorCodeFR.SequenceError(
                        48, 3, 2, 0,
                        "[NG] Threshold Over scale.");
                    sequenceResult = ResultType.NG;
                    strTmpLabel = "[NG]s:" + scale.ToString("0.000");
                }
                if ((rotationZ < rotationZ_Min) || (rotationZ > rotationZ_Max)) {
                    NtdErrorCodeFR.SequenceError(
                        48, 3, 3, 0,
                        "[NG] Threshold Over rotationZ.");
                    sequenceResult = ResultType.NG;
                    strTmpLabel = "[NG]rz:" + rotationZ.ToString("0.000");
                }
                // The view angles are checked here as well, although the QC comparison below does
                // not use them.
                if ((angleOfViewLeft < angleOfViewLeft_Min) || (angleOfViewLeft > angleOfViewLeft_Max)) {
                    NtdErrorCodeFR.SequenceError(
                        48, 3, 4, 0,
                        "[NG] Threshold Over angleOfViewLeft.");
                    sequenceResult = ResultType.NG;
                    strTmpLabel = "[NG]al:" + angleOfViewLeft.ToString("0.000");
                }
                // This is the last limit check, so a failing right angle decides the label text
                // whenever it fails.
                if ((angleOfViewRight < angleOfViewRight_Min) || (angleOfViewRight > angleOfViewRight_Max)) {
                    NtdErrorCodeFR.SequenceError(
                        48, 3, 5, 0,
                        "[NG] Threshold Over angleOfViewRight.");
                    sequenceResult = ResultType.NG;
                    strTmpLabel = "[NG]ar:" + angleOfViewRight.ToString("0.000");
                }
            }

            // In QC_CHART mode the device's stored values are read and compared instead of
            // written. The two write blocks below are excluded for that mode.
            if ((Program.clsMng.sequence.testMode.get() == "QC_CHART") && sequenceResult == ResultType.OK) {
                // 画像認識QCパラメータ取得
                F2USBCommand fr_com1 = new F2USBCommand(EnumFRCommand.CAM_GET_CAL_DATA, "");
                // The read command carries an empty argument. Its response argument holds the
                // stored values parsed below.
                CommunicationResultF2USB fr_cr1 = comFR.SendCommandWithRetry(fr_com1);
                // A Warning status counts as NG for the product; any other failed status aborts
                // the sequence.
                if (!fr_cr1.totalResult) {
                    if (fr_cr1.RSC == EnumResultStatusCode.Warning) {
                        sequenceResult = ResultType.NG;
                    }
                    else {
                        sequenceResult = ResultType.Abort;
                    }
                    // Error 48/6/0 is raised for both Warning and other failed statuses, with the
                    // status code as the message.
                    NtdErrorCodeFR.SequenceError(
                        48, 6, 0, 0,
                        "RSC = " + fr_cr1.RSC);
                }
                else {
                    // QC パラメータ
                    string[] strArray = fr_cr1.responseArgument.Split("#".ToCharArray());
                    // The response must carry at least four '#'-separated fields; fewer throws
                    // IndexOutOfRangeException here.
                    string strWho_KxEyeQC = strArray[0];
                    // The response fields come in the order KxEye, KyEye, KxDist, KyDist. This is
                    // the same slot order that the CAM_SetCalData payload uses for scale,
                    // rotationZ, translationX and translationY.
                    string strWho_KyEyeQC = strArray[1];
                    string strWho_KxDistQC = strArray[2];
                    string strWho_KyDistQC = strArray[3];

                    double dWho_KxEyeQC;
                    double dWho_KyEyeQC;
                    double dWho_KxDistQC;
                    double dWho_KyDistQC;

                    // Parsing uses the current culture. If any field fails, the step aborts
                    // without comparing.
                    if ((false == double.TryParse(strWho_KxEyeQC, out dWho_KxEyeQC))  ||
                        (false == double.TryParse(strWho_KyEyeQC, out dWho_KyEyeQC))  ||
                        (false == double.TryParse(strWho_KxDistQC, out dWho_KxDistQC)) ||
                        (false == double.TryParse(strWho_KyDistQC, out dWho_KyDistQC))) {
                        // Abort here raises no SequenceError code; only the log line records the
                        // parse failure.
                        sequenceResult = ResultType.Abort;
                        Logger.WriteWithDateTime(
                            "Failed to parse CAM_GetCalData value." +
                            Environment.NewLine);
                    }
                    else {
                        // チャート認識結果差分計算
                        double diff_translationX = Math.Abs(dWho_KxDistQC - translationX);
                        // Each stored value is paired with the measured value written to the same
                        // slot: KxDist with translationX, KyDist with translationY, KxEye with
                        // scale and KyEye with rotationZ. Example: a stored 1.20 against a
                        // measured 1.05 gives a difference of 0.15.
                        double diff_translationY = Math.Abs(dWho_KyDistQC - translationY);
                        double diff_scale = Math.Abs(dWho_KxEyeQC - scale);
                        double diff_rotationZ = Math.Abs(dWho_KyEyeQC - rotationZ);
                        
                        // 補正値規格値チェック
                        if ((diff_translationX < ForQC_translationX_Min) || (diff_translationX > ForQC_translationX_Max)) {
                            // Sub-code 7 marks a QC difference failure, with the third number from
                            // 0 to 3 in the order tx, ty, scale, rz.
                            NtdErrorCodeFR.SequenceError(
                                48, 7, 0, 0,
                                "[NG] Threshold Over diff_translationX.");
                            sequenceResult = ResultType.NG;
                            strTmpLabel = "[NG]diff_translationX:" + diff_translationX.ToString("0.000");
                        }
                        // All four differences are checked even after one fails; the label keeps
                        // the text of the last one that failed.
                        if ((diff_translationY < ForQC_translationY_Min) || (diff_translationY > ForQC_translationY_Max)) {
                            NtdErrorCodeFR.SequenceError(
                                48, 7, 1, 0,
                                "[NG] Threshold Over diff_translationY.");
                            sequenceResult = ResultType.NG;
                            strTmpLabel = "[NG]diff_translationY:" + diff_translationY.ToString("0.000");
                        }
                        if ((diff_scale < ForQC_scale_Min) || (diff_scale > ForQC_scale_Max)) {
                            NtdErrorCodeFR.SequenceError(
                                48, 7, 2, 0,
                                "[NG] Threshold Over diff_scale.");
                            sequenceResult = ResultType.NG;
                            strTmpLabel = "[NG]diff_scale:" + diff_scale.ToString("0.000");
                        }
                        if ((diff_rotationZ < ForQC_rotationZ_Min) || (diff_rotationZ > ForQC_rotationZ_Max)) {
                            NtdErrorCodeFR.SequenceError(
                                48, 7, 3, 0,
                                "[NG] Threshold Over diff_rotationZ.");
                            sequenceResult = ResultType.NG;
                            strTmpLabel = "[NG]diff_rotationZ:" + diff_rotationZ.ToString("0.000");
                        }
                    }
                }
            }

            // Writing happens only when the app setting IsCAM_CalibrateParallax is exactly 1. A
            // missing key converts to 0 and skips the write; a non-numeric value throws.
            if ((sequenceResult == ResultType.OK) && (1 == Convert.ToInt32(ConfigurationSettings.AppSettings["IsCAM_CalibrateParallax"])) && (Program.clsMng.sequence.testMode.get() != "QC_CHART"))
            {
                // Each value is rendered to exactly 8 characters where it fits. Example: −1.5
                // reserves 1 character for the sign and 1 for the integer digit, leaving 8 − (1 +
                // 1 + 1) = 5 decimals, which gives "-1.50000".
                string strWho_KxEyeR = formatFixedWidth(scale, 8);
                string strWho_KyEyeR = formatFixedWidth(rotationZ, 8);
                string strWho_KxDistR = formatFixedWidth(translationX, 8);
                string strWho_KyDistR = formatFixedWidth(translationY, 8);

                EnumFRCommand commandCd = EnumFRCommand.CAM_SetCalData;
                // Payload order is scale#rotationZ#translationX#translationY, each formatted to 8
                // characters by formatFixedWidth.
                F2USBCommand fr_com1 = new F2USBCommand(commandCd, strWho_KxEyeR + "#" + strWho_KyEyeR + "#" + strWho_KxDistR + "#" + strWho_KyDistR);
                // Uses the same retry helper and status handling as the QC read. Here a failure
                // raises error 48/4/0.
                CommunicationResultF2USB fr_cr1 = comFR.SendCommandWithRetry(fr_com1);
                if (!fr_cr1.totalResult) {
                    if (fr_cr1.RSC == EnumResultStatusCode.Warning) {
                        sequenceResult = ResultType.NG;
                    }
                    else {
                        sequenceResult = ResultType.Abort;
                    }
                    NtdErrorCodeFR.SequenceError(
                        48, 4, 0, 0,
                        "RSC = " + fr_cr1.RSC);
                }
            }


            // The view angles go in a second command, and only if the first write left the result
            // OK. Right comes before left in the payload.
            if ((sequenceResult == ResultType.OK) && (1 == Convert.ToInt32(ConfigurationSettings.AppSettings["IsCAM_CalibrateParallax"])) && (Program.clsMng.sequence.testMode.get() != "QC_CHART"))
            {
                // The angles use the same 8-character formatting as the first write.
                string strWho_phiR = formatFixedWidth(angleOfViewRight, 8);
                string strWho_phiL = formatFixedWidth(angleOfViewLeft, 8);
                F2USBCommand fr_com1 = new F2USBCommand(EnumFRCommand.CAM_SetCalData2, strWho_phiR + "#" + strWho_phiL);
                CommunicationResultF2USB fr_cr1 = comFR.SendCommandWithRetry(fr_com1);
                if (!fr_cr1.totalResult) {
                    if (fr_cr1.RSC == EnumResultStatusCode.Warning) {
                        sequenceResult = ResultType.NG;
                    }
                    else {
                        sequenceResult = ResultType.Abort;
                    }
                    // Error 48/5/0 marks a failed angle write, which can only happen after the
                    // first write succeeded.
                    NtdErrorCodeFR.SequenceError(
                        48, 5, 0, 0,
                        "RSC = " + fr_cr1.RSC);
                }
            }
            
            // The label shows "-" when no value text was set, for example after an early abort.
            NtdUtility.WriteResultToResultLabel(
                               DelegateWriteText,
                               ownControl,
                               this.lblResult,
                               sequenceResult,
                               (strTmpLabel != "" ? strTmpLabel : "-")
                               );
            
            // Always returns false; the outcome is reported only through sequenceResult.
            return false;
        }
        /// <summary>
        /// Formats val to a total width of numberOfString characters: sign, integer digits, decimal
        /// point, then as many decimals as fit. Example: 12.3456 at width 8 has 2 integer digits,
        /// leaving 8 − (0 + 2 + 1) = 5 decimals, giving "12.34560". Returns "ERROR" when the
        /// integer part alone does not fit.
        /// </summary>
        private string formatFixedWidth(double val, int numberOfString)
        {
            // One character is reserved for the minus sign. Zero counts as non-negative and gets
            // no reserved character.
            int negSignLength = val < 0 ? 1 : 0;
            // Truncating first means only the integer digits are counted. The leading minus is
            // counted separately through negSignLength.
            int intPartLengthBase = Math.Abs(System.Math.Truncate(val)).ToString().Length;
            // One character goes to the decimal point. Example: 123.4 at width 8 has 3 integer
            // digits, so 8 − (0 + 3 + 1) = 4 decimals, which gives "123.4000".
            int decimalDigits = (numberOfString - (negSignLength + intPartLengthBase + 1));
            // Example: 12345678.0 at width 8 gives 8 − (0 + 8 + 1) = −1 decimals, so "ERROR" is
            // returned.
            if (decimalDigits < 0)
                return "ERROR";

            // The format string is built at run time, such as "{0:f5}" for 5 decimals. Formatting,
            // and the double.Parse calls below, use the current culture.
            string valOfFormat = 
                string.Format("{0:f" + decimalDigits + "}",  val);

            // Rounding can turn a small negative value into "0.000…", which parses as not
            // negative. In that case a minus sign is added in front.
            if (val < 0 && double.Parse(valOfFormat) >= 0)
                valOfFormat = "-" + string.Format("{0:f" + decimalDigits + "}", val);
            else if (val >= 0 && double.Parse(valOfFormat) < 0)
                valOfFormat = "-" + string.Format("{0:f" + decimalDigits + "}", val);

            return valOfFormat;
        }

        /// <summary>
        /// Runs on the UI thread through ownControl.Invoke. ShowDialog blocks until the operator
        /// closes the form.
        /// </summary>
        private void showModalWindowAtMainThread(
            IntPtr cornersResultLeft, int cornerCountLeft, int foundLeft,
            IntPtr cornersResultRight, int cornerCountRight, int foundRight,
            MioOpenCVWrapper.CvPoint p, MioOpenCVWrapper.CvPoint s, MioOpenCVWrapper.CvPoint q) {

            // The form receives the raw native corner pointers and the source image pointers. Do
            // must not free the corner buffers until this method returns, which is why the cvFree
            // calls come after Invoke.
            FormCalibrateParallax formCalibrateParallax =
                new FormCalibrateParallax(
                inspectProperty.iplImagePtrSrc[Define.IMAGE_INDEX_CHART_OL],
                inspectProperty.iplImagePtrSrc[Define.IMAGE_INDEX_CHART_OR],
                cornersResultLeft, cornerCountLeft, foundLeft,
                cornersResultRight, cornerCountRight, foundRight,
                x_corner_num, y_corner_num,
                p, s, q);

            formCalibrateParallax.ShowDialog();
            // Dispose releases the form right after it closes. This method frees none of the
            // pointers itself; Do frees the corner buffers once Invoke returns.
            formCalibrateParallax.Dispose();
        }

        // 赤十字の位置チェック
        private bool checkCorrectPosition(IntPtr cornersResult, int image_index_chart) {
            // The corner count comes from the configured grid size, not from the count the
            // detector reported.
            int cornerCount = x_corner_num * y_corner_num;
            // Reads x_corner_num × y_corner_num points from native memory, so cornersResult must
            // hold at least that many points.
            MioOpenCVWrapper.CvPoint2D32f[] imageCornersTmp = MioOpenCVWrapper.cnvArrayCvPoint2D32f(cornersResult, cornerCount);
            // Corner 0 is taken as the top-left and the last index as the bottom-right. Index
            // x_corner_num − 1 ends row 0 and x_corner_num × (y_corner_num − 1) starts the last
            // row; with the default 7 × 4 grid these are 6 and 21.
            MioOpenCVWrapper.CvPoint2D32f leftTopPosition = imageCornersTmp[0];
            MioOpenCVWrapper.CvPoint2D32f rightBottomPosition = imageCornersTmp[x_corner_num * y_corner_num - 1];
            
            MioOpenCVWrapper.CvPoint2D32f rightTopPosition = imageCornersTmp[x_corner_num - 1];
            MioOpenCVWrapper.CvPoint2D32f leftBottomPosition = imageCornersTmp[x_corner_num * (y_corner_num - 1)];

            // Rows 0 to 3 of matchingResults hold four marker matches for the given image index;
            // only their box centres are used here.
            MioOpenCVWrapper.CvPoint orgMarkerBoxCenter     = inspectProperty.matchingResults[0, image_index_chart].boxCenter;
            MioOpenCVWrapper.CvPoint cuxMarkerBoxCenter     = inspectProperty.matchingResults[1, image_index_chart].boxCenter;
            MioOpenCVWrapper.CvPoint cuxRefMarkerBoxCenter  = inspectProperty.matchingResults[2, image_index_chart].boxCenter;
            MioOpenCVWrapper.CvPoint sScaleMarkerBoxCenter  = inspectProperty.matchingResults[3, image_index_chart].boxCenter;

            // Each marker box centre is moved 10 pixels inward toward the grid before comparing.
            // So a corner must clear the marker by more than that margin, not just lie past its
            // centre.
            const int marginToBoxCenter = 10;
            // Example: an org centre at (100, 80) becomes (110, 90), so corner 0 must have x above
            // 110 and y above 90.
            orgMarkerBoxCenter.x = orgMarkerBoxCenter.x + marginToBoxCenter;
            orgMarkerBoxCenter.y = orgMarkerBoxCenter.y + marginToBoxCenter;
            cuxMarkerBoxCenter.x = cuxMarkerBoxCenter.x - marginToBoxCenter;
            cuxMarkerBoxCenter.y = cuxMarkerBoxCenter.y - marginToBoxCenter;
            cuxRefMarkerBoxCenter.x = cuxRefMarkerBoxCenter.x - marginToBoxCenter;
            cuxRefMarkerBoxCenter.y = cuxRefMarkerBoxCenter.y + marginToBoxCenter;
            sScaleMarkerBoxCenter.x = sScaleMarkerBoxCenter.x + marginToBoxCenter;
            sScaleMarkerBoxCenter.y = sScaleMarkerBoxCenter.y - marginToBoxCenter;

            // The four marker boxes must surround the grid: org above-left of corner 0, cux
            // below-right of the last corner, cuxRef above-right of the top-right corner, sScale
            // below-left of the bottom-left corner. A grid found outside this frame, or mirrored,
            // is rejected.
            if (!((orgMarkerBoxCenter.x < leftTopPosition.x) && (orgMarkerBoxCenter.y < leftTopPosition.y) &&
                (cuxMarkerBoxCenter.x > rightBottomPosition.x) && (cuxMarkerBoxCenter.y > rightBottomPosition.y) &&
                (cuxRefMarkerBoxCenter.x > rightTopPosition.x) && (cuxRefMarkerBoxCenter.y < rightTopPosition.y) &&
                (sScaleMarkerBoxCenter.x < leftBottomPosition.x) && (sScaleMarkerBoxCenter.y > leftBottomPosition.y))) {
                // Returning false makes Do free this buffer and try the next mask offset.
                return false;
            }

            // The outer corners must keep their expected order (top above bottom, left of right).
            // This catches a grid detected flipped or rotated by a quarter turn, which the marker
            // test alone might pass.
            if (!((leftTopPosition.y < leftBottomPosition.y) && (leftTopPosition.x < rightTopPosition.x) &&
                 (rightBottomPosition.y > rightTopPosition.y) && (rightBottomPosition.x > leftBottomPosition.x))) {
                return false;
            }

            // 横方向に並んでいる赤十字の中心の直線性のチェック
            for (int y = 0; y < y_corner_num; y++) {
                // For each row, a line y = a·x + b passes through the row's first and last corner.
                // Each inner corner is projected onto that line along the perpendicular slope
                // −1/a. The distance from the corner to the foot of the perpendicular must stay
                // within 4.5 pixels. Example: with a = 0 the foot is (target.x, b), so the
                // distance is simply |target.y − b|.
                MioOpenCVWrapper.CvPoint2D32f firstPosition = imageCornersTmp[y * x_corner_num];
                MioOpenCVWrapper.CvPoint2D32f lastPosition = imageCornersTmp[(x_corner_num - 1) + y * x_corner_num];

                // a is the slope, dy over dx, between the row's end corners, and b is that line's
                // y-intercept.
                float a = 
                    (firstPosition.y - lastPosition.y) / (firstPosition.x - lastPosition.x);
                float b = firstPosition.y - a * firstPosition.x;

                float inclination = -1 / a;
                // Only inner corners are tested, because the first and last corners define the
                // line and lie on it by construction. With x_corner_num = 7 this tests indices 1
                // to 5.
                for (int x = 1; x < (x_corner_num - 1); x++) {
                    MioOpenCVWrapper.CvPoint2D32f target = imageCornersTmp[x + y * x_corner_num];
                    float refBlineTmp = target.y - inclination * target.x;

                    // Setting a·x + b equal to inclination·x + refBlineTmp gives this x. Example:
                    // a = 1, b = 0 and target (2, 4) give inclination −1 and refBlineTmp 6, so x =
                    // 3 and y = 3; the distance is √2 ≈ 1.41, within 4.5.
                    float intersectionX = (refBlineTmp - b) / (a - inclination);
                    float intersectionY = a * intersectionX + b;
                    double distance = Math.Sqrt(Math.Pow(intersectionX - target.x, 2) + Math.Pow(intersectionY - target.y, 2));
                    // The 4.5-pixel tolerance is a literal repeated in the column check; changing
                    // only one of them makes rows and columns use different tolerances.
                    if (distance > 4.5) {
                        return false;
                    }
                }
            }

            // 縦方向に並んでいる赤十字の中心の直線性のチェック
            for (int x = 0; x < x_corner_num; x++) {
                // The column check reuses the row method: fit a line through the column's first
                // and last corners, then measure each inner corner's perpendicular distance to it.
                // Any inner corner more than 4.5 pixels off the line rejects the whole set.
                MioOpenCVWrapper.CvPoint2D32f firstPosition = imageCornersTmp[x];
                // A column runs from index x in row 0 to x + x_corner_num × (y_corner_num − 1) in
                // the last row. With the defaults, column 2 runs from index 2 to index 23.
                MioOpenCVWrapper.CvPoint2D32f lastPosition = imageCornersTmp[x + x_corner_num * (y_corner_num -1)];

                // For a column, a is dy over dx between its end corners, so it grows large as the
                // column approaches vertical, and −1/a then approaches 0.
                float a =
                    (firstPosition.y - lastPosition.y) / (firstPosition.x - lastPosition.x);
                float b = firstPosition.y - a * firstPosition.x;

                float inclination = -1 / a;
                // With the default 4 rows, only rows 1 and 2 are tested in each column.
                for (int y = 1; y < (y_corner_num - 1); y++) {
                    MioOpenCVWrapper.CvPoint2D32f target = imageCornersTmp[x + y * x_corner_num];
                    float refBlineTmp = target.y - inclination * target.x;

                    float intersectionX = (refBlineTmp - b) / (a - inclination);
                    float intersectionY = a * intersectionX + b;
                    double distance = Math.Sqrt(Math.Pow(intersectionX - target.x, 2) + Math.Pow(intersectionY - target.y, 2));
                    if (distance > 4.5) {
                        return false;
                    }
                }
            }
            // Reached only when the marker frame, the corner order, every row and every column
            // have all passed.
            return true;
        }
    }
}
