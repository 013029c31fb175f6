using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Threading;

namespace WeldaRa
{
    /// <summary>
    /// Listens on the line tester's port, on a thread of its own, for the start cue (frames at
    /// the top of stubs/devices.py). The cue is answered OK when isExecuteReplyOk; any other line
    /// is answered with a request to send again when isExecuteReplyRetry. The callback runs on
    /// the listening thread.
    /// </summary>
    public class NtdSerialComReceive
    {
        /// <summary>
        /// What the listener does after a cue. None: it stops listening and lets the port go.
        /// </summary>
        public enum WaitMode
        {
            None,
        }

        public delegate void ReceivedMessageCallback(bool hasReceivedCue, string errorMessage);

        private bool isExecuteReplyOk;
        private bool isExecuteReplyRetry;
        private volatile bool isStop;
        private Thread thread;

        public NtdSerialComReceive(bool isExecuteReplyOk, bool isExecuteReplyRetry)
        {
            this.isExecuteReplyOk = isExecuteReplyOk;
            this.isExecuteReplyRetry = isExecuteReplyRetry;
        }

        public void startHandlingForReceivingStartInspectionCue(string port, int baud, string logFilePath, ReceivedMessageCallback callback, WaitMode mode)
        {
            SerialPort serialPort;
            try
            {
                serialPort = NtdComUtil.openPort(port, baud, Handshake.None);
            }
            catch (Exception ex)
            {
                callback(false, ex.Message);
                return;
            }
            isStop = false;
            thread = new Thread(() => receiveProc(serialPort, logFilePath, callback));
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Returns once the listening thread has ended and the port is closed.
        /// </summary>
        public void stopHandlingForReceivingStartInspectionCue()
        {
            isStop = true;
            if (thread != null)
            {
                thread.Join();
                thread = null;
            }
        }

        private void receiveProc(SerialPort serialPort, string logFilePath, ReceivedMessageCallback callback)
        {
            List<byte> line = new List<byte>();
            try
            {
                serialPort.ReadTimeout = 200;
                while (!isStop)
                {
                    int b;
                    try
                    {
                        b = serialPort.ReadByte();
                    }
                    catch (TimeoutException)
                    {
                        continue;
                    }
                    if (b != '\n')
                    {
                        line.Add((byte)b);
                        continue;
                    }
                    string text = Encoding.UTF8.GetString(line.ToArray()).TrimEnd('\r');
                    line.Clear();
                    writeLog(logFilePath, "receive: " + text);
                    bool isCue = text == "CMD START";
                    string reply = isCue ? (isExecuteReplyOk ? "RSP START OK" : null) : (isExecuteReplyRetry ? "RSP START RETRY" : null);
                    if (reply != null)
                    {
                        NtdComUtil.writeLine(serialPort, reply);
                        writeLog(logFilePath, "send: " + reply);
                    }
                    if (isCue)
                    {
                        callback(true, "");
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                callback(false, ex.Message);
            }
            finally
            {
                serialPort.Dispose();
            }
        }

        private void writeLog(string logFilePath, string text)
        {
            if (logFilePath != null)
            {
                File.AppendAllText(logFilePath, DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff") + " " + text + Environment.NewLine);
            }
        }
    }
}
