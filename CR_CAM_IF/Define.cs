/*
 * Holds the program's shared constants: column header text for the inspection summary CSV, barcode
 * patterns, audio limits and sampling enums with text lookups, and camera image IDs, slot indices,
 * key bindings and result labels. It also defines the judgement states and the numeric error
 * locations for each inspection step. Everything is static, and only the two getName methods
 * contain logic. The camera tags IN, OL and OR recur across headers, image IDs, slot indices, keys
 * and error locations, so adding or renaming a camera means updating each of those groups
 * together. System.Drawing supplies the Color field, and System.Windows.Forms supplies the Keys
 * values.
 */
#region using
using System;
using System.Drawing;
using System.Windows.Forms;
#endregion

namespace CR_CAM_IF
{
    /// <summary>
    /// システム共通定義
    /// </summary>
    public static class Define
    {

        #region SYSTEM_NAME
        /// <summary>
        /// システム名
        /// </summary>
        public const string SYSTEM_NAME = "CR_CAM-IF";
        // システムミューテックス名
        public const string MUTEX_SYSTEM_NAME = "CR_CAM_IF_APPLICATION";
        #endregion

        #region "エラーコード"
        // エラーコード
        // システム番号(2):検査位置(3):パターン番号(3)
        public const string SYSTEM_NO_ERROR_CODE = "61";

        #region "検査結果一覧"
        #region “カラム名”
        /// SOFTWARE_VERSION
        public const string SUMMARY_CSV_SOFTWARE_VERSION = "Software Version";
        /// 検査モード
        public const string SUMMARY_CSV_TEST_MODE_INFORMATION = "Test Mode Information";
        /// 測定年月日
        public const string SUMMARY_CSV_MESUREMENT_DATE = "Date";

        /// 測定時間
        public const string SUMMARY_CSV_MESUREMENT_TIME_SCANSERIALNUMBER = "Mesurement Time(Sec) ScanSerialNumber";
        /// <summary>
        /// One elapsed-time column per inspection phase, alongside the ScanSerialNumber column
        /// above. The header text itself gives seconds as the unit, so values written under it
        /// should be in seconds to match the label.
        /// </summary>
        public const string SUMMARY_CSV_MESUREMENT_TIME_VISUALINSPECTION = "Mesurement Time(Sec) VisualInspection";
        /// <summary>
        /// Time column for the main phase. It differs from its two siblings only in the phase word,
        /// and the three must keep distinct text so no two summary columns share a header.
        /// </summary>
        public const string SUMMARY_CSV_MESUREMENT_TIME_MAIN = "Mesurement Time(Sec) Main";

        /// 測定結果
        public const string SUMMARY_CSV_MESUREMENT_RESULT = "Mesurement Result";

        /// CRC_FILE
        public const string SUMMARY_CSV_CRC_FILE_VALUE = "File CRC Value";
        /// CRC_SEQUENCE
        public const string SUMMARY_CSV_CRC_SEQUENCE_VALUE = "Sequence CRC Value";
        /// CRC_PARAMETER
        public const string SUMMARY_CSV_CRC_PARAMETER_VALUE = "Parameter CRC Value";

        // CONFIG.INIから取得 ex. 000001
        public const string SUMMARY_CSV_LINE_NUMBER = "Line Number";
        // Pcのディレクトリ名から取得 ex. F548000003
        public const string SUMMARY_CSV_PC_ID = "PC ID";
        // 検査機器のインストール時に設定されるシステムパスから取得
        public const string SUMMARY_CSV_SERIAL_NUMBER = "Serial Number";
        // 検査機器のMACアドレス
        public const string SUMMARY_CSV_MAC_ADDRESS = "Mac Address";
        #endregion
        // 検査エラー数
        public const int SUMMARY_CSV_ERROR_COUNT = 80;
        #region "検査項目別ヘッダ"

        #region "CheckDutConnection"
        /// CheckDutConnection 機器点検で使用したテスターのバージョン
        public const string SUMMARY_CSV_INSPECTION_RESULT_CHECKDUTCONNECTION_TESTER_GETVERSION = "Tester Version";
        #endregion

        #region "WriteSerialNumber"
        // EMSシリアル番号
        public const string SUMMARY_CSV_INSPECTION_RESULT_WRITESERIALNUMBER_EMSSERIALNO = "EMS Serial No";
        // プラットフォーム 検査機器のシリアル番号
        public const string SUMMARY_CSV_INSPECTION_RESULT_WRITESERIALNUMBER_PLATFORM = "Platform";
        #endregion

        #region CheckBattery
        /// CheckBattery Vcell基板電圧
        public const string SUMMARY_CSV_INSPECTION_INTERFACE_CHECKBATTERY_VCELLBOARD = "Vcell Board";
        // Vcellバッテリー残量
        public const string SUMMARY_CSV_INSPECTION_INTERFACE_CHECKBATTERY_BATTERYREMAIN = "Battery Remain";
        #endregion

        #region CheckHeadPhoneR
        // ampRの測定値
        public const string SUMMARY_CSV_INSPECTION_INTERFACE_CHECKHEADPHONER_AMPR = "CheckHeadPhone R AmpR";
        // ampLの測定値
        public const string SUMMARY_CSV_INSPECTION_INTERFACE_CHECKHEADPHONER_AMPL = "CheckHeadPhone R AmpL";
        #endregion

        #region CheckHeadPhoneL
        // ampRの測定値
        public const string SUMMARY_CSV_INSPECTION_INTERFACE_CHECKHEADPHONEL_AMPR = "CheckHeadPhone L AmpR";
        // ampLの測定値
        public const string SUMMARY_CSV_INSPECTION_INTERFACE_CHECKHEADPHONEL_AMPL = "CheckHeadPhone L AmpL";
        #endregion

