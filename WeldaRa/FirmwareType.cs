namespace WeldaRa
{
    /// <summary>
    /// Element type of SettingParameterCR_WA.firmware. It has no members.
    /// </summary>
    public class FirmwareType
    {
    }
}
