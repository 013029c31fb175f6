namespace WeldaRa
{
    /// <summary>
    /// The group file: names the sequence file and the parameter file, both in the same folder.
    /// </summary>
    public class SettingGroupCR_CAM_IF : SettingBase
    {
        public string fileSequence;
        public string fileParameter;
    }
}
