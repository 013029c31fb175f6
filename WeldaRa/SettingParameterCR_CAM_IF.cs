/*
 * Holds the parameter file that each inspection step reads its thresholds from. The class has no
 * logic of its own: every public field, including the nested setting classes, is written by
 * XmlSerializer as an element named after the field. The same XML, without its CRC element, is
 * what SettingBase.calcCrc hashes, so renaming, adding, removing or reordering a field changes
 * both the file layout and its CRC. Every field is set by an initializer that runs in the
 * constructor XmlSerializer calls, so a setting missing from an older file keeps a fresh object
 * rather than becoming null.
 */
namespace WeldaRa
{
    /// <summary>
    /// The parameter file: the thresholds and settings each inspection step reads. Every member
    /// starts as its own object, so an empty instance can be read without null checks.
    /// </summary>
    public class SettingParameterCR_CAM_IF : SettingBase
    {
        /// <summary>
        /// Check-mode offsets from the reference registry value. Both are added to the
        /// reference, so Minus is stored as a negative number.
        /// </summary>
        public ExpDouble CheckModeThreshold_CheckHeadphoneR_AmpR_Minus = new ExpDouble();
        /// <summary>
        /// For example, with a reference of 100, Minus -5 and Plus 5, the allowed span is 95 to
        /// 105; a positive Minus would put the lower bound above the reference.
        /// </summary>
        public ExpDouble CheckModeThreshold_CheckHeadphoneR_AmpR_Plus = new ExpDouble();
        public ExpDouble CheckModeThreshold_CheckHeadphoneR_AmpL_Minus = new ExpDouble();
        public ExpDouble CheckModeThreshold_CheckHeadphoneR_AmpL_Plus = new ExpDouble();
        /// <summary>
        /// The left-headphone step repeats the right-headphone offsets in the same order, with one
        /// Minus/Plus pair for its AmpR value and one for its AmpL value.
        /// </summary>
        public ExpDouble CheckModeThreshold_CheckHeadphoneL_AmpR_Minus = new ExpDouble();
        public ExpDouble CheckModeThreshold_CheckHeadphoneL_AmpR_Plus = new ExpDouble();
        public ExpDouble CheckModeThreshold_CheckHeadphoneL_AmpL_Minus = new ExpDouble();
        public ExpDouble CheckModeThreshold_CheckHeadphoneL_AmpL_Plus = new ExpDouble();
        /// <summary>
        /// The mic offsets come as two Minus/Plus pairs, one for the silent sampling average and
        /// one for the signal sampling average; the same sign rule applies.
        /// </summary>
        public ExpDouble CheckModeThreshold_Checkmic_MicSamplingSilent_AmpAve_Minus = new ExpDouble();
        public ExpDouble CheckModeThreshold_Checkmic_MicSamplingSilent_AmpAve_Plus = new ExpDouble();
        public ExpDouble CheckModeThreshold_Checkmic_MicSamplingSignal_AmpAve_Minus = new ExpDouble();
        public ExpDouble CheckModeThreshold_Checkmic_MicSamplingSignal_AmpAve_Plus = new ExpDouble();

        /// <summary>
        /// This version threshold is kept as text, not as a number.
        /// </summary>
        public ExpString Inspection_Result_CheckDUTConnection_TESTER_GetVersionThresh = new ExpString();

        /// <summary>
        /// The battery type is stored as HEX text. The board threshold follows as a Min and Max
        /// pair of integers, and the remaining-charge floor as a single minimum. No code in this
        /// class checks that Min is at most Max, so the pair is saved exactly as entered.
        /// </summary>
        public ExpString Inspection_InterFace_CheckBattery_BatteryTypeHEX = new ExpString();
        public ExpInt Inspection_InterFace_CheckBattery_VcellBoardThresholdMin = new ExpInt();
        public ExpInt Inspection_InterFace_CheckBattery_VcellBoardThresholdMax = new ExpInt();
        public ExpInt Inspection_InterFace_CheckBattery_BatteryRemainmin = new ExpInt();

