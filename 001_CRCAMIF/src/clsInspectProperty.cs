namespace CR_CAM_IF
{
    /// <summary>
    /// The stain check's name for clsPropertyInspection.
    /// </summary>
    public class clsInspectProperty : clsPropertyInspection
    {
    }
}
