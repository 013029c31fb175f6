/*
 * Holds the sequence settings: a test mode in an ExpString and a SequenceFlag with one public bool
 * per inspection step. The dialog tests read and write these objects through Program.clsMng and
 * recompute CRC with calcCrc after changing a flag. They expect a cleared flag to show as SKIP in
 * the main window and to survive a save and reload.
 */
namespace WeldaRa
{
    /// <summary>
    /// The sequence file: the test mode and which inspection steps run.
    /// </summary>
    public class SettingSequenceCR_CAM_IF : SettingBase
    {
        /// <summary>
        /// "LINE", "QC_CHART", "QC_WHITE" or "REGISTRY".
        /// </summary>
        public ExpString testMode = new ExpString();
        /// <summary>
        /// Created with every flag false; the values in use come from the .seq file the settings
        /// manager reads, such as 00.seq in the tests.
        /// </summary>
        public SequenceFlag Sequence = new SequenceFlag();

        #region 構造体
        /// <summary>
        /// One flag per inspection step, in the order of the sequence dialog; true runs the step.
        /// </summary>
        public class SequenceFlag
        {
            public bool Inspection_Result_ScanSerialNumber;
            public bool Inspection_Result_CheckDUTConnection;
            public bool Inspection_Result_CheckIRNOPConnection;
            public bool Inspection_Result_GetModuleInfo;
            public bool Inspection_Result_WriteSerialNumber;
            public bool Inspection_Result_WriteInspectionLogStart;
            public bool Inspection_InterFace_CheckBattery;
            public bool Inspection_InterFace_WaitHandling;
            public bool Inspection_InterFace_CheckHeadphoneR;
            public bool Inspection_InterFace_CheckHeadphoneL;
            public bool Inspection_InterFace_CheckMic;
            public bool Inspection_InterFace_RegistryInspectionItems;
            public bool Inspection_InterFace_CheckIR;
            public bool Inspection_InterFace_CheckFANG;
            /// <summary>
            /// Each camera, IN, OL and OR, has the same six steps in the same order: two test-image
            /// captures, then the stain, optical-axis, resolution and colour checks.
            /// </summary>
            public bool Inspection_Camera_IN_GetTestImageWHITE;
            public bool Inspection_Camera_IN_GetTestImageCHART;
            public bool Inspection_Camera_IN_CheckStain;
            public bool Inspection_Camera_IN_CheckOpticalAxisGaps;
            public bool Inspection_Camera_IN_CheckResolution;
            public bool Inspection_Camera_IN_CheckColor;
            public bool Inspection_Camera_OL_GetTestImageWHITE;
            public bool Inspection_Camera_OL_GetTestImageCHART;
            public bool Inspection_Camera_OL_CheckStain;
            public bool Inspection_Camera_OL_CheckOpticalAxisGaps;
            public bool Inspection_Camera_OL_CheckResolution;
            public bool Inspection_Camera_OL_CheckColor;
            public bool Inspection_Camera_OR_GetTestImageWHITE;
            public bool Inspection_Camera_OR_GetTestImageCHART;
            public bool Inspection_Camera_OR_CheckStain;
            public bool Inspection_Camera_OR_CheckOpticalAxisGaps;
            public bool Inspection_Camera_OR_CheckResolution;
            public bool Inspection_Camera_OR_CheckColor;
            /// <summary>
            /// The tests run this step after both the OL and OR optical-axis steps, on the same
            /// bench.
            /// </summary>
            public bool Inspection_Camera_CalibrateParallax;
            public bool Inspection_Camera_IN_DeleteTestImage;
            public bool Inspection_Camera_OL_DeleteTestImage;
            public bool Inspection_Camera_OR_DeleteTestImage;
            public bool Inspection_Result_VisualInspect;
            public bool Inspection_Result_WriteInspectionLogOKNG;
        }
        #endregion
    }
}
