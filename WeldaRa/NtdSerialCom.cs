/*
 * Opens the port for each result frame, writes one line and closes the port again. It then appends
 * the frame, and any failure, to the log file when a path is given.
 */
using System;
using System.IO;
using System.IO.Ports;

namespace WeldaRa
{
    /// <summary>
    /// Sends the result of a run to the line tester as one frame (see stubs/devices.py) holding
    /// the fields in the order of sendDataCR_WA's parameters, and awaits no answer.
    /// </summary>
    public static class NtdSerialCom
    {
        public static bool sendDataCR_WA(string port, int baud, out string errMsg, string logFilePath,
            int targetIdOfCTRPlatform, int testId, int testImgKind, byte bytesJustLength,
            string errorCode, string version, string sequenceCrc, string parameterCrc,
            string testerVersion, string pcName, string cameraSerial, string emsSerial)
        {
            errMsg = "";
            // The two IDs are written as two-digit uppercase hex, so 10 and 255 become "0A" and
            // "FF". The other fields are joined as they are.
            string frame = "CMD RESULT " + string.Join(",", targetIdOfCTRPlatform.ToString("X2"), testId.ToString("X2"),
                testImgKind, bytesJustLength, errorCode, version, sequenceCrc, parameterCrc,
                testerVersion, pcName, cameraSerial, emsSerial);
            try
            {
                using (SerialPort serialPort = NtdComUtil.openPort(port, baud, Handshake.None))
                {
                    NtdComUtil.writeLine(serialPort, frame);
                }
            }
            catch (Exception ex)
            {
                // An open or write failure is not thrown; it comes back through errMsg and a false
                // return.
                errMsg = ex.Message;
            }
            if (logFilePath != null)
            {
                File.AppendAllText(logFilePath, DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff") + " send: " + frame
                    + (errMsg == "" ? "" : " (failed: " + errMsg + ")") + Environment.NewLine);
            }
            return errMsg == "";
        }
    }
}