        /// <summary>
        /// The two headphone steps mirror each other: the right step has a minimum for AmpR and a
        /// maximum for AmpL, and the left step has a minimum for AmpL and a maximum for AmpR.
        /// </summary>
        public ExpInt Inspection_InterFace_CheckHeadphoneR_AmpRmin = new ExpInt();
        public ExpInt Inspection_InterFace_CheckHeadphoneR_AmpLmax = new ExpInt();
        public ExpInt Inspection_InterFace_CheckHeadphoneL_AmpRmax = new ExpInt();
        public ExpInt Inspection_InterFace_CheckHeadphoneL_AmpLmin = new ExpInt();

        /// <summary>
        /// The mic step has a ceiling for the silent amplitude and a floor for the sound amplitude.
        /// </summary>
        public ExpInt Inspection_InterFace_CheckMic_AmpSilentmax = new ExpInt();
        public ExpInt Inspection_InterFace_CheckMic_AmpSoundmin = new ExpInt();

        /// <summary>
        /// The IR test data, each a HEX string.
        /// </summary>
        public ExpString Inspection_InterFace_CheckIR_CheckIRCom_SendDataStartHEX = new ExpString();
        /// <summary>
        /// Like the other IR fields, this is held as a string. XmlSerializer stores it as element
        /// text, so the HEX digits are written as typed and are never converted to bytes here.
        /// </summary>
        public ExpString Inspection_InterFace_CheckIR_CheckIRCom_SendDataEndHEX = new ExpString();
        public ExpString Inspection_InterFace_CheckIR_CheckIRCom_ReceiveDataStartHEX = new ExpString();
        public ExpString Inspection_InterFace_CheckIR_CheckIRCom_ReceiveDataEndHEX = new ExpString();
        public ExpString Inspection_InterFace_CheckIR_CheckIRRemote_ReceiveDataminHEX = new ExpString();
        public ExpString Inspection_InterFace_CheckIR_CheckIRSoc_SendDataHEX = new ExpString();
        public ExpString Inspection_InterFace_CheckIR_CheckIRSoc_SendDataNumHEX = new ExpString();
        public ExpString Inspection_InterFace_CheckIR_CheckIRDown_SendDataStartHEX = new ExpString();
        public ExpString Inspection_InterFace_CheckIR_CheckIRDown_SendDataEndHEX = new ExpString();

        /// <summary>
        /// The IN, OL and OR blocks repeat the same camera settings in the same order.
        /// GetTestImage paths are image paths on the device.
        /// </summary>
        public ExpString Inspection_Camera_IN_GetTestImage_WHITE_Path = new ExpString();
        public ExpString Inspection_Camera_IN_GetTestImage_CHART_Path = new ExpString();
        /// <summary>
        /// The chart reference for each block is named with the block letters at the end rather
        /// than after Inspection_Camera. A search for the prefix Inspection_Camera_IN_ therefore
        /// misses this field and its OL and OR twins.
        /// </summary>
        public SettingStandardChart Inspection_Camera_StandardChartSetting_IN = new SettingStandardChart();
        public SettingCheckOpticalAxisGapsRect Inspection_Camera_IN_CheckOpticalAxisGaps_Rect = new SettingCheckOpticalAxisGapsRect();
        /// <summary>
        /// There are seven resolution regions: the centre plus three along the top and three along
        /// the bottom. Each has its own NG white-area percentage in the IN, OL and OR blocks.
        /// </summary>
        public ExpDouble Inspection_Camera_IN_CheckResolution_NGWhiteAreaPercentCenter = new ExpDouble();
        public ExpDouble Inspection_Camera_IN_CheckResolution_NGWhiteAreaPercentTopLeft = new ExpDouble();
        public ExpDouble Inspection_Camera_IN_CheckResolution_NGWhiteAreaPercentTopCenter = new ExpDouble();
        public ExpDouble Inspection_Camera_IN_CheckResolution_NGWhiteAreaPercentTopRight = new ExpDouble();
        public ExpDouble Inspection_Camera_IN_CheckResolution_NGWhiteAreaPercentBottomLeft = new ExpDouble();
        public ExpDouble Inspection_Camera_IN_CheckResolution_NGWhiteAreaPercentBottomCenter = new ExpDouble();
        public ExpDouble Inspection_Camera_IN_CheckResolution_NGWhiteAreaPercentBottomRight = new ExpDouble();
        /// <summary>
        /// This binarisation level sits next to the seven region percentages and belongs to the
        /// same resolution check.
        /// </summary>
        public ExpInt Inspection_Camera_IN_CheckResolution_Binlevel = new ExpInt();
        /// <summary>
        /// Red, green and blue each get a full SettingCheckColorThreshold: patch corners plus three
        /// hue values.
        /// </summary>
        public SettingCheckColorThreshold Inspection_Camera_IN_CheckColorRed_Threshold = new SettingCheckColorThreshold();
        public SettingCheckColorThreshold Inspection_Camera_IN_CheckColorGreen_Threshold = new SettingCheckColorThreshold();
        public SettingCheckColorThreshold Inspection_Camera_IN_CheckColorBlue_Threshold = new SettingCheckColorThreshold();
        /// <summary>
        /// These are the stain settings of the IN block. NGStainNum is a count and the two gamma
        /// values are doubles; the OL and OR blocks repeat the same eight fields in this order.
        /// </summary>
        public ExpInt Inspection_Camera_IN_CheckStain_NGStainNum = new ExpInt();
        public ExpDouble Inspection_Camera_IN_CheckStain_SrcGamma = new ExpDouble();
        public ExpInt Inspection_Camera_IN_CheckStain_RaduisStepMaxCount = new ExpInt();
        public ExpDouble Inspection_Camera_IN_CheckStain_DestGamma = new ExpDouble();
        public ExpInt Inspection_Camera_IN_CheckStain_BlurSize = new ExpInt();
        public ExpDouble Inspection_Camera_IN_CheckStain_SkipAreaMin = new ExpDouble();
        public ExpInt Inspection_Camera_IN_CheckStain_InBoxCountThresh = new ExpInt();
        public ExpInt Inspection_Camera_IN_CheckStain_ErrorOverExposureBrightnessAveThresh = new ExpInt();

