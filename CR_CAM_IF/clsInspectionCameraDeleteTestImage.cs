/*
 * Sequence step that logs its title, shows "-" on the result label and returns false without doing
 * anything else.
 */
using System;

using WeldaRa;

namespace CR_CAM_IF
{
    public class clsInspectionCameraDeleteTestImage : clsProcessCR_CAM_IF
    {
        //------------------------------
        //  実行内容
        //------------------------------
        public override bool Do()
        {
            Logger.WriteWithDateTime(NtdUtility.createSeqTitle(sequenceTitle, ErrorLocation) + Environment.NewLine);
            NtdUtility.WriteResultToResultLabel(DelegateWriteText, ownControl, lblResult, sequenceResult, "-");
            return false;
        }
    }
}
