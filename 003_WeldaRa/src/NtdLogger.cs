using System;
using ZenneLin;

namespace WeldaRa
{
    /// <summary>
    /// The inspection log: every line stamped with the time, kept by its writers until Clear.
    /// </summary>
    public class NtdLogger : MioLogger
    {
        public void WriteWithDateTime(string text)
        {
            Write(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff") + " " + text);
        }

        public void Clear()
        {
            lock (writers)
            {
                foreach (MioLogWriter writer in writers)
                {
                    writer.Clear();
                }
            }
        }
    }
}
