using System.Diagnostics;
using ZenneLin;

namespace WeldaRa
{
    /// <summary>
    /// The F2USB link to the DUT: its command and answer records, and an extra log that one
    /// transfer can be written to, stamped with the time since its stopwatch was started.
    /// </summary>
    public class NtdFR
    {
        /// <summary>
        /// One command: a DUT command by name with its argument, or a write to a register of the
        /// F2USB tester itself, sent as "F2USB_mode" with "register#address(hex)#data".
        /// </summary>
        public class F2USBCommand
        {
            public string command;
            public string argument;

            public F2USBCommand(NtdDefine.EnumFRCommand cmd, string argument)
            {
                this.command = cmd.ToString();
                this.argument = argument ?? "";
            }

            public F2USBCommand(NtdDefine.F2USBCommandMode mode, NtdDefine.EnumSPIAccessControlRegister reg, int address, string data)
            {
                this.command = "F2USB_" + mode;
                this.argument = reg + "#" + address.ToString("X4") + "#" + data;
            }
        }

        /// <summary>
        /// One exchange: whether it succeeded, the status code (TIMEOUT when nothing usable came
        /// back) and the answer.
        /// </summary>
        public class CommunicationResultF2USB
        {
            public bool totalResult;
            public NtdDefine.EnumResultStatusCode RSC;
            public string responseArgument = "";
        }

        public MioLogger loggerForOutputLogFile;
        public Stopwatch loggerForOutputLogFileStopwatch = new Stopwatch();
    }
}
