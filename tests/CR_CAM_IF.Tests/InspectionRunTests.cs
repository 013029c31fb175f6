using System.Linq;
using System.Windows.Forms;
using WeldaRa;
using Xunit;

namespace CR_CAM_IF.Tests
{
    /// <summary>
    /// Whole inspections from the main window, against the device stand-ins.
    /// </summary>
    public class InspectionRunTests
    {
        [Fact]
        public void MainWindowOpensWithItsSettings()
        {
            using (Station station = new Station(withDevices: false))
            {
                // Turned off before the window opens, so its result label already reads SKIP.
                Program.clsMng.sequence.Sequence.Inspection_InterFace_CheckFANG = false;
                FormMain form = station.OpenMainWindow();

                Assert.Equal("00.grp", Station.Field<Label>(form, "lblGroupFile").Text);
                Assert.Equal("00.seq", Station.Field<Label>(form, "lblSequenceFile").Text);
                Assert.Equal(Program.clsMng.parameter.CRC, Station.Field<Label>(form, "lblCRCParameter").Text);
                Assert.Equal("LINE", Station.Field<Label>(form, "lblTestMode").Text);
                Assert.Equal("000001", Station.Field<Label>(form, "lblLineNumber").Text);
                Assert.Equal("SKIP", Station.Field<Label>(form, "lblResult_InterFace_CheckFANG").Text);
                // An idle window can start a run but has nothing to stop.
                Assert.True(Station.Field<Button>(form, "btnStartTest").Enabled);
                Assert.False(Station.Field<Button>(form, "btnTestStop").Enabled);
            }
        }

        [Fact]
        public void StartTestRunsEveryStepAndEndsOkWithItsRecords()
        {
            using (Station station = new Station())
            {
                // Both operator steps are off, so the run needs no dialog answers and completes
                // inside the click handler.
                Program.clsMng.sequence.Sequence.Inspection_Result_ScanSerialNumber = false;
                Program.clsMng.sequence.Sequence.Inspection_Result_VisualInspect = false;
                FormMain form = station.OpenMainWindow();

                Station.Call(form, "btnStartTest_Click", null, null);

                // Single also proves that the run wrote exactly one summary row.
                var row = station.SummaryRows().Single();
                Assert.Equal("OK", row["Mesurement Result"]);
                Assert.Equal("CRC0000001", row["Serial Number"]);
                Assert.Equal("0", row["Error Count"]);
                Assert.Equal("4000", row["Vcell Board"]);
                Assert.Equal("0", row["IN CheckStain StainNum"]);
                Assert.Equal("OK", Station.Field<Label>(form, "lblResult").Text);
                Assert.Equal(1, Program.clsMngApp.application.ExecuteTestCount.OK);
                Station.waitFor(() => System.IO.File.ReadAllText(station.TesterOutput).Contains("CRC0000001"));
                // The marker file in the working folder must be gone once the run has ended.
                Assert.False(System.IO.File.Exists(".\\CR_CAM_IF.testing"));
            }
        }

        [Fact]
        public void TheOperatorsVisualVerdictsDecideTheRunAndItsRecords()
        {
            // A private copy of the stub images, so the swap below leaves the shared stubs
            // unchanged.
            string images = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "crcamif-images-" + System.Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(images);
            foreach (string file in System.IO.Directory.GetFiles(System.IO.Path.Combine(Station.Root, "stubs", "images"), "*.png"))
            {
                System.IO.File.Copy(file, System.IO.Path.Combine(images, System.IO.Path.GetFileName(file)));
            }
            // The IN white image becomes the stain image, and the run is then expected to count
            // one stain on IN.
            System.IO.File.Copy(System.IO.Path.Combine(images, "STAIN_WHITE.png"), System.IO.Path.Combine(images, "IN_WHITE.png"), true);
            using (Station station = new Station(images: images))
            {
                Program.clsMng.sequence.Sequence.Inspection_Result_ScanSerialNumber = false;
                FormMain form = station.OpenMainWindow();
                int judged = 0;

                // Two timers run at once. The outer one answers each judgement window with OK. The
                // inner one marks item 1 NG on the visual inspection window and closes it.
                Station.Answering<FormVisualJudgement>(judgement =>
                {
                    judged++;
                    judgement.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
                }, () => Station.Answering<FormVisualInspect>(inspect =>
                {
                    Station.Call(inspect, "setNG", 1);
                    inspect.Close();
                }, () => Station.Call(form, "btnStartTest_Click", null, null)));

                var row = station.SummaryRows().Single();
                Assert.Equal(1, judged);
                Assert.Equal("1", row["IN CheckStain StainNum"]);
                Assert.Equal("HO", row["VI White IN"]);
                Assert.Equal("HN", row["VI White OL"]);
                Assert.Equal("AO", row["VI Chart OR"]);
                Assert.Equal("NG", row["Mesurement Result"]);
                Assert.Equal("61303000", row["Error Code 1"]);
                Assert.Equal("61107000", row["Error Code 2"]);
                // The operator's OK on the judgement makes the stain a hand OK, counted and
                // coloured as such. The NG from the visual inspection still leaves the run NG with
                // two error codes.
                Assert.Equal(1, Program.clsMngApp.application.ExecuteTestCount.HAND_OK);
                Assert.Equal(Define.COLOR_HAND_OK, Station.Field<Label>(form, "lblResult_Camera_IN_CheckStain").BackColor);
            }
            System.IO.Directory.Delete(images, true);
        }
    }
}
