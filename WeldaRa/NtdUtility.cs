using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ZenneLin;

namespace WeldaRa
{
    public static class NtdUtility
    {
        /// <summary>
        /// The title line a step writes to the log, e.g. "===== [101] Scan Serial Number =====".
        /// The location becomes the middle part of the error codes the step reports.
        /// </summary>
        public static string createSeqTitle(string sequenceTitle, int errorLocation)
        {
            NtdErrorCodeFR.ErrorLocation = errorLocation;
            return "===== [" + errorLocation + "] " + sequenceTitle + " =====";
        }

        /// <summary>
        /// Writes the step's value text onto its result label, coloured by the class of the result
        /// (see ResultType): pass green, NG red, station error orange, not run grey.
        /// </summary>
        public static void WriteResultToResultLabel(MioDelegateWriteText delegateWriteText, Control owner, Label label, ResultType result, string text)
        {
            Color color;
            switch (NtdSequenceResultManager.classify(result))
            {
                case NtdDefine.TestResult.OK:
                    color = (result == ResultType.Done || result == ResultType.Skip) ? Color.Gray : Color.LimeGreen;
                    break;
                case NtdDefine.TestResult.NG:
                    color = Color.Red;
                    break;
                case NtdDefine.TestResult.ERROR:
                    color = Color.Orange;
                    break;
                default:
                    color = Color.Gray;
                    break;
            }
            delegateWriteText.setBackGroundColor(color, owner, label);
            delegateWriteText.writeText(text, owner, label);
        }

        /// <summary>
        /// Accepts a scanned serial. Without the master check any non-empty text passes. With it,
        /// the serial must be a line of the master file; a scan whose last character is a check
        /// character passes too, with dropLastChar set so the caller removes it.
        /// </summary>
        public static bool IsCheckBarcode(string barcode, string serialMasterFilePath, bool isCheckSerialNumber, out bool dropLastChar)
        {
            dropLastChar = false;
            if (string.IsNullOrEmpty(barcode))
            {
                return false;
            }
            if (!isCheckSerialNumber)
            {
                return true;
            }
            if (serialMasterFilePath == null || !File.Exists(serialMasterFilePath))
            {
                return false;
            }
            string[] serials = File.ReadAllLines(serialMasterFilePath).Select(line => line.Trim()).ToArray();
            if (serials.Contains(barcode))
            {
                return true;
            }
            if (barcode.Length > 1 && serials.Contains(barcode.Substring(0, barcode.Length - 1)))
            {
                dropLastChar = true;
                return true;
            }
            return false;
        }

        /// <summary>
        /// The per-unit registry file name, e.g. "PC01_SN0001.xml".
        /// </summary>
        public static string generateRegistryFileName(string pcId, string serialNo)
        {
            return pcId + "_" + serialNo + ".xml";
        }

        /// <summary>
        /// The full path of the registry file in dir or its subfolders, or null.
        /// </summary>
        public static string findRegistryFile(string dir, string fileName)
        {
            if (dir == null || !Directory.Exists(dir))
            {
                return null;
            }
            return Directory.GetFiles(dir, fileName, SearchOption.AllDirectories).FirstOrDefault();
        }
    }
}
