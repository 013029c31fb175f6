/*
 * Drives the camera inspection steps end to end through the main window's private stateProc. Bench
 * opens the window through Station and sets, by reflection, the private fields and globals a start
 * would set, so each test only loads stub images into slots and names the states to run. Run
 * executes every state on a worker thread while the test thread waits, rethrows any step exception
 * there, and reads the outcome from the result dictionary it shares with the form's
 * NtdSequenceResultManager. Measurements are read back by column caption from the form's summary
 * CSV header and from its visual-inspection array.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using WeldaRa;
using ZenneLin;
using Xunit;

namespace CR_CAM_IF.Tests
{
    /// <summary>
    /// The camera steps, each run by the main window's stateProc on a worker thread (as the
    /// inspection sequence runs them), on the images of stubs/images.
    /// </summary>
    public class CameraStepTests
    {
        /// <summary>
        /// The main window prepared for one run as btnStartTest_Click prepares it.
        /// </summary>
        private sealed class Bench : IDisposable
        {
            /// <summary>
            /// Owns the opened main window and is disposed last, after the FR link is released.
            /// </summary>
            public readonly Station Station = new Station();
            public readonly FormMain Form;
            public readonly clsPropertyInspection Property = new clsPropertyInspection();
            public readonly NtdCommunicateFR ComFR = new NtdCommunicateFR();
            /// <summary>
            /// The very dictionary handed to NtdSequenceResultManager below, so a result a step
            /// records through that manager can be looked up here by state.
            /// </summary>
            private readonly Dictionary<Enum, ResultType> results;

            public Bench()
            {
                Form = Station.OpenMainWindow();
                Property.readAppConfigSetting();
                Property.readParameterSetting(Program.clsMngApp.application);
                set("inspectProperty", Property);
                set("comFR", ComFR);
                // inspectProperty and comFR are set first, so the form's fields hold the same
                // Property and ComFR objects the tests read and dispose.
                Station.Call(Form, "setupComFR", ComFR, Property);
                Station.Call(Form, "InitSummaryCsv");
                results = (Dictionary<Enum, ResultType>)Station.Call(Form, "getSequenceDictForSequenceResultManager");
                set("sequenceResultManager", new NtdSequenceResultManager(results));
                DateTime now = DateTime.Now;
                set("dtNow", now);
                Station.Call(Form, "makeInspectDirectory", now);
                // The error message file is found under the working directory by the name given in
                // the app settings.
                NtdErrorCodeFR.MESSAGE_FILE = Directory.GetCurrentDirectory() + "\\" + ConfigurationSettings.AppSettings["ErrorDefine.MessageFile"];
                NtdErrorCodeFR.SUMMARY_CSV = Station.Field<NtdDefine.SummaryCsvStruct>(Form, "SummaryCsv");
                NtdErrorCodeFR.LOGGER = Program.clsLogger;
                NtdErrorCodeFR.MAIN_FORM = Form;
                // NtdErrorCodeFR keeps these in statics, so each bench sets them again and empties
                // the first and last error codes; a test's LastErrorCode check then sees only
                // codes from its own steps.
                NtdErrorCodeFR.SYSTEM_NO_ERROR_CODE = "61";
                NtdErrorCodeFR.clearFirstErrorCode();
                NtdErrorCodeFR.LastErrorCode = "";
            }

            /// <summary>
            /// Looks the SummaryCsv field up anew on every access, so values written by steps run
            /// after an earlier read still show; the key is a column caption such as "IN Diff x".
            /// </summary>
            public string this[string column]
            {
                get { return Station.Field<NtdDefine.SummaryCsvStruct>(Form, "SummaryCsv").Header[column]; }
            }

            public Define.VisualInspectionState Visual(uint index)
            {
                return Station.Field<Define.VisualInspectionState[]>(Form, "visualInspectionResults")[index];
            }

            /// <summary>
            /// Puts an image into a slot as the capture step does: the loaded picture and its clone.
            /// </summary>
            public void Load(uint index, string file)
            {
                // Slots follow the tests: 0 for the IN white image, and 3, 4 and 5 for the IN, OL
                // and OR charts.
                Property.iplImagePtrSrc[index] = MioOpenCVWrapper.cvLoadImage(Path.Combine(Station.Root, "stubs", "images", file), MioOpenCVWrapper.cvLoadImageColor.CV_LOAD_IMAGE_COLOR);
                Property.iplImagePtrDest[index] = MioOpenCVWrapper.cvCloneImage(Property.iplImagePtrSrc[index]);
            }

            /// <summary>
            /// Runs the states on a worker thread while this (the UI) thread pumps; returns the
            /// result recorded for the last one.
            /// </summary>
            public ResultType Run(params string[] states)
            {
                // With no names given, last stays null and the lookup at the end throws
                // ArgumentNullException.
                Enum last = null;
                foreach (string name in states)
                {
                    Enum state = stateOf(name);
                    last = state;
                    // Fresh per state, so an error or finish flag from one state never leaks into
                    // the next.
                    Exception error = null;
                    bool done = false;
                    Thread worker = new Thread(() =>
                    {
                        // Station.Call reaches the private method by reflection, so a step's own
                        // exception arrives wrapped in TargetInvocationException and is unwrapped
                        // here.
                        try { Station.Call(Form, "stateProc", state); }
                        catch (TargetInvocationException e) { error = e.InnerException; }
                        finally { done = true; }
                    }) { IsBackground = true };
                    worker.Start();
                    // The test thread waits here, up to the 60000 given, instead of joining, so
                    // the window's messages keep being handled while the step runs.
                    Station.waitFor(() => done, 60000);
                    if (error != null)
                    {
                        // Rethrows the step's exception on the test thread with its original stack
                        // trace, after the worker has finished.
                        ExceptionDispatchInfo.Capture(error).Throw();
                    }
                }
                // Only the last state's result is returned; earlier states, such as the
                // optical-axis step ahead of CheckResolution, run for their side effects and are
                // not checked.
                return results[last];
            }

            /// <summary>
            /// Runs one state on this (the UI) thread, where a message box it shows is answered.
            /// </summary>
            public ResultType RunHere(string name)
            {
                Enum state = stateOf(name);
                // No worker thread here: the call blocks the test thread, so a message box the
                // step shows must be answered by a handler set up around this call.
                Station.Call(Form, "stateProc", state);
                return results[state];
            }

            private static Enum stateOf(string name)
            {
                // stateType is a private enum nested in FormMain; a name not in it makes
                // Enum.Parse throw ArgumentException.
                return (Enum)Enum.Parse(typeof(FormMain).GetNestedType("stateType", BindingFlags.NonPublic), name);
            }

            private void set(string field, object value)
            {
                typeof(FormMain).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(Form, value);
            }

            public void Dispose()
            {
                ComFR.DisposeFR();
                Station.Dispose();
            }
        }

        private static double number(string text)
        {
            // Invariant culture, so a value such as "-0.3" parses the same whatever the machine's
            // regional settings.
            return double.Parse(text, CultureInfo.InvariantCulture);
        }

        [Fact]
        public void GetTestImageFetchesThePictureFromTheDutSavesAndLoadsIt()
        {
            using (Bench bench = new Bench())
            {
                Assert.Equal(ResultType.OK, bench.Run("Inspection_Camera_IN_GetTestImageWHITE"));

                string saved = bench.Property.savedInspection_Camera_GetTestImage_Path[0];
                Assert.Contains("_IN-WHITE_", saved);
                Assert.True(File.Exists(saved));
                MioOpenCVWrapper.CvSize size = MioOpenCVWrapper.cvGetSize(bench.Property.iplImagePtrSrc[0]);
                Assert.Equal(new[] { 640, 480 }, new[] { size.width, size.height });
                Assert.NotEqual(IntPtr.Zero, bench.Property.iplImagePtrDest[0]);
                // The step's result label shows the fetched picture's length in bytes, which must
                // equal the size of the stub file IN_WHITE.png.
                Assert.Equal(new FileInfo(Path.Combine(Station.Root, "stubs", "images", "IN_WHITE.png")).Length.ToString(),
                    Station.Field<Label>(bench.Form, "lblResult_Camera_IN_GetTestImageWHITE").Text);
            }
        }

        [Fact]
        public void CheckStainPassesACleanWhiteField()
        {
            using (Bench bench = new Bench())
            {
                bench.Load(0, "IN_WHITE.png");

                // A clean field counts no stains and leaves the visual state AUTO_OK.
                Assert.Equal(ResultType.Pass, bench.Run("Inspection_Camera_IN_CheckStain"));
                Assert.Equal("0", bench["IN CheckStain StainNum"]);
                Assert.Equal(Define.VisualInspectionState.AUTO_OK, bench.Visual(0));
            }
        }

        [Fact]
        public void CheckStainFailsAStainedFieldThatTheOperatorDoesNotAccept()
        {
            using (Bench bench = new Bench())
            {
                bench.Load(0, "STAIN_WHITE.png");
                ResultType result = ResultType.Other;
                int asked = 0;

                // The judgement window is closed without an accept, so the step ends as Fail with
                // one stain, its error code and the visual state AUTO_NG.
                Station.Answering<FormVisualJudgement>(f => { asked++; f.Close(); }, () => result = bench.Run("Inspection_Camera_IN_CheckStain"));

                Assert.NotEqual(0, asked);
                Assert.Equal(ResultType.Fail, result);
                Assert.Equal("1", bench["IN CheckStain StainNum"]);
                Assert.Equal("61303000", NtdErrorCodeFR.LastErrorCode);
                Assert.Equal(Define.VisualInspectionState.AUTO_NG, bench.Visual(0));

                // A stain search that cannot run (no gamma steps) finds nothing and proves nothing.
                Program.clsMng.parameter.Inspection_Camera_IN_CheckStain_RaduisStepMaxCount.set(0);
                // Run on the test thread so the single message box the step shows, any form other
                // than the main window, is counted and closed; the step then reports Fault.
                int messages = 0;
                Station.Answering<Form>(f => { if (f != bench.Form) { messages++; f.Close(); } }, () => result = bench.RunHere("Inspection_Camera_IN_CheckStain"));
                Assert.Equal(1, messages);
                Assert.Equal(ResultType.Fault, result);
            }
        }

        [Fact]
        public void CheckOpticalAxisGapsFindsTheMarksAndTheChartShift()
        {
            using (Bench bench = new Bench())
            {
                // IN chart in slot 3 and OL chart in slot 4, the slots the two optical-axis steps
                // below read.
                bench.Load(3, "IN_CHART.png");
                bench.Load(4, "OL_CHART.png");

                Assert.Equal(ResultType.GOING, bench.Run("Inspection_Camera_IN_CheckOpticalAxisGaps"));
                Assert.Equal(ResultType.GOING, bench.Run("Inspection_Camera_OL_CheckOpticalAxisGaps"));

                // The marks as make_images.py draws them: top-left, bottom-right, top-right, bottom-left.
                Assert.Equal(new[] { "100", "90", "540", "390", "540", "90", "100", "390" },
                    Enumerable.Range(1, 4).SelectMany(i => new[] { bench["IN Pattern point " + i + " x"], bench["IN Pattern point " + i + " y"] }));
                // IN is the straight chart, so all three of its differences are 0.
                Assert.Equal(new[] { "0", "0", "0" }, new[] { bench["IN Diff x"], bench["IN Diff y"], bench["IN Diff theta"] });
                // OL is the chart turned -0.3 degrees and shifted by (-5, 2).
                Assert.Equal(new[] { "-5", "2" }, new[] { bench["OL Diff x"], bench["OL Diff y"] });
                // Theta is allowed 0.15 degrees either side of the -0.3 the chart was turned.
                Assert.InRange(number(bench["OL Diff theta"]), -0.45, -0.15);
            }
        }

        [Fact]
        public void CheckResolutionFindsEdgesInEveryRegionOfASharpChart()
        {
            using (Bench bench = new Bench())
            {
                bench.Load(3, "IN_CHART.png");

                // CheckResolution runs after the optical-axis step on the same bench; it records
                // Doing, which Run returns as the last state's result.
                Assert.Equal(ResultType.Doing, bench.Run("Inspection_Camera_IN_CheckOpticalAxisGaps", "Inspection_Camera_IN_CheckResolution"));
                SettingParameterCR_CAM_IF parameter = Program.clsMng.parameter;
                var limits = new Dictionary<string, double> {
                    { "TopLeft", parameter.Inspection_Camera_IN_CheckResolution_NGWhiteAreaPercentTopLeft.get(0.0) },
                    { "TopCenter", parameter.Inspection_Camera_IN_CheckResolution_NGWhiteAreaPercentTopCenter.get(0.0) },
                    { "TopRight", parameter.Inspection_Camera_IN_CheckResolution_NGWhiteAreaPercentTopRight.get(0.0) },
                    { "BottomLeft", parameter.Inspection_Camera_IN_CheckResolution_NGWhiteAreaPercentBottomLeft.get(0.0) },
                    { "BottomCenter", parameter.Inspection_Camera_IN_CheckResolution_NGWhiteAreaPercentBottomCenter.get(0.0) },
                    { "BottomRight", parameter.Inspection_Camera_IN_CheckResolution_NGWhiteAreaPercentBottomRight.get(0.0) },
                    { "Center", parameter.Inspection_Camera_IN_CheckResolution_NGWhiteAreaPercentCenter.get(0.0) } };
                foreach (var limit in limits)
                {
                    // A sharp chart must clear every limit by at least one percentage point: with
                    // a limit of 30, the white area must lie between 31 and 100.
                    Assert.InRange(number(bench["IN CheckResolution WhiteArea " + limit.Key]), limit.Value + 1, 100);
                }
            }
        }

        [Fact]
        public void CheckColorMeasuresTheHuesOfTheColourPatches()
        {
            using (Bench bench = new Bench())
            {
                bench.Load(3, "IN_CHART.png");

                Assert.Equal(ResultType.OK, bench.Run("Inspection_Camera_IN_CheckOpticalAxisGaps", "Inspection_Camera_IN_CheckColor"));
                // The red, green and blue patches read 0, 60 and 120, which matches hue on the
                // halved 0 to 180 scale of 8-bit OpenCV images, and every difference column reads
                // 0.
                Assert.Equal(new[] { "0", "60", "120" }, new[] { bench["IN hue ave red"], bench["IN hue ave green"], bench["IN hue ave blue"] });
                Assert.Equal(new[] { "0", "0", "0" }, new[] { bench["IN diff hue ave red"], bench["IN diff hue ave green"], bench["IN diff hue ave blue"] });
            }
        }

        [Fact]
        public void CalibrateParallaxMeasuresTheOffsetOfTheRightCameraAndWritesItToTheDut()
        {
            using (Bench bench = new Bench())
            {
                bench.Load(4, "OL_CHART.png");
                bench.Load(5, "OR_CHART.png");

                Assert.Equal(ResultType.OK, bench.Run("Inspection_Camera_OL_CheckOpticalAxisGaps", "Inspection_Camera_OR_CheckOpticalAxisGaps", "Inspection_Camera_CalibrateParallax"));

                // Corner P (1, 1) of the board, at (239.5, 219.5) on the straight chart, turned
                // -0.3 degrees about the centre and shifted by (-5, 2) in OL: (234.4, 221.9), to
                // half a pixel.
                Assert.InRange(number(bench["CP Point P (x)"]), 233.9, 234.9);
                Assert.InRange(number(bench["CP Point P (y)"]), 221.4, 222.4);
                // OR is the chart turned 0.4 degrees and shifted by (5, -2): against OL it is turned
                // 0.7 degrees clockwise (negative with y up), and corner S (3, 1) lies (10.2, -4)
                // pixels away, at 50 mm for the 160 pixels from P to Q: (3.2, 1.25) mm, to half a
                // pixel.
                Assert.InRange(number(bench["CP Scale"]), 0.99, 1.01);
                Assert.InRange(number(bench["CP Rotation Z"]), -0.8, -0.6);
                // Half a pixel at 50 mm per 160 pixels is 0.3125 / 2, about 0.16 mm, hence 3.2 ±
                // 0.16 and 1.25 ± 0.16.
                Assert.InRange(number(bench["CP Transration X"]), 3.04, 3.36);
                Assert.InRange(number(bench["CP Transration Y"]), 1.09, 1.41);
                // Waits until the stub tester has logged CAM_SetCalData2; the trailing space in
                // both searches keeps "CAM_SetCalData " from also matching the CalData2 line.
                Station.waitFor(() => File.ReadAllText(bench.Station.TesterOutput).Contains("CMD CAM_SetCalData2 "));
                // Single demands exactly one such line; its last space-separated word holds the
                // values joined by '#', in the order of the columns below.
                string[] written = File.ReadAllLines(bench.Station.TesterOutput).Single(line => line.Contains("CMD CAM_SetCalData ")).Split(' ').Last().Split('#');
                string[] columns = { "CP Scale", "CP Rotation Z", "CP Transration X", "CP Transration Y" };
                for (int i = 0; i < columns.Length; i++)
                {
                    Assert.InRange(number(written[i]) - number(bench[columns[i]]), -1e-4, 1e-4);
                }
            }
        }
    }
}
