using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO.Ports;
using System.Text;
using System.Threading;

namespace WeldaRa
{
    /// <summary>
    /// What the serial links share: opening a port, one exchange with its retries, and reading
    /// the IRNOP board's answers. The frames are described at the top of stubs/devices.py.
    /// </summary>
    public static class NtdComUtil
    {
        public enum IR_GET_STATUSSendingBusyState
        {
            Idle = 0,
            Busy = 1,
        }

        public enum IR_GET_STATUSIsEnableIRNOPMode
        {
            Disable = 0,
            Enable = 1,
        }

        public enum IR_GET_STATUSIsExistIRNOPSession
        {
            NotExist = 0,
            Exist = 1,
        }

        /// <summary>
        /// The IR_GET_STATUS answer is "length#busy#mode#session": the length of the IR data the
        /// board holds, in hexadecimal, then three flags of 0 or 1. False when it is not that.
        /// </summary>
        public static bool getArgumentsIR_GET_STATUS(string arg, out int dataLength,
            out IR_GET_STATUSSendingBusyState busy, out IR_GET_STATUSIsEnableIRNOPMode mode, out IR_GET_STATUSIsExistIRNOPSession session)
        {
            dataLength = 0;
            busy = IR_GET_STATUSSendingBusyState.Idle;
            mode = IR_GET_STATUSIsEnableIRNOPMode.Disable;
            session = IR_GET_STATUSIsExistIRNOPSession.NotExist;
            string[] fields = (arg ?? "").Split('#');
            if (fields.Length != 4 || !int.TryParse(fields[0], System.Globalization.NumberStyles.HexNumber, null, out dataLength))
            {
                return false;
            }
            int[] flags = new int[3];
            for (int i = 0; i < 3; i++)
            {
                if (fields[i + 1] != "0" && fields[i + 1] != "1")
                {
                    return false;
                }
                flags[i] = fields[i + 1] == "1" ? 1 : 0;
            }
            busy = (IR_GET_STATUSSendingBusyState)flags[0];
            mode = (IR_GET_STATUSIsEnableIRNOPMode)flags[1];
            session = (IR_GET_STATUSIsExistIRNOPSession)flags[2];
            return true;
        }

        /// <summary>
        /// Opens a port raw, 8N1, dropping whatever arrived while it was closed.
        /// </summary>
        internal static SerialPort openPort(string portName, int baudRate, Handshake handshake)
        {
            SerialPort port = new SerialPort(portName, baudRate, Parity.None, 8, StopBits.One);
            port.Handshake = handshake;
            port.NewLine = "\n";
            port.Open();
            port.DiscardInBuffer();
            return port;
        }

        internal static void writeLine(SerialPort port, string line)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(line + "\n");
            port.Write(bytes, 0, bytes.Length);
        }

        /// <summary>
        /// One line without its end, or null when none is complete within timeoutMsec.
        /// </summary>
        internal static string readLine(SerialPort port, int timeoutMsec)
        {
            List<byte> line = new List<byte>();
            Stopwatch watch = Stopwatch.StartNew();
            while (true)
            {
                int remain = timeoutMsec - (int)watch.ElapsedMilliseconds;
                if (remain <= 0)
                {
                    return null;
                }
                port.ReadTimeout = remain;
                int b;
                try
                {
                    b = port.ReadByte();
                }
                catch (TimeoutException)
                {
                    return null;
                }
                if (b == '\n')
                {
                    return Encoding.UTF8.GetString(line.ToArray()).TrimEnd('\r');
                }
                line.Add((byte)b);
            }
        }

        /// <summary>
        /// Sends the command and waits up to timeoutMsec for its answer; with withData an OK
        /// answer carries a length and that many bytes follow. A late answer to another command
        /// is skipped. No answer, or a garbled one, is tried again after retryWaitMsec, retryLimit
        /// times at most; then RSC is TIMEOUT. True when the status is OK.
        /// </summary>
        internal static bool exchange(SerialPort port, string command, string argument, int timeoutMsec, int retryLimit, int retryWaitMsec,
            bool withData, Action<string> log, out NtdDefine.EnumResultStatusCode rsc, out string responseArgument, out byte[] data)
        {
            string frame = "CMD " + command + (string.IsNullOrEmpty(argument) ? "" : " " + argument);
            for (int attempt = 0; attempt <= Math.Max(retryLimit, 0); attempt++)
            {
                if (attempt > 0)
                {
                    log("retry " + attempt + "/" + retryLimit + " after " + retryWaitMsec + " msec.");
                    Thread.Sleep(Math.Max(retryWaitMsec, 0));
                    port.DiscardInBuffer();
                }
                log("send: " + frame);
                writeLine(port, frame);

                Stopwatch watch = Stopwatch.StartNew();
                string line;
                while ((line = readLine(port, timeoutMsec - (int)watch.ElapsedMilliseconds)) != null)
                {
                    log("recv: " + line);
                    string[] fields = line.Split(new char[] { ' ' }, 4);
                    if (fields.Length >= 3 && fields[0] == "RSP" && fields[1] != command)
                    {
                        continue;
                    }
                    if (fields.Length < 3 || fields[0] != "RSP" || !Enum.TryParse(fields[2], out rsc)
                        || rsc == NtdDefine.EnumResultStatusCode.TIMEOUT)
                    {
                        break;
                    }
                    responseArgument = fields.Length == 4 ? fields[3] : "";
                    data = null;
                    if (withData && rsc == NtdDefine.EnumResultStatusCode.OK)
                    {
                        int length;
                        if (!int.TryParse(responseArgument, out length) || length < 0)
                        {
                            break;
                        }
                        data = readBytes(port, length, timeoutMsec);
                        if (data == null)
                        {
                            log("[ERROR] data ended before " + length + " bytes.");
                            break;
                        }
                        log("recv: " + length + " bytes of data.");
                    }
                    return rsc == NtdDefine.EnumResultStatusCode.OK;
                }
                log(line == null ? "[ERROR] no answer within " + timeoutMsec + " msec." : "[ERROR] garbled answer.");
            }
            rsc = NtdDefine.EnumResultStatusCode.TIMEOUT;
            responseArgument = "";
            data = null;
            return false;
        }

        /// <summary>
        /// Exactly count bytes, or null when the line stays silent for timeoutMsec.
        /// </summary>
        private static byte[] readBytes(SerialPort port, int count, int timeoutMsec)
        {
            byte[] data = new byte[count];
            int offset = 0;
            port.ReadTimeout = timeoutMsec;
            while (offset < count)
            {
                try
                {
                    offset += port.Read(data, offset, count - offset);
                }
                catch (TimeoutException)
                {
                    return null;
                }
            }
            return data;
        }
    }
}
