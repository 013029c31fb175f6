using System.Xml.Serialization;

namespace WeldaRa
{
    /// <summary>
    /// One on/off setting, stored as "true" or "false".
    /// </summary>
    public class ExpBool
    {
        [XmlText]
        public string value = "";

        /// <summary>
        /// Returns false when the value is unset or not a boolean.
        /// </summary>
        public bool get()
        {
            bool result;
            return bool.TryParse(value, out result) && result;
        }

        public void set(bool v)
        {
            value = v ? "true" : "false";
        }
    }
}
