/*
 * Sends IRNOP board commands one at a time over a serial port held by the instance. Open must
 * succeed first; until then every command fails with status TIMEOUT instead of throwing. Commands
 * and Dispose share one lock, so a command never runs while the port is being disposed. Each
 * command pushes the current settings fields onto the open port inside that lock, just before its
 * exchange.
 */
using System;
using System.Diagnostics;
using System.IO.Ports;
using System.Text;
using System.Threading;
using ZenneLin;

namespace WeldaRa
{
    /// <summary>
    /// Talks to the IRNOP interface board on its serial port. The settings may be changed after
    /// Open; a changed baud rate or handshake is applied at the next command. Timings are in
    /// milliseconds: an answer may take DefaultReceivedDataWaitingMsec (0 means 3000), and
    /// CommandIntervalTime is the least gap between two commands, also kept before a retry.
    /// Only no answer or a garbled one is tried again, never an NG.
    /// </summary>
    public class NtdCommunicateIRNOP
    {
        /// <summary>
        /// Used whenever DefaultReceivedDataWaitingMsec is zero or negative, not only when it is
        /// zero.
        /// </summary>
        private const int DEFAULT_TIME_OUT = 3000;

        public int CommandIntervalTime;
        public int CommandRetryLimit;
        public int DefaultReceivedDataWaitingMsec;
        public int BaudRate = 9600;
        public NtdLogger Logger;
        /// <summary>
        /// With None, only lines starting "[ERROR]" reach the Logger; with All, every line does.
        /// </summary>
        public NtdDefine.ComLogMode comLogMode;
        public Handshake Handshake = Handshake.None;

        private string comPort;
        private SerialPort port;
        private object lockExchange = new object();
        private Stopwatch sinceLastCommand = new Stopwatch();

        public NtdCommunicateIRNOP(string comPort)
        {
            this.comPort = comPort;
        }

        public MioDefine.ReturnValue Open()
        {
            try
            {
                // On failure, port keeps its earlier value (null on a first call), so the commands
                // that follow fail as not open.
                port = NtdComUtil.openPort(comPort, BaudRate, Handshake);
                return MioDefine.ReturnValue.NTD_OK;
            }
            catch (Exception ex)
            {
                // This failure goes to the console only, not to Logger.
                Console.WriteLine("[ERROR] IRNOP port " + comPort + ": " + ex.Message);
                return MioDefine.ReturnValue.NTD_NG;
            }
        }

        public void Dispose()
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

        public NtdDefine.CommunicationResult SendCommandWithRetry(NtdDefine.EnumIRNOPCommand cmd, string arg)
        {
            NtdDefine.CommunicationResult result = new NtdDefine.CommunicationResult();
            // Starts as TIMEOUT so a throw before the exchange leaves that code; the exchange
            // overwrites it through its out parameter.
            result.RSC = NtdDefine.EnumResultStatusCode.TIMEOUT;
            lock (lockExchange)
            {
                try
                {
                    if (port == null)
                    {
                        // Caught below, so the caller gets totalResult false and TIMEOUT rather
                        // than an exception.
                        throw new InvalidOperationException("the port is not open.");
                    }
                    // The BaudRate > 0 guard keeps a zero or negative setting from ever being
                    // written to the open port.
                    if (port.BaudRate != BaudRate && BaudRate > 0)
                    {
                        port.BaudRate = BaudRate;
                    }
                    if (port.Handshake != Handshake)
                    {
                        port.Handshake = Handshake;
                    }
                    // Example: with CommandIntervalTime 100 and 30 ms since the last command, this
                    // sleeps 70 ms. Before the first command the stopwatch is not running, so
                    // there is no wait.
                    if (sinceLastCommand.IsRunning && sinceLastCommand.ElapsedMilliseconds < CommandIntervalTime)
                    {
                        Thread.Sleep(CommandIntervalTime - (int)sinceLastCommand.ElapsedMilliseconds);
                    }
                    byte[] data;
                    // CommandIntervalTime doubles as the wait before each retry. withData is
                    // false, so the data output is not used.
                    result.totalResult = NtdComUtil.exchange(port, cmd.ToString(), arg,
                        DefaultReceivedDataWaitingMsec > 0 ? DefaultReceivedDataWaitingMsec : DEFAULT_TIME_OUT,
                        CommandRetryLimit, CommandIntervalTime, false, log, out result.RSC, out result.responseArgument, out data);
                }
                catch (Exception ex)
                {
                    result.totalResult = false;
                    result.RSC = NtdDefine.EnumResultStatusCode.TIMEOUT;
                    log("[ERROR] " + cmd + ": port " + comPort + ": " + ex.Message);
                }
                // Restarted after failures too, so the gap is always measured from the end of the
                // last exchange.
                sinceLastCommand.Restart();
            }
            return result;
        }

        /// <summary>
        /// IR data goes out as its bytes in hexadecimal, two digits each.
        /// </summary>
        public NtdDefine.CommunicationResult SendCommandWithRetry(NtdDefine.EnumIRNOPCommand cmd, byte[] data)
        {
            StringBuilder hex = new StringBuilder();
            foreach (byte b in data)
            {
                // Example: bytes {0x0A, 0xFF} become "0AFF"; an empty array sends an empty
                // argument.
                hex.Append(b.ToString("X2"));
            }
            return SendCommandWithRetry(cmd, hex.ToString());
        }

        private void log(string text)
        {
            if (Logger != null && (comLogMode == NtdDefine.ComLogMode.All || text.StartsWith("[ERROR]")))
            {
                Logger.WriteWithDateTime("[IRNOP] " + text + Environment.NewLine);
            }
        }
    }
}