        #region 00::CheckMic::MicSamplingSilent
        /// <summary>
        /// Columns for the silent microphone capture: the average amplitude, then the lowest and
        /// highest sample. The Signal group below repeats the same three suffixes, so the two
        /// captures can be compared column by column.
        /// </summary>
        public const string SUMMARY_CSV_INSPECTION_INTERFACE_CHECKMIC_MICSAMPLINGSILENT_AMPAVE = "MicSamplingSilent Amp Ave";
        /// <summary>
        /// Minimum sample of the silent capture. It pairs with the maximum on the next line to give
        /// that capture's spread.
        /// </summary>
        public const string SUMMARY_CSV_INSPECTION_INTERFACE_CHECKMIC_MICSAMPLINGSILENT_SAMPLINGMIN = "MicSamplingSilent Sampling Min";
        public const string SUMMARY_CSV_INSPECTION_INTERFACE_CHECKMIC_MICSAMPLINGSILENT_SAMPLINGMAX = "MicSamplingSilent Sampling Max";
        #endregion
        #region 00::CheckMic::MicSamplingSignal
        /// <summary>
        /// Same three measurements for the capture taken with a signal. Only the word Silent/Signal
        /// differs in the header text, which keeps the two groups apart.
        /// </summary>
        public const string SUMMARY_CSV_INSPECTION_INTERFACE_CHECKMIC_MICSAMPLINGSIGNAL_AMPAVE = "MicSamplingSignal Amp Ave";
        public const string SUMMARY_CSV_INSPECTION_INTERFACE_CHECKMIC_MICSAMPLINGSIGNAL_SAMPLINGMIN = "MicSamplingSignal Sampling Min";
        public const string SUMMARY_CSV_INSPECTION_INTERFACE_CHECKMIC_MICSAMPLINGSIGNAL_SAMPLINGMAX = "MicSamplingSignal Sampling Max";
        #endregion

        #region "CheckCamera"

        #region CheckOpticalAxisGaps IN
        /// <summary>
        /// The optical-axis check for camera IN writes 13 columns: x and y for four pattern points
        /// (8), two pattern angles, and three differences (x, y, theta). The OL and OR groups below
        /// repeat this layout with only the prefix changed.
        /// </summary>
        public const string SUMMARY_CSV_INSPECTION_CAMERA_IN_CHECKOPTICALAXISGAPS_PATTERN_POINT_1_X = "IN Pattern point 1 x";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_IN_CHECKOPTICALAXISGAPS_PATTERN_POINT_1_Y = "IN Pattern point 1 y";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_IN_CHECKOPTICALAXISGAPS_PATTERN_POINT_2_X = "IN Pattern point 2 x";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_IN_CHECKOPTICALAXISGAPS_PATTERN_POINT_2_Y = "IN Pattern point 2 y";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_IN_CHECKOPTICALAXISGAPS_PATTERN_POINT_3_X = "IN Pattern point 3 x";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_IN_CHECKOPTICALAXISGAPS_PATTERN_POINT_3_Y = "IN Pattern point 3 y";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_IN_CHECKOPTICALAXISGAPS_PATTERN_POINT_4_X = "IN Pattern point 4 x";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_IN_CHECKOPTICALAXISGAPS_PATTERN_POINT_4_Y = "IN Pattern point 4 y";
        /// <summary>
        /// Two angle columns follow the eight point coordinates, so an IN optical-axis row holds 8
        /// + 2 = 10 values before the differences.
        /// </summary>
        public const string SUMMARY_CSV_INSPECTION_CAMERA_IN_CHECKOPTICALAXISGAPS_PATTERN_THETA_1 = "IN Pattern Theta 1";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_IN_CHECKOPTICALAXISGAPS_PATTERN_THETA_2 = "IN Pattern Theta 2";
        /// <summary>
        /// The three difference columns close the group, which brings the per-camera count to 13.
        /// </summary>
        public const string SUMMARY_CSV_INSPECTION_CAMERA_IN_CHECKOPTICALAXISGAPS_DIFF_X = "IN Diff x";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_IN_CHECKOPTICALAXISGAPS_DIFF_Y = "IN Diff y";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_IN_CHECKOPTICALAXISGAPS_DIFF_THETA = "IN Diff theta";
        #endregion

        #region CheckOpticalAxisGaps OL
        /// <summary>
        /// Same 13-column layout as IN. Only the OL prefix in the header text differs, and that
        /// prefix is what keeps these headers unique.
        /// </summary>
        public const string SUMMARY_CSV_INSPECTION_CAMERA_OL_CHECKOPTICALAXISGAPS_PATTERN_POINT_1_X = "OL Pattern point 1 x";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_OL_CHECKOPTICALAXISGAPS_PATTERN_POINT_1_Y = "OL Pattern point 1 y";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_OL_CHECKOPTICALAXISGAPS_PATTERN_POINT_2_X = "OL Pattern point 2 x";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_OL_CHECKOPTICALAXISGAPS_PATTERN_POINT_2_Y = "OL Pattern point 2 y";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_OL_CHECKOPTICALAXISGAPS_PATTERN_POINT_3_X = "OL Pattern point 3 x";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_OL_CHECKOPTICALAXISGAPS_PATTERN_POINT_3_Y = "OL Pattern point 3 y";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_OL_CHECKOPTICALAXISGAPS_PATTERN_POINT_4_X = "OL Pattern point 4 x";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_OL_CHECKOPTICALAXISGAPS_PATTERN_POINT_4_Y = "OL Pattern point 4 y";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_OL_CHECKOPTICALAXISGAPS_PATTERN_THETA_1 = "OL Pattern Theta 1";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_OL_CHECKOPTICALAXISGAPS_PATTERN_THETA_2 = "OL Pattern Theta 2";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_OL_CHECKOPTICALAXISGAPS_DIFF_X = "OL Diff x";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_OL_CHECKOPTICALAXISGAPS_DIFF_Y = "OL Diff y";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_OL_CHECKOPTICALAXISGAPS_DIFF_THETA = "OL Diff theta";
        #endregion

        #region CheckOpticalAxisGaps OR
        /// <summary>
        /// Third copy of the optical-axis layout, for camera OR. Across the three cameras this adds
        /// 39 columns to the summary.
        /// </summary>
        public const string SUMMARY_CSV_INSPECTION_CAMERA_OR_CHECKOPTICALAXISGAPS_PATTERN_POINT_1_X = "OR Pattern point 1 x";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_OR_CHECKOPTICALAXISGAPS_PATTERN_POINT_1_Y = "OR Pattern point 1 y";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_OR_CHECKOPTICALAXISGAPS_PATTERN_POINT_2_X = "OR Pattern point 2 x";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_OR_CHECKOPTICALAXISGAPS_PATTERN_POINT_2_Y = "OR Pattern point 2 y";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_OR_CHECKOPTICALAXISGAPS_PATTERN_POINT_3_X = "OR Pattern point 3 x";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_OR_CHECKOPTICALAXISGAPS_PATTERN_POINT_3_Y = "OR Pattern point 3 y";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_OR_CHECKOPTICALAXISGAPS_PATTERN_POINT_4_X = "OR Pattern point 4 x";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_OR_CHECKOPTICALAXISGAPS_PATTERN_POINT_4_Y = "OR Pattern point 4 y";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_OR_CHECKOPTICALAXISGAPS_PATTERN_THETA_1 = "OR Pattern Theta 1";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_OR_CHECKOPTICALAXISGAPS_PATTERN_THETA_2 = "OR Pattern Theta 2";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_OR_CHECKOPTICALAXISGAPS_DIFF_X = "OR Diff x";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_OR_CHECKOPTICALAXISGAPS_DIFF_Y = "OR Diff y";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_OR_CHECKOPTICALAXISGAPS_DIFF_THETA = "OR Diff theta";
        #endregion

