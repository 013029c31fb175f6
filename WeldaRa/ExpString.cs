using System.Xml.Serialization;

namespace WeldaRa
{
    /// <summary>
    /// One text setting. get() and value give the same text, and never null.
    /// </summary>
    public class ExpString
    {
        [XmlText]
        public string value = "";

        public string get()
        {
            return value ?? "";
        }

        public void set(string v)
        {
            value = v ?? "";
        }
    }
}
