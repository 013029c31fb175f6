/*
 * Sends the DUT the command that opens an inspection log entry, over the F2USB link with its
 * retries, unless check mode is on or the registry file was not found. The command goes out only
 * when the steps before left sequenceResult OK. A failed answer sets the result and records error
 * 4, sub-number 1.
 */
using WeldaRa;

using static WeldaRa.NtdFR;

namespace CR_CAM_IF
{
    /// <summary>
    /// Marks the start of this inspection in the module's log, which
    /// clsInspectionResultWriteInspectionLogOKNG closes with the outcome. Skipped like that step
    /// in check mode or without the registry file. Error 4.
    /// </summary>
    public class clsInspectionResultWriteInspectionLogStart : clsProcessCR_CAM_IF
    {
        public override bool Do()
        {
            Logger.WriteWithDateTime(NtdUtility.createSeqTitle(sequenceTitle, ErrorLocation) + "\r\n");

            if (inspectProperty.isCheckMode || inspectProperty.isNotFoundCR_CAM_IF_RegistryFile)
            {
                // Outside a run the skip returns silently, leaving the label and the result as
                // they were.
                if (isRunProcess)
                {
                    NtdUtility.WriteResultToResultLabel(this.DelegateWriteText, this.ownControl, this.lblResult, this.sequenceResult, "-");
                    Logger.WriteWithDateTime("Now processing check mode. So this sequence is skipped.\r\n");
                }
                return false;
            }

            if (this.sequenceResult == ResultType.OK)
            {
                F2USBCommand f2cmd = new F2USBCommand(NtdDefine.EnumFRCommand.CTR_WriteInspectionLog_START, "");
                CommunicationResultF2USB comRslt = comFR.SendCommandWithRetry(f2cmd);
                if (comRslt.totalResult == false)
                {
                    // An NA answer stays NA; any other failure, including TIMEOUT when nothing
                    // usable came back, counts as NG.
                    this.sequenceResult = (comRslt.RSC == NtdDefine.EnumResultStatusCode.NA) ? ResultType.NA : ResultType.NG;
                    NtdErrorCodeFR.SequenceError(4, 1, 0, comRslt.responseArgument, "RSC = " + comRslt.RSC);
                }
            }

            NtdUtility.WriteResultToResultLabel(this.DelegateWriteText, this.ownControl, this.lblResult, this.sequenceResult, "-");
            return false;
        }
    }
}
