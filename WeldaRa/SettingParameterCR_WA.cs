/*
 * Holds one object of inspection and check-mode settings: firmware and module-id slots,
 * per-channel Wi-Fi thresholds, RFU receive limits, check-mode tolerances, and audio microphone
 * and speaker parameters. Every field and array slot is filled with a fresh value object when the
 * object is constructed, so code reading a setting can dereference it without creating it first.
 * The three Wi-Fi channel groups share one field layout, and the two speaker-output parameter sets
 * share one nested type, so a change to one member of a family normally has to be made to its
 * siblings too.
 */
using System.Runtime.Serialization.Formatters.Binary;
using WeldaRa;

namespace WeldaRa
{
    /// <summary>
    /// Extends SettingBase and adds only public fields and nested types, with the constructor as
    /// its only method.
    /// </summary>
    public class SettingParameterCR_WA : SettingBase
    {
        /// <summary>
        /// Fixed at four slots, matching ModuleId. The constructor fills each slot, because an
        /// array created with new starts every element at its default value.
        /// </summary>
        public FirmwareType[] firmware = new FirmwareType[4];
        /// <summary>
        /// Four module-id slots, filled one by one in the constructor just like firmware.
        /// </summary>
        public ExpString[] ModuleId = new ExpString[4];

        /// <summary>
        /// Channel C1 group: packet counts, Min/Max thresholds for UDP error rate and RSSI in the
        /// Rx and Tx directions, and a retry count for the Tx RSSI check. The C2 and C3 groups
        /// repeat this layout field for field.
        /// </summary>
        public ExpInt Inspection_Wifi24GHz_C1_UDPErrorRateRx_Packets_num = new ExpInt();
        public ExpDouble Inspection_Wifi24GHz_C1_UDPErrorRateRx_Thresh_Min = new ExpDouble();
        public ExpDouble Inspection_Wifi24GHz_C1_UDPErrorRateRx_Thresh_Max = new ExpDouble();
        public ExpDouble Inspection_Wifi24GHz_C1_RSSIRx_Thresh_Min = new ExpDouble();
        public ExpDouble Inspection_Wifi24GHz_C1_RSSIRx_Thresh_Max = new ExpDouble();
        public ExpInt Inspection_Wifi24GHz_C1_UDPErrorRateTx_Packets_num = new ExpInt();
        public ExpDouble Inspection_Wifi24GHz_C1_UDPErrorRateTx_Thresh_Min = new ExpDouble();
        public ExpDouble Inspection_Wifi24GHz_C1_UDPErrorRateTx_Thresh_Max = new ExpDouble();
        public ExpDouble Inspection_Wifi24GHz_C1_RSSITx_Thresh_Min = new ExpDouble();
        public ExpDouble Inspection_Wifi24GHz_C1_RSSITx_Thresh_Max = new ExpDouble();
        public ExpInt Inspection_Wifi24GHz_C1_RSSITx_InspectRetry_num = new ExpInt();

        /// <summary>
        /// The C2 group mirrors the C1 layout, so adding a field to one group without the others
        /// breaks the symmetry between channels.
        /// </summary>
        public ExpInt Inspection_Wifi24GHz_C2_UDPErrorRateRx_Packets_num = new ExpInt();
        public ExpDouble Inspection_Wifi24GHz_C2_UDPErrorRateRx_Thresh_Min = new ExpDouble();
        public ExpDouble Inspection_Wifi24GHz_C2_UDPErrorRateRx_Thresh_Max = new ExpDouble();
        public ExpDouble Inspection_Wifi24GHz_C2_RSSIRx_Thresh_Min = new ExpDouble();
        public ExpDouble Inspection_Wifi24GHz_C2_RSSIRx_Thresh_Max = new ExpDouble();
        public ExpInt Inspection_Wifi24GHz_C2_UDPErrorRateTx_Packets_num = new ExpInt();
        public ExpDouble Inspection_Wifi24GHz_C2_UDPErrorRateTx_Thresh_Min = new ExpDouble();
        public ExpDouble Inspection_Wifi24GHz_C2_UDPErrorRateTx_Thresh_Max = new ExpDouble();
        public ExpDouble Inspection_Wifi24GHz_C2_RSSITx_Thresh_Min = new ExpDouble();
        public ExpDouble Inspection_Wifi24GHz_C2_RSSITx_Thresh_Max = new ExpDouble();
        public ExpInt Inspection_Wifi24GHz_C2_RSSITx_InspectRetry_num = new ExpInt();

