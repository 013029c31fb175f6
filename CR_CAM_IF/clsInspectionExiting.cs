using System;

using WeldaRa;

namespace CR_CAM_IF
{
    /// <summary>
    /// Last step of every run, also after Stop: marks the end of the inspection in the log. It
    /// always runs.
    /// </summary>
    public class clsInspectionExiting : clsProcessCR_CAM_IF
    {
        public clsInspectionExiting()
        {
            isRunProcess = true;
        }

        public override bool Do()
        {
            Logger.WriteWithDateTime("Inspection End" + Environment.NewLine);
            return false;
        }
    }
}
