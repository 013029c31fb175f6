/*
 * Runs a sequence step that sends CTR_CommandTest with the IF_FangTest timing and retry settings,
 * but only while sequenceResult is still OK. A failed exchange becomes NA when the device returned
 * RSC NA and NG otherwise, and it reports sequence error 49.
 */
using ZenneLin;
using WeldaRa;
using System.Windows.Forms;

using static WeldaRa.NtdFR;

namespace CR_CAM_IF
{
    public class clsInspectionInterFaceCheckFANG : clsProcessCR_CAM_IF
    {
        public override bool Do()
        {
            Logger.WriteWithDateTime(WeldaRa.NtdUtility.createSeqTitle(sequenceTitle, ErrorLocation) + "\r\n");

            //--- Call CTR_CommandTest Function
            // Call CTR_CommandTest command
            if (this.sequenceResult == ResultType.OK)
            {
                F2USBCommand f2cmd = new F2USBCommand(NtdDefine.EnumFRCommand.CTR_CommandTest, "");
                CommunicationResultF2USB comRslt = comFR.SendCommandWithRetry(f2cmd,
                    inspectProperty.CommandLoopWait_IF_FangTest,
                    inspectProperty.CallBackTimeoutFor_IF_FangTest,
                    inspectProperty.WaitReceivedFromCtr_IF_FangTest,
                    inspectProperty.CommandRetryLimit_IF_FangTest);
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
                    // Unlike the other steps, the device's response argument goes into the error's
                    // third field.
                    NtdErrorCodeFR.SequenceError(49, 0, 0, comRslt.responseArgument, "RSC = " + comRslt.RSC);
                }
            }


            // write Lbl
            NtdUtility.WriteResultToResultLabel(this.DelegateWriteText, this.ownControl, this.lblResult, this.sequenceResult, "");

            return false;
        }
    }
}