        /// <summary>
        /// The OL block starts here. When a camera setting is added, it has to be added to IN, OL
        /// and OR at the same place so that the three blocks keep matching.
        /// </summary>
        public ExpString Inspection_Camera_OL_GetTestImage_WHITE_Path = new ExpString();
        public ExpString Inspection_Camera_OL_GetTestImage_CHART_Path = new ExpString();
        public SettingStandardChart Inspection_Camera_StandardChartSetting_OL = new SettingStandardChart();
        public SettingCheckOpticalAxisGapsRect Inspection_Camera_OL_CheckOpticalAxisGaps_Rect = new SettingCheckOpticalAxisGapsRect();
        public ExpDouble Inspection_Camera_OL_CheckResolution_NGWhiteAreaPercentCenter = new ExpDouble();
        public ExpDouble Inspection_Camera_OL_CheckResolution_NGWhiteAreaPercentTopLeft = new ExpDouble();
        public ExpDouble Inspection_Camera_OL_CheckResolution_NGWhiteAreaPercentTopCenter = new ExpDouble();
        public ExpDouble Inspection_Camera_OL_CheckResolution_NGWhiteAreaPercentTopRight = new ExpDouble();
        public ExpDouble Inspection_Camera_OL_CheckResolution_NGWhiteAreaPercentBottomLeft = new ExpDouble();
        public ExpDouble Inspection_Camera_OL_CheckResolution_NGWhiteAreaPercentBottomCenter = new ExpDouble();
        public ExpDouble Inspection_Camera_OL_CheckResolution_NGWhiteAreaPercentBottomRight = new ExpDouble();
        public ExpInt Inspection_Camera_OL_CheckResolution_Binlevel = new ExpInt();
        public SettingCheckColorThreshold Inspection_Camera_OL_CheckColorRed_Threshold = new SettingCheckColorThreshold();
        public SettingCheckColorThreshold Inspection_Camera_OL_CheckColorGreen_Threshold = new SettingCheckColorThreshold();
        public SettingCheckColorThreshold Inspection_Camera_OL_CheckColorBlue_Threshold = new SettingCheckColorThreshold();
        public ExpInt Inspection_Camera_OL_CheckStain_NGStainNum = new ExpInt();
        public ExpDouble Inspection_Camera_OL_CheckStain_SrcGamma = new ExpDouble();
        public ExpInt Inspection_Camera_OL_CheckStain_RaduisStepMaxCount = new ExpInt();
        public ExpDouble Inspection_Camera_OL_CheckStain_DestGamma = new ExpDouble();
        public ExpInt Inspection_Camera_OL_CheckStain_BlurSize = new ExpInt();
        public ExpDouble Inspection_Camera_OL_CheckStain_SkipAreaMin = new ExpDouble();
        public ExpInt Inspection_Camera_OL_CheckStain_InBoxCountThresh = new ExpInt();
        public ExpInt Inspection_Camera_OL_CheckStain_ErrorOverExposureBrightnessAveThresh = new ExpInt();

