/*
 * Holds the settings and per-run inspection state that the camera and interface checks share. That
 * state covers timing, retry and enable values loaded from the application config, reference image
 * paths and a threshold taken from the parameter store, and strings read back from the unit. It
 * also holds the native OpenCV image handles and the measurement results for each image slot.
 * readAppConfigSetting fills the config-backed fields and reports whether parsing succeeded, and
 * readParameterSetting copies the paths and threshold from Program.clsMng.parameter. Image handles
 * stay allocated until deleteAllImages releases every non-zero one across the four pointer arrays.
 */
using System;
using System.Collections.Generic;
using ZenneLin;
using System.Configuration;

namespace CR_CAM_IF
{
    public class clsPropertyInspection
    {
        /// <summary>
        /// The string backing fields start as empty strings, so their properties return "" rather
        /// than null until a caller assigns something.
        /// </summary>
        private string strSerialNo = "";
        private string strMacAddress = "";

        private string strServiceModeFWVersion = "";
        private string strReadServicemodeVersion = "";
        private string strUicVersion = "";
        private string strProductFwVersion = "";
        private string strReadProductFwVersion = "";

        private string strProductFwRegion = "";
        private string strReadRegion = "";

        private string strReadLanguage = "";
        private string strGetResourceLanguageInfo = "";

        private string strReadLangdata = "";
        private string strGetTvRemoteData = "";
        private string strReadTvRemoteData = "";

        /// <summary>
        /// Each command group has a loop wait, a callback timeout, a wait-from-controller value and
        /// a retry limit. readAppConfigSetting reads all four as base-10 integers from config keys
        /// spelled exactly like these field names.
        /// </summary>
        public int CommandLoopWait_CAM_SendPicture;
        public int CallBackTimeoutFor_CAM_SendPicture;
        public int WaitReceivedFromCtr_CAM_SendPicture;
        public int CommandRetryLimit_CAM_SendPicture;
        /// <summary>
        /// Becomes true only when its config value parses to exactly 1, the same rule as every
        /// boolean loaded from the config.
        /// </summary>
        public bool OutputF2USBLog_GetTestImage;

        public int CommandLoopWait_CAM_Capture;
        public int CallBackTimeoutFor_CAM_Capture;
        public int WaitReceivedFromCtr_CAM_Capture;
        public int CommandRetryLimit_CAM_Capture;

        public int CommandLoopWait_IF_SoundVolumeMax;
        public int CallBackTimeoutFor_IF_SoundVolumeMax;
        public int WaitReceivedFromCtr_IF_SoundVolumeMax;
        public int CommandRetryLimit_IF_SoundVolumeMax;

        public int CommandLoopWait_IF_WaitJackInsert;
        public int CallBackTimeoutFor_IF_WaitJackInsert;
        public int WaitReceivedFromCtr_IF_WaitJackInsert;
        public int CommandRetryLimit_IF_WaitJackInsert;

        public int CommandLoopWait_IF_FangTest;
        public int CallBackTimeoutFor_IF_FangTest;
        public int WaitReceivedFromCtr_IF_FangTest;
        public int CommandRetryLimit_IF_FangTest;

        /// <summary>
        /// Set by readAppConfigSetting from the IsImageSaveInCabinet key: "1" gives true, while
        /// "0", "2" or a missing key give false.
        /// </summary>
        public bool IsImageSaveInCabinet;

        /// <summary>
        /// Shared F2USB timing values, read from upper-case keys with the same names. They sit
        /// apart from the per-command groups above.
        /// </summary>
        public int COMMAND_LOOP_WAIT;
        public int CALLBACK_TIME_OUT;
        public int CALLBACK_TIME_OUT_FIFO;
        public int COMMAND_WAIT;
        public int WAIT_RECEIVED_FROM_CTR;

