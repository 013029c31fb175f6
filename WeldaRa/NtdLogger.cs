using System;
using System.Diagnostics;
using ZenneLin;

namespace WeldaRa
{
    /// <summary>
    /// The inspection log: every line stamped with the time, kept by its writers until Clear
    /// and shown on the trace listeners (the main window's log and the debug window).
    /// </summary>
    public class NtdLogger : MioLogger
    {
        public void WriteWithDateTime(string text)
        {
            Write(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff") + " " + text);
            Trace.Write(text);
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
