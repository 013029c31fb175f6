using System.Collections.Generic;

namespace WeldaRa
{
    /// <summary>
    /// Shared definitions of the inspection station: results, device commands and status codes,
    /// and the summary record.
    /// </summary>
    public class NtdDefine
    {
        /// <summary>
        /// Total result of one run. The INSPECTION_* and CHECK_INSPECTION_* names are the same
        /// values as OK/NG and ORNG/OrNG, so a finished run is coloured and counted by the main
        /// screen under either name.
        /// </summary>
        public enum TestResult
        {
            OK = 0,
            INSPECTION_OK = OK,
            NG = 1,
            INSPECTION_NG = NG,
            ERROR = 2,
            STOP = 3,
            ORNG = 4,
            CHECK_INSPECTION_OK = ORNG,
            OrNG = 5,
            CHECK_INSPECTION_NG = OrNG,
            INSPECTION_NOW = 6,
            BESTEFFORT = 7,
        }

        /// <summary>
        /// Commands to the DUT through the F2USB tester.
        /// </summary>
        public enum EnumFRCommand
        {
            TESTER_GetVersion,
            TESTER_Set_UnitLampOnNum,
            IF_Auth,
            IF_GetHNDSNo,
            IF_SetMode,
            IF_GetBatteryType,
            IF_GetVcellBoard,
            IF_GetBatteryRemain,
            IF_MicSamplingSilent,
            IF_MicSamplingSignal,
            IF_RemoteKeyTest,
            CTR_Get_MacAddress,
            CTR_Get_ModuleNo,
            CTR_Set_ModuleNo,
            CTR_Get_EMSSerialNo,
            CTR_GetPlatform,
            CTR_CommandTest,
            CTR_WriteInspectionLog_START,
            CTR_WriteInspectionLog,
            CTR_WriteInspectionLog_BESTEFFORT,
            F2USB_DEVICE_CLOSE,
            F2USB_DEVICE_INIT,
            S2USB_DEVICE_CLOSE,
            S2USB_DEVICE_INIT,
            GET_IIC_SERIAL_DATA_STR,
            SET_IR_TEST_EXECUTE,
            SET_IR_RXDATA_ST_RE_SEND,
            SET_REMOTE_IR_TEST_EXECUTE,
            SET_IR_RXDATA_RECEIVE,
            SET_IR_POWER_DOWN,
            SYSTEM__SOUND_VOLUME_MAX__COMMAND,
            SYSTEM__WAIT_JACK_INSERT__COMMAND,
            CAM_GetPictureSize,
            CAM_SendPicture,
            CAM_Capture1,
            CAM_Capture2,
            CAM_Capture3,
            CAM_GET_CAL_DATA,
            CAM_SetCalData,
            CAM_SetCalData2,
        }

        /// <summary>
        /// Status code a device answers with.
        /// </summary>
        public enum EnumResultStatusCode
        {
            OK,
            NG,
            NA,
            INSPECT,
            PROCESS__FAILED__RETRY,
            Warning,
            TIMEOUT,
        }

        /// <summary>
        /// Commands to the IRNOP interface board.
        /// </summary>
        public enum EnumIRNOPCommand
        {
            SET_NOP_MODE,
            RESET_NOP_MODE,
            IR_SEND_DATA,
            IR_GET_STATUS,
            IR_RECEIVE_DATA,
            SOUND_HEADPHONE,
            SOUND_MICROPHONE_ON,
            REMOTE_KEY_ON,
            REMOTE_KEY_OFF,
        }

        public enum F2USBCommandMode
        {
            IR2,
        }

        public enum EnumSPIAccessControlRegister
        {
            F2MIOReset,
        }

        public enum ScanningBarcodeType
        {
            None,
            Serial,
        }

        /// <summary>
        /// What a serial link writes to its logger: nothing, or every frame sent and received.
        /// </summary>
        public enum ComLogMode
        {
            None,
            All,
        }

        public const ComLogMode ComLogModeAll = ComLogMode.All;

        /// <summary>
        /// One IRNOP exchange: whether it succeeded, the board's status code and its answer.
        /// </summary>
        public class CommunicationResult
        {
            public bool totalResult;
            public EnumResultStatusCode RSC;
            public string responseArgument = "";
        }

        /// <summary>
        /// One row of the summary CSV. Header is shared by every copy of the struct, so the steps
        /// fill the same record.
        /// </summary>
        public struct SummaryCsvStruct
        {
            public string[] ColumnNames;
            public Dictionary<string, string> Header;
            public SummaryCsvContentsStruct[] Error;
        }

        public struct SummaryCsvContentsStruct
        {
            public string name;
            public string value;
        }
    }
}