        #region CheckResolution IN
        /// <summary>
        /// The resolution check for IN reports one value per white area: three along the top, three
        /// along the bottom and one in the centre, seven columns in all.
        /// </summary>
        public const string SUMMARY_CSV_Inspection_Camera_IN_CheckResolution_WhiteAreaTopLeft = "IN CheckResolution WhiteArea TopLeft";
        public const string SUMMARY_CSV_Inspection_Camera_IN_CheckResolution_WhiteAreaTopCenter = "IN CheckResolution WhiteArea TopCenter";
        public const string SUMMARY_CSV_Inspection_Camera_IN_CheckResolution_WhiteAreaTopRight = "IN CheckResolution WhiteArea TopRight";
        public const string SUMMARY_CSV_Inspection_Camera_IN_CheckResolution_WhiteAreaBottomLeft = "IN CheckResolution WhiteArea BottomLeft";
        public const string SUMMARY_CSV_Inspection_Camera_IN_CheckResolution_WhiteAreaBottomCenter = "IN CheckResolution WhiteArea BottomCenter";
        public const string SUMMARY_CSV_Inspection_Camera_IN_CheckResolution_WhiteAreaBottomRight = "IN CheckResolution WhiteArea BottomRight";
        /// <summary>
        /// The centre area is the seventh and last IN resolution column.
        /// </summary>
        public const string SUMMARY_CSV_Inspection_Camera_IN_CheckResolution_WhiteAreaCenter = "IN CheckResolution WhiteArea Center";
        #endregion

        #region CheckResolution OL
        /// <summary>
        /// OL copy of the seven-area resolution layout.
        /// </summary>
        public const string SUMMARY_CSV_Inspection_Camera_OL_CheckResolution_WhiteAreaTopLeft = "OL CheckResolution WhiteArea TopLeft";
        public const string SUMMARY_CSV_Inspection_Camera_OL_CheckResolution_WhiteAreaTopCenter = "OL CheckResolution WhiteArea TopCenter";
        public const string SUMMARY_CSV_Inspection_Camera_OL_CheckResolution_WhiteAreaTopRight = "OL CheckResolution WhiteArea TopRight";
        public const string SUMMARY_CSV_Inspection_Camera_OL_CheckResolution_WhiteAreaBottomLeft = "OL CheckResolution WhiteArea BottomLeft";
        public const string SUMMARY_CSV_Inspection_Camera_OL_CheckResolution_WhiteAreaBottomCenter = "OL CheckResolution WhiteArea BottomCenter";
        public const string SUMMARY_CSV_Inspection_Camera_OL_CheckResolution_WhiteAreaBottomRight = "OL CheckResolution WhiteArea BottomRight";
        public const string SUMMARY_CSV_Inspection_Camera_OL_CheckResolution_WhiteAreaCenter = "OL CheckResolution WhiteArea Center";
        #endregion

        #region CheckResolution OR
        /// <summary>
        /// OR copy of the seven-area resolution layout. Across the three cameras this makes 21
        /// resolution columns.
        /// </summary>
        public const string SUMMARY_CSV_Inspection_Camera_OR_CheckResolution_WhiteAreaTopLeft = "OR CheckResolution WhiteArea TopLeft";
        public const string SUMMARY_CSV_Inspection_Camera_OR_CheckResolution_WhiteAreaTopCenter = "OR CheckResolution WhiteArea TopCenter";
        public const string SUMMARY_CSV_Inspection_Camera_OR_CheckResolution_WhiteAreaTopRight = "OR CheckResolution WhiteArea TopRight";
        public const string SUMMARY_CSV_Inspection_Camera_OR_CheckResolution_WhiteAreaBottomLeft = "OR CheckResolution WhiteArea BottomLeft";
        public const string SUMMARY_CSV_Inspection_Camera_OR_CheckResolution_WhiteAreaBottomCenter = "OR CheckResolution WhiteArea BottomCenter";
        public const string SUMMARY_CSV_Inspection_Camera_OR_CheckResolution_WhiteAreaBottomRight = "OR CheckResolution WhiteArea BottomRight";
        public const string SUMMARY_CSV_Inspection_Camera_OR_CheckResolution_WhiteAreaCenter = "OR CheckResolution WhiteArea Center";
        #endregion

        #region CheckColor IN
        /// <summary>
        /// The colour check writes a pair of columns for each of red, green and blue: the hue
        /// average, then its difference. That gives six columns per camera.
        /// </summary>
        public const string SUMMARY_CSV_Inspection_Camera_IN_CheckColor_hue_ave_red = "IN hue ave red";
        public const string SUMMARY_CSV_Inspection_Camera_IN_CheckColor_diff_hue_ave_red = "IN diff hue ave red";
        public const string SUMMARY_CSV_Inspection_Camera_IN_CheckColor_hue_ave_green = "IN hue ave green";
        public const string SUMMARY_CSV_Inspection_Camera_IN_CheckColor_diff_hue_ave_green = "IN diff hue ave green";
        public const string SUMMARY_CSV_Inspection_Camera_IN_CheckColor_hue_ave_blue = "IN hue ave blue";
        public const string SUMMARY_CSV_Inspection_Camera_IN_CheckColor_diff_hue_ave_blue = "IN diff hue ave blue";
        #endregion

        #region CheckColor OL
        /// <summary>
        /// OL copy of the six colour columns, in the same red, green, blue order.
        /// </summary>
        public const string SUMMARY_CSV_Inspection_Camera_OL_CheckColor_hue_ave_red = "OL hue ave red";
        public const string SUMMARY_CSV_Inspection_Camera_OL_CheckColor_diff_hue_ave_red = "OL diff hue ave red";
        public const string SUMMARY_CSV_Inspection_Camera_OL_CheckColor_hue_ave_green = "OL hue ave green";
        public const string SUMMARY_CSV_Inspection_Camera_OL_CheckColor_diff_hue_ave_green = "OL diff hue ave green";
        public const string SUMMARY_CSV_Inspection_Camera_OL_CheckColor_hue_ave_blue = "OL hue ave blue";
        public const string SUMMARY_CSV_Inspection_Camera_OL_CheckColor_diff_hue_ave_blue = "OL diff hue ave blue";
        #endregion