        /// <summary>
        /// IR communication settings, loaded as plain integers with no range check, so a zero or
        /// negative value is stored as given.
        /// </summary>
        public int IRNOP_CommandIntervalTime;
        public int IRNOP_CommandRetryLimit;
        public int IRNOP_DefaultReceivedResponseWaitingMsec;
        public int IRNOP_BaudRate;

        /// <summary>
        /// Backing store for CommandRetryLimit, a general limit kept apart from the per-command
        /// retry limits above.
        /// </summary>
        private int iCommandRetryLimit;

        /// <summary>
        /// The address is parsed from hexadecimal config text and the size from decimal text, so
        /// the two keys are written in different number bases.
        /// </summary>
        private int iEEPROM_ADDRESS;
        private int iEEPROM_SIZE;

        /// <summary>
        /// Five switches for the IR sub-tests, each enabled only when its config key holds 1.
        /// </summary>
        public bool IsExecute_InspectionInterFaceCheckIR_IF_IrAccessTest;
        public bool IsExecute_InspectionInterFaceCheckIR_IF_IrCommunication;
        public bool IsExecute_InspectionInterFaceCheckIR_IF_IrTx_RxTest;
        public bool IsExecute_InspectionInterFaceCheckIR_IF_IrRxdReceiveTest;
        public bool IsExecute_InspectionInterFaceCheckIR_IF_IrPowerDownTest;

        // 2013/05/20 ADD BEGIN -->
        private WeldaRa.NtdDefine.ScanningBarcodeType eScanningBarcodeType;
        // 2013/05/20 ADD END <--
        public int targetIdOfCTRPlatform;

        public bool isCheckMode = false;

        public bool isNotFoundCR_CAM_IF_RegistryFile = false;

        /// <summary>
        /// Filled from a string comparison rather than an integer parse; see readAppConfigSetting.
        /// </summary>
        private bool booOperationMode;
        private bool booRejectAbnormalMacAddressMode;

        public string testerVersion = "";

        /// <summary>
        /// Kept as the raw text returned by the parameter store; nothing here parses or validates
        /// it.
        /// </summary>
        public string Inspection_Result_CheckDUTConnection_TESTER_GetVersionThresh;

        private string strTestMode = "";

        public string EMSSerialNo = "";

        public string referenceRegistryFilePath = "";

        /// <summary>
        /// Six reference image paths, one chart and one white image for each of the IN, OL and OR
        /// cameras, copied by readParameterSetting.
        /// </summary>
        public string Inspection_Camera_IN_GetTestImage_CHART_Path = "";
        public string Inspection_Camera_IN_GetTestImage_WHITE_Path = "";
        public string Inspection_Camera_OL_GetTestImage_CHART_Path = "";
        public string Inspection_Camera_OL_GetTestImage_WHITE_Path = "";
        public string Inspection_Camera_OR_GetTestImage_CHART_Path = "";
        public string Inspection_Camera_OR_GetTestImage_WHITE_Path = "";

        /// <summary>
        /// The array sizes use Define.IMAGE_INDEX_COUNT with a six-entry initializer, which
        /// compiles only because that constant equals 6. Every slot starts as IntPtr.Zero, which
        /// deleteAllImages treats as empty.
        /// </summary>
        public IntPtr[] iplImagePtrSrc = new IntPtr[Define.IMAGE_INDEX_COUNT]{IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero};
        /// <summary>
        /// Same per-slot layout as iplImagePtrSrc, so one index addresses the matching source and
        /// destination image.
        /// </summary>
        public IntPtr[] iplImagePtrDest = new IntPtr[Define.IMAGE_INDEX_COUNT] { IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero };
        /// <summary>
        /// Per-slot handles for the resolution check; deleteAllImages frees these in the same way.
        /// </summary>
        public IntPtr[] iplImagePtrCheckResolutionResult = new IntPtr[Define.IMAGE_INDEX_COUNT] { IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero };
        /// <summary>
        /// Has four slots fixed apart from IMAGE_INDEX_COUNT, so it cannot be indexed with the
        /// image-slot indexes beyond 3. deleteAllImages walks it by its own Length.
        /// </summary>
        public IntPtr[] iplImagePtrTemp = new IntPtr[4] { IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero };  //check_accuracy_light用