        /// <summary>
        /// The OR block starts here and follows the same field order as IN and OL.
        /// </summary>
        public ExpString Inspection_Camera_OR_GetTestImage_WHITE_Path = new ExpString();
        public ExpString Inspection_Camera_OR_GetTestImage_CHART_Path = new ExpString();
        public SettingStandardChart Inspection_Camera_StandardChartSetting_OR = new SettingStandardChart();
        public SettingCheckOpticalAxisGapsRect Inspection_Camera_OR_CheckOpticalAxisGaps_Rect = new SettingCheckOpticalAxisGapsRect();
        public ExpDouble Inspection_Camera_OR_CheckResolution_NGWhiteAreaPercentCenter = new ExpDouble();
        public ExpDouble Inspection_Camera_OR_CheckResolution_NGWhiteAreaPercentTopLeft = new ExpDouble();
        public ExpDouble Inspection_Camera_OR_CheckResolution_NGWhiteAreaPercentTopCenter = new ExpDouble();
        public ExpDouble Inspection_Camera_OR_CheckResolution_NGWhiteAreaPercentTopRight = new ExpDouble();
        public ExpDouble Inspection_Camera_OR_CheckResolution_NGWhiteAreaPercentBottomLeft = new ExpDouble();
        public ExpDouble Inspection_Camera_OR_CheckResolution_NGWhiteAreaPercentBottomCenter = new ExpDouble();
        public ExpDouble Inspection_Camera_OR_CheckResolution_NGWhiteAreaPercentBottomRight = new ExpDouble();
        public ExpInt Inspection_Camera_OR_CheckResolution_Binlevel = new ExpInt();
        public SettingCheckColorThreshold Inspection_Camera_OR_CheckColorRed_Threshold = new SettingCheckColorThreshold();
        public SettingCheckColorThreshold Inspection_Camera_OR_CheckColorGreen_Threshold = new SettingCheckColorThreshold();
        public SettingCheckColorThreshold Inspection_Camera_OR_CheckColorBlue_Threshold = new SettingCheckColorThreshold();
        public ExpInt Inspection_Camera_OR_CheckStain_NGStainNum = new ExpInt();
        public ExpDouble Inspection_Camera_OR_CheckStain_SrcGamma = new ExpDouble();
        public ExpInt Inspection_Camera_OR_CheckStain_RaduisStepMaxCount = new ExpInt();
        public ExpDouble Inspection_Camera_OR_CheckStain_DestGamma = new ExpDouble();
        public ExpInt Inspection_Camera_OR_CheckStain_BlurSize = new ExpInt();
        public ExpDouble Inspection_Camera_OR_CheckStain_SkipAreaMin = new ExpDouble();
        public ExpInt Inspection_Camera_OR_CheckStain_InBoxCountThresh = new ExpInt();
        public ExpInt Inspection_Camera_OR_CheckStain_ErrorOverExposureBrightnessAveThresh = new ExpInt();

        /// <summary>
        /// Edge brightness check of the stain step, shared by IN, OL and OR.
        /// </summary>
        public ExpInt Inspection_Camera_CheckStain_CheckImageEdgeBrightness_SamplingEdgePixel = new ExpInt();
        /// <summary>
        /// These two fields are not split by IN, OL and OR, so one value applies to all three
        /// cameras.
        /// </summary>
        public ExpInt Inspection_Camera_CheckStain_CheckImageEdgeBrightness_BrightnessAverageThreshold = new ExpInt();

