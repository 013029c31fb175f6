using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

using ZenneLin;
using WeldaRa;

namespace CR_CAM_IF
{
    /// <summary>
    /// The start of the program: builds the loggers, the settings managers, the debug window and
    /// the process timers, then runs the main window.
    /// </summary>
    static class Program
    {
        /// <summary>System log (settings, lock files).</summary>
        public static MioLogger clsSysLogger;
        /// <summary>Inspection log of the current run.</summary>
        public static NtdLogger clsLogger;
        /// <summary>What clsLogger wrote since its last Clear, for the details log.</summary>
        public static MioLogWriterString clsLogWriterString;
        public static ManageApplication clsMngApp;
        public static ManageSetting clsMng;
        public static FormDebug clsDebug;
        public static MioTime timeProcess_Total;
        public static MioTime timeProcess_ScanSerialNumber;
        public static MioTime timeProcess_VisualInspection;

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            initialize();
            Application.Run(new FormMain());
        }

        /// <summary>
        /// Builds everything the main window uses, from App.config and the settings tree.
        /// </summary>
        public static void initialize()
        {
            clsSysLogger = new MioLogger();
            clsSysLogger.AddWriter(new MioLogWriterFile(Path.Combine(MioUtility.GetAppPath(), "System.log")));
            clsLogger = new NtdLogger();
            clsLogWriterString = new MioLogWriterString();
            clsLogger.AddWriter(clsLogWriterString);

            clsMngApp = new ManageApplication(true, clsSysLogger);
            clsMngApp.LineNumber = ConfigurationSettings.AppSettings["LineNumber"];
            clsMng = new ManageSetting(clsMngApp, clsSysLogger);

            clsDebug = new FormDebug();
            Trace.Listeners.Add(new FormMain.TextBoxTraceListener(clsDebug.rtbTrace));

            timeProcess_Total = new MioTime();
            timeProcess_ScanSerialNumber = new MioTime();
            timeProcess_VisualInspection = new MioTime();
        }
    }
}