        /// <summary>
        /// Holds one path per image slot, each starting as an empty string.
        /// </summary>
        public string[] savedInspection_Camera_GetTestImage_Path = new string[Define.IMAGE_INDEX_COUNT] { "", "", "", "", "", "" };

        // 2013-11-12 Add start ->
        public MioOpenCVWrapper.PatternsMatchingResult[,] matchingResults = new MioOpenCVWrapper.PatternsMatchingResult[4, Define.IMAGE_INDEX_COUNT];
        /// <summary>
        /// One entry per image slot, indexed the same way as the image pointer arrays.
        /// </summary>
        public MioOpenCVWrapper.CvPoint[] intersection = new MioOpenCVWrapper.CvPoint[Define.IMAGE_INDEX_COUNT];
        /// <summary>
        /// diffX and diffY share matchingResults' shape of 4 rows by IMAGE_INDEX_COUNT columns, so
        /// one index pair addresses a match and its offsets. diffTheta has only two rows per slot,
        /// so its first index stops at 1.
        /// </summary>
        public int[,] diffX = new int[4, Define.IMAGE_INDEX_COUNT];
        public int[,] diffY = new int[4, Define.IMAGE_INDEX_COUNT];
        public float[,] diffTheta = new float[2, Define.IMAGE_INDEX_COUNT];
        /// <summary>
        /// Per-slot float results; like every numeric array here they start at 0 and nothing in
        /// this class resets them.
        /// </summary>
        public float[] diffThetaAve = new float[Define.IMAGE_INDEX_COUNT];
        public float[] diffIntersectionX = new float[Define.IMAGE_INDEX_COUNT];
        public float[] diffIntersectionY = new float[Define.IMAGE_INDEX_COUNT];
        public float[] diffScale = new float[Define.IMAGE_INDEX_COUNT];
        // 2013-11-12 Add end <-
        
        // 2013-11-13 Add start ->
        public double[] whiteAreaPercentTopLeft = new double[Define.IMAGE_INDEX_COUNT];
        /// <summary>
        /// The seven white-area arrays, of which the top-left one is declared just above, each hold
        /// one double per image slot and start at 0.0.
        /// </summary>
        public double[] whiteAreaPercentTopCenter = new double[Define.IMAGE_INDEX_COUNT];
        public double[] whiteAreaPercentTopRight = new double[Define.IMAGE_INDEX_COUNT];
        public double[] whiteAreaPercentBottomLeft = new double[Define.IMAGE_INDEX_COUNT];
        public double[] whiteAreaPercentBottomCenter = new double[Define.IMAGE_INDEX_COUNT];
        public double[] whiteAreaPercentBottomRight = new double[Define.IMAGE_INDEX_COUNT];
        public double[] whiteAreaPercentCenter = new double[Define.IMAGE_INDEX_COUNT];

        /// <summary>
        /// One value per image slot for each color channel, starting at 0.
        /// </summary>
        public float[] diff_hue_ave_red = new float[Define.IMAGE_INDEX_COUNT];
        public float[] diff_hue_ave_green = new float[Define.IMAGE_INDEX_COUNT];
        public float[] diff_hue_ave_blue = new float[Define.IMAGE_INDEX_COUNT];
        
        /// <summary>
        /// The array exists, but each element is null until a list is created for that slot, so
        /// callers must allocate before adding results.
        /// </summary>
        public List<MioOpenCVWrapper.FindStainResult>[] stainsResult = new List<MioOpenCVWrapper.FindStainResult>[Define.IMAGE_INDEX_COUNT];
        // 2013-11-13 Add end <-