        /// <summary>
        /// The C3 group is the last of the three mirrored channel groups.
        /// </summary>
        public ExpInt Inspection_Wifi24GHz_C3_UDPErrorRateRx_Packets_num = new ExpInt();
        public ExpDouble Inspection_Wifi24GHz_C3_UDPErrorRateRx_Thresh_Min = new ExpDouble();
        public ExpDouble Inspection_Wifi24GHz_C3_UDPErrorRateRx_Thresh_Max = new ExpDouble();
        public ExpDouble Inspection_Wifi24GHz_C3_RSSIRx_Thresh_Min = new ExpDouble();
        public ExpDouble Inspection_Wifi24GHz_C3_RSSIRx_Thresh_Max = new ExpDouble();
        public ExpInt Inspection_Wifi24GHz_C3_UDPErrorRateTx_Packets_num = new ExpInt();
        public ExpDouble Inspection_Wifi24GHz_C3_UDPErrorRateTx_Thresh_Min = new ExpDouble();
        public ExpDouble Inspection_Wifi24GHz_C3_UDPErrorRateTx_Thresh_Max = new ExpDouble();
        public ExpDouble Inspection_Wifi24GHz_C3_RSSITx_Thresh_Min = new ExpDouble();
        public ExpDouble Inspection_Wifi24GHz_C3_RSSITx_Thresh_Max = new ExpDouble();
        public ExpInt Inspection_Wifi24GHz_C3_RSSITx_InspectRetry_num = new ExpInt();

        /// <summary>
        /// The RFU receive check has its own retry count and Min/Max range plus a flag. It has no
        /// transmit fields, unlike the channel groups.
        /// </summary>
        public ExpInt Inspection_RFU_RSSIRx_InspectRetry_num = new ExpInt();
        public ExpDouble Inspection_RFU_RSSIRx_Thresh_Min = new ExpDouble();
        public ExpDouble Inspection_RFU_RSSIRx_Thresh_Max = new ExpDouble();
        public ExpBool Inspection_RFU_RSSIRx_Usedefaultrateinsteadof2MBps = new ExpBool();

        //役割: 動作確認部共通
        public ExpDouble CheckModeThreshold_Wifi24GHxRSSIRxCH1_Plus = new ExpDouble();
        /// <summary>
        /// Each CheckModeThreshold entry comes as a _Plus and _Minus pair, one pair per measured
        /// quantity and direction.
        /// </summary>
        public ExpDouble CheckModeThreshold_Wifi24GHxRSSIRxCH1_Minus = new ExpDouble();
        public ExpDouble CheckModeThreshold_Wifi24GHxRSSITxCH1_Plus = new ExpDouble();
        public ExpDouble CheckModeThreshold_Wifi24GHxRSSITxCH1_Minus = new ExpDouble();
        public ExpDouble CheckModeThreshold_Wifi24GHxRSSIRxCH2_Plus = new ExpDouble();
        public ExpDouble CheckModeThreshold_Wifi24GHxRSSIRxCH2_Minus = new ExpDouble();
        public ExpDouble CheckModeThreshold_Wifi24GHxRSSITxCH2_Plus = new ExpDouble();
        public ExpDouble CheckModeThreshold_Wifi24GHxRSSITxCH2_Minus = new ExpDouble();
        public ExpDouble CheckModeThreshold_Wifi24GHxRSSIRxCH3_Plus = new ExpDouble();
        public ExpDouble CheckModeThreshold_Wifi24GHxRSSIRxCH3_Minus = new ExpDouble();
        public ExpDouble CheckModeThreshold_Wifi24GHxRSSITxCH3_Plus = new ExpDouble();
        public ExpDouble CheckModeThreshold_Wifi24GHxRSSITxCH3_Minus = new ExpDouble();
        public ExpDouble CheckModeThreshold_WifiRFURSSIRx_Plus = new ExpDouble();
        public ExpDouble CheckModeThreshold_WifiRFURSSIRx_Minus = new ExpDouble();
        
        /// <summary>
        /// The microphone sensitivity and speaker output check-mode values follow the same
        /// Plus/Minus pairing as the Wi-Fi RSSI entries.
        /// </summary>
        public ExpDouble CheckModeThreshold_CheckMicSensitivity16kHz_Plus = new ExpDouble();
        public ExpDouble CheckModeThreshold_CheckMicSensitivity16kHz_Minus = new ExpDouble();
        public ExpDouble CheckModeThreshold_CheckMicSensitivity32kHz_Plus = new ExpDouble();
        public ExpDouble CheckModeThreshold_CheckMicSensitivity32kHz_Minus = new ExpDouble();
        public ExpDouble CheckModeThreshold_CheckSpeakerOut1st_Plus = new ExpDouble();
        public ExpDouble CheckModeThreshold_CheckSpeakerOut1st_Minus = new ExpDouble();
        public ExpDouble CheckModeThreshold_CheckSpeakerOut2nd_Plus = new ExpDouble();
        public ExpDouble CheckModeThreshold_CheckSpeakerOut2nd_Minus = new ExpDouble();

