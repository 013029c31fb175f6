/*
 * Checks NtdCommunicateIRNOP over a pseudo-terminal pair that socat creates in a fresh temp
 * folder: the link opens one end, and the test plays the device on the other through separate read
 * and write streams. A reply naming another command, or a line that is no reply, makes the link
 * resend. A matched NG reply ends the exchange, and no reply ends in TIMEOUT.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using WeldaRa;
using ZenneLin;
using Xunit;

namespace CR_CAM_IF.Tests
{
    /// <summary>
    /// The IRNOP link against a peer played by the test on the far end of a pty pair: replies are
    /// matched to their command, a broken reply is asked again, silence ends in a time-out.
    /// </summary>
    public class DeviceLinkTests
    {
        [Fact]
        public void LinkRetriesABrokenReplyAndGivesUpOnSilence()
        {
            string folder = Path.Combine(Path.GetTempPath(), "crcamif-link-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // raw,echo=0 passes bytes unchanged and echoes nothing back, so the link reads only
            // what the test writes.
            Process socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + folder + "/a pty,raw,echo=0,link=" + folder + "/b") { UseShellExecute = false });
            try
            {
                Station.waitFor(() => File.Exists(folder + "/a") && File.Exists(folder + "/b"));
                // Opening a path with no device behind it returns NTD_NG.
                Assert.Equal(MioDefine.ReturnValue.NTD_NG, new NtdCommunicateIRNOP(folder + "/none").Open());
                // Two tries and a 500 ms wait keep the silent case below short.
                NtdCommunicateIRNOP link = new NtdCommunicateIRNOP(folder + "/a") { CommandRetryLimit = 2, DefaultReceivedDataWaitingMsec = 500 };
                Assert.Equal(MioDefine.ReturnValue.NTD_OK, link.Open());
                using (FileStream peer = new FileStream(folder + "/b", FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (FileStream peerOut = new FileStream(folder + "/b", FileMode.Open, FileAccess.Write, FileShare.ReadWrite))
                {
                    // Sent from a task because the call blocks until a matching reply arrives or
                    // the retries run out; the bytes go out as hex, 0x30 0x31 as "3031".
                    Task<NtdDefine.CommunicationResult> asked = Task.Run(() => link.SendCommandWithRetry(NtdDefine.EnumIRNOPCommand.IR_SEND_DATA, new byte[] { 0x30, 0x31 }));
                    Assert.Equal("CMD IR_SEND_DATA 3031", readLine(peer));
                    // Neither line answers IR_SEND_DATA, so the same command arrives a second
                    // time.
                    write(peerOut, "RSP SOUND_HEADPHONE OK 10#20\nnot a reply\n");
                    Assert.Equal("CMD IR_SEND_DATA 3031", readLine(peer));
                    write(peerOut, "RSP IR_SEND_DATA NG busy now\n");
                    NtdDefine.CommunicationResult result = asked.Result;
                    Assert.False(result.totalResult);
                    Assert.Equal(NtdDefine.EnumResultStatusCode.NG, result.RSC);
                    // The argument is the text after the status word.
                    Assert.Equal("busy now", result.responseArgument);

                    result = link.SendCommandWithRetry(NtdDefine.EnumIRNOPCommand.IR_GET_STATUS, "");
                    Assert.False(result.totalResult);
                    Assert.Equal(NtdDefine.EnumResultStatusCode.TIMEOUT, result.RSC);
                }
                link.Dispose();
            }
            finally
            {
                // socat is stopped whether or not an assertion failed.
                socat.Kill();
                socat.WaitForExit();
            }
        }

        private static string readLine(FileStream peer)
        {
            StringBuilder line = new StringBuilder();
            int b;
            while ((b = peer.ReadByte()) != '\n')
            {
                line.Append((char)b);
            }
            return line.ToString();
        }

        private static void write(FileStream peer, string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            peer.Write(bytes, 0, bytes.Length);
            peer.Flush();
        }
    }
}