        // 2013-11-14 add start ->
        public List<string>[] ngDescriptions_CheckOpticalAxisGaps = new List<string>[Define.IMAGE_INDEX_COUNT];
        /// <summary>
        /// Like stainsResult, each slot's list starts as null. A caller must create it before
        /// adding a description, or the Add call throws NullReferenceException.
        /// </summary>
        public List<string>[] ngDescriptions_CheckResolution = new List<string>[Define.IMAGE_INDEX_COUNT];
        public List<string>[] ngDescriptions_CheckColor = new List<string>[Define.IMAGE_INDEX_COUNT];
        public List<string>[] ngDescriptions_CheckStain = new List<string>[Define.IMAGE_INDEX_COUNT];
        // 2013-11-14 add end <-

        /// <summary>
        /// The white-image slots of the three cameras, which the stain check runs on.
        /// </summary>
        public static class TARGET_INDEX
        {
            /// <summary>
            /// These are const uint, so the Define values must be compile-time constants that fit
            /// an unsigned int.
            /// </summary>
            public const uint IN = Define.IMAGE_INDEX_WHITE_IN;
            public const uint OL = Define.IMAGE_INDEX_WHITE_OL;
            public const uint OR = Define.IMAGE_INDEX_WHITE_OR;
        }

        /// <summary>
        /// Does nothing, so every int stays 0, every bool false and each string its initializer
        /// until readAppConfigSetting and readParameterSetting run.
        /// </summary>
        public clsPropertyInspection()
        {
        }

        /// <summary>
        /// Plain pass-through to iCommandRetryLimit with no bounds check; readAppConfigSetting
        /// assigns it first.
        /// </summary>
        public int CommandRetryLimit
        {
            set
            {
                iCommandRetryLimit = value;
            }
            get
            {
                return iCommandRetryLimit;
            }
        }

        /// <summary>
        /// Holds the already-converted number, so it never sees the hexadecimal text itself.
        /// </summary>
        public int EEPROM_ADDRESS
        {
            set
            {
                iEEPROM_ADDRESS = value;
            }
            get
            {
                return iEEPROM_ADDRESS;
            }
        }

        public int EEPROM_SIZE
        {
            set
            {
                iEEPROM_SIZE = value;
            }
            get
            {
                return iEEPROM_SIZE;
            }
        }


        /// <summary>
        /// Stores whatever readAppConfigSetting or a caller assigns, with no side effects.
        /// </summary>
        public bool OperationMode
        {
            set
            {
                booOperationMode = value;
            }
            get
            {
                return booOperationMode;
            }
        }


        /// <summary>
        /// Set from the config, where only an integer value of 1 enables it.
        /// </summary>
        public bool RejectAbnormalMacAddressMode
        {
            set
            {
                booRejectAbnormalMacAddressMode = value;
            }
            get
            {
                return booRejectAbnormalMacAddressMode;
            }
        }

        /// <summary>
        /// Like the other string properties below, this one stores and returns the value unchanged.
        /// Assigning null replaces the empty-string default with null.
        /// </summary>
        public string SerialNo
        {
            set
            {
                strSerialNo = value;
            }
            get
            {
                return strSerialNo;
            }
        }

        public string MacAddress
        {
            set
            {
                strMacAddress = value;
            }
            get
            {
                return strMacAddress;
            }
        }

        /// <summary>
        /// Simple pass-through; no comparison with ReadServicemodeVersion happens in this class.
        /// </summary>
        public string ServiceModeFWVersion
        {
            set
            {
                strServiceModeFWVersion = value;
            }
            get
            {
                return strServiceModeFWVersion;
            }
        }

        public string ReadServicemodeVersion
        {
            set
            {
                strReadServicemodeVersion = value;
            }
            get
            {
                return strReadServicemodeVersion;
            }
        }
        
        public string UicVersion
        {
            set
            {
                strUicVersion = value;
            }
            get
            {
                return strUicVersion;
            }
        }
        
