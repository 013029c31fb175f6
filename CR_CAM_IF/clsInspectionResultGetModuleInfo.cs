/*
 * Each step sends one command through comFR.SendCommandWithRetry and turns a failing reply into a
 * result and an error record. A successful reply is stored in two places: a field on the shared
 * inspectProperty and an entry in SummaryCsv.Header. The image sequence builds its file names from
 * the MacAddress and SerialNo fields filled here. The version check sends nothing and only
 * compares two strings. The platform step also depends on an app setting. Whatever happens, the
 * method ends by writing the result label with "-" and returning false.
 */
using System;
using ZenneLin;
using WeldaRa;
using System.Windows.Forms;
using System.Configuration;
using static WeldaRa.NtdFR;

namespace CR_CAM_IF
{
    /// <summary>
    /// Tells the tester the test mode and station, checks the tester version, then reads the MAC
    /// address, serial, EMS serial and, optionally, the platform. Each step runs only while
    /// sequenceResult is OK, so the first failure skips the rest. Error 41 with sub-numbers 0 to 6
    /// shows which step failed.
    /// </summary>
    public class clsInspectionResultGetModuleInfo : clsProcessCR_CAM_IF
    {

        /// <summary>
        /// isRunProcess is not checked here. If sequenceResult is already something other than OK
        /// on entry, no command is sent, but the label is still written with that result.
        /// </summary>
        public override bool Do()
        {
            Logger.WriteWithDateTime(WeldaRa.NtdUtility.createSeqTitle(sequenceTitle, ErrorLocation) + "\r\n");

            if (this.sequenceResult == ResultType.OK)
            {
                // For an unmatched mode outside check mode the command is still sent, with an
                // argument that starts at "#", such as "#C-0123".
                string testMode = "";
                // LINE sends 0, QC_CHART 3, QC_WHITE 4 and REGISTRY 5. Check mode also sends 5,
                // but only when the mode string matched none of these; otherwise the code is
                // empty.
                if (Program.clsMng.sequence.testMode.get() == "LINE")
                {
                    testMode = "0";
                }
                else if (Program.clsMng.sequence.testMode.get() == "QC_CHART")
                {
                    testMode = "3";
                }
                else if (Program.clsMng.sequence.testMode.get() == "QC_WHITE")
                {
                    testMode = "4";
                }
                else if (Program.clsMng.sequence.testMode.get() == "REGISTRY")
                {
                    testMode = "5";
                }
                else if (inspectProperty.isCheckMode)
                {
                    // Check mode is tested only after the four named modes, so it never overrides
                    // them: a LINE run in check mode still sends "0".
                    testMode = "5";
                }
                // Names of six characters or fewer are sent unchanged, so "PC-01" gives "0#PC-01"
                // in LINE mode.
                string MachineName = System.Environment.MachineName;
                // Only the last six characters are sent: "LINE-PC-0123" becomes "C-0123", giving
                // the argument "0#C-0123" in LINE mode.
                if (MachineName.Length > 6)
                {
                    MachineName = MachineName.Substring(MachineName.Length - 6);
                }
                F2USBCommand f2cmd = new F2USBCommand(NtdDefine.EnumFRCommand.TESTER_Set_UnitLampOnNum,
                    testMode + "#" + MachineName);
                CommunicationResultF2USB comRslt = comFR.SendCommandWithRetry(f2cmd);
                if (comRslt.totalResult == false)
                {
                    // Only an NA status code gives NA; every other failing RSC gives NG. The MAC,
                    // serial, EMS serial and platform steps below use the same mapping.
                    this.sequenceResult = (comRslt.RSC == NtdDefine.EnumResultStatusCode.NA) ? ResultType.NA : ResultType.NG;
                    // This record passes the response text where the later failure records for the
                    // version check, EMS serial and platform pass 0 or a number; sub-number 0
                    // marks this step.
                    NtdErrorCodeFR.SequenceError(41, 0, 0, comRslt.responseArgument, "RSC = " + comRslt.RSC);
                }
            }

            // TESTER_Get_Version
            if (this.sequenceResult == ResultType.OK)
            {
                F2USBCommand f2cmd = new F2USBCommand(NtdDefine.EnumFRCommand.TESTER_GetVersion, "");
                // If this fails, testerVersion keeps whatever it held before, but the threshold
                // check is skipped because sequenceResult is no longer OK.
                CommunicationResultF2USB comRslt = comFR.SendCommandWithRetry(f2cmd);
                if (comRslt.totalResult == false)
                {
                    this.sequenceResult = (comRslt.RSC == NtdDefine.EnumResultStatusCode.NA) ? ResultType.NA : ResultType.NG;
                    NtdErrorCodeFR.SequenceError(41, 1, 0, comRslt.responseArgument, "RSC = " + comRslt.RSC);
                }
                else
                {
                    // Kept for the threshold check below and copied into the summary CSV header.
                    this.inspectProperty.testerVersion = comRslt.responseArgument;
                    // Other code reads this header entry; it holds the raw response text, with no
                    // trimming.
                    SummaryCsv.Header["Tester Version"] = comRslt.responseArgument;
                }
            }

            // Check TESTER_VersionThresh
            if ((this.sequenceResult == ResultType.OK) &&
                (this.inspectProperty.Inspection_Result_CheckDUTConnection_TESTER_GetVersionThresh != this.inspectProperty.testerVersion))
            {
                // An exact string match is required; any difference, including case or spacing, is
                // NG.
                string strErrMsg = "[NG] Unmatch Serial Number. testerVersion = [" + this.inspectProperty.testerVersion + "] TESTER_VersionThresh = [" + this.inspectProperty.Inspection_Result_CheckDUTConnection_TESTER_GetVersionThresh + "]";
                // No RSC exists for this failure, so the message carries both strings in brackets,
                // which makes stray spaces visible in the log.
                NtdErrorCodeFR.SequenceError(41, 2, 0, 0, strErrMsg);
                // Reaching this check requires the version command in this same call to have
                // succeeded, so testerVersion always holds the fresh reply here.
                this.sequenceResult = ResultType.NG;
            }

            // CTR_Get_MacAddress
            if ((this.sequenceResult == ResultType.OK) && (this.inspectProperty.MacAddress == ""))
            {
                // Fetched only while still empty, so a MAC already set is kept and not read again.
                // The serial and EMS serial below work the same way.
                F2USBCommand f2cmd = new F2USBCommand(NtdDefine.EnumFRCommand.CTR_Get_MacAddress, "");
                // The request carries an empty argument; the MAC comes back as the whole response
                // argument.
                CommunicationResultF2USB comRslt = comFR.SendCommandWithRetry(f2cmd);
                if (comRslt.totalResult == false)
                {
                    this.sequenceResult = (comRslt.RSC == NtdDefine.EnumResultStatusCode.NA) ? ResultType.NA : ResultType.NG;
                    NtdErrorCodeFR.SequenceError(41, 3, 0, comRslt.responseArgument, "RSC = " + comRslt.RSC);
                }
                else
                {
                    // If the module replies with an empty string, MacAddress stays empty and the
                    // next run asks again.
                    this.inspectProperty.MacAddress = comRslt.responseArgument;
                    SummaryCsv.Header["Mac Address"] = comRslt.responseArgument;
                }
            }


            // CTR_Get_ModuleNo
            if ((this.sequenceResult == ResultType.OK) && (this.inspectProperty.SerialNo == ""))
            {
                F2USBCommand f2cmd = new F2USBCommand(NtdDefine.EnumFRCommand.CTR_Get_ModuleNo, "");
                // Like the MAC, the serial goes into the image file name, so a wrong value here
                // shows up in the saved file names.
                CommunicationResultF2USB comRslt = comFR.SendCommandWithRetry(f2cmd);
                if (comRslt.totalResult == false)
                {
                    this.sequenceResult = (comRslt.RSC == NtdDefine.EnumResultStatusCode.NA) ? ResultType.NA : ResultType.NG;
                    NtdErrorCodeFR.SequenceError(41, 4, 0, comRslt.responseArgument, "RSC = " + comRslt.RSC);
                }
                else
                {
                    // An empty reply leaves SerialNo empty, and the command is sent again on the
                    // next run.
                    this.inspectProperty.SerialNo = comRslt.responseArgument;
                    SummaryCsv.Header["Serial Number"] = comRslt.responseArgument;
                }
            }

            // Get EMS serial.
            if ((this.sequenceResult == ResultType.OK) && (this.inspectProperty.EMSSerialNo == ""))
            {
                F2USBCommand f2cmd = new F2USBCommand(NtdDefine.EnumFRCommand.CTR_Get_EMSSerialNo, "");
                // Unlike the earlier steps, the error record for a failure here depends on the
                // RSC.
                CommunicationResultF2USB comRslt = comFR.SendCommandWithRetry(f2cmd);
                if (comRslt.totalResult == false)
                {
                    // NA here also selects the extra values in the error record below.
                    this.sequenceResult = (comRslt.RSC == NtdDefine.EnumResultStatusCode.NA) ? ResultType.NA : ResultType.NG;
                    // For NA the error record carries 9 and the response length instead of zeros.
                    NtdErrorCodeFR.SequenceError(41, 5,
                        (comRslt.RSC == NtdDefine.EnumResultStatusCode.NA) ? 9 : 0,
                        (comRslt.RSC == NtdDefine.EnumResultStatusCode.NA) ? comRslt.responseArgument.Length : 0,
                        "RSC = " + comRslt.RSC);
                }
                else
                {
                    // Stored as returned, just as the MAC and serial are.
                    this.inspectProperty.EMSSerialNo = comRslt.responseArgument;
                    SummaryCsv.Header["EMS Serial No"] = comRslt.responseArgument;
                }
            }

            //CTR_GetPlatform
            if (System.Convert.ToInt32(ConfigurationSettings.AppSettings["IsExecute_CTR_GetPlatform"]) == 1)
            {
                // Runs only when IsExecute_CTR_GetPlatform is 1. A missing setting converts to 0,
                // so the step is skipped.
                if (this.sequenceResult == ResultType.OK)
                {
                    F2USBCommand f2cmd = new F2USBCommand(NtdDefine.EnumFRCommand.CTR_GetPlatform, "");
                    // Reached only when the setting is 1 and every earlier step succeeded.
                    CommunicationResultF2USB comRslt = comFR.SendCommandWithRetry(f2cmd);
                    if (comRslt.totalResult == false)
                    {
                        this.sequenceResult = (comRslt.RSC == NtdDefine.EnumResultStatusCode.NA) ? ResultType.NA : ResultType.NG;
                        // Sub-number 6 is used only for this step, so a record with 41 and 6 also
                        // shows that the setting was on.
                        NtdErrorCodeFR.SequenceError(41, 6,
                            (comRslt.RSC == NtdDefine.EnumResultStatusCode.NA) ? 9 : 0,
                            (comRslt.RSC == NtdDefine.EnumResultStatusCode.NA) ? comRslt.responseArgument.Length : 0,
                            "RSC = " + comRslt.RSC);
                    }
                    else
                    {
                        // Responses "01" to "09" take their platform name and target id from app
                        // settings. Anything else leaves "UNDEFINE" and 0.
                        string strPlatformName = "UNDEFINE";
                        // 0 stays as the target id unless one of the nine listed replies matches.
                        int iTargetId = 0;

                        // Matching is on the exact text, so "1" or "0x01" counts as unknown and
                        // gives "UNDEFINE" and 0.
                        if (comRslt.responseArgument == "01")
                        {
                            // A missing name setting yields null from AppSettings, and that null
                            // is what reaches the Platform header.
                            strPlatformName = ConfigurationSettings.AppSettings["CTR_GETPLATFORM_To_PlatformName_0x01"];
                            // The target id setting is parsed as hex, so "1A" gives 26.
                            iTargetId = int.Parse(ConfigurationSettings.AppSettings["CTR_GETPLATFORM_To_TargetId_0x01"], System.Globalization.NumberStyles.HexNumber);
                        }
                        else if (comRslt.responseArgument == "02")
                        {
                            strPlatformName = ConfigurationSettings.AppSettings["CTR_GETPLATFORM_To_PlatformName_0x02"];
                            iTargetId = int.Parse(ConfigurationSettings.AppSettings["CTR_GETPLATFORM_To_TargetId_0x02"], System.Globalization.NumberStyles.HexNumber);
                        }
                        else if (comRslt.responseArgument == "03")
                        {
                            strPlatformName = ConfigurationSettings.AppSettings["CTR_GETPLATFORM_To_PlatformName_0x03"];
                            iTargetId = int.Parse(ConfigurationSettings.AppSettings["CTR_GETPLATFORM_To_TargetId_0x03"], System.Globalization.NumberStyles.HexNumber);
                        }
                        else if (comRslt.responseArgument == "04")
                        {
                            strPlatformName = ConfigurationSettings.AppSettings["CTR_GETPLATFORM_To_PlatformName_0x04"];
                            iTargetId = int.Parse(ConfigurationSettings.AppSettings["CTR_GETPLATFORM_To_TargetId_0x04"], System.Globalization.NumberStyles.HexNumber);
                        }
                        else if (comRslt.responseArgument == "05")
                        {
                            strPlatformName = ConfigurationSettings.AppSettings["CTR_GETPLATFORM_To_PlatformName_0x05"];
                            iTargetId = int.Parse(ConfigurationSettings.AppSettings["CTR_GETPLATFORM_To_TargetId_0x05"], System.Globalization.NumberStyles.HexNumber);
                        }
                        else if (comRslt.responseArgument == "06")
                        {
                            strPlatformName = ConfigurationSettings.AppSettings["CTR_GETPLATFORM_To_PlatformName_0x06"];
                            iTargetId = int.Parse(ConfigurationSettings.AppSettings["CTR_GETPLATFORM_To_TargetId_0x06"], System.Globalization.NumberStyles.HexNumber);
                        }
                        else if (comRslt.responseArgument == "07")
                        {
                            strPlatformName = ConfigurationSettings.AppSettings["CTR_GETPLATFORM_To_PlatformName_0x07"];
                            iTargetId = int.Parse(ConfigurationSettings.AppSettings["CTR_GETPLATFORM_To_TargetId_0x07"], System.Globalization.NumberStyles.HexNumber);
                        }
                        else if (comRslt.responseArgument == "08")
                        {
                            strPlatformName = ConfigurationSettings.AppSettings["CTR_GETPLATFORM_To_PlatformName_0x08"];
                            iTargetId = int.Parse(ConfigurationSettings.AppSettings["CTR_GETPLATFORM_To_TargetId_0x08"], System.Globalization.NumberStyles.HexNumber);
                        }
                        else if (comRslt.responseArgument == "09")
                        {
                            strPlatformName = ConfigurationSettings.AppSettings["CTR_GETPLATFORM_To_PlatformName_0x09"];
                            iTargetId = int.Parse(ConfigurationSettings.AppSettings["CTR_GETPLATFORM_To_TargetId_0x09"], System.Globalization.NumberStyles.HexNumber);
                        }

                        // The header entry is written before targetIdOfCTRPlatform is set; both
                        // come from the same reply.
                        SummaryCsv.Header["Platform"] = strPlatformName;

                        // Set even for an unknown platform, in which case it is 0.
                        this.inspectProperty.targetIdOfCTRPlatform = iTargetId;
                    }
                }
            }

            // write Lbl
            NtdUtility.WriteResultToResultLabel(this.DelegateWriteText, this.ownControl, this.lblResult, this.sequenceResult, "-");

            // Always false; the outcome travels in sequenceResult.
            return false;
        }
    }
}
