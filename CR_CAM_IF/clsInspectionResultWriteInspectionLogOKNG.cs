/*
 * Writes the inspection log on the device only when the main inspection result was NG or
 * BESTEFFORT. NG sends CTR_WriteInspectionLog, and BESTEFFORT sends
 * CTR_WriteInspectionLog_BESTEFFORT carrying the current LastErrorCode; any other result sends
 * nothing but still writes the label. The whole step is skipped in check mode or when the registry
 * file was not found.
 */
using ZenneLin;
using WeldaRa;
using System.Windows.Forms;

using static WeldaRa.NtdFR;

namespace CR_CAM_IF
{
    public class clsInspectionResultWriteInspectionLogOKNG : clsProcessCR_CAM_IF
    {
        /// <summary>
        /// Must be set before Do is called; it chooses which log command is sent, if any.
        /// </summary>
        public NtdDefine.TestResult mainInspectResult;

        public override bool Do()
        {
            Logger.WriteWithDateTime(WeldaRa.NtdUtility.createSeqTitle(sequenceTitle, ErrorLocation) + "\r\n");

            // If mode is CheckMode or Not found CR_CAM_IF_Registry file, skip this sequence.
            if (inspectProperty.isCheckMode || inspectProperty.isNotFoundCR_CAM_IF_RegistryFile)
            {
                // In the skip case, the label is written only when the process is run; either way
                // Do returns without sending a command.
                if (isRunProcess)
                {
                    NtdUtility.WriteResultToResultLabel(this.DelegateWriteText, this.ownControl, this.lblResult, this.sequenceResult, "-");

                    Logger.WriteWithDateTime("Now processing check mode. So this sequence.\r\n");
                }
                return false;
            }

            // If inspection result is FAIL, call CTR_WriteInspectionLog
            // And get RSC, if RSC is not OK, change sequenceResult to NG or NA.
            if (this.mainInspectResult == NtdDefine.TestResult.NG )
            {
                if (this.sequenceResult == ResultType.OK)
                {
                    F2USBCommand f2cmd = new F2USBCommand(NtdDefine.EnumFRCommand.CTR_WriteInspectionLog, "");
                    CommunicationResultF2USB comRslt = comFR.SendCommandWithRetry(f2cmd);
                    if (comRslt.totalResult == false)
                    {
                        if (comRslt.RSC == NtdDefine.EnumResultStatusCode.NA)
                        {
                            this.sequenceResult = ResultType.NA;
                        }
                        else
                        {
                            this.sequenceResult = ResultType.NG;
                        }
                        // Error 4 is used for failures in both the NG and the BESTEFFORT branch.
                        NtdErrorCodeFR.SequenceError(4, 0, 0, 0, "RSC = " + comRslt.RSC);
                    }
                }
            }
            else if (this.mainInspectResult == NtdDefine.TestResult.BESTEFFORT)
            {
                if (this.sequenceResult == ResultType.OK)
                {
                    F2USBCommand f2cmd = new F2USBCommand(NtdDefine.EnumFRCommand.CTR_WriteInspectionLog_BESTEFFORT, NtdErrorCodeFR.LastErrorCode);
                    CommunicationResultF2USB comRslt = comFR.SendCommandWithRetry(f2cmd);
                    if (comRslt.totalResult == false)
                    {
                        // The code that was current before error 4 is reported is put back
                        // afterwards, so the earlier error stays as LastErrorCode; an empty saved
                        // code is not restored.
                        string saveLastErrorCode = NtdErrorCodeFR.LastErrorCode;
                        // A failed best-effort write is always NA, whatever the RSC, unlike the NG
                        // branch.
                        this.sequenceResult = ResultType.NA;
                        NtdErrorCodeFR.SequenceError(4, 0, 0, 0, "RSC = " + comRslt.RSC);

                        if (saveLastErrorCode != "")
                        {
                            NtdErrorCodeFR.LastErrorCode = saveLastErrorCode;
                        }
                    }
                }
            }


            // write Lbl
            NtdUtility.WriteResultToResultLabel(this.DelegateWriteText, this.ownControl, this.lblResult, this.sequenceResult, "-");

            return false;
        }
    }
}
