namespace CR_CAM_IF
{
    /// <summary>
    /// Sequence numbers the steps report with their errors, where a step does not give its number
    /// as a literal (the other steps: 1 DUT connection, 41 module info, 42 battery, 43 wait
    /// handling, 46 mic, 47 IR, 48 parallax, 49 FANG, 50 registry items, 11-14/21-24/31-34
    /// camera IN/OL/OR).
    /// </summary>
    public enum SeqNumberCR_CAM_IF
    {
        Inspection_Camera_CheckStain_IN = 15,
        Inspection_Camera_CheckStain_OL = 25,
        Inspection_Camera_CheckStain_OR = 35,
        Inspection_InterFace_CheckHeadphoneR = 44,
        Inspection_InterFace_CheckHeadphoneL = 45,
    }
}
