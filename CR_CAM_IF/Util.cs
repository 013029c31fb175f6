using System.IO;

namespace CR_CAM_IF
{
    public static class Util
    {
        /// <summary>
        /// Creates the folder and any missing parent; an existing folder is left as it is.
        /// </summary>
        public static void MakeFolder(string path)
        {
            Directory.CreateDirectory(path);
        }

        public static string ConvertNulltoString(string text)
        {
            return text ?? "";
        }
    }
}
