namespace WeldaRa
{
    /// <summary>
    /// Element type of SettingParameterCR_WA.firmware. No member of it is used yet.
    /// </summary>
    public class FirmwareType
    {
    }
}
