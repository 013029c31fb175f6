using WeldaRa;

namespace CR_CAM_IF
{
    /// <summary>
    /// Checks that the IRNOP board answers on its port: asks for its IR status. Error 2.
    /// </summary>
    public class clsInspectionResultCheckIRNOPConnection : clsProcessCR_CAM_IF
    {
        public NtdCommunicateIRNOP comIRNOP;

        public override bool Do()
        {
            Logger.WriteWithDateTime(NtdUtility.createSeqTitle(sequenceTitle, ErrorLocation) + "\r\n");

            if (this.sequenceResult == ResultType.OK)
            {
                NtdDefine.CommunicationResult cr = comIRNOP.SendCommandWithRetry(NtdDefine.EnumIRNOPCommand.IR_GET_STATUS, "");
                if (cr.totalResult == false)
                {
                    // A board that answers NG is NG; no or a broken answer is a station error.
                    this.sequenceResult = (cr.RSC == NtdDefine.EnumResultStatusCode.NG) ? ResultType.NG : ResultType.Error;
                    NtdErrorCodeFR.SequenceError(2, 0, 0, cr.responseArgument, "RSC = " + cr.RSC);
                }
            }

            NtdUtility.WriteResultToResultLabel(this.DelegateWriteText, this.ownControl, this.lblResult, this.sequenceResult, "-");
            return false;
        }
    }
}
