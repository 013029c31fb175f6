/*
 * Sends the scanned serial number to the DUT as the argument of CTR_Set_ModuleNo, once earlier
 * steps left sequenceResult OK. An empty serial fails the step as NG before anything is sent; a
 * failed write becomes NA or NG, as in the other F2USB steps.
 */
using WeldaRa;

using static WeldaRa.NtdFR;

namespace CR_CAM_IF
{
    /// <summary>
    /// Writes the scanned serial number into the module. Error 3: 0 no serial, 1 the write
    /// failed.
    /// </summary>
    public class clsInspectionResultWriteSerialNumber : clsProcessCR_CAM_IF
    {
        public override bool Do()
        {
            Logger.WriteWithDateTime(NtdUtility.createSeqTitle(sequenceTitle, ErrorLocation) + "\r\n");

            if (this.sequenceResult == ResultType.OK && this.inspectProperty.SerialNo == "")
            {
                // Setting NG here makes the send below skip, so a missing serial records only
                // sub-number 0.
                this.sequenceResult = ResultType.NG;
                NtdErrorCodeFR.SequenceError(3, 0, 0, 0, "No serial number to write.");
            }

            if (this.sequenceResult == ResultType.OK)
            {
                F2USBCommand f2cmd = new F2USBCommand(NtdDefine.EnumFRCommand.CTR_Set_ModuleNo, this.inspectProperty.SerialNo);
                CommunicationResultF2USB comRslt = comFR.SendCommandWithRetry(f2cmd);
                if (comRslt.totalResult == false)
                {
                    this.sequenceResult = (comRslt.RSC == NtdDefine.EnumResultStatusCode.NA) ? ResultType.NA : ResultType.NG;
                    NtdErrorCodeFR.SequenceError(3, 1, 0, comRslt.responseArgument, "RSC = " + comRslt.RSC);
                }
            }

            // The label shows the serial only during a run, otherwise a dash.
            NtdUtility.WriteResultToResultLabel(this.DelegateWriteText, this.ownControl, this.lblResult, this.sequenceResult, isRunProcess ? this.inspectProperty.SerialNo : "-");
            return false;
        }
    }
}