        /// <summary>
        /// Another pass-through string. Any consistency between the expected and read-back values
        /// is decided by callers, not here.
        /// </summary>
        public string ProductFwVersion
        {
            set
            {
                strProductFwVersion = value;
            }
            get
            {
                return strProductFwVersion;
            }
        }
        
        public string ReadProductFwVersion
        {
            set
            {
                strReadProductFwVersion = value;
            }
            get
            {
                return strReadProductFwVersion;
            }
        }

        /// <summary>
        /// Pass-through string with no format or length rule enforced.
        /// </summary>
        public string ProductFwRegion
        {
            set
            {
                strProductFwRegion = value;
            }
            get
            {
                return strProductFwRegion;
            }
        }

        public string ReadRegion
        {
            set
            {
                strReadRegion = value;
            }
            get
            {
                return strReadRegion;
            }
        }

        public string ReadLanguage
        {
            set
            {
                strReadLanguage = value;
            }
            get
            {
                return strReadLanguage;
            }
        }

        /// <summary>
        /// Stores the given text unchanged; callers decide how it is interpreted.
        /// </summary>
        public string GetResourceLanguageInfo
        {
            set
            {
                strGetResourceLanguageInfo = value;
            }
            get
            {
                return strGetResourceLanguageInfo;
            }
        }

        public string ReadLangdata
        {
            set
            {
                strReadLangdata = value;
            }
            get
            {
                return strReadLangdata;
            }
        }

        public string GetTvRemoteData
        {
            set
            {
                strGetTvRemoteData = value;
            }
            get
            {
                return strGetTvRemoteData;
            }
        }

        /// <summary>
        /// Last of the plain string wrappers; it behaves like SerialNo.
        /// </summary>
        public string ReadTvRemoteData
        {
            set
            {
                strReadTvRemoteData = value;
            }
            get
            {
                return strReadTvRemoteData;
            }
        }
        // 2013/05/20 ADD BEGIN -->
        public WeldaRa.NtdDefine.ScanningBarcodeType ScanningBarcodeType
        {
            // The backing enum field starts at the enum's zero value until this setter runs.
            set
            {
                eScanningBarcodeType = value;
            }
            get
            {
                return eScanningBarcodeType;
            }
        }
        // 2013/05/20 ADD END <--

        // Dump用
        public string TestMode
        {
            // Plain pass-through for the test mode text; it starts as "".
            set
            {
                strTestMode = value;
            }
            get
            {
                return strTestMode;
            }
        }

