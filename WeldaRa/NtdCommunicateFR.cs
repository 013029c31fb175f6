using System;
using System.Configuration;
using System.Diagnostics;
using System.IO.Ports;
using System.Threading;

namespace WeldaRa
{
    /// <summary>
    /// Talks to the DUT through the F2USB tester on the serial port named by the App.config key
    /// "ComPortFR". The port is opened at the first command. Timings are in milliseconds: an
    /// answer may take callbackTimeout (0 means 3000), plus waitReceivedFromCtr for commands the
    /// DUT carries out itself; a retry waits loopWait first; COMMAND_WAIT is the least gap
    /// between two commands. Only no answer or a garbled one is tried again, never an NG.
    /// </summary>
    public class NtdCommunicateFR : NtdFR
    {
        private const int DEFAULT_TIME_OUT = 3000;
        private const int BAUD_RATE = 115200;

        public int COMMAND_LOOP_WAIT;
        public int CALLBACK_TIME_OUT;
        public int COMMAND_WAIT;
        public int WAIT_RECEIVED_FROM_CTR;
        public int CommandRetryLimit;
        public NtdLogger Logger;

        private SerialPort port;
        private object lockExchange = new object();
        private Stopwatch sinceLastCommand = new Stopwatch();

        public CommunicationResultF2USB SendCommandWithRetry(F2USBCommand command)
        {
            return SendCommandWithRetry(command, COMMAND_LOOP_WAIT, CALLBACK_TIME_OUT, WAIT_RECEIVED_FROM_CTR, CommandRetryLimit);
        }

        public CommunicationResultF2USB SendCommandWithRetry(F2USBCommand command, int loopWait, int callbackTimeout, int waitReceivedFromCtr, int retryLimit)
        {
            byte[] data;
            return exchange(command, loopWait, callbackTimeout, waitReceivedFromCtr, retryLimit, false, out data);
        }

        public CommunicationResultF2USB SendCommandToF2UsbWithRetry(F2USBCommand command)
        {
            return SendCommandToF2UsbWithRetry(command, COMMAND_LOOP_WAIT, CALLBACK_TIME_OUT, CommandRetryLimit);
        }

        public CommunicationResultF2USB SendCommandToF2UsbWithRetry(F2USBCommand command, int loopWait, int callbackTimeout, int retryLimit)
        {
            byte[] data;
            return exchange(command, loopWait, callbackTimeout, 0, retryLimit, false, out data);
        }

        /// <summary>
        /// The DUT answers with the image's length and then its bytes. pngSize is what the caller
        /// expects; the length the DUT gives is the one read, and a difference is only logged.
        /// </summary>
        public CommunicationResultF2USB SendCommandForPngReceiveWithRetry(F2USBCommand command, int loopWait, int callbackTimeout,
            int waitReceivedFromCtr, int retryLimit, uint pngSize, out byte[] pngData)
        {
            CommunicationResultF2USB result = exchange(command, loopWait, callbackTimeout, waitReceivedFromCtr, retryLimit, true, out pngData);
            if (result.totalResult && pngData.Length != pngSize)
            {
                log("[NOTE] received " + pngData.Length + " bytes, expected " + pngSize + ".");
            }
            return result;
        }

        public void DisposeFR()
        {
            lock (lockExchange)
            {
                if (port != null)
                {
                    port.Dispose();
                    port = null;
                }
            }
        }

        private CommunicationResultF2USB exchange(F2USBCommand command, int loopWait, int callbackTimeout, int waitReceivedFromCtr,
            int retryLimit, bool withData, out byte[] data)
        {
            CommunicationResultF2USB result = new CommunicationResultF2USB();
            result.RSC = NtdDefine.EnumResultStatusCode.TIMEOUT;
            data = null;
            lock (lockExchange)
            {
                try
                {
                    if (port == null)
                    {
                        port = NtdComUtil.openPort(ConfigurationSettings.AppSettings["ComPortFR"], BAUD_RATE, Handshake.None);
                    }
                    if (sinceLastCommand.IsRunning && sinceLastCommand.ElapsedMilliseconds < COMMAND_WAIT)
                    {
                        Thread.Sleep(COMMAND_WAIT - (int)sinceLastCommand.ElapsedMilliseconds);
                    }
                    int timeout = (callbackTimeout > 0 ? callbackTimeout : DEFAULT_TIME_OUT) + Math.Max(waitReceivedFromCtr, 0);
                    result.totalResult = NtdComUtil.exchange(port, command.command, command.argument, timeout, retryLimit, loopWait,
                        withData, log, out result.RSC, out result.responseArgument, out data);
                }
                catch (Exception ex)
                {
                    result.totalResult = false;
                    result.RSC = NtdDefine.EnumResultStatusCode.TIMEOUT;
                    log("[ERROR] " + command.command + ": port " + ConfigurationSettings.AppSettings["ComPortFR"] + ": " + ex.Message);
                    DisposeFR();
                }
                sinceLastCommand.Restart();
            }
            return result;
        }

        private void log(string text)
        {
            if (Logger != null)
            {
                Logger.WriteWithDateTime("[FR] " + text + Environment.NewLine);
            }
            if (loggerForOutputLogFile != null)
            {
                loggerForOutputLogFile.Write(loggerForOutputLogFileStopwatch.ElapsedMilliseconds + " msec: " + text);
            }
        }
    }
}
