using System.Diagnostics;

namespace WeldaRa
{
    /// <summary>
    /// One step of a sequence: the runner calls Entry, Do and Exit in turn.
    /// </summary>
    public class clsProcess
    {
        public virtual bool Entry()
        {
            return false;
        }

        public virtual bool Do()
        {
            return false;
        }

        public virtual bool Exit()
        {
            return false;
        }

        protected void writeTrace(string text)
        {
            Trace.WriteLine(GetType().Name + " : " + text);
        }
    }
}
