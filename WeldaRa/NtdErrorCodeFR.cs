using System;
using System.IO;
using System.Windows.Forms;

namespace WeldaRa
{
    /// <summary>
    /// Collects the error codes of one run. A code is SYSTEM_NO_ERROR_CODE (2 digits), the
    /// location of the running step (3 digits, taken from its title, see
    /// NtdUtility.createSeqTitle) and the pattern number (3 digits: the error number, then the
    /// sub-number); the sequence number, the detail and the response argument go into the
    /// message. Each code is logged with its text from MESSAGE_FILE, filled into the next
    /// "Error Code n" slot of SUMMARY_CSV and added to the main form's error list.
    /// </summary>
    public static class NtdErrorCodeFR
    {
        public static string MESSAGE_FILE;
        public static NtdDefine.SummaryCsvStruct SUMMARY_CSV;
        public static NtdLogger LOGGER;
        public static Form MAIN_FORM;
        public static string SYSTEM_NO_ERROR_CODE = "";
        public static string LastErrorCode { get; set; } = "";
        public static string FirstErrorCode { get; private set; } = "";
        public static int ErrorLocation;

        public static void clearFirstErrorCode()
        {
            FirstErrorCode = "";
        }

        public static void SequenceError(int sequenceNo, int errorNo, int subNo, string responseArgument, string message)
        {
            addError(sequenceNo, errorNo, subNo, message + " (responseArgument = " + responseArgument + ")");
        }

        public static void SequenceError(int sequenceNo, int errorNo, int subNo, int detailNo, string message)
        {
            addError(sequenceNo, errorNo, subNo, message + " (detail = " + detailNo + ")");
        }

        private static void addError(int sequenceNo, int errorNo, int subNo, string message)
        {
            string code = SYSTEM_NO_ERROR_CODE + ErrorLocation.ToString("000") + errorNo.ToString("00") + subNo.ToString("0");
            LastErrorCode = code;
            if (FirstErrorCode == "")
            {
                FirstErrorCode = code;
            }
            string text = code + " : " + getMessage(code) + " [sequence " + sequenceNo + "] " + message;
            if (LOGGER != null)
            {
                LOGGER.WriteWithDateTime("[ERROR] " + text + Environment.NewLine);
            }
            if (SUMMARY_CSV.Error != null)
            {
                int count = int.Parse(SUMMARY_CSV.Error[0].value) + 1;
                if (count < SUMMARY_CSV.Error.Length)
                {
                    SUMMARY_CSV.Error[0].value = count.ToString();
                    SUMMARY_CSV.Error[count].value = code;
                }
            }
            if (MAIN_FORM != null)
            {
                foreach (Control control in MAIN_FORM.Controls.Find("cmbError", true))
                {
                    ComboBox comboBox = (ComboBox)control;
                    comboBox.Invoke((MethodInvoker)delegate { comboBox.Items.Add(text); });
                }
            }
        }

        /// <summary>
        /// The message file holds "code,text" lines; the longest code that begins the error code
        /// gives its text.
        /// </summary>
        private static string getMessage(string code)
        {
            string found = "";
            int foundLength = 0;
            if (MESSAGE_FILE == null || !File.Exists(MESSAGE_FILE))
            {
                return found;
            }
            foreach (string line in File.ReadAllLines(MESSAGE_FILE))
            {
                int comma = line.IndexOf(',');
                if (comma > foundLength && code.StartsWith(line.Substring(0, comma)))
                {
                    found = line.Substring(comma + 1);
                    foundLength = comma;
                }
            }
            return found;
        }
    }
}