        /// <summary>
        /// Values used when checking the connection to the device under test: a version threshold
        /// string and the initial microphone sampling type, rate and amp gain.
        /// </summary>
        public ExpString Inspection_Result_CheckDUTConnection_TESTER_GetVersionThresh = new ExpString();
        public ExpInt Inspection_Result_CheckDUTConnection_AUDIOInitMicSamplingType = new ExpInt();
        public ExpInt Inspection_Result_CheckDUTConnection_AUDIOInitMicSamplingRate = new ExpInt();
        public ExpDouble Inspection_Result_CheckDUTConnection_AUDIOInitMicAmpGain = new ExpDouble();

        /// <summary>
        /// Microphone stability timing: a Min/Max pair for the stable time and a separate maximum
        /// threshold.
        /// </summary>
        public ExpInt Inspection_Sound_CheckMicStability_AUDIO_CheckMicStableTimeMin = new ExpInt();
        public ExpInt Inspection_Sound_CheckMicStability_AUDIO_CheckMicStableTimeMax = new ExpInt();
        public ExpInt Inspection_Sound_CheckMicStability_StabletimeThreshMax = new ExpInt();

        /// <summary>
        /// Microphone calibration: a starting PGA gain in dB, an amplitude target with a margin, a
        /// first threshold, a retry limit, PGA gain bounds in dB, and counts for amplitude plots
        /// and measurements.
        /// </summary>
        public ExpDouble Inspection_Sound_CheckMicCalibration_InitialPGAGain_db = new ExpDouble();
        public ExpInt Inspection_Sound_CheckMicCalibration_AmpTarget = new ExpInt();
        public ExpInt Inspection_Sound_CheckMicCalibration_AmpMargin = new ExpInt();
        public ExpInt Inspection_Sound_CheckMicCalibration_AmpFirstThresh = new ExpInt();
        public ExpInt Inspection_Sound_CheckMicCalibration_CalibRetryMax_num = new ExpInt();
        public ExpDouble Inspection_Sound_CheckMicCalibration_PGAGainMax_db = new ExpDouble();
        public ExpDouble Inspection_Sound_CheckMicCalibration_PGAGainMin_db = new ExpDouble();
        public ExpInt Inspection_Sound_CheckMicCalibration_AUDIO_GetMicAmplitudePlotNum_num = new ExpInt();
        public ExpInt Inspection_Sound_CheckMicCalibration_AUDIO_GetMicAmplitudeMeasurementNum_num = new ExpInt();

        /// <summary>
        /// For 16 kHz, steps 1 and 2 each have Max, Min and DiffMax averages. For 32 kHz, only
        /// DiffMax is given for each step.
        /// </summary>
        public ExpInt Inspection_Sound_CheckMicSensitivity_16KHz_Step1SamplingAmpDataAverageMax = new ExpInt();
        public ExpInt Inspection_Sound_CheckMicSensitivity_16KHz_Step1SamplingAmpDataAverageMin = new ExpInt();
        public ExpInt Inspection_Sound_CheckMicSensitivity_16KHz_Step1SamplingAmpDataAverageDiffMax = new ExpInt();
        public ExpInt Inspection_Sound_CheckMicSensitivity_32KHz_Step1SamplingAmpDataAverageDiffMax = new ExpInt();
        public ExpInt Inspection_Sound_CheckMicSensitivity_16KHz_Step2SamplingAmpDataAverageMax = new ExpInt();
        public ExpInt Inspection_Sound_CheckMicSensitivity_16KHz_Step2SamplingAmpDataAverageMin = new ExpInt();
        public ExpInt Inspection_Sound_CheckMicSensitivity_16KHz_Step2SamplingAmpDataAverageDiffMax = new ExpInt();
        public ExpInt Inspection_Sound_CheckMicSensitivity_32KHz_Step2SamplingAmpDataAverageDiffMax = new ExpInt();
        public ExpInt Inspection_Sound_CheckMicSensitivity_AUDIO_GetMicAmplitudePlotNum_num = new ExpInt();
        public ExpInt Inspection_Sound_CheckMicSensitivity_AUDIO_GetMicAmplitudeMeasurementNum_num = new ExpInt();