        #region CheckColor OR
        /// <summary>
        /// OR copy of the six colour columns.
        /// </summary>
        public const string SUMMARY_CSV_Inspection_Camera_OR_CheckColor_hue_ave_red = "OR hue ave red";
        public const string SUMMARY_CSV_Inspection_Camera_OR_CheckColor_diff_hue_ave_red = "OR diff hue ave red";
        public const string SUMMARY_CSV_Inspection_Camera_OR_CheckColor_hue_ave_green = "OR hue ave green";
        public const string SUMMARY_CSV_Inspection_Camera_OR_CheckColor_diff_hue_ave_green = "OR diff hue ave green";
        public const string SUMMARY_CSV_Inspection_Camera_OR_CheckColor_hue_ave_blue = "OR hue ave blue";
        public const string SUMMARY_CSV_Inspection_Camera_OR_CheckColor_diff_hue_ave_blue = "OR diff hue ave blue";
        #endregion

        #region CheckStain IN
        /// <summary>
        /// The stain check contributes a single count column per camera.
        /// </summary>
        public const string SUMMARY_CSV_Inspection_Camera_IN_CheckStain_StainNum = "IN CheckStain StainNum";
        #endregion

        #region CheckStain OL
        /// <summary>
        /// OL stain count.
        /// </summary>
        public const string SUMMARY_CSV_Inspection_Camera_OL_CheckStain_StainNum = "OL CheckStain StainNum";
        #endregion

        #region CheckStain OR
        /// <summary>
        /// OR stain count. The three cameras share one name pattern and differ only in the prefix.
        /// </summary>
        public const string SUMMARY_CSV_Inspection_Camera_OR_CheckStain_StainNum = "OR CheckStain StainNum";
        #endregion

        #endregion

