using System;

using WeldaRa;

namespace CR_CAM_IF
{
    /// <summary>
    /// First step of every run: marks the start of the inspection in the log. It always runs.
    /// </summary>
    public class clsInspectionInitializing : clsProcessCR_CAM_IF
    {
        public clsInspectionInitializing()
        {
            isRunProcess = true;
        }

        public override bool Do()
        {
            Logger.WriteWithDateTime("Inspection Start : " + dtNow.ToString("yyyy/MM/dd HH:mm:ss") + Environment.NewLine);
            return false;
        }
    }
}