        /// <summary>
        /// Each field gets its own CheckSpeakerOutStruct at construction, so the two speaker
        /// parameter sets start with no shared objects.
        /// </summary>
        public CheckSpeakerOutStruct Inspection_Sound_CheckSpeakerOut_Param1 = new CheckSpeakerOutStruct();
        public CheckSpeakerOutStruct Inspection_Sound_CheckSpeakerOut_Param2 = new CheckSpeakerOutStruct();

        /// <summary>
        /// Channel and rate indices for the connection step of each of the three Wi-Fi channel
        /// groups.
        /// </summary>
        public ExpInt Inspection_Wifi24GHz_C1_Wifi24GHzConnect_ChannelIndex = new ExpInt();
        public ExpInt Inspection_Wifi24GHz_C2_Wifi24GHzConnect_ChannelIndex = new ExpInt();
        public ExpInt Inspection_Wifi24GHz_C3_Wifi24GHzConnect_ChannelIndex = new ExpInt();
        public ExpInt Inspection_Wifi24GHz_C1_Wifi24GHzConnect_RateIndex = new ExpInt();
        public ExpInt Inspection_Wifi24GHz_C2_Wifi24GHzConnect_RateIndex = new ExpInt();
        public ExpInt Inspection_Wifi24GHz_C3_Wifi24GHzConnect_RateIndex = new ExpInt();

        /// <summary>
        /// Field initializers have already run before this body, so only the array elements are
        /// left to create here.
        /// </summary>
        public SettingParameterCR_WA()
        {
            // The loop is bounded by Length rather than a literal 4, so changing the array size in
            // the field initializer keeps this fill in step.
            for (int i = 0; i < firmware.Length; i++)
            {
                firmware[i] = new FirmwareType();
            }

            // Fills the ModuleId slots the same way, for the same reason.
            for (int i = 0; i < ModuleId.Length; i++)
            {
                ModuleId[i] = new ExpString();
            }
        }

        #region 構造体
        /// <summary>
        /// Three rate-keyed integer values, each created at declaration.
        /// </summary>
        public class UDPErrorRate
        {
            public ExpInt Rate6M = new ExpInt();
            public ExpInt Rate11M = new ExpInt();
            public ExpInt Rate54M = new ExpInt();
        }

        /// <summary>
        /// One speaker output inspection set: left and right volume, a wait before inspecting, FFT
        /// data split and target settings, and for each of two steps a reference dB with a
        /// permitted range.
        /// </summary>
        public class CheckSpeakerOutStruct
        {
            /// <summary>
            /// These are auto-properties with public setters rather than fields, so callers can
            /// replace or clear a value. Only the constructor guarantees the initial instances.
            /// </summary>
            public ExpDouble AUDIO_SetSoundVolume_left { get; set; }
            public ExpDouble AUDIO_SetSoundVolume_right { get; set; }
            public ExpInt PreInspectWaitTime_msec { get; set; }
            public ExpInt FFTDataSeprate_msec { get; set; }
            public ExpInt FFTDataSeprate_num { get; set; }
            public ExpDouble FFTTargetHz_Hz { get; set; }
            public ExpInt FFTTargetSamplingNum_num { get; set; }
            public ExpDouble Step1InspectReferenceDb_db { get; set; }
            public ExpDouble Step1InspectThreshPermissibleRangeDb_db { get; set; }
            public ExpDouble Step2InspectReferenceDb_db { get; set; }
            public ExpDouble Step2InspectThreshPermissibleRangeDb_db { get; set; }

            /// <summary>
            /// Assigns every property a new instance, so a freshly built set has no null members.
            /// </summary>
            public CheckSpeakerOutStruct()
            {
                AUDIO_SetSoundVolume_left = new ExpDouble();
                AUDIO_SetSoundVolume_right = new ExpDouble();
                PreInspectWaitTime_msec = new ExpInt();
                FFTDataSeprate_msec = new ExpInt();
                FFTDataSeprate_num = new ExpInt();
                FFTTargetHz_Hz = new ExpDouble();
                FFTTargetSamplingNum_num = new ExpInt();
                Step1InspectReferenceDb_db = new ExpDouble();
                Step1InspectThreshPermissibleRangeDb_db = new ExpDouble();
                Step2InspectReferenceDb_db = new ExpDouble();
                Step2InspectThreshPermissibleRangeDb_db = new ExpDouble();
            }
        }
        #endregion
    }
}