        #region "CameraCalibrateParallax"
        /// <summary>
        /// Every parallax-calibration header starts with the prefix CP, 139 columns in all: 27
        /// scalar values, then two point grids of 56 columns each. The first two give the size in
        /// pixels.
        /// </summary>
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_WIDTHPIXEL = "CP Width[pixel]";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_HEIGHTPIXEL = "CP Height[pixel]";
        /// <summary>
        /// Row and column counts reported by the calibration.
        /// </summary>
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_ROW = "CP row";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_COLUMN = "CP column";
        /// <summary>
        /// Columns for the three named points P, S and Q. Their x/y coordinates appear further
        /// down, both plain and primed.
        /// </summary>
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_P = "CP P";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_S = "CP S";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Q = "CP Q";
        /// <summary>
        /// The header text is "CP D[mm]" even though the constant name ends in PQMM. Whatever the
        /// file contains follows the string value, not the identifier.
        /// </summary>
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_PQMM = "CP D[mm]";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_YMM = "CP Y[mm]";
        /// <summary>
        /// The x/y coordinates of P, Q and S follow, in that order: six columns.
        /// </summary>
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_PointPX = "CP Point P (x)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_PointPY = "CP Point P (y)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_PointQX = "CP Point Q (x)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_PointQY = "CP Point Q (y)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_PointSX = "CP Point S (x)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_PointSY = "CP Point S (y)";
        /// <summary>
        /// The escaped quote yields a header such as CP Point P' (x), so this header contains a
        /// literal apostrophe. The six primed columns follow the order of the plain ones.
        /// </summary>
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_PointPDX = "CP Point P\' (x)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_PointPDY = "CP Point P\' (y)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_PointQDX = "CP Point Q\' (x)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_PointQDY = "CP Point Q\' (y)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_PointSDX = "CP Point S\' (x)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_PointSDY = "CP Point S\' (y)";
        /// <summary>
        /// Scale, rotation about Z and translation in X and Y. These header strings are written
        /// exactly as they stand, and any lookup by column name must match them character for
        /// character.
        /// </summary>
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_SCALE = "CP Scale";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_ROTATIONZ = "CP Rotation Z";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_TRANSLATIONX = "CP Transration X";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_TRANSLATIONY = "CP Transration Y";
        /// <summary>
        /// The right and left angle of view end the scalar part of the parallax section.
        /// </summary>
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_ANGLEOFVIEWRIGHT = "CP AngleOfViewRight";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_ANGLEOFVIEWLEFT = "CP AngleOfViewLeft";
        /// <summary>
        /// The left grid names each point row-column: the first digit runs 1 to 4 and the second 1
        /// to 7, each with an x and a y column. That gives 4 × 7 × 2 = 56 columns, with all seven
        /// points of a row listed before the next row.
        /// </summary>
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Left_Point11X = "CP Left_Point 1-1 (x)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Left_Point11Y = "CP Left_Point 1-1 (y)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Left_Point12X = "CP Left_Point 1-2 (x)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Left_Point12Y = "CP Left_Point 1-2 (y)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Left_Point13X = "CP Left_Point 1-3 (x)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Left_Point13Y = "CP Left_Point 1-3 (y)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Left_Point14X = "CP Left_Point 1-4 (x)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Left_Point14Y = "CP Left_Point 1-4 (y)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Left_Point15X = "CP Left_Point 1-5 (x)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Left_Point15Y = "CP Left_Point 1-5 (y)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Left_Point16X = "CP Left_Point 1-6 (x)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Left_Point16Y = "CP Left_Point 1-6 (y)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Left_Point17X = "CP Left_Point 1-7 (x)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Left_Point17Y = "CP Left_Point 1-7 (y)";
        /// <summary>
        /// Row 2 of the left grid begins here. Each row takes 14 consecutive columns (7 points × x,
        /// y).
        /// </summary>
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Left_Point21X = "CP Left_Point 2-1 (x)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Left_Point21Y = "CP Left_Point 2-1 (y)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Left_Point22X = "CP Left_Point 2-2 (x)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Left_Point22Y = "CP Left_Point 2-2 (y)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Left_Point23X = "CP Left_Point 2-3 (x)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Left_Point23Y = "CP Left_Point 2-3 (y)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Left_Point24X = "CP Left_Point 2-4 (x)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Left_Point24Y = "CP Left_Point 2-4 (y)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Left_Point25X = "CP Left_Point 2-5 (x)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Left_Point25Y = "CP Left_Point 2-5 (y)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Left_Point26X = "CP Left_Point 2-6 (x)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Left_Point26Y = "CP Left_Point 2-6 (y)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Left_Point27X = "CP Left_Point 2-7 (x)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Left_Point27Y = "CP Left_Point 2-7 (y)";
        /// <summary>
        /// Row 3 of the left grid.
        /// </summary>
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Left_Point31X = "CP Left_Point 3-1 (x)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Left_Point31Y = "CP Left_Point 3-1 (y)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Left_Point32X = "CP Left_Point 3-2 (x)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Left_Point32Y = "CP Left_Point 3-2 (y)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Left_Point33X = "CP Left_Point 3-3 (x)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Left_Point33Y = "CP Left_Point 3-3 (y)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Left_Point34X = "CP Left_Point 3-4 (x)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Left_Point34Y = "CP Left_Point 3-4 (y)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Left_Point35X = "CP Left_Point 3-5 (x)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Left_Point35Y = "CP Left_Point 3-5 (y)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Left_Point36X = "CP Left_Point 3-6 (x)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Left_Point36Y = "CP Left_Point 3-6 (y)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Left_Point37X = "CP Left_Point 3-7 (x)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Left_Point37Y = "CP Left_Point 3-7 (y)";
        /// <summary>
        /// Row 4, the last row of the left grid, ending at point 4-7.
        /// </summary>
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Left_Point41X = "CP Left_Point 4-1 (x)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Left_Point41Y = "CP Left_Point 4-1 (y)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Left_Point42X = "CP Left_Point 4-2 (x)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Left_Point42Y = "CP Left_Point 4-2 (y)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Left_Point43X = "CP Left_Point 4-3 (x)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Left_Point43Y = "CP Left_Point 4-3 (y)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Left_Point44X = "CP Left_Point 4-4 (x)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Left_Point44Y = "CP Left_Point 4-4 (y)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Left_Point45X = "CP Left_Point 4-5 (x)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Left_Point45Y = "CP Left_Point 4-5 (y)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Left_Point46X = "CP Left_Point 4-6 (x)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Left_Point46Y = "CP Left_Point 4-6 (y)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Left_Point47X = "CP Left_Point 4-7 (x)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Left_Point47Y = "CP Left_Point 4-7 (y)";
        /// <summary>
        /// The right grid mirrors the left one exactly, 56 more columns with Right_Point in place
        /// of Left_Point. Together the two grids make up 112 of the 139 CP headers.
        /// </summary>
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Right_Point11X = "CP Right_Point 1-1 (x)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Right_Point11Y = "CP Right_Point 1-1 (y)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Right_Point12X = "CP Right_Point 1-2 (x)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Right_Point12Y = "CP Right_Point 1-2 (y)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Right_Point13X = "CP Right_Point 1-3 (x)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Right_Point13Y = "CP Right_Point 1-3 (y)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Right_Point14X = "CP Right_Point 1-4 (x)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Right_Point14Y = "CP Right_Point 1-4 (y)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Right_Point15X = "CP Right_Point 1-5 (x)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Right_Point15Y = "CP Right_Point 1-5 (y)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Right_Point16X = "CP Right_Point 1-6 (x)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Right_Point16Y = "CP Right_Point 1-6 (y)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Right_Point17X = "CP Right_Point 1-7 (x)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Right_Point17Y = "CP Right_Point 1-7 (y)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Right_Point21X = "CP Right_Point 2-1 (x)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Right_Point21Y = "CP Right_Point 2-1 (y)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Right_Point22X = "CP Right_Point 2-2 (x)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Right_Point22Y = "CP Right_Point 2-2 (y)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Right_Point23X = "CP Right_Point 2-3 (x)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Right_Point23Y = "CP Right_Point 2-3 (y)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Right_Point24X = "CP Right_Point 2-4 (x)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Right_Point24Y = "CP Right_Point 2-4 (y)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Right_Point25X = "CP Right_Point 2-5 (x)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Right_Point25Y = "CP Right_Point 2-5 (y)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Right_Point26X = "CP Right_Point 2-6 (x)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Right_Point26Y = "CP Right_Point 2-6 (y)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Right_Point27X = "CP Right_Point 2-7 (x)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Right_Point27Y = "CP Right_Point 2-7 (y)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Right_Point31X = "CP Right_Point 3-1 (x)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Right_Point31Y = "CP Right_Point 3-1 (y)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Right_Point32X = "CP Right_Point 3-2 (x)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Right_Point32Y = "CP Right_Point 3-2 (y)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Right_Point33X = "CP Right_Point 3-3 (x)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Right_Point33Y = "CP Right_Point 3-3 (y)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Right_Point34X = "CP Right_Point 3-4 (x)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Right_Point34Y = "CP Right_Point 3-4 (y)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Right_Point35X = "CP Right_Point 3-5 (x)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Right_Point35Y = "CP Right_Point 3-5 (y)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Right_Point36X = "CP Right_Point 3-6 (x)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Right_Point36Y = "CP Right_Point 3-6 (y)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Right_Point37X = "CP Right_Point 3-7 (x)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Right_Point37Y = "CP Right_Point 3-7 (y)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Right_Point41X = "CP Right_Point 4-1 (x)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Right_Point41Y = "CP Right_Point 4-1 (y)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Right_Point42X = "CP Right_Point 4-2 (x)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Right_Point42Y = "CP Right_Point 4-2 (y)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Right_Point43X = "CP Right_Point 4-3 (x)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Right_Point43Y = "CP Right_Point 4-3 (y)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Right_Point44X = "CP Right_Point 4-4 (x)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Right_Point44Y = "CP Right_Point 4-4 (y)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Right_Point45X = "CP Right_Point 4-5 (x)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Right_Point45Y = "CP Right_Point 4-5 (y)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Right_Point46X = "CP Right_Point 4-6 (x)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Right_Point46Y = "CP Right_Point 4-6 (y)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Right_Point47X = "CP Right_Point 4-7 (x)";
        public const string SUMMARY_CSV_INSPECTION_CAMERA_CALIBRATEPARALLAX_Right_Point47Y = "CP Right_Point 4-7 (y)";
        #endregion

        #region "CheckVisualInspection"
		/// <summary>
		/// Visual-inspection result columns, one for each camera and image kind. These are the same
		/// six combinations covered by the image IDs and IMAGE_INDEX slots further down.
		/// </summary>
		public const string SUMMARY_CSV_INSPECTION_RESULT_VISUALINSPECTION_WHITE_IN = "VI White IN";
        public const string SUMMARY_CSV_INSPECTION_RESULT_VISUALINSPECTION_WHITE_OL = "VI White OL";
        public const string SUMMARY_CSV_INSPECTION_RESULT_VISUALINSPECTION_WHITE_OR = "VI White OR";
        public const string SUMMARY_CSV_INSPECTION_RESULT_VISUALINSPECTION_CHART_IN = "VI Chart IN";
        public const string SUMMARY_CSV_INSPECTION_RESULT_VISUALINSPECTION_CHART_OL = "VI Chart OL";
        public const string SUMMARY_CSV_INSPECTION_RESULT_VISUALINSPECTION_CHART_OR = "VI Chart OR";
        #endregion