        /// <summary>
        /// Loads every config-backed setting in a fixed order and returns true when all parse. A
        /// missing key reads as null, which Convert.ToInt32 turns into 0, so absent settings
        /// silently become 0 or false. Text that is not a number raises FormatException, which is
        /// logged and makes the method return false. Only FormatException is caught, so an
        /// OverflowException from an out-of-range number reaches the caller. Fields assigned before
        /// a failing key keep their new values.
        /// </summary>
        public bool readAppConfigSetting()
        {
            try
            {
                // Assigned first, so a bad value here stops the method before any other field
                // changes.
                CommandRetryLimit = Convert.ToInt32(ConfigurationSettings.AppSettings["CommandRetryLimit"]);

                // Parsed with base 16: "100" gives 256 and "0x100" also gives 256, because this
                // overload accepts an optional 0x prefix. A non-hex digit such as "G1" throws
                // FormatException.
                EEPROM_ADDRESS = Convert.ToInt32(ConfigurationSettings.AppSettings["EEPROM_ADDRESS"], 16);
                EEPROM_SIZE = Convert.ToInt32(ConfigurationSettings.AppSettings["EEPROM_SIZE"]);

                // Compared as raw text, with no integer parse. Only an exact match with the
                // literal gives false; any other text, different spacing, or a missing key (null)
                // gives true.
                OperationMode = (ConfigurationSettings.AppSettings["OperationMode"] == "0xDC11=56337" ? false : true);
                // Worked example: "1" gives true; "0", "2" or a missing key give false; "yes"
                // throws FormatException and ends the load with false.
                RejectAbnormalMacAddressMode = (Convert.ToInt32(ConfigurationSettings.AppSettings["RejectAbnormalMacAddressMode"]) == 1 ? true : false);

                //CameraAutoFocus
                CommandLoopWait_CAM_SendPicture = Convert.ToInt32(ConfigurationSettings.AppSettings["CommandLoopWait_CAM_SendPicture"]);
                // The camera send-picture group is read in the same order as its fields are
                // declared; only the key name changes from line to line.
                CallBackTimeoutFor_CAM_SendPicture = Convert.ToInt32(ConfigurationSettings.AppSettings["CallBackTimeoutFor_CAM_SendPicture"]);
                WaitReceivedFromCtr_CAM_SendPicture = Convert.ToInt32(ConfigurationSettings.AppSettings["WaitReceivedFromCtr_CAM_SendPicture"]);
                CommandRetryLimit_CAM_SendPicture = Convert.ToInt32(ConfigurationSettings.AppSettings["CommandRetryLimit_CAM_SendPicture"]);
                OutputF2USBLog_GetTestImage = (Convert.ToInt32(ConfigurationSettings.AppSettings["OutputF2USBLog_GetTestImage"]) == 1 ? true : false);

                CommandLoopWait_CAM_Capture = Convert.ToInt32(ConfigurationSettings.AppSettings["CommandLoopWait_CAM_Capture"]);
                // Capture timing follows the same decimal parse; a missing key leaves the value at
                // 0.
                CallBackTimeoutFor_CAM_Capture = Convert.ToInt32(ConfigurationSettings.AppSettings["CallBackTimeoutFor_CAM_Capture"]);
                WaitReceivedFromCtr_CAM_Capture = Convert.ToInt32(ConfigurationSettings.AppSettings["WaitReceivedFromCtr_CAM_Capture"]);
                CommandRetryLimit_CAM_Capture = Convert.ToInt32(ConfigurationSettings.AppSettings["CommandRetryLimit_CAM_Capture"]);
                IsImageSaveInCabinet = (Convert.ToInt32(ConfigurationSettings.AppSettings["IsImageSaveInCabinet"]) == 1 ? true : false);

                //FANG TEST システム設定
                CommandLoopWait_IF_SoundVolumeMax = Convert.ToInt32(ConfigurationSettings.AppSettings["CommandLoopWait_IF_SoundVolumeMax"]);
                // The sound-volume, jack-insert and test groups that follow all use the same
                // four-value pattern.
                CallBackTimeoutFor_IF_SoundVolumeMax = Convert.ToInt32(ConfigurationSettings.AppSettings["CallBackTimeoutFor_IF_SoundVolumeMax"]);
                WaitReceivedFromCtr_IF_SoundVolumeMax = Convert.ToInt32(ConfigurationSettings.AppSettings["WaitReceivedFromCtr_IF_SoundVolumeMax"]);
                CommandRetryLimit_IF_SoundVolumeMax = Convert.ToInt32(ConfigurationSettings.AppSettings["CommandRetryLimit_IF_SoundVolumeMax"]);

                CommandLoopWait_IF_WaitJackInsert = Convert.ToInt32(ConfigurationSettings.AppSettings["CommandLoopWait_IF_WaitJackInsert"]);
                CallBackTimeoutFor_IF_WaitJackInsert = Convert.ToInt32(ConfigurationSettings.AppSettings["CallBackTimeoutFor_IF_WaitJackInsert"]);
                WaitReceivedFromCtr_IF_WaitJackInsert = Convert.ToInt32(ConfigurationSettings.AppSettings["WaitReceivedFromCtr_IF_WaitJackInsert"]);
                CommandRetryLimit_IF_WaitJackInsert = Convert.ToInt32(ConfigurationSettings.AppSettings["CommandRetryLimit_IF_WaitJackInsert"]);

                CommandLoopWait_IF_FangTest = Convert.ToInt32(ConfigurationSettings.AppSettings["CommandLoopWait_IF_FangTest"]);
                CallBackTimeoutFor_IF_FangTest = Convert.ToInt32(ConfigurationSettings.AppSettings["CallBackTimeoutFor_IF_FangTest"]);
                WaitReceivedFromCtr_IF_FangTest = Convert.ToInt32(ConfigurationSettings.AppSettings["WaitReceivedFromCtr_IF_FangTest"]);
                CommandRetryLimit_IF_FangTest = Convert.ToInt32(ConfigurationSettings.AppSettings["CommandRetryLimit_IF_FangTest"]);

                //F2USB
                COMMAND_LOOP_WAIT = Convert.ToInt32(ConfigurationSettings.AppSettings["COMMAND_LOOP_WAIT"]);
                // The FIFO timeout is read separately from CALLBACK_TIME_OUT, so the two can
                // differ.
                CALLBACK_TIME_OUT = Convert.ToInt32(ConfigurationSettings.AppSettings["CALLBACK_TIME_OUT"]);
                CALLBACK_TIME_OUT_FIFO = Convert.ToInt32(ConfigurationSettings.AppSettings["CALLBACK_TIME_OUT_FIFO"]);
                COMMAND_WAIT = Convert.ToInt32(ConfigurationSettings.AppSettings["COMMAND_WAIT"]);
                WAIT_RECEIVED_FROM_CTR = Convert.ToInt32(ConfigurationSettings.AppSettings["WAIT_RECEIVED_FROM_CTR"]);

                //IRNOP
                IRNOP_CommandIntervalTime = Convert.ToInt32(ConfigurationSettings.AppSettings["IRNOP_CommandIntervalTime"]);
                // The retry count is stored as given; a value of 0 is not raised to any minimum.
                IRNOP_CommandRetryLimit = Convert.ToInt32(ConfigurationSettings.AppSettings["IRNOP_CommandRetryLimit"]);
                IRNOP_DefaultReceivedResponseWaitingMsec = Convert.ToInt32(ConfigurationSettings.AppSettings["IRNOP_DefaultReceivedResponseWaitingMsec"]);
                // The baud rate is taken as a plain integer; no check limits it to standard rates.
                IRNOP_BaudRate = Convert.ToInt32(ConfigurationSettings.AppSettings["IRNOP_BaudRate"]);


                //IRテスト
                IsExecute_InspectionInterFaceCheckIR_IF_IrAccessTest = (Convert.ToInt32(ConfigurationSettings.AppSettings["IsExecute_InspectionInterFaceCheckIR_IF_IrAccessTest"]) == 1 ? true : false);
                // Each IR switch compares the parsed integer with 1, so only "1" turns that
                // sub-test on.
                IsExecute_InspectionInterFaceCheckIR_IF_IrCommunication = (Convert.ToInt32(ConfigurationSettings.AppSettings["IsExecute_InspectionInterFaceCheckIR_IF_IrCommunication"]) == 1 ? true : false);
                IsExecute_InspectionInterFaceCheckIR_IF_IrTx_RxTest = (Convert.ToInt32(ConfigurationSettings.AppSettings["IsExecute_InspectionInterFaceCheckIR_IF_IrTx_RxTest"]) == 1 ? true : false);
                IsExecute_InspectionInterFaceCheckIR_IF_IrRxdReceiveTest = (Convert.ToInt32(ConfigurationSettings.AppSettings["IsExecute_InspectionInterFaceCheckIR_IF_IrRxdReceiveTest"]) == 1 ? true : false);
                IsExecute_InspectionInterFaceCheckIR_IF_IrPowerDownTest = (Convert.ToInt32(ConfigurationSettings.AppSettings["IsExecute_InspectionInterFaceCheckIR_IF_IrPowerDownTest"]) == 1 ? true : false);

            }
            catch (FormatException ex)
            {
                // Writes the method name and exception message to the shared logger before
                // signalling failure to the caller.
                Program.clsLogger.WriteWithDateTime("Error: ReadAppConfigSetting " + System.Environment.NewLine + ex.Message + System.Environment.NewLine);
                return false;
            }

            // Reached only when every assignment above completed without a FormatException.
            return true;
        }

