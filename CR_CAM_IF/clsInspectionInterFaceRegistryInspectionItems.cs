/*
 * Saves the inspection settings to a file named from the PC ID and serial number. If no serial
 * number is known yet, it first reads one from the unit over comFR. It then writes
 * Program.clsMng.registry under the configured RegistryDataDirPath, but only while sequenceResult
 * is still Good.
 */
using System;
using System.Windows.Forms;
using WeldaRa;
using System.Configuration;
using System.IO;
using NtdDefine = WeldaRa.NtdDefine;
using NtdFR = WeldaRa.NtdFR;

namespace CR_CAM_IF
{
    /// <summary>
    /// Inspection項目値の設定
    /// </summary>
    public class clsInspectionInterFaceRegistryInspectionItems : clsProcessCR_CAM_IF
    {
        #region メンバ関数
        //----do
        public override bool Do()
        {
            //--digest log
            Logger.WriteWithDateTime(NtdUtility.createSeqTitle(sequenceTitle,ErrorLocation) + Environment.NewLine);

            //--- serialNo
            if (sequenceResult == ResultType.Good &&
                inspectProperty.SerialNo == "")
            {
                // The serial is read only when SerialNo is empty; a serial that is already set is
                // kept and used as it is.
                NtdFR.F2USBCommand f2usb = new NtdFR.F2USBCommand(NtdDefine.EnumFRCommand.GET_IIC_SERIAL_DATA_STR, "");
                NtdFR.CommunicationResultF2USB result = comFR.SendCommandWithRetry(f2usb);
                if (result.totalResult != true)
                {
                    sequenceResult =
                        result.RSC == NtdDefine.EnumResultStatusCode.NG ?
                        ResultType.NG : ResultType.Error;

                    // A failure here is coded 50/0/0, and the registry file is then not written.
                    NtdErrorCodeFR.SequenceError(50, 
                        0,
                        0, 0, "RSC = " + result.RSC);
                }
                else
                {//---set inspectProperty.SerialNo
                    inspectProperty.SerialNo = result.responseArgument;
                    // The serial also goes into the summary CSV header.
                    SummaryCsv.Header["Serial Number"] = result.responseArgument;
                }
            }
            //--registry inspectproperty
            if (sequenceResult == ResultType.Good)
            {
                // Creates the configured directory before writing into it if it does not exist
                // yet.
                if (Directory.Exists(ConfigurationSettings.AppSettings["RegistryDataDirPath"]) == false)
                {
                    Directory.CreateDirectory(ConfigurationSettings.AppSettings["RegistryDataDirPath"]);
                }
                // The file name is built from the PC ID in the summary header and the serial
                // number.
                string path = NtdUtility.generateRegistryFileName( SummaryCsv.Header["PC ID"], inspectProperty.SerialNo );
                Program.clsMng.write<WeldaRa.SettingRegistryCR_CAM_IF>(System.Configuration.ConfigurationSettings.AppSettings["RegistryDataDirPath"] + "\\" + path, Program.clsMng.registry);
            }


            NtdUtility.WriteResultToResultLabel(DelegateWriteText, ownControl, lblResult, sequenceResult, "-");
            // Always returns false; the outcome is in sequenceResult.
            return false;
        }
        #endregion
    }
}