        #endregion
        #endregion
        #endregion

        #region SCAN_BARCODE

        //バーコード読込みの正規表現
        //検査機から向く場合は、【CR-2000、CK-2001、HA-2002】、海外生産機から向く場合は、 【BR-1、BN-2、SP-3、BT-4】となる。
        public const string CR_CAM_IF_BARCODE_REGEX = @"^[a-zA-Z]{2,3}(\d{9})$";
        /// <summary>
        /// Accepts exactly the same strings as the barcode pattern above, 2 or 3 letters followed
        /// by 9 digits, but it splits them differently. It captures the letters as group 1 and the
        /// first eight digits as group 2, leaving the ninth digit uncaptured. For example,
        /// ABC123456789 gives group 1 = ABC and group 2 = 12345678, while the pattern above
        /// captures 123456789.
        /// </summary>
        public const string CR_CAM_IF_BARCODE_IS_COUNTRY_REGEX = @"^([a-zA-Z]{2,3})(\d{8})\d$";
        #endregion

        #region MIC
        public const int GET_MIC_DFT_EFFECTIVE_RANGE = 10;
        #endregion

        #region Wifi24GHz
        // 検査で設定するチャンネル
        public static int[] Inspection_Wifi24GHz_Wifi24GHzConnect_Channel = new int[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13 };
        // 検査で設定する転送速度
        public static double[] Inspection_Wifi24GHz_Wifi24GHzConnect_Rate = new double[] { 1.0, 2.0, 5.5, 6.0, 9.0, 11.0, 12.0,
                                                                            18.0, 24.0, 36.0, 48.0, 54.0 };
        #endregion

        #region Audio
        /// <summary>
        /// Bounds for the initial microphone amp gain. The lower bound is fractional, which is why
        /// both bounds are double. The range spans 10.5 to 70, and MIN must stay below MAX for a
        /// bounds check between them to accept anything.
        /// </summary>
        public const double AUDIO_INIT_MICAMPGAIN_MIN = 10.5;
        public const double AUDIO_INIT_MICAMPGAIN_MAX = 70;

        /// <summary>
        /// Bounds for the sound volume, which allow negative values: −64 up to 24, a span of 88.
        /// </summary>
        public const double AUDIO_SETSOUNDVOLUME_MIN = -64;
        public const double AUDIO_SETSOUNDVOLUME_MAX = 24;

        /// <summary>
        /// Slot indices into a two-element array of per-channel values, left first.
        /// </summary>
        public const int STEREO_SPEAKER_LEFT_INDEX = 0;
        public const int STEREO_SPEAKER_RIGHT_INDEX = 1;
        /// <summary>
        /// The channel count equals the highest index plus one (1 + 1 = 2), so an array sized with
        /// it holds exactly the left and right slots.
        /// </summary>
        public const int STEREO_SPEAKER_INDEX_COUNT = 2;
        #endregion

        #region ENUM


        /// <summary>
        /// The four sampling rates, numbered 0 to 3 in declaration order. Inserting a member in the
        /// middle would renumber every member after it, which matters wherever the numeric value is
        /// stored or sent.
        /// </summary>
        public enum FR_AUDIO_SamplingRate
        {
            /// <summary>
            /// Only the first member is numbered explicitly. The rest count up from it, so kHZ_8_18
            /// is 3.
            /// </summary>
            kHZ_32_73 = 0,
            kHZ_16_36,
            kHZ_10_91,
            kHZ_8_18,
        };

        /// <summary>
        /// Turns a rate into display text by mapping each member to its own string, with the
        /// member's underscore becoming the decimal point.
        /// </summary>
        public static string getNameFR_AUDIO_SamplingRate(Define.FR_AUDIO_SamplingRate type)
        {
            // Any int cast to this enum reaches the switch, not only declared members. A value
            // such as (FR_AUDIO_SamplingRate)4 matches no case and takes the default branch.
            switch (type)
            {
                case FR_AUDIO_SamplingRate.kHZ_32_73:
                    return "32.73kHz";
                case FR_AUDIO_SamplingRate.kHZ_16_36:
                    return "16.36kHz";
                case FR_AUDIO_SamplingRate.kHZ_10_91:
                    return "10.91kHz";
                case FR_AUDIO_SamplingRate.kHZ_8_18:
                    return "8.18kHz";
                // An undeclared value returns an empty string rather than throwing, so callers
                // cannot tell "no name" from a valid rate by catching an exception.
                default:
                    return "";
            }
        }

        /// <summary>
        /// Four sample formats, numbered 0 to 3: the two unsinged sizes, then the two singed sizes.
        /// </summary>
        public enum FR_AUDIO_SamplingType
        {
            /// <summary>
            /// The member names are used as they stand, and the display strings below repeat them
            /// with spaces in place of underscores.
            /// </summary>
            unsinged_8bit = 0,
            unsinged_16bit,

            singed_8bit,
            singed_16bit,
        };

        /// <summary>
        /// Turns a sampling type into display text. It follows the same pattern as the rate lookup
        /// above, with one case per member.
        /// </summary>
        public static string getNameFR_AUDIO_SamplingType(Define.FR_AUDIO_SamplingType type)
        {
            switch (type)
            {
                case FR_AUDIO_SamplingType.unsinged_8bit:
                    return "unsinged 8bit";
                case FR_AUDIO_SamplingType.unsinged_16bit:
                    return "unsinged 16bit";
                case FR_AUDIO_SamplingType.singed_8bit:
                    return "singed 8bit";
                case FR_AUDIO_SamplingType.singed_16bit:
                    return "singed 16bit";
                // Out-of-range values fall through to an empty string here as well.
                default:
                    return "";
            }
        }



        /// <summary>
        /// Selects which headphone side a check targets. None is 0, so a default-initialised field
        /// or array element of this type starts out as None, not R or L.
        /// </summary>
        public enum InterFaceCheckHeadphoneType
        {
            /// <summary>
            /// 未定義
            /// </summary>
            None = 0,
            /// <summary>
            /// 右
            /// </summary>
            R = 1,
            /// <summary>
            /// 左
            /// </summary>
            L = 2,
        };
        #endregion

        #region "Common"
        #endregion

        #region "Camera"