        /// <summary>
        /// クラスメンバ変数にパラメータファイルから受け取ったデータを格納します。
        /// </summary>
        /// <param name="setting">パラメータファイルから受け取ったデータ</param>
        public void readParameterSetting(WeldaRa.SettingApplicationCR_CAM_IF setting)
        {
            // Reads each value through its get() call on Program.clsMng.parameter, so that
            // parameter store must be loaded before this runs. Strings are copied as returned,
            // with no trimming or existence check on the paths.
            this.Inspection_Result_CheckDUTConnection_TESTER_GetVersionThresh = Program.clsMng.parameter.Inspection_Result_CheckDUTConnection_TESTER_GetVersionThresh.get();
            this.Inspection_Camera_IN_GetTestImage_CHART_Path = Program.clsMng.parameter.Inspection_Camera_IN_GetTestImage_CHART_Path.get();
            this.Inspection_Camera_IN_GetTestImage_WHITE_Path = Program.clsMng.parameter.Inspection_Camera_IN_GetTestImage_WHITE_Path.get();
            this.Inspection_Camera_OL_GetTestImage_CHART_Path = Program.clsMng.parameter.Inspection_Camera_OL_GetTestImage_CHART_Path.get();
            this.Inspection_Camera_OL_GetTestImage_WHITE_Path = Program.clsMng.parameter.Inspection_Camera_OL_GetTestImage_WHITE_Path.get();
            this.Inspection_Camera_OR_GetTestImage_CHART_Path = Program.clsMng.parameter.Inspection_Camera_OR_GetTestImage_CHART_Path.get();
            this.Inspection_Camera_OR_GetTestImage_WHITE_Path = Program.clsMng.parameter.Inspection_Camera_OR_GetTestImage_WHITE_Path.get();
        }