        /// <summary>
        /// The contrast adjustment is stored as three separate integers: a start value, an end
        /// value and an increment.
        /// </summary>
        public ExpInt Inspection_Camera_CalibrateParallax_AdjustContrastFrom = new ExpInt();
        public ExpInt Inspection_Camera_CalibrateParallax_AdjustContrastTo = new ExpInt();
        public ExpInt Inspection_Camera_CalibrateParallax_AdjustContrastIncrement = new ExpInt();
        /// <summary>
        /// The X and Y corner counts are stored as separate integers.
        /// </summary>
        public ExpInt Inspection_Camera_CalibrateParallax_XCornerNum = new ExpInt();
        public ExpInt Inspection_Camera_CalibrateParallax_YCornerNum = new ExpInt();
        /// <summary>
        /// P, S and Q each have an X and a Y integer, so there are six values. PQDistance below is
        /// named after the P and Q pair.
        /// </summary>
        public ExpInt Inspection_Camera_CalibrateParallax_P_X = new ExpInt();
        public ExpInt Inspection_Camera_CalibrateParallax_P_Y = new ExpInt();
        public ExpInt Inspection_Camera_CalibrateParallax_S_X = new ExpInt();
        public ExpInt Inspection_Camera_CalibrateParallax_S_Y = new ExpInt();
        public ExpInt Inspection_Camera_CalibrateParallax_Q_X = new ExpInt();
        public ExpInt Inspection_Camera_CalibrateParallax_Q_Y = new ExpInt();
        /// <summary>
        /// The two distances are doubles, unlike the integer coordinates above them.
        /// </summary>
        public ExpDouble Inspection_Camera_CalibrateParallax_PQDistance = new ExpDouble();
        public ExpDouble Inspection_Camera_CalibrateParallax_CamChartDistance = new ExpDouble();
        /// <summary>
        /// Each calibration result has its own Min and Max pair here: translation X and Y, scale,
        /// rotation Z, left and right angle of view, and rotation X and Y.
        /// </summary>
        public ExpDouble Inspection_Camera_CalibrateParallax_translationX_Min = new ExpDouble();
        public ExpDouble Inspection_Camera_CalibrateParallax_translationX_Max = new ExpDouble();
        public ExpDouble Inspection_Camera_CalibrateParallax_translationY_Min = new ExpDouble();
        public ExpDouble Inspection_Camera_CalibrateParallax_translationY_Max = new ExpDouble();
        public ExpDouble Inspection_Camera_CalibrateParallax_scale_Min = new ExpDouble();
        public ExpDouble Inspection_Camera_CalibrateParallax_scale_Max = new ExpDouble();
        public ExpDouble Inspection_Camera_CalibrateParallax_rotationZ_Min = new ExpDouble();
        public ExpDouble Inspection_Camera_CalibrateParallax_rotationZ_Max = new ExpDouble();
        public ExpDouble Inspection_Camera_CalibrateParallax_angleOfViewLeft_Min = new ExpDouble();
        public ExpDouble Inspection_Camera_CalibrateParallax_angleOfViewLeft_Max = new ExpDouble();
        public ExpDouble Inspection_Camera_CalibrateParallax_angleOfViewRight_Min = new ExpDouble();
        public ExpDouble Inspection_Camera_CalibrateParallax_angleOfViewRight_Max = new ExpDouble();
        public ExpDouble Inspection_Camera_CalibrateParallax_rotationX_Min = new ExpDouble();
        public ExpDouble Inspection_Camera_CalibrateParallax_rotationX_Max = new ExpDouble();
        public ExpDouble Inspection_Camera_CalibrateParallax_rotationY_Min = new ExpDouble();
        public ExpDouble Inspection_Camera_CalibrateParallax_rotationY_Max = new ExpDouble();
        /// <summary>
        /// The ForQC set covers only four of those results (translation X and Y, scale and rotation
        /// Z), with their own Min and Max values. It has no angle-of-view or rotation X/Y limits.
        /// </summary>
        public ExpDouble Inspection_Camera_CalibrateParallax_ForQC_translationX_Min = new ExpDouble();
        public ExpDouble Inspection_Camera_CalibrateParallax_ForQC_translationX_Max = new ExpDouble();
        public ExpDouble Inspection_Camera_CalibrateParallax_ForQC_translationY_Min = new ExpDouble();
        public ExpDouble Inspection_Camera_CalibrateParallax_ForQC_translationY_Max = new ExpDouble();
        public ExpDouble Inspection_Camera_CalibrateParallax_ForQC_scale_Min = new ExpDouble();
        public ExpDouble Inspection_Camera_CalibrateParallax_ForQC_scale_Max = new ExpDouble();
        public ExpDouble Inspection_Camera_CalibrateParallax_ForQC_rotationZ_Min = new ExpDouble();
        public ExpDouble Inspection_Camera_CalibrateParallax_ForQC_rotationZ_Max = new ExpDouble();
        /// <summary>
        /// This is a single on/off flag, the last member of the file.
        /// </summary>
        public ExpBool Inspection_Camera_CalibrateParallax_ShowConfirmWindow = new ExpBool();

