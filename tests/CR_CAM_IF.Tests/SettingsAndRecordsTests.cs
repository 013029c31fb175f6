/*
 * Checks the rules that settings, counters, the serial master and error codes follow. Most tests
 * run inside a Station without devices, so relative paths land in a fresh copy of the settings
 * tree. The error-code test instead sets the static fields of NtdErrorCodeFR itself. It then reads
 * back the codes, the summary error slots and the log.
 */
using System.IO;
using WeldaRa;
using ZenneLin;
using Xunit;

namespace CR_CAM_IF.Tests
{
    /// <summary>
    /// The rules the jobs rest on: settings files and their CRC, the serial master check and the
    /// error codes of a run.
    /// </summary>
    public class SettingsAndRecordsTests
    {
        [Fact]
        public void SequenceCrcFollowsTheContentOnlyAcrossAFileRoundTrip()
        {
            // Only the working folder and Program.initialize are needed; no links are opened.
            using (new Station(withDevices: false))
            {
                SettingSequenceCR_CAM_IF sequence = Program.clsMng.sequence;
                // A freshly loaded sequence must carry the CRC of its own content.
                string crc = sequence.calcCrc();
                Assert.Equal(sequence.CRC, crc);

                // File name and form title change, yet the copy read back gives the same CRC, so
                // neither takes part in it; a step flag does.
                sequence.fileName = "other.seq";
                sequence.setFormTitle("Sequence");
                Program.clsMng.write("copy.seq", sequence);
                SettingSequenceCR_CAM_IF copy = Program.clsMng.read<SettingSequenceCR_CAM_IF>("copy.seq");
                Assert.Equal(crc, copy.calcCrc());

                copy.Sequence.Inspection_InterFace_CheckMic = false;
                Assert.NotEqual(crc, copy.calcCrc());
            }
        }

        [Fact]
        public void BrokenOrMissingSettingFilesFallBackToEmptyOnes()
        {
            using (new Station(withDevices: false))
            {
                // Cut-off XML in the parameter file: loading must not throw but leave an empty
                // parameter set with zero thresholds.
                File.WriteAllText(Path.Combine("Settings", "JP", "00.prm"), "<SettingParameterCR_CAM_IF><CRC>");
                Program.clsMng.LoadParameter();
                Assert.Equal("", Program.clsMng.parameter.CRC);
                Assert.Equal(0, Program.clsMng.parameter.Inspection_InterFace_CheckBattery_VcellBoardThresholdMin.get(0));

                SettingRegistryCR_CAM_IF registry;
                // A registry file that does not exist yields a null registry rather than an
                // exception.
                Program.clsMng.LoadRegistry(Path.Combine("Registry", "none.xml"), out registry);
                Assert.Null(registry);
            }
        }

        [Fact]
        public void CountersAreClearedAtStartOnlyWhenTheApplicationFileAsksForIt()
        {
            using (new Station(withDevices: false))
            {
                SettingApplicationCR_CAM_IF application = Program.clsMngApp.application;
                application.ExecuteTestCount.TOTAL = 5;
                Program.clsMngApp.write(Program.clsMngApp.settingApplicationFilePath, application);
                // With the default clear setting, a start with true keeps the stored total of 5.
                Assert.Equal(5, new ManageApplication(true, Program.clsSysLogger).application.ExecuteTestCount.TOTAL);

                application.ClearSetting = SettingApplicationCR_CAM_IF.CLEAR_SETTING.CLEAR_WHEN_STARTING_SOFTWARE;
                Program.clsMngApp.write(Program.clsMngApp.settingApplicationFilePath, application);
                // Now the total is cleared only when the file asks for it and the constructor gets
                // true. The cleared value is also written back to the file.
                Assert.Equal(5, new ManageApplication(false, Program.clsSysLogger).application.ExecuteTestCount.TOTAL);
                Assert.Equal(0, new ManageApplication(true, Program.clsSysLogger).application.ExecuteTestCount.TOTAL);
                Assert.Equal(0, Program.clsMngApp.read<SettingApplicationCR_CAM_IF>(Program.clsMngApp.settingApplicationFilePath).ExecuteTestCount.TOTAL);
            }
        }

        [Fact]
        public void SerialMasterAcceptsListedSerialsAndDropsACheckCharacter()
        {
            string master = Path.GetTempFileName();
            File.WriteAllLines(master, new[] { "SN0001", "SN0002" });
            bool dropLastChar;
            // The third argument turns the master check on. The out flag tells whether one
            // trailing character had to be dropped to find the serial.
            Assert.True(NtdUtility.IsCheckBarcode("SN0002", master, true, out dropLastChar));
            Assert.False(dropLastChar);
            Assert.True(NtdUtility.IsCheckBarcode("SN0001X", master, true, out dropLastChar));
            Assert.True(dropLastChar);
            Assert.False(NtdUtility.IsCheckBarcode("SN0003", master, true, out dropLastChar));
            // With the check off any non-empty serial passes, but an empty one still fails.
            Assert.True(NtdUtility.IsCheckBarcode("SN0003", master, false, out dropLastChar));
            Assert.False(NtdUtility.IsCheckBarcode("", master, false, out dropLastChar));
        }

        [Fact]
        public void ErrorCodesTakeTheStepLocationAndFillTheSummarySlotsInOrder()
        {
            string messages = Path.GetTempFileName();
            File.WriteAllLines(messages, new[] { "61201,Battery", "6120103,Battery voltage low" });
            NtdDefine.SummaryCsvStruct summary = new NtdDefine.SummaryCsvStruct();
            summary.Error = new NtdDefine.SummaryCsvContentsStruct[3];
            summary.Error[0].value = "0";
            NtdLogger logger = new NtdLogger();
            MioLogWriterString log = new MioLogWriterString();
            logger.AddWriter(log);
            // NtdErrorCodeFR keeps its settings and first code in static fields. So all of them
            // are set here, and the first code is cleared before any error.
            NtdErrorCodeFR.MESSAGE_FILE = messages;
            NtdErrorCodeFR.SUMMARY_CSV = summary;
            NtdErrorCodeFR.LOGGER = logger;
            NtdErrorCodeFR.SYSTEM_NO_ERROR_CODE = "61";
            NtdErrorCodeFR.clearFirstErrorCode();

            // Sets the location that the expected codes carry after the 61 prefix.
            NtdUtility.createSeqTitle("Check Battery", 201);
            NtdErrorCodeFR.SequenceError(42, 3, 0, 0, "low");
            NtdErrorCodeFR.SequenceError(42, 6, 1, "1F", "remain");
            NtdErrorCodeFR.SequenceError(42, 7, 0, 0, "no slot left");

            // Codes are prefix, location, step number and the third argument: step 3 with 0 gives
            // 61201030, step 6 with 1 gives 61201061. The third error still becomes the last code
            // though no summary slot is left. Slot 0 counts the two stored codes.
            Assert.Equal("61201070", NtdErrorCodeFR.LastErrorCode);
            Assert.Equal("61201030", NtdErrorCodeFR.FirstErrorCode);
            Assert.Equal(new[] { "2", "61201030", "61201061" }, System.Array.ConvertAll(summary.Error, e => e.value));
            // The message comes from the longest matching line: 6120103 for the first code, only
            // 61201 for the second.
            Assert.Contains("61201030 : Battery voltage low", log.GetLog());
            Assert.Contains("61201061 : Battery ", log.GetLog());
        }
    }
}
