/*
 * Builds the per-test summary record and writes it out, reads a scanned serial barcode, and
 * manages the lock files around a test. InitSummaryCsv resets SummaryCsv so that every column
 * holds "---". Other code then fills in the values, and WriteTestLog reads Date and Test Mode back
 * from that record to choose a dated folder and two file names. It then appends one CSV row
 * through WriteSummaryCsv and writes a key/value details log through WriteDetailsLog. LoadBarcode
 * keeps the UI responsive in a polling loop until FormMain_KeyPress accepts a scan and clears
 * IsBarcodeMode. checkLockFiles creates the testing lock file, and deleteTestingLockFile removes
 * it.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using WeldaRa;
using static WeldaRa.NtdDefine;
using ZenneLin;

namespace CR_CAM_IF
{
    public partial class FormMain : MioForm
    {
        /// <summary>
        /// Replaces SummaryCsv with a fresh record for a new test. The record has two parts: a
        /// Header dictionary keyed by column name, and an Error array. ColumnNames lists both parts
        /// in the order they are written to the CSV header row.
        /// </summary>
        private void InitSummaryCsv()
        {
            // Assigning a new struct drops every value left over from the previous test.
            SummaryCsv = new SummaryCsvStruct();

            // There are 255 names here. Each must be unique: a repeated name would keep only one
            // dictionary key but still take two ColumnNames slots, which would shift every later
            // CSV column against its value.
            string[] Headers = { "Software Version",
                                 "Date",
                                 "Test Mode Information",
                                 "Mesurement Time(Sec) ScanSerialNumber",
                                 "Mesurement Time(Sec) VisualInspection",
                                 "Mesurement Time(Sec) Main",
                                 "Mesurement Result",
                                 "File CRC Value",
                                 "Sequence CRC Value",
                                 "Parameter CRC Value",
                                 "Line Number",
                                 "PC ID",
                                 "Serial Number",
                                 "Mac Address",
                                 "Tester Version",
                                 "EMS Serial No",
                                 "Platform",
                                 "Vcell Board",
                                 "Battery Remain",
                                 "CheckHeadPhone R AmpR",
                                 "CheckHeadPhone R AmpL",
                                 "CheckHeadPhone L AmpR",
                                 "CheckHeadPhone L AmpL",
                                 "MicSamplingSilent Amp Ave",
                                 "MicSamplingSilent Sampling Min",
                                 "MicSamplingSilent Sampling Max",
                                 "MicSamplingSignal Amp Ave",
                                 "MicSamplingSignal Sampling Min",
                                 "MicSamplingSignal Sampling Max",
                                 "IN Pattern point 1 x",
                                 "IN Pattern point 1 y",
                                 "IN Pattern point 2 x",
                                 "IN Pattern point 2 y",
                                 "IN Pattern point 3 x",
                                 "IN Pattern point 3 y",
                                 "IN Pattern point 4 x",
                                 "IN Pattern point 4 y",
                                 "IN Pattern Theta 1",
                                 "IN Pattern Theta 2",
                                 "IN Diff x",
                                 "IN Diff y",
                                 "IN Diff theta",
                                 "OL Pattern point 1 x",
                                 "OL Pattern point 1 y",
                                 "OL Pattern point 2 x",
                                 "OL Pattern point 2 y",
                                 "OL Pattern point 3 x",
                                 "OL Pattern point 3 y",
                                 "OL Pattern point 4 x",
                                 "OL Pattern point 4 y",
                                 "OL Pattern Theta 1",
                                 "OL Pattern Theta 2",
                                 "OL Diff x",
                                 "OL Diff y",
                                 "OL Diff theta",
                                 "OR Pattern point 1 x",
                                 "OR Pattern point 1 y",
                                 "OR Pattern point 2 x",
                                 "OR Pattern point 2 y",
                                 "OR Pattern point 3 x",
                                 "OR Pattern point 3 y",
                                 "OR Pattern point 4 x",
                                 "OR Pattern point 4 y",
                                 "OR Pattern Theta 1",
                                 "OR Pattern Theta 2",
                                 "OR Diff x",
                                 "OR Diff y",
                                 "OR Diff theta",
                                 "IN CheckResolution WhiteArea TopLeft",
                                 "IN CheckResolution WhiteArea TopCenter",
                                 "IN CheckResolution WhiteArea TopRight",
                                 "IN CheckResolution WhiteArea BottomLeft",
                                 "IN CheckResolution WhiteArea BottomCenter",
                                 "IN CheckResolution WhiteArea BottomRight",
                                 "IN CheckResolution WhiteArea Center",
                                 "OL CheckResolution WhiteArea TopLeft",
                                 "OL CheckResolution WhiteArea TopCenter",
                                 "OL CheckResolution WhiteArea TopRight",
                                 "OL CheckResolution WhiteArea BottomLeft",
                                 "OL CheckResolution WhiteArea BottomCenter",
                                 "OL CheckResolution WhiteArea BottomRight",
                                 "OL CheckResolution WhiteArea Center",
                                 "OR CheckResolution WhiteArea TopLeft",
                                 "OR CheckResolution WhiteArea TopCenter",
                                 "OR CheckResolution WhiteArea TopRight",
                                 "OR CheckResolution WhiteArea BottomLeft",
                                 "OR CheckResolution WhiteArea BottomCenter",
                                 "OR CheckResolution WhiteArea BottomRight",
                                 "OR CheckResolution WhiteArea Center",
                                 "IN hue ave red",
                                 "IN diff hue ave red",
                                 "IN hue ave green",
                                 "IN diff hue ave green",
                                 "IN hue ave blue",
                                 "IN diff hue ave blue",
                                 "OL hue ave red",
                                 "OL diff hue ave red",
                                 "OL hue ave green",
                                 "OL diff hue ave green",
                                 "OL hue ave blue",
                                 "OL diff hue ave blue",
                                 "OR hue ave red",
                                 "OR diff hue ave red",
                                 "OR hue ave green",
                                 "OR diff hue ave green",
                                 "OR hue ave blue",
                                 "OR diff hue ave blue",
                                 "IN CheckStain StainNum",
                                 "OL CheckStain StainNum",
                                 "OR CheckStain StainNum",
                                 "CP Width[pixel]",
                                 "CP Height[pixel]",
                                 "CP row",
                                 "CP column",
                                 "CP P",
                                 "CP S",
                                 "CP Q",
                                 "CP D[mm]",
                                 "CP Y[mm]",
                                 "CP Point P (x)",
                                 "CP Point P (y)",
                                 "CP Point Q (x)",
                                 "CP Point Q (y)",
                                 "CP Point S (x)",
                                 "CP Point S (y)",
                                 "CP Point P' (x)",
                                 "CP Point P' (y)",
                                 "CP Point Q' (x)",
                                 "CP Point Q' (y)",
                                 "CP Point S' (x)",
                                 "CP Point S' (y)",
                                 "CP Scale",
                                 "CP Rotation Z",
                                 "CP Transration X",
                                 "CP Transration Y",
                                 "CP AngleOfViewRight",
                                 "CP AngleOfViewLeft",
                                 "CP Left_Point 1-1 (x)",
                                 "CP Left_Point 1-1 (y)",
                                 "CP Left_Point 1-2 (x)",
                                 "CP Left_Point 1-2 (y)",
                                 "CP Left_Point 1-3 (x)",
                                 "CP Left_Point 1-3 (y)",
                                 "CP Left_Point 1-4 (x)",
                                 "CP Left_Point 1-4 (y)",
                                 "CP Left_Point 1-5 (x)",
                                 "CP Left_Point 1-5 (y)",
                                 "CP Left_Point 1-6 (x)",
                                 "CP Left_Point 1-6 (y)",
                                 "CP Left_Point 1-7 (x)",
                                 "CP Left_Point 1-7 (y)",
                                 "CP Left_Point 2-1 (x)",
                                 "CP Left_Point 2-1 (y)",
                                 "CP Left_Point 2-2 (x)",
                                 "CP Left_Point 2-2 (y)",
                                 "CP Left_Point 2-3 (x)",
                                 "CP Left_Point 2-3 (y)",
                                 "CP Left_Point 2-4 (x)",
                                 "CP Left_Point 2-4 (y)",
                                 "CP Left_Point 2-5 (x)",
                                 "CP Left_Point 2-5 (y)",
                                 "CP Left_Point 2-6 (x)",
                                 "CP Left_Point 2-6 (y)",
                                 "CP Left_Point 2-7 (x)",
                                 "CP Left_Point 2-7 (y)",
                                 "CP Left_Point 3-1 (x)",
                                 "CP Left_Point 3-1 (y)",
                                 "CP Left_Point 3-2 (x)",
                                 "CP Left_Point 3-2 (y)",
                                 "CP Left_Point 3-3 (x)",
                                 "CP Left_Point 3-3 (y)",
                                 "CP Left_Point 3-4 (x)",
                                 "CP Left_Point 3-4 (y)",
                                 "CP Left_Point 3-5 (x)",
                                 "CP Left_Point 3-5 (y)",
                                 "CP Left_Point 3-6 (x)",
                                 "CP Left_Point 3-6 (y)",
                                 "CP Left_Point 3-7 (x)",
                                 "CP Left_Point 3-7 (y)",
                                 "CP Left_Point 4-1 (x)",
                                 "CP Left_Point 4-1 (y)",
                                 "CP Left_Point 4-2 (x)",
                                 "CP Left_Point 4-2 (y)",
                                 "CP Left_Point 4-3 (x)",
                                 "CP Left_Point 4-3 (y)",
                                 "CP Left_Point 4-4 (x)",
                                 "CP Left_Point 4-4 (y)",
                                 "CP Left_Point 4-5 (x)",
                                 "CP Left_Point 4-5 (y)",
                                 "CP Left_Point 4-6 (x)",
                                 "CP Left_Point 4-6 (y)",
                                 "CP Left_Point 4-7 (x)",
                                 "CP Left_Point 4-7 (y)",
                                 "CP Right_Point 1-1 (x)",
                                 "CP Right_Point 1-1 (y)",
                                 "CP Right_Point 1-2 (x)",
                                 "CP Right_Point 1-2 (y)",
                                 "CP Right_Point 1-3 (x)",
                                 "CP Right_Point 1-3 (y)",
                                 "CP Right_Point 1-4 (x)",
                                 "CP Right_Point 1-4 (y)",
                                 "CP Right_Point 1-5 (x)",
                                 "CP Right_Point 1-5 (y)",
                                 "CP Right_Point 1-6 (x)",
                                 "CP Right_Point 1-6 (y)",
                                 "CP Right_Point 1-7 (x)",
                                 "CP Right_Point 1-7 (y)",
                                 "CP Right_Point 2-1 (x)",
                                 "CP Right_Point 2-1 (y)",
                                 "CP Right_Point 2-2 (x)",
                                 "CP Right_Point 2-2 (y)",
                                 "CP Right_Point 2-3 (x)",
                                 "CP Right_Point 2-3 (y)",
                                 "CP Right_Point 2-4 (x)",
                                 "CP Right_Point 2-4 (y)",
                                 "CP Right_Point 2-5 (x)",
                                 "CP Right_Point 2-5 (y)",
                                 "CP Right_Point 2-6 (x)",
                                 "CP Right_Point 2-6 (y)",
                                 "CP Right_Point 2-7 (x)",
                                 "CP Right_Point 2-7 (y)",
                                 "CP Right_Point 3-1 (x)",
                                 "CP Right_Point 3-1 (y)",
                                 "CP Right_Point 3-2 (x)",
                                 "CP Right_Point 3-2 (y)",
                                 "CP Right_Point 3-3 (x)",
                                 "CP Right_Point 3-3 (y)",
                                 "CP Right_Point 3-4 (x)",
                                 "CP Right_Point 3-4 (y)",
                                 "CP Right_Point 3-5 (x)",
                                 "CP Right_Point 3-5 (y)",
                                 "CP Right_Point 3-6 (x)",
                                 "CP Right_Point 3-6 (y)",
                                 "CP Right_Point 3-7 (x)",
                                 "CP Right_Point 3-7 (y)",
                                 "CP Right_Point 4-1 (x)",
                                 "CP Right_Point 4-1 (y)",
                                 "CP Right_Point 4-2 (x)",
                                 "CP Right_Point 4-2 (y)",
                                 "CP Right_Point 4-3 (x)",
                                 "CP Right_Point 4-3 (y)",
                                 "CP Right_Point 4-4 (x)",
                                 "CP Right_Point 4-4 (y)",
                                 "CP Right_Point 4-5 (x)",
                                 "CP Right_Point 4-5 (y)",
                                 "CP Right_Point 4-6 (x)",
                                 "CP Right_Point 4-6 (y)",
                                 "CP Right_Point 4-7 (x)",
                                 "CP Right_Point 4-7 (y)",
                                 "VI White IN",
                                 "VI White OL",
                                 "VI White OR",
                                 "VI Chart IN",
                                 "VI Chart OL",
                                 "VI Chart OR"};

            // There are 81 names: slot 0 holds the error count and slots 1 to 80 hold the codes.
            string[] ErrorHeaders = { "Error Count",
                                      "Error Code 1",
                                      "Error Code 2",
                                      "Error Code 3",
                                      "Error Code 4",
                                      "Error Code 5",
                                      "Error Code 6",
                                      "Error Code 7",
                                      "Error Code 8",
                                      "Error Code 9",
                                      "Error Code 10",
                                      "Error Code 11",
                                      "Error Code 12",
                                      "Error Code 13",
                                      "Error Code 14",
                                      "Error Code 15",
                                      "Error Code 16",
                                      "Error Code 17",
                                      "Error Code 18",
                                      "Error Code 19",
                                      "Error Code 20",
                                      "Error Code 21",
                                      "Error Code 22",
                                      "Error Code 23",
                                      "Error Code 24",
                                      "Error Code 25",
                                      "Error Code 26",
                                      "Error Code 27",
                                      "Error Code 28",
                                      "Error Code 29",
                                      "Error Code 30",
                                      "Error Code 31",
                                      "Error Code 32",
                                      "Error Code 33",
                                      "Error Code 34",
                                      "Error Code 35",
                                      "Error Code 36",
                                      "Error Code 37",
                                      "Error Code 38",
                                      "Error Code 39",
                                      "Error Code 40",
                                      "Error Code 41",
                                      "Error Code 42",
                                      "Error Code 43",
                                      "Error Code 44",
                                      "Error Code 45",
                                      "Error Code 46",
                                      "Error Code 47",
                                      "Error Code 48",
                                      "Error Code 49",
                                      "Error Code 50",
                                      "Error Code 51",
                                      "Error Code 52",
                                      "Error Code 53",
                                      "Error Code 54",
                                      "Error Code 55",
                                      "Error Code 56",
                                      "Error Code 57",
                                      "Error Code 58",
                                      "Error Code 59",
                                      "Error Code 60",
                                      "Error Code 61",
                                      "Error Code 62",
                                      "Error Code 63",
                                      "Error Code 64",
                                      "Error Code 65",
                                      "Error Code 66",
                                      "Error Code 67",
                                      "Error Code 68",
                                      "Error Code 69",
                                      "Error Code 70",
                                      "Error Code 71",
                                      "Error Code 72",
                                      "Error Code 73",
                                      "Error Code 74",
                                      "Error Code 75",
                                      "Error Code 76",
                                      "Error Code 77",
                                      "Error Code 78",
                                      "Error Code 79",
                                      "Error Code 80"};

            // The array has 255 + 81 = 336 slots, one per CSV column.
            SummaryCsv.ColumnNames = new string[Headers.Length + ErrorHeaders.Length];
            // ii keeps running across both loops, so the error names land right after the header
            // names: slots 0 to 254, then 255 to 335.
            ulong ii = 0;
            SummaryCsv.Header = new Dictionary<string, string>();
            for (int i = 0; i < Headers.Length; i++)
            {
                // "---" marks a column that no test step has filled in. It is written to the CSV
                // as it stands.
                SummaryCsv.Header[Headers[i]] = "---";
                SummaryCsv.ColumnNames[ii] = Headers[i];
                ii++;
            }

            // Error is an array rather than a dictionary, so error columns keep a fixed position,
            // and values are set by index rather than by name.
            SummaryCsv.Error = new SummaryCsvContentsStruct[ErrorHeaders.Length];
            for (int i = 0; i < ErrorHeaders.Length; i++)
            {
                SummaryCsv.Error[i].value = "---";
                SummaryCsv.Error[i].name = ErrorHeaders[i];
                SummaryCsv.ColumnNames[ii] = ErrorHeaders[i];
                ii++;
            }
            // The count starts at "0" rather than "---", so a test with no errors still records a
            // number.
            SummaryCsv.Error[0].value = "0";
        }

        /// <summary>
        /// Logファイル出力
        /// </summary>
        /// <param name="strLogWriter"></param>
        /// <param name="detailsLogOutputFilePath"></param>
        /// <param name="csvOutputFilePath"></param>
        private void WriteTestLog(string strLogWriter, out string detailsLogOutputFilePath, out string csvOutputFilePath)
        {
            // Date must hold text that DateTime.Parse accepts by this point. The "---" default
            // left by InitSummaryCsv would make Parse throw.
            DateTime dt = DateTime.Parse(SummaryCsv.Header["Date"].ToString());
            string strTestMode = SummaryCsv.Header["Test Mode Information"].ToString().ToUpper();
            string strTestLogOutputPath = "";
            // When TestLogOutputPath is not configured, logs go to a Data folder under the
            // application path.
            if (ConfigurationSettings.AppSettings["TestLogOutputPath"] != null)
            {
                strTestLogOutputPath = ConfigurationSettings.AppSettings["TestLogOutputPath"];

            }
            else
            {
                strTestLogOutputPath = Path.Combine(MioUtility.GetAppPath(), "Data");
            }
            // Each day gets its own folder named yyyyMMdd, taken from the test's Date and not from
            // the current clock.
            string strOutputPath = Path.Combine(strTestLogOutputPath, dt.ToString("yyyyMMdd"));

            Util.MakeFolder(strOutputPath);

            // The details log name is worked out before anything is written, so its number counts
            // only files that already exist.
            string strDetailsLogOutputFile = MakeDetailsLogFilename(strOutputPath);
            detailsLogOutputFilePath = strDetailsLogOutputFile;

            // The CSV name has no serial or sequence number: every test of the same machine, mode
            // and day appends a row to the same file.
            string strCsvOutputFile = Environment.MachineName + "_" +
                                      strTestMode + "_" +
                                      dt.ToString("yyyyMMdd") + ".csv";

            strCsvOutputFile = Path.Combine(strOutputPath, strCsvOutputFile);
            csvOutputFilePath = strCsvOutputFile;

            // The summary is written first. WriteSummaryCsv handles its own write errors, so a
            // failed CSV write does not stop the details log below.
            WriteSummaryCsv(strCsvOutputFile);

            WriteDetailsLog(strDetailsLogOutputFile, strLogWriter);
        }

        /// <summary>
        /// Creates the same dated folder that WriteTestLog uses, from the same configuration
        /// setting and the same fallback, for a date supplied by the caller.
        /// </summary>
        private void makeInspectDirectory(DateTime dt)
        {
            string strTestLogOutputPath = "";
            if (ConfigurationSettings.AppSettings["TestLogOutputPath"] != null)
            {
                strTestLogOutputPath = ConfigurationSettings.AppSettings["TestLogOutputPath"];

            }
            else
            {
                strTestLogOutputPath = Path.Combine(MioUtility.GetAppPath(), "Data");
            }
            string strOutputPath = Path.Combine(strTestLogOutputPath, dt.ToString("yyyyMMdd"));
            Util.MakeFolder(strOutputPath);
        }

        /// <summary>
        /// Appends one row for the current test, and writes the header row first only when the file
        /// does not exist yet.
        /// </summary>
        private void WriteSummaryCsv(string OutputFile)
        {

            string strHeader = "";
            string strLine = "";
            if (File.Exists(OutputFile) == false)
            {
                foreach (var item in SummaryCsv.ColumnNames)
                {
                    // Empty column names are skipped. The error loop below skips entries with an
                    // empty name in the same way, which keeps the header and the row the same
                    // width.
                    if (item.Length != 0)
                    {
                        strHeader += "," + item;
                    }
                }
                if (strHeader.Length >= 1)
                {
                    // Drops the leading comma left by prefixing each item with ",". For example,
                    // ",A,B" becomes "A,B".
                    strHeader = strHeader.Substring(1, strHeader.Length - 1);
                }
                strHeader += Environment.NewLine;
            }
            // Values are taken in the dictionary's enumeration order and joined as they are, with
            // no quoting. The header row uses ColumnNames, which was filled in the same order as
            // the keys were added.
            foreach (var item in SummaryCsv.Header.Values)
            {
                strLine += "," + item;
            }
            foreach (var item in SummaryCsv.Error)
            {
                if (item.name.Length != 0)
                {
                    strLine += "," + item.value;
                }
            }
            if (strLine.Length >= 1)
            {
                strLine = strLine.Substring(1, strLine.Length - 1);
            }

            try
            {
                // The true argument opens the file for appending and creates it if it is missing,
                // so the first test of the day starts the file.
                using (StreamWriter sw = new StreamWriter(OutputFile, true))
                {
                    // For a new file, the header and the row go out in a single WriteLine. For an
                    // existing file, strHeader is empty and only the row is added.
                    sw.WriteLine(strHeader + strLine);
                }
            }
            catch (IOException ex)
            {
                // IO failures, such as the CSV being held open by another program, show a message
                // and return without rethrowing, so the caller carries on.
                MessageBox.Show("Failed to write log files.\r\n" + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Failed to write log files.\r\n" + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        /// <summary>
        /// Builds a name of the form machine[_MODE][_SERIAL]_NNN.log in the given folder. NNN is
        /// one higher than the highest number already used by that same prefix.
        /// </summary>
        private string MakeDetailsLogFilename(string strOutputPath)
        {
            // Both parts are upper-cased, so the same serial typed in a different case maps to the
            // same prefix and shares its numbering.
            string strTestMode = Util.ConvertNulltoString(SummaryCsv.Header["Test Mode Information"].ToString()).ToUpper();
            string strSerialNumber = Util.ConvertNulltoString(SummaryCsv.Header["Serial Number"].ToString()).ToUpper();
            // A NUL character cannot appear in a file name, so each one in the serial is replaced
            // with '#'.
            strSerialNumber = strSerialNumber.Replace('\0', '#');

            // A timeout message in place of a real mode or serial is left out of the name rather
            // than being written into it.
            if (strTestMode.Trim() == "Received Timeout Error!!".ToUpper())
            {
                strTestMode = "";
            }
            if (strSerialNumber.Trim() == "Received Timeout Error!!".ToUpper())
            {
                strSerialNumber = "";
            }

            // A part that is empty or all whitespace is left out together with its underscore.
            // With no mode and no serial, the prefix is the machine name alone.
            string strRet = Environment.MachineName;
            if (strTestMode.Trim().Length > 0)
            {
                strRet = strRet + "_" + strTestMode;
            }

            if (strSerialNumber.Trim().Length > 0)
            {
                strRet = strRet + "_" + strSerialNumber;
            }

            // 同じファイル名のファイルがあるか確認する
            try
            {
                // The ??? wildcard needs three characters before ".log", which keeps the last
                // seven characters in the form "NNN.log". Nothing else may follow the prefix, so
                // the logs of another serial or mode never give the number.
                string[] strFileWild = System.IO.Directory.GetFiles(strOutputPath, strRet + "_???.log");
                // When no numbered file matches the prefix, numbering starts at 000.
                if (strFileWild.Length == 0)
                {
                    strRet += "_000";
                }
                else
                {
                    // Sorting and then reversing puts the highest zero-padded number first. For
                    // example, PC1_MAIN_AB12_000.log and PC1_MAIN_AB12_001.log give _001 first.
                    Array.Sort(strFileWild);
                    Array.Reverse(strFileWild);
                    int iCnt = 0;
                    string strTemp = "";
                    // The last seven characters of the top match are "001.log", and the first
                    // three of those are "001". That parses to 1 and becomes "_002".
                    strTemp = strFileWild[0].Substring(strFileWild[0].Length - 7, 7);
                    strTemp = strTemp.Substring(0, 3);
                    // A non-numeric match such as "abc.log" falls back to _000. Because
                    // WriteDetailsLog opens files in append mode, text would then be added to any
                    // existing _000 file.
                    if (int.TryParse(strTemp, out iCnt))
                    {
                        strRet = strRet + "_" + (++iCnt).ToString("000");
                    }
                    else
                    {
                        // 番号を取得できない場合はそのまま
                        strRet += "_000";
                    }
                }
                strRet += ".log";
            }
            catch (Exception ex)
            {
                // If the directory scan throws, the error is logged and the name is returned as
                // built so far, without a number or the .log extension.
                Program.clsSysLogger.Write(ex.Message, MioLogWriter.LogLevel.CRITICAL);
            }

            return Path.Combine(strOutputPath, strRet);
        }

        /// <summary>
        /// Writes each Header entry as "name : value" on its own line, then a blank line, then the
        /// caller's log text. The file is opened in append mode. Write errors are not caught here,
        /// so they reach the caller of WriteTestLog.
        /// </summary>
        private void WriteDetailsLog(string OutputFile, string strContents)
        {
            string strHeader = "";
            foreach (var item in SummaryCsv.Header.Keys)
            {
                strHeader += item + " : " + SummaryCsv.Header[item].ToString() + Environment.NewLine;
            }

            strHeader = strHeader + Environment.NewLine + strContents;

            using (StreamWriter sw = new StreamWriter(OutputFile, true))
            {
                sw.Write(strHeader);
            }
        }

        /// <summary>
        /// Barcode読み込み
        /// </summary>
        /// <returns></returns>
        private bool LoadBarcode()
        {

            bool ret = true;
            pnlBarcode.Visible = true;
            lblPromptBarcode.Visible = true;
            txtBarcode.Visible = true;
            txtBarcode.Focus();

            // With KeyPreview on, the form sees keys typed into txtBarcode before the text box
            // does. FormMain_KeyPress depends on this to read the text and react to Enter.
            this.KeyPreview = true;

            // The loop runs on the UI thread. It ends when FormMain_KeyPress sets IsBarcodeMode to
            // false, or when the exit check below breaks out.
            while (this.IsBarcodeMode)
            {
                // DoEvents processes pending messages, including the keystrokes that end the loop.
                // Without it the form would freeze and the flag could never change. Sleep(1) keeps
                // the loop from using a whole CPU core.
                Application.DoEvents();

                Thread.Sleep(1);
                // An exit request abandons the scan. The controls are still hidden below.
                if (smcState.nextState == FormMain.stateType.InspectionExiting)
                {
                    ret = false;
                    break;
                }
            }

            // The controls are hidden on both paths out of the loop.
            txtBarcode.Visible = false;
            lblPromptBarcode.Visible = false;
            pnlBarcode.Visible = false;

            return ret;
        }

        /// <summary>
        /// Acts only while LoadBarcode is waiting. The text box text is read before the current key
        /// is added to it, so on Enter it holds the whole scanned string without the carriage
        /// return.
        /// </summary>
        private void FormMain_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (this.IsBarcodeMode)
            {
                BarcodeStrings = txtBarcode.Text;
                // When Caps Lock is on, the scan is rejected and cleared, and the user is warned.
                // The loop keeps waiting for a new scan.
                if (Control.IsKeyLocked(Keys.CapsLock) && e.KeyChar == '\r')
                {
                    MessageBox.Show("[Warn] Detect Caps Lock!!");
                    BarcodeStrings = "";
                    txtBarcode.Text = "";
                    return;
                }
                if (e.KeyChar == '\r')
                {
                    BarcodeStringsSerialNumber = BarcodeStrings;
                    // Only the exact setting "1" turns on the serial number check. A missing or
                    // different value leaves it off.
                    bool CheckSerialNumber = (ConfigurationSettings.AppSettings["CheckSerialNumber"] == "1");
                    bool bf_check = false;

                    // IsCheckBarcode decides whether the scan is accepted, using the
                    // SerialMasterFile setting and the CheckSerialNumber flag.
                    if (NtdUtility.IsCheckBarcode(BarcodeStrings, ConfigurationSettings.AppSettings["SerialMasterFile"], CheckSerialNumber, out bf_check))
                    {
                        // When bf_check comes back set, the serial keeps everything except the
                        // last character. For example, "ABC123X" becomes "ABC123". BarcodeStrings
                        // keeps the full scan.
                        if (bf_check)
                        {
                            BarcodeStringsSerialNumber = BarcodeStringsSerialNumber.Substring(0, BarcodeStringsSerialNumber.Length - 1);
                        }
                        // Clearing this flag is what lets the loop in LoadBarcode end with true.
                        IsBarcodeMode = false;
                        return;
                    }
                    else
                    {
                        // A rejected scan is cleared so that the next scan starts from an empty
                        // text box.
                        BarcodeStrings = "";
                        txtBarcode.Text = "";
                    }
                }
            }
        }

        /// <summary>
        /// Returns false when the LockFile.Lock file exists, with a message box. It also returns
        /// false when the testing lock file cannot be created. An existing testing lock file is
        /// only logged, and the method still returns true.
        /// </summary>
        private bool checkLockFiles()
        {
            string MessageStr;
            bool ret_bool = true;

            if (MioUtility.IsExistFile(ConfigurationSettings.AppSettings["LockFile.Lock"]))
            {
                MessageStr = "Lock File : " + ConfigurationSettings.AppSettings["LockFile.Lock"] + " Exists";
                MessageBox.Show(MessageStr);
                Program.clsSysLogger.Write(MessageStr);
                ret_bool = false;
            }
            else if (MioUtility.IsExistFile(ConfigurationSettings.AppSettings["LockFile.Testing"]))
            {
                MessageStr = "Lock File : " + ConfigurationSettings.AppSettings["LockFile.Testing"] + " Exists";
                Program.clsSysLogger.Write(MessageStr);
            }
            else
            {
                // Reached only when neither file exists. The testing lock file is created here,
                // and deleteTestingLockFile removes it later.
                if (MioUtility.CreateFile(ConfigurationSettings.AppSettings["LockFile.Testing"]) == true)
                {
                    MessageStr = "Creat Lock File : " + ConfigurationSettings.AppSettings["LockFile.Testing"];
                    Program.clsSysLogger.Write(MessageStr);
                }
                else
                {
                    MessageStr = "Creat Lock File Failed : Lock File : " + ConfigurationSettings.AppSettings["LockFile.Testing"];
                    MessageBox.Show(MessageStr);
                    Program.clsSysLogger.Write(MessageStr);
                    ret_bool = false;
                }
            }
            return ret_bool;
        }

        /// <summary>
        /// Removes the testing lock file created by checkLockFiles. It returns false only when the
        /// file exists and cannot be deleted; a missing file is logged and still counts as success.
        /// </summary>
        private bool deleteTestingLockFile()
        {
            string MessageStr;
            bool ret_bool = true;

            if (MioUtility.IsExistFile(ConfigurationSettings.AppSettings["LockFile.Testing"]))
            {
                if (MioUtility.DeleteFile(ConfigurationSettings.AppSettings["LockFile.Testing"]) == true)
                {
                    MessageStr = "Delete Lock File : " + ConfigurationSettings.AppSettings["LockFile.Testing"];
                    Program.clsSysLogger.Write(MessageStr);
                }
                else
                {
                    MessageStr = "Delete Lock File Failed : Lock File : " + ConfigurationSettings.AppSettings["LockFile.Testing"];
                    MessageBox.Show(MessageStr);
                    Program.clsSysLogger.Write(MessageStr);
                    ret_bool = false;
                }
            }
            else
            {

                MessageStr = "Delete Lock File Not Found : Lock File : " + ConfigurationSettings.AppSettings["LockFile.Testing"];
                Program.clsSysLogger.Write(MessageStr);
            }
            return ret_bool;
        }

        /// <summary>
        /// Frees the components container only on an explicit Dispose, and not when called from the
        /// finalizer. It then hands off to the base class so the base class releases its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