        /// <summary>
        /// Matches any single-line text that contains CR_CAM-IF, the same text as SYSTEM_NAME.
        /// Because '.' does not cross line breaks by default, text spanning several lines is not
        /// matched by this pattern alone.
        /// </summary>
        public const string CR_CAM_IF_INCLUDE_APPLICATION_NAME_REGEX = @"^.*CR_CAM-IF.*$";

        #region "間隔定義"
        // 不要な定義が含まれる(どう活用できるかわからず)
        // 音量定義
        public const float VOLUME_MAX_SCALE = 1;
        #endregion

        #region "カメラ定義"

        #region "テスト画像取得識別子"
        /// <summary>
        /// The image IDs combine a camera tag (IN, OL, OR) with the image kind (CHART or WHITE),
        /// joined by a hyphen. This gives six distinct IDs, one per image slot below.
        /// </summary>
        public const string INSPECTION_CAMERA_IN_GETTESTIMAGE_CHART_ID = "IN-CHART";
        public const string INSPECTION_CAMERA_IN_GETTESTIMAGE_WHITE_ID = "IN-WHITE";
        public const string INSPECTION_CAMERA_OL_GETTESTIMAGE_CHART_ID = "OL-CHART";
        public const string INSPECTION_CAMERA_OL_GETTESTIMAGE_WHITE_ID = "OL-WHITE";
        public const string INSPECTION_CAMERA_OR_GETTESTIMAGE_CHART_ID = "OR-CHART";
        public const string INSPECTION_CAMERA_OR_GETTESTIMAGE_WHITE_ID = "OR-WHITE";
        #endregion

        #region "画像ファイルのサイズ情報【ピクセル】"
        /// <summary>
        /// Image size in pixels: 640 × 480 = 307,200 pixels, a 4:3 frame.
        /// </summary>
        public const int INSPECTION_CAMERA_SIZE_WIDTH = 640;
        public const int INSPECTION_CAMERA_SIZE_HEIGHT = 480;
        #endregion

        #region "画像ファイルの領域定義"
        /// <summary>
        /// The slot layout puts the three white images first (0–2) and the three charts after them
        /// (3–5), each in camera order IN, OL, OR.
        /// </summary>
        public const int IMAGE_INDEX_WHITE_IN = 0;
        public const int IMAGE_INDEX_WHITE_OL = 1;
        public const int IMAGE_INDEX_WHITE_OR = 2;
        /// <summary>
        /// For the same camera, the chart slot is always the white slot plus 3. For example, OL
        /// white is 1 and OL chart is 4.
        /// </summary>
        public const int IMAGE_INDEX_CHART_IN = 3;
        public const int IMAGE_INDEX_CHART_OL = 4;
        public const int IMAGE_INDEX_CHART_OR = 5;
        /// <summary>
        /// The number of slots, one more than the highest index (5 + 1). An array sized with it
        /// holds every image.
        /// </summary>
        public const int IMAGE_INDEX_COUNT = 6;
        #endregion

        #region "テンキー画像取得割当"
        /// <summary>
        /// Keys D4–D6 pick the charts and D7–D9 the whites, each in camera order IN, OL, OR. Note
        /// that the keys list charts first while the slot indices list whites first. For example,
        /// D5 selects the OL chart, whose slot is IMAGE_INDEX_CHART_OL = 4.
        /// </summary>
        public const Keys NUMKEYPAD_ASSIGNMENT_CHART_IN = Keys.D4;
        public const Keys NUMKEYPAD_ASSIGNMENT_CHART_OL = Keys.D5;
        public const Keys NUMKEYPAD_ASSIGNMENT_CHART_OR = Keys.D6;
        /// <summary>
        /// The white-image keys start at D7. Each one is three above the chart key for the same
        /// camera.
        /// </summary>
        public const Keys NUMKEYPAD_ASSIGNMENT_WHITE_IN = Keys.D7;
        public const Keys NUMKEYPAD_ASSIGNMENT_WHITE_OL = Keys.D8;
        public const Keys NUMKEYPAD_ASSIGNMENT_WHITE_OR = Keys.D9;
        #endregion

        #region "結果表示"
        /// <summary>
        /// Full result labels for the four OK/NG outcomes, split by whether the judgement was
        /// automatic or made by hand.
        /// </summary>
        public const string LABEL_AUTO_OK = "AUTO-OK";
        public const string LABEL_AUTO_NG = "AUTO-NG";
        public const string LABEL_HAND_OK = "HAND-OK";
        public const string LABEL_HAND_NG = "HAND-NG";

        /// <summary>
        /// Color cannot be a const, so this is a plain static field. Unlike the constants around
        /// it, it can be reassigned at run time, and any such change is seen by every reader.
        /// </summary>
        public static Color COLOR_HAND_OK = Color.LightBlue;
        #endregion

        #region "ステータス表示"
        /// <summary>
        /// Two-letter forms of the full labels above: AO for AUTO-OK, AN for AUTO-NG, HO for
        /// HAND-OK and HN for HAND-NG.
        /// </summary>
        public const string LABEL_SHORT_AUTO_OK = "AO";
        public const string LABEL_SHORT_AUTO_NG = "AN";
        public const string LABEL_SHORT_HAND_OK = "HO";
        public const string LABEL_SHORT_HAND_NG = "HN";
        /// <summary>
        /// Short marks for the two states that have no full label: no image yet (-) and undefined
        /// (?). Together with the four above, this gives every VisualInspectionState member a short
        /// mark.
        /// </summary>
        public const string LABEL_SHORT_NOT_GET_IMAGE = "-";
        public const string LABEL_SHORT_UNDEFINE = "?";
        #endregion

        #region "判定状態"
        /// <summary>
        /// Judgement state for each image, numbered 0 to 5 in declaration order.
        /// </summary>
        public enum VisualInspectionState
        {
            /// <summary>
            /// UNDEFINE is 0, so newly allocated state arrays start with every element undefined
            /// until a value is set.
            /// </summary>
            UNDEFINE = 0,
            NOT_GET_IMAGE,
            AUTO_OK,
            AUTO_NG,
            HAND_OK,
            HAND_NG
        };
        #endregion

        #region "自動カメラ判定項目定義"
        /// <summary>
        /// The automatic camera checks, numbered 0 to 4. Compare the camera error locations below:
        /// a check's value plus 2 gives the last two digits of its error location. For example,
        /// CheckStain (1) matches 303 for IN, and CheckColor (4) matches 306.
        /// </summary>
        public enum CameraInspectItem
        {
            /// <summary>
            /// The placeholder Nodefine is 0, so an unset CameraInspectItem reads as no check.
            /// </summary>
            Nodefine = 0,
            CheckStain,
            CheckOpticalAxisGaps,
            CheckResolution,
            CheckColor,
        };
        #endregion
        #endregion