        #region 構造体
        /// <summary>
        /// One point as coordinate arrays. Only element [0] is read; the arrays start with one
        /// element.
        /// </summary>
        public class SettingPoint
        {
            /// <summary>
            /// Because these are arrays, XmlSerializer builds a new array from the items in the
            /// file on read. An element that exists but has no items leaves an empty array, so
            /// every stored point needs at least one item for element [0] to exist.
            /// </summary>
            public int[] x = new int[1];
            public int[] y = new int[1];
        }

        /// <summary>
        /// One point as integer settings.
        /// </summary>
        public class SettingExpPoint
        {
            /// <summary>
            /// This point type uses the integer setting type instead of plain int arrays. It is
            /// used only by SettingCheckColorThreshold, while SettingPoint is used by the chart
            /// reference and the optical-axis box.
            /// </summary>
            public ExpInt x = new ExpInt();
            public ExpInt y = new ExpInt();
        }

        /// <summary>
        /// Reference positions of the four chart marks and of their intersection, and the
        /// reference tilt of the pairs 1-2 and 3-4, in pixels and degrees of the chart image.
        /// </summary>
        public class SettingStandardChart
        {
            /// <summary>
            /// There are five reference points: the four marks and their intersection, each a
            /// one-item SettingPoint.
            /// </summary>
            public SettingPoint Pattern_point_1 = new SettingPoint();
            public SettingPoint Pattern_point_2 = new SettingPoint();
            public SettingPoint Pattern_point_3 = new SettingPoint();
            public SettingPoint Pattern_point_4 = new SettingPoint();
            public SettingPoint Pattern_point_Intersection = new SettingPoint();
            /// <summary>
            /// The two tilts are one-item double arrays, one for the pair 1-2 and one for the pair
            /// 3-4, and they follow the same at-least-one-item rule as the points.
            /// </summary>
            public double[] Pattern_theta_1 = new double[1];
            public double[] Pattern_theta_2 = new double[1];
        }

        /// <summary>
        /// Allowed area of the chart intersection, as offsets from the measured chart centre.
        /// </summary>
        public class SettingCheckOpticalAxisGapsRect
        {
            /// <summary>
            /// For example, leftTop (-10, -10) and rightBottom (10, 10) describe a 20 by 20 pixel
            /// box centred on the measured chart centre. leftTop needs the smaller values on both
            /// axes.
            /// </summary>
            public SettingPoint point_leftTop = new SettingPoint();
            public SettingPoint point_rightBottom = new SettingPoint();
        }

        /// <summary>
        /// One colour patch: its corners as offsets from the chart intersection, the reference
        /// hue and the allowed hue difference.
        /// </summary>
        public class SettingCheckColorThreshold
        {
            /// <summary>
            /// The corners are offsets from the chart intersection. For example, an intersection at
            /// (500, 400) with lefttop (20, -30) puts the patch corner at (520, 370).
            /// </summary>
            public SettingExpPoint ref_point_lefttop = new SettingExpPoint();
            public SettingExpPoint ref_point_rightbottom = new SettingExpPoint();
            /// <summary>
            /// Each patch has three hue doubles, stored next to each other.
            /// </summary>
            public ExpDouble hue_ave = new ExpDouble();
            public ExpDouble hue_min = new ExpDouble();
            public ExpDouble hue_max = new ExpDouble();
        }
        #endregion
    }
}
