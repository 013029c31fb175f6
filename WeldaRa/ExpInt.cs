using System.Globalization;
using System.Xml.Serialization;

namespace WeldaRa
{
    /// <summary>
    /// One integer setting. The text is kept as written, so a value typed into a text box can be
    /// stored as it is and is parsed only when read.
    /// </summary>
    public class ExpInt
    {
        /// <summary>
        /// The stored text, in the invariant culture. An empty or unparsable text counts as unset.
        /// </summary>
        [XmlText]
        public string value = "";

        /// <summary>
        /// Returns 0 when the value is unset.
        /// </summary>
        public int get()
        {
            return get(0);
        }

        public int get(int def)
        {
            int result;
            if (int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out result))
            {
                return result;
            }
            return def;
        }

        public void set(int v)
        {
            value = v.ToString(CultureInfo.InvariantCulture);
        }

        public void set(string text)
        {
            value = text ?? "";
        }
    }
}
