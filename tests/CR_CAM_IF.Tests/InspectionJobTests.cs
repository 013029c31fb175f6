/*
 * Drives whole inspection runs through the main window the way the start button, stop button,
 * barcode entry and start cue would, calling the window's private handlers and reading its private
 * fields through Station helpers. Each test opens a Station, chooses the sequence steps with
 * Steps, adjusts settings through Program's managers, and starts one or more runs. It then checks
 * the window's labels and colours, the result counters, the CSV summary rows, and the files a run
 * writes or removes. Ticking and Station.Answering let a test act on the UI thread while the start
 * handler is still running.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WeldaRa;
using Xunit;

namespace CR_CAM_IF.Tests
{
    /// <summary>
    /// The jobs of an inspection run, each started from the main window as the operator or the
    /// line tester starts it, against the device stand-ins.
    /// </summary>
    public class InspectionJobTests
    {
        /// <summary>
        /// Both paths are relative to the working directory; the tests below expect the lock file
        /// to refuse a start and the testing file to exist only while a run is in progress.
        /// </summary>
        private const string LockFile = ".\\CR_CAM_IF.lock";
        private const string TestingFile = ".\\CR_CAM_IF.testing";

        /// <summary>
        /// Runs only the steps whose names end with one of these (all three cameras for a camera step).
        /// </summary>
        private static void Steps(params string[] names)
        {
            // Every public field of the sequence flags is overwritten, so any step not named is
            // switched off; suffix matching lets one name select every field ending in it, and a
            // field that is not bool makes SetValue throw.
            object flags = Program.clsMng.sequence.Sequence;
            foreach (FieldInfo field in flags.GetType().GetFields())
            {
                field.SetValue(flags, names.Any(name => field.Name.EndsWith(name)));
            }
        }

        /// <summary>
        /// Runs action while a timer calls tick on the UI thread.
        /// </summary>
        private static void Ticking(Action tick, Action action)
        {
            // A Windows Forms timer raises Tick through the message loop, so tick runs every 50 ms
            // only while action pumps messages.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate { tick(); };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // Stopping in finally keeps a failed action from leaving tick firing into later
                // code.
                timer.Stop();
            }
        }

        private static List<Dictionary<string, string>> Rows(Station station)
        {
            string data = Path.Combine(station.Folder, "Data");
            // A refused start leaves no CSV, and SummaryRows is then not called, so an empty list
            // is returned; searching all subfolders covers the per-day folders under Data.
            return Directory.Exists(data) && Directory.GetFiles(data, "*.csv", SearchOption.AllDirectories).Any() ? station.SummaryRows() : new List<Dictionary<string, string>>();
        }

        [Fact]
        public void TheBarcodePromptRefusesASerialNotInTheMasterAndTakesAListedOne()
        {
            using (Station station = new Station())
            {
                Steps("ScanSerialNumber");
                FormMain form = station.OpenMainWindow();
                TextBox box = Station.Field<TextBox>(form, "txtBarcode");
                // Scans are fed one per tick, and only while the form is in barcode mode, so each
                // Enter answers one prompt.
                Queue<string> scans = new Queue<string>(new[] { "XX9999", "SN0002" });
                List<bool> waitingAfter = new List<bool>();

                Ticking(delegate
                {
                    if (Station.Field<bool>(form, "IsBarcodeMode") && scans.Count > 0)
                    {
                        box.Text = scans.Dequeue();
                        Station.Call(form, "FormMain_KeyPress", form, new KeyPressEventArgs('\r'));
                        // True means the form still waits for a barcode with the box cleared, i.e.
                        // the scan was refused; false means it moved on.
                        waitingAfter.Add(Station.Field<bool>(form, "IsBarcodeMode") && box.Text == "");
                    }
                }, () => Station.Call(form, "btnStartTest_Click", null, null));

                // One entry per scan: XX9999 refused, SN0002 taken.
                Assert.Equal(new[] { true, false }, waitingAfter);
                Assert.Equal("SN0002", station.SummaryRows().Single()["Serial Number"]);
                Assert.Equal("SN0002", Station.Field<Label>(form, "lblSerialNo").Text);
                Assert.Equal("OK", Station.Field<Label>(form, "lblResult").Text);
            }
        }

        [Fact]
        public void AUnitOutOfRangeEndsNgWithItsStepsErrorCodeEverywhere()
        {
            // The JSON sets vcell_mv to 3000 for this unit, which makes one of the selected steps
            // fail.
            using (Station station = new Station("{\"vcell_mv\": 3000}"))
            {
                Steps("CheckDUTConnection", "CheckBattery", "CheckFANG");
                FormMain form = station.OpenMainWindow();

                Station.Call(form, "btnStartTest_Click", null, null);

                // The code is read after the run and then looked for in each place it must appear:
                // summary row, NG label, error list, log, tester output.
                string code = NtdErrorCodeFR.LastErrorCode;
                Assert.StartsWith("61201", code);
                var row = station.SummaryRows().Single();
                Assert.Equal("NG", row["Mesurement Result"]);
                Assert.Equal("1", row["Error Count"]);
                Assert.Equal(code, row["Error Code 1"]);
                Assert.Equal(code, Station.Field<Label>(form, "lblNGCode").Text);
                Assert.Single(Station.Field<ComboBox>(form, "cmbError").Items);
                Assert.Equal(Color.Red, form.BackColor);
                Assert.Equal(1, Program.clsMngApp.application.ExecuteTestCount.NG);
                // The NG count must also be saved to the application settings file, not only kept
                // in memory.
                Assert.Contains("<NG>1</NG>", File.ReadAllText(Program.clsMngApp.settingApplicationFilePath));
                string day = Directory.GetDirectories(Path.Combine(station.Folder, "Data")).Single();
                Assert.Contains(code, File.ReadAllText(Directory.GetFiles(day, "*_CRC0000001_000.log").Single()));
                Assert.Equal(2, Directory.GetFiles(Path.Combine(station.Folder, "Cabinet", "CRC0000001")).Length);
                // The test polls the tester output until the code appears, rather than reading it
                // once.
                Station.waitFor(() => File.ReadAllText(station.TesterOutput).Contains("errorCode        " + code));
                Assert.False(File.Exists(TestingFile));
            }
        }

        [Fact]
        public void TheLineTestersStartCueStartsARunAndIsListenedForAgainAfterIt()
        {
            using (Station station = new Station())
            {
                Steps("CheckDUTConnection");
                FormMain form = station.OpenMainWindow();

                for (int run = 1; run <= 2; run++)
                {
                    // Each pass waits until the form's cue IAsyncResult exists and reports
                    // completed, then writes the cue and waits for that run's row, so pass 1
                    // expects 1 row and pass 2 expects 2.
                    Station.waitFor(() => Station.Field<IAsyncResult>(form, "asyncResultStartHandlingForReceivingStartInspectionCue") is IAsyncResult armed && armed.IsCompleted);
                    File.WriteAllText("/tmp/crcamif/cue", "");
                    Station.waitFor(() => Rows(station).Count == run);
                }

                Assert.All(Rows(station), row => Assert.Equal("OK", row["Mesurement Result"]));
                Assert.Equal(2, Program.clsMngApp.application.ExecuteTestCount.OK);

                // A start refused for want of a serial port leaves the cue handler registered.
                Program.clsMngApp.application.ComPortSerial.set("");
                Station.Call(form, "btnStartTest_Click", null, null);
                Assert.Equal(2, Rows(station).Count);
                Assert.NotNull(Station.Field<IAsyncResult>(form, "asyncResultStartHandlingForReceivingStartInspectionCue"));
            }
        }

        [Fact]
        public void StopDuringARunEndsItAtTheNextStep()
        {
            using (Station station = new Station())
            {
                Steps("CheckDUTConnection", "CheckBattery", "CheckMic", "CheckIR");
                FormMain form = station.OpenMainWindow();

                Ticking(delegate
                {
                    // Stop is pressed once the first step shows a result and the button is
                    // enabled, so the run is already inside its step list.
                    if (Station.Field<Label>(form, "lblResult_Result_CheckDUTConnection").Text != "" && Station.Field<Button>(form, "btnTestStop").Enabled)
                    {
                        Station.Call(form, "btnTestStop_Click", null, null);
                    }
                }, () => Station.Call(form, "btnStartTest_Click", null, null));

                // CheckIR is the last selected step; its empty label shows the run ended before
                // reaching it.
                Assert.Equal("", Station.Field<Label>(form, "lblResult_InterFace_CheckIR").Text);
                Assert.Contains("Inspection End", Program.clsLogWriterString.GetLog());
                Assert.Equal("STOP", station.SummaryRows().Single()["Mesurement Result"]);
                Assert.Equal("STOP", Station.Field<Label>(form, "lblResult").Text);
                Assert.Equal(1, Program.clsMngApp.application.ExecuteTestCount.STOP);
                Assert.False(File.Exists(TestingFile));
            }
        }

        [Fact]
        public void LoopRunsItsPassesAndStopsOnNgUnlessNgSettingIsOn()
        {
            using (Station station = new Station())
            {
                Steps("CheckDUTConnection", "CheckBattery");
                SettingApplicationCR_CAM_IF application = Program.clsMngApp.application;
                // Loop mode with a count of 2 makes one start give two runs, each with its own
                // summary row.
                application.LoopSettingEnable.set(true);
                application.LoopSettingCount.set("2");
                FormMain form = station.OpenMainWindow();

                Station.Call(form, "btnStartTest_Click", null, null);
                Assert.Equal(new[] { "OK", "OK" }, Rows(station).Select(row => row["Mesurement Result"]));

                // A 5000 minimum makes the battery step fail; with NGSetting off the loop stops
                // after the first NG pass, so one row is added (2 + 1 = 3).
                Program.clsMng.parameter.Inspection_InterFace_CheckBattery_VcellBoardThresholdMin.set(5000);
                Station.Call(form, "btnStartTest_Click", null, null);
                Assert.Equal(3, Rows(station).Count);

                // With NGSetting on, both passes run despite NG, so rows 3 to 5 are the earlier NG
                // and the two new ones.
                application.NGSetting.set(true);
                Station.Call(form, "btnStartTest_Click", null, null);
                Assert.Equal(new[] { "NG", "NG", "NG" }, Rows(station).Skip(2).Select(row => row["Mesurement Result"]));
            }
        }

        [Fact]
        public void TheLockFileRefusesTheStartAndTheTestingFileMarksTheRun()
        {
            using (Station station = new Station())
            {
                Steps("CheckDUTConnection");
                FormMain form = station.OpenMainWindow();
                File.WriteAllText(LockFile, "");
                int messages = 0;

                // The callback receives every form shown, including the main window, which is
                // skipped so that only the refusal message is counted and closed.
                Station.Answering<Form>(window =>
                {
                    if (window != form)
                    {
                        messages++;
                        window.Close();
                    }
                }, () => Station.Call(form, "btnStartTest_Click", null, null));

                Assert.Equal(1, messages);
                Assert.Empty(Rows(station));
                Assert.False(File.Exists(TestingFile));

                File.Delete(LockFile);
                Steps("CheckIRNOPConnection");
                // This port setting gives a start that ends with no summary row and no testing
                // file.
                Program.clsMngApp.application.ComPortIRNOP.set("/tmp/crcamif/none");
                Station.Call(form, "btnStartTest_Click", null, null);
                Assert.Empty(Rows(station));
                Assert.False(File.Exists(TestingFile));

                Program.clsMngApp.application.ComPortIRNOP.set("/tmp/crcamif/irnop");
                bool testingDuringRun = false;
                // Each tick ORs in whether the testing file exists, so a single sighting during
                // the run is enough; once the handler returns, the file must be gone.
                Ticking(() => testingDuringRun |= File.Exists(TestingFile), () => Station.Call(form, "btnStartTest_Click", null, null));

                Assert.True(testingDuringRun);
                Assert.Single(Rows(station));
                Assert.False(File.Exists(TestingFile));
            }
        }

        [Fact]
        public void CheckModeComparesAUnitWithItsRegistryFileWithinTheCheckLimits()
        {
            using (Station station = new Station("{\"serial\": \"SNCHECK01\"}"))
            {
                Steps("CheckDUTConnection", "CheckHeadphoneR", "CheckMic", "RegistryInspectionItems");
                FormMain form = station.OpenMainWindow();

                // REGISTRY mode writes the unit's results to a file under Registry, named from the
                // PC name label and the serial.
                Program.clsMng.sequence.testMode.set("REGISTRY");
                Station.Call(form, "btnStartTest_Click", null, null);
                string registry = Path.Combine(station.Folder, "Registry", Station.Field<Label>(form, "lblPCName").Text + "_SNCHECK01.xml");
                Assert.True(File.Exists(registry));
                Assert.Equal("OK", Station.Field<Label>(form, "lblResult").Text);

                // A LINE run of a unit that has a registry file counts as a check run: CHECKOK
                // goes up and the window turns LimeGreen.
                Program.clsMng.sequence.testMode.set("LINE");
                Station.Call(form, "btnStartTest_Click", null, null);
                Assert.Equal(1, Program.clsMngApp.application.ExecuteTestCount.CHECKOK);
                Assert.Equal("OK", Station.Field<Label>(form, "lblResult").Text);
                Assert.Equal(Color.LimeGreen, form.BackColor);

                // A changed mic amplitude check limit makes the same unit compare outside the
                // limits, counted as CHECKNG.
                Program.clsMng.parameter.CheckModeThreshold_Checkmic_MicSamplingSignal_AmpAve_Minus.set(1.0);
                Station.Call(form, "btnStartTest_Click", null, null);
                Assert.Equal(1, Program.clsMngApp.application.ExecuteTestCount.CHECKNG);
                Assert.Equal("NG", Station.Field<Label>(form, "lblResult").Text);
            }
        }

        [Fact]
        public void QcChartComparesTheCalibrationTheDeviceHoldsFromItsCapturedCharts()
        {
            using (Station station = new Station())
            {
                Steps("GetTestImageCHART", "CheckOpticalAxisGaps", "CalibrateParallax");
                FormMain form = station.OpenMainWindow();

                // QC_CHART ends NG before any LINE run and OK after one with the same steps, so
                // its comparison depends on what the LINE run left on the device.
                Program.clsMng.sequence.testMode.set("QC_CHART");
                Station.Call(form, "btnStartTest_Click", null, null);
                Assert.Equal("NG", Station.Field<Label>(form, "lblResult").Text);
                Assert.StartsWith("6150707", NtdErrorCodeFR.LastErrorCode);

                Program.clsMng.sequence.testMode.set("LINE");
                Station.Call(form, "btnStartTest_Click", null, null);
                Program.clsMng.sequence.testMode.set("QC_CHART");
                Station.Call(form, "btnStartTest_Click", null, null);
                Assert.Equal("OK", Station.Field<Label>(form, "lblResult").Text);
                Assert.Contains("CMD CAM_Capture3", File.ReadAllText(station.TesterOutput));
            }
        }

        [Fact]
        public void QcWhiteChecksTheCapturedWhiteFields()
        {
            // The JSON lists the three white capture files for the capture step to return.
            using (Station station = new Station("{\"capture_files\": [\"IN_WHITE.png\", \"OL_WHITE.png\", \"OR_WHITE.png\"]}"))
            {
                Steps("GetTestImageWHITE", "CheckStain");
                Program.clsMng.sequence.testMode.set("QC_WHITE");
                FormMain form = station.OpenMainWindow();

                Station.Call(form, "btnStartTest_Click", null, null);

                Assert.Equal("OK", Station.Field<Label>(form, "lblResult").Text);
                Assert.Contains("CMD CAM_Capture1", File.ReadAllText(station.TesterOutput));
            }
        }
    }
}
