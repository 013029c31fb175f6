/*
 * Opens communication with the device and decides whether this unit runs in check mode. It writes
 * 01, 00, 01 to the F2MIOReset register, then authenticates with IF_Auth. When no serial number is
 * set, it reads one from the device and looks it up in the serial master file. On a hit it locates
 * the reference registry file that the later check-mode steps load, then sends IF_SetMode. Each
 * step runs only while sequenceResult is Pass, and the label always shows "-".
 */
using System;
using WeldaRa;
using static WeldaRa.NtdFR;
using System.Windows.Forms;
using System.Configuration;
using CR_CAM_IF;

namespace CR_CAM_IF
{
    public class clsInspectionResultCheckDUTConnection : clsProcessCR_CAM_IF
    {
        /// <summary>
        /// タクトアップのため、CheckModeでもシリアルマスター参照はしない。
        /// しかし従来PASSロギングにシリアル番号が入っていたため、強制的にシリアル番号取得。
        /// </summary>
        public bool isIgnoringCheckSerialMasterFileForCheckMode = false;

        public override bool Do()
        {
            Logger.WriteWithDateTime(NtdUtility.createSeqTitle(sequenceTitle, ErrorLocation) + Environment.NewLine);

            // D1 COM Check
            // -------------------------------------------------

            // F2MIOReset
            if (sequenceResult == ResultType.Pass)
            {
                // The first write passes an explicit loop wait, FIFO callback timeout and retry
                // limit; the next two writes use the overload without them.
                NtdFR.F2USBCommand c = new NtdFR.F2USBCommand(NtdDefine.F2USBCommandMode.IR2, NtdDefine.EnumSPIAccessControlRegister.F2MIOReset, 0x0001, "01");
                NtdFR.CommunicationResultF2USB res = this.comFR.SendCommandToF2UsbWithRetry(c, this.comFR.COMMAND_LOOP_WAIT, inspectProperty.CALLBACK_TIME_OUT_FIFO, this.comFR.CommandRetryLimit);
                if (!res.totalResult)
                {
                    // Register-write failures always become Fail, unlike the IF_ commands below,
                    // which give NG when the status code is NG.
                    this.sequenceResult = ResultType.Fail;
                    NtdErrorCodeFR.SequenceError(1, 0, 0, 0, "RSC = " + res.RSC);
                }
            }

            if (sequenceResult == ResultType.Pass)
            {
                NtdFR.F2USBCommand c = new NtdFR.F2USBCommand(NtdDefine.F2USBCommandMode.IR2, NtdDefine.EnumSPIAccessControlRegister.F2MIOReset, 0x0001, "00");
                NtdFR.CommunicationResultF2USB res = this.comFR.SendCommandToF2UsbWithRetry(c);
                if (!res.totalResult)
                {
                    this.sequenceResult = ResultType.Fail;
                    NtdErrorCodeFR.SequenceError(1, 0, 0, 0, "RSC = " + res.RSC);
                }
            }

            if (sequenceResult == ResultType.Pass)
            {
                NtdFR.F2USBCommand c = new NtdFR.F2USBCommand(NtdDefine.F2USBCommandMode.IR2, NtdDefine.EnumSPIAccessControlRegister.F2MIOReset, 0x0001, "01");
                NtdFR.CommunicationResultF2USB res = this.comFR.SendCommandToF2UsbWithRetry(c);
                if (!res.totalResult)
                {
                    this.sequenceResult = ResultType.Fail;
                    NtdErrorCodeFR.SequenceError(1, 0, 0, 0, "RSC = " + res.RSC);
                }
            }

            // IF_Auth
            if (sequenceResult == ResultType.Pass)
            {
                NtdFR.F2USBCommand c = new NtdFR.F2USBCommand(NtdDefine.EnumFRCommand.IF_Auth, "");
                NtdFR.CommunicationResultF2USB res = this.comFR.SendCommandWithRetry(c);
                if (!res.totalResult)
                {
                    // 通信結果NG
                    this.sequenceResult = (res.RSC == NtdDefine.EnumResultStatusCode.NG) ? ResultType.NG : ResultType.Fail;
                    NtdErrorCodeFR.SequenceError(1, 1, 0, 0, "RSC = " + res.RSC);
                }
            }

            // IF_GetHNDSNo
            if (Program.clsMng.sequence.testMode.get() != "REGISTRY" &&
                Convert.ToInt32(ConfigurationSettings.AppSettings["IsExecuteCheckSerialNumber"]) == 1 &&
                sequenceResult == ResultType.Pass &&
                inspectProperty.SerialNo == "")
            {
                // Runs only outside REGISTRY test mode, when IsExecuteCheckSerialNumber is 1 and
                // no serial number is set yet; a missing setting converts to 0 and skips this
                // step.
                NtdFR.F2USBCommand c = new NtdFR.F2USBCommand(NtdDefine.EnumFRCommand.IF_GetHNDSNo, "");
                NtdFR.CommunicationResultF2USB res = this.comFR.SendCommandWithRetry(c);
                if (!res.totalResult)
                {
                    // 通信結果NG
                    this.sequenceResult = (res.RSC == NtdDefine.EnumResultStatusCode.NG) ? ResultType.NG : ResultType.Fail;
                    NtdErrorCodeFR.SequenceError(1, 2, 0, 0, "RSC = " + res.RSC);
                }
                else
                {
                    // The serial number stored here is the one the serial master lookup below
                    // uses.
                    inspectProperty.SerialNo = res.responseArgument;
                    SummaryCsv.Header["Serial Number"] = res.responseArgument;
                }
            }

            // When isIgnoringCheckSerialMasterFileForCheckMode is set, the lookup is skipped and
            // isCheckMode keeps whatever value it already had.
            if (Program.clsMng.sequence.testMode.get() != "REGISTRY" &&
                Convert.ToInt32(ConfigurationSettings.AppSettings["IsExecuteCheckSerialNumber"]) == 1 &&
                sequenceResult == ResultType.Pass &&
                !isIgnoringCheckSerialMasterFileForCheckMode)
            {
                bool hitSerial = false;
                // A true return leads to check mode; the registry file name is then built from the
                // "PC ID" CSV column and the serial number.
                if (NtdUtility.IsCheckBarcode(inspectProperty.SerialNo, ConfigurationSettings.AppSettings["SerialMasterFileForCheckMode"], true, out hitSerial))
                {
                    // レジストリファイルの存在チェック
                    string registryFile = NtdUtility.generateRegistryFileName(SummaryCsv.Header["PC ID"], inspectProperty.SerialNo);
                    string tmpReferenceRegistryFilePath = NtdUtility.findRegistryFile(ConfigurationSettings.AppSettings["RegistryDataDirPath"], registryFile);

                    // A serial listed in the master without a matching registry file turns check
                    // mode off, sets the not-found flag and ends as NG.
                    if (tmpReferenceRegistryFilePath == null)
                    {
                        // 参照レジストリファイルが見つからない
                        inspectProperty.isCheckMode = false;
                        inspectProperty.isNotFoundCR_CAM_IF_RegistryFile = true;
                        this.sequenceResult = ResultType.NG;
                        NtdErrorCodeFR.SequenceError(1, 3, 0, 0, "Cannot find RegistryFile.");
                    }
                    else
                    {
                        inspectProperty.isCheckMode = true;
                        inspectProperty.isNotFoundCR_CAM_IF_RegistryFile = false;
                        // This path is what the microphone check later loads as its reference
                        // registry.
                        inspectProperty.referenceRegistryFilePath = tmpReferenceRegistryFilePath;
                        SummaryCsv.Header["Test Mode Information"] = "CHECK";
                        Logger.WriteWithDateTime("This serial number is included in Serial Msater. Serialnumber = " + inspectProperty.SerialNo + Environment.NewLine);
                    }
                }
                else
                {
                    // A serial not listed in the master means normal mode, and both flags are
                    // cleared.
                    inspectProperty.isCheckMode = false;
                    inspectProperty.isNotFoundCR_CAM_IF_RegistryFile = false;
                    Logger.WriteWithDateTime("This serial number isn't included in Serial Msater. Serialnumber = " + inspectProperty.SerialNo + Environment.NewLine);
                }
            }

            // IF_SetMode is sent last, after the check-mode decision, whichever lookup branch was
            // taken, provided the result is still Pass.
            if (sequenceResult == ResultType.Pass)
            {
                NtdFR.F2USBCommand c = new NtdFR.F2USBCommand(NtdDefine.EnumFRCommand.IF_SetMode, "");
                NtdFR.CommunicationResultF2USB res = this.comFR.SendCommandWithRetry(c);
                if (!res.totalResult)
                {
                    // 通信結果NG
                    this.sequenceResult = (res.RSC == NtdDefine.EnumResultStatusCode.NG) ? ResultType.NG : ResultType.Fail;
                    NtdErrorCodeFR.SequenceError(1, 9, 0, 0, "RSC = " + res.RSC);
                }
            }

            NtdUtility.WriteResultToResultLabel(this.DelegateWriteText, this.ownControl, this.lblResult,
                                                this.sequenceResult,
                                                 "-"
                                                );

            // Returns false on every path; the outcome is carried by sequenceResult and the result
            // label.
            return false;
        }
    }
}