        /// <summary>
        /// 画像データを全て削除します。
        /// </summary>
        public void deleteAllImages()
        {
            // Releases only non-zero handles, so slots that were never filled are skipped. Only
            // the four IntPtr arrays are touched here; the matching, color, stain and description
            // results keep their values.
            for (int i = 0 ; i < iplImagePtrSrc.Length; i++)
            {
                if (iplImagePtrSrc[i] != IntPtr.Zero)
                {
                    MioOpenCVWrapper.cvReleaseImage(ref iplImagePtrSrc[i]);
                }
            }

            for (int i = 0; i < iplImagePtrDest.Length; i++)
            {
                if (iplImagePtrDest[i] != IntPtr.Zero)
                {
                    MioOpenCVWrapper.cvReleaseImage(ref iplImagePtrDest[i]);
                }
            }

            for (int i = 0; i < iplImagePtrCheckResolutionResult.Length; i++)
            {
                if (iplImagePtrCheckResolutionResult[i] != IntPtr.Zero)
                {
                    MioOpenCVWrapper.cvReleaseImage(ref iplImagePtrCheckResolutionResult[i]);
                }
            }

            // The temporary array has four entries and is walked by its own Length, not by
            // IMAGE_INDEX_COUNT.
            for (int i = 0; i < iplImagePtrTemp.Length; i++)
            {
                if (iplImagePtrTemp[i] != IntPtr.Zero)
                {
                    MioOpenCVWrapper.cvReleaseImage(ref iplImagePtrTemp[i]);
                }
            }

           
        }
        
    }
}
