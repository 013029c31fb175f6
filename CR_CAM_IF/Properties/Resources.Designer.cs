namespace CR_CAM_IF.Properties
{
    /// <summary>
    /// The program's resources (Properties\Resources.resx): file extensions, folder names and
    /// images.
    /// </summary>
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new System.Resources.ResourceManager("CR_CAM_IF.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Icon CR_CAM_IF
        {
            get { return (System.Drawing.Icon)ResourceManager.GetObject("CR_CAM_IF"); }
        }

        internal static System.Drawing.Bitmap SoundVolumeUp
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("SoundVolumeUp"); }
        }

        internal static System.Drawing.Bitmap InsertHeadphoneJack
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("InsertHeadphoneJack"); }
        }
    }
}