        #endregion

        #region "Interface"
        // インターフェース検査で動作するか
        public const int SERIALEXECUTE_ON = 0;
        // インターフェース検査で動作しないか
        public const int SERIALEXECUTE_OFF = 1;
        #endregion

        #region エラーCD
        #region 機器点検
        /// <summary>
        /// These values fill the three-digit location part of the error code described near the top
        /// of the class. All of them are 3 digits and pairwise distinct, and a new location must
        /// keep both properties. Device-check locations are in the 100s.
        /// </summary>
        public const int ERROR_LOCATION_INSPECTION_RESULT_SCANSERIALNUMBER = 101;
        public const int ERROR_LOCATION_INSPECTION_RESULT_CHECKDUTCONNECTION = 102;
        public const int ERROR_LOCATION_INSPECTION_RESULT_CHECKIRNOPCONNECTION = 103;
        public const int ERROR_LOCATION_INSPECTION_RESULT_GETMODULEINFO = 104;
        public const int ERROR_LOCATION_INSPECTION_RESULT_WRITESERIALNUMBER = 105;
        /// <summary>
        /// The device-check sequence runs 101 to 106 here, and the manual-check entries further
        /// down continue it at 107 and 108.
        /// </summary>
        public const int ERROR_LOCATION_INSPECTION_RESULT_WRITEINSPECTIONLOGSTART = 106;

        #endregion

        #region インターフェース検査
        /// <summary>
        /// Interface-check locations run consecutively from 201 to 208.
        /// </summary>
        public const int ERROR_LOCATION_INSPECTION_INTERFACE_CHECKBATTERY = 201;
        public const int ERROR_LOCATION_INSPECTION_INTERFACE_WAITHANDLING = 202;
        public const int ERROR_LOCATION_INSPECTION_INTERFACE_CHECKHEADPHONEL = 203;
        public const int ERROR_LOCATION_INSPECTION_INTERFACE_CHECKHEADPHONER = 204;
        public const int ERROR_LOCATION_INSPECTION_INTERFACE_CHECKMIC = 205;
        public const int ERROR_LOCATION_INSPECTION_INTERFACE_REGISTRYINSPECTIONITEMS = 206;
        public const int ERROR_LOCATION_INSPECTION_INTERFACE_CHECKIR = 207;
        public const int ERROR_LOCATION_INSPECTION_INTERFACE_CHECKFANG = 208;
        #endregion

        #region カメラ検査
        /// <summary>
        /// Each camera gets its own hundred: IN is 3xx, OL 4xx and OR 5xx. Within a camera, 01 is
        /// the white image, 02 the chart image, and 03–06 the stain, optical-axis, resolution and
        /// colour checks.
        /// </summary>
        public const int ERROR_LOCATION_INSPECTION_CAMERA_IN_GETTESTIMAGEWHITE = 301;
        public const int ERROR_LOCATION_INSPECTION_CAMERA_IN_GETTESTIMAGECHART = 302;
        public const int ERROR_LOCATION_INSPECTION_CAMERA_IN_CHECKSTAIN = 303;
        public const int ERROR_LOCATION_INSPECTION_CAMERA_IN_CHECKOPTICALAXISGAPS = 304;
        public const int ERROR_LOCATION_INSPECTION_CAMERA_IN_CHECKRESOLUTION = 305;
        public const int ERROR_LOCATION_INSPECTION_CAMERA_IN_CHECKCOLOR = 306;

        /// <summary>
        /// Same last two digits as IN, with 4 as the hundreds digit for OL.
        /// </summary>
        public const int ERROR_LOCATION_INSPECTION_CAMERA_OL_GETTESTIMAGEWHITE = 401;
        public const int ERROR_LOCATION_INSPECTION_CAMERA_OL_GETTESTIMAGECHART = 402;
        public const int ERROR_LOCATION_INSPECTION_CAMERA_OL_CHECKSTAIN = 403;
        public const int ERROR_LOCATION_INSPECTION_CAMERA_OL_CHECKOPTICALAXISGAPS = 404;
        public const int ERROR_LOCATION_INSPECTION_CAMERA_OL_CHECKRESOLUTION = 405;
        public const int ERROR_LOCATION_INSPECTION_CAMERA_OL_CHECKCOLOR = 406;

        /// <summary>
        /// OR follows the same pattern in the 500s.
        /// </summary>
        public const int ERROR_LOCATION_INSPECTION_CAMERA_OR_GETTESTIMAGEWHITE = 501;
        public const int ERROR_LOCATION_INSPECTION_CAMERA_OR_GETTESTIMAGECHART = 502;
        public const int ERROR_LOCATION_INSPECTION_CAMERA_OR_CHECKSTAIN = 503;
        public const int ERROR_LOCATION_INSPECTION_CAMERA_OR_CHECKOPTICALAXISGAPS = 504;
        public const int ERROR_LOCATION_INSPECTION_CAMERA_OR_CHECKRESOLUTION = 505;
        public const int ERROR_LOCATION_INSPECTION_CAMERA_OR_CHECKCOLOR = 506;
        /// <summary>
        /// Parallax calibration takes 507 inside OR's hundred. This is why OR's test-image deletion
        /// uses 508, and IN and OL use 308 and 408 so the three deletion codes share the same
        /// ending.
        /// </summary>
        public const int ERROR_LOCATION_INSPECTION_CAMERA_CALIBRATEPARALLAX = 507;
        /// <summary>
        /// The deletion locations end in 08 for all three cameras, which leaves 307 and 407
        /// unassigned.
        /// </summary>
        public const int ERROR_LOCATION_INSPECTION_CAMERA_IN_DELETETESTIMAGE = 308;
        public const int ERROR_LOCATION_INSPECTION_CAMERA_OL_DELETETESTIMAGE = 408;
        public const int ERROR_LOCATION_INSPECTION_CAMERA_OR_DELETETESTIMAGE = 508;
        #endregion

        #region マニュアル点検
        /// <summary>
        /// The manual-check locations continue the 1xx device-check numbering after 106, so 107 and
        /// 108 must not be reused for device checks.
        /// </summary>
        public const int ERROR_LOCATION_INSPECTION_RESULT_VISUALINSPECT = 107;
        public const int ERROR_LOCATION_INSPECTION_RESULT_WRITEINSPECTIONLOGOKNG = 108;
        #endregion
        #endregion

    }
}
