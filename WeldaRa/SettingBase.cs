using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace WeldaRa
{
    /// <summary>
    /// Common part of every settings file: the stored CRC, the file name and the window title
    /// of the dialog that edits the file.
    /// </summary>
    public class SettingBase
    {
        /// <summary>
        /// The CRC stored with the file. It is set from calcCrc() before each write and is not
        /// checked on read.
        /// </summary>
        public string CRC = "";

        /// <summary>
        /// Not part of the file; the loader sets it after reading.
        /// </summary>
        [XmlIgnore]
        public string fileName;

        private string formTitle;

        /// <summary>
        /// CRC-32 of the file content, as 8 hex digits. The content is the XML of this object
        /// without the CRC element, so the result is the same before and after a save and does
        /// not depend on fileName or the form title.
        /// </summary>
        public string calcCrc()
        {
            XmlDocument doc = new XmlDocument();
            using (MemoryStream stream = new MemoryStream())
            {
                new XmlSerializer(GetType()).Serialize(stream, this);
                stream.Position = 0;
                doc.Load(stream);
            }
            XmlElement crcElement = doc.DocumentElement["CRC"];
            if (crcElement != null)
            {
                doc.DocumentElement.RemoveChild(crcElement);
            }
            // Runtimes may order the namespace declarations on the root differently; they are not
            // content.
            doc.DocumentElement.Attributes.RemoveAll();

            uint crc = 0xFFFFFFFF;
            foreach (byte b in Encoding.UTF8.GetBytes(doc.DocumentElement.OuterXml))
            {
                crc ^= b;
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
                }
            }
            return (~crc).ToString("X8");
        }

        public bool isSetFormTitle()
        {
            return formTitle != null;
        }

        public void setFormTitle(string title)
        {
            formTitle = title;
        }

        /// <summary>
        /// The stored title followed by the stored CRC.
        /// </summary>
        public string getFormTitle()
        {
            return formTitle + CRC;
        }

        /// <summary>
        /// The first name "NN.extension" (00, 01, ...) not yet used in dir, with prefix put in
        /// front of the number.
        /// </summary>
        public string getNextFileName(string dir, string extension, string prefix)
        {
            for (int i = 0; ; i++)
            {
                string name = prefix + i.ToString("00") + "." + extension;
                if (!File.Exists(Path.Combine(dir, name)))
                {
                    return name;
                }
            }
        }
    }
}
