using System.Globalization;
using System.Xml.Serialization;

namespace WeldaRa
{
    /// <summary>
    /// One real-number setting, stored as invariant-culture text.
    /// </summary>
    public class ExpDouble
    {
        /// <summary>
        /// An empty or unparsable text counts as unset.
        /// </summary>
        [XmlText]
        public string value = "";

        /// <summary>
        /// Returns null when the value is unset.
        /// </summary>
        public double? get()
        {
            double result;
            if (double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out result))
            {
                return result;
            }
            return null;
        }

        public double get(double def)
        {
            return get() ?? def;
        }

        public void set(double v)
        {
            // "R" keeps every digit, so the value reads back unchanged.
            value = v.ToString("R", CultureInfo.InvariantCulture);
        }
    }
}
