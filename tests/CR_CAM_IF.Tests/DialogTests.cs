/*
 * Drives the main window's File, Setting, Version and Debug buttons with no person at the screen.
 * Station.Answering<T> runs a handler on each window of type T that shows while its action runs.
 * Nesting these calls covers the chain of modal windows one click opens, with the click itself as
 * the innermost action, and once keeps a handler from acting twice on the same window. Tests then
 * compare the setting files on disk, read back through Program.clsMng and Program.clsMngApp, with
 * the labels of the main window.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using WeldaRa;
using Xunit;

namespace CR_CAM_IF.Tests
{
    /// <summary>
    /// The dialogs of the main window's File, Setting, Version and Debug buttons, answered as the
    /// operator answers them.
    /// </summary>
    public class DialogTests
    {
        /// <summary>
        /// Both the setting dialog and the sequence editor sit behind this password.
        /// </summary>
        private const string PASSWORD = "crcamif";

        [Fact]
        public void FilePickOfAGroupReloadsItsFilesAndClearsResultsOnlyWhenTheSequenceChanged()
        {
            using (Station station = new Station(withDevices: false))
            {
                string dir = Program.clsMngApp.settingGroupFilesDir + "\\";
                SettingSequenceCR_CAM_IF sequence = Program.clsMng.read<SettingSequenceCR_CAM_IF>(dir + "00.seq");
                sequence.Sequence.Inspection_InterFace_CheckFANG = false;
                // CRC is recomputed after the change, as calcCrc gives it, before the copy is
                // written as 01.seq.
                sequence.CRC = sequence.calcCrc();
                Program.clsMng.write(dir + "01.seq", sequence);
                SettingGroupCR_CAM_IF group = Program.clsMng.read<SettingGroupCR_CAM_IF>(dir + "00.grp");
                // 01.grp is 00.grp with only its sequence file switched to the edited copy.
                group.fileSequence = "01.seq";
                Program.clsMng.write(dir + "01.grp", group);
                FormMain form = openMainWindow(station);
                Label battery = Station.Field<Label>(form, "lblResult_InterFace_CheckBattery");
                // A marker result; a pick that keeps the sequence leaves it, and one that changes
                // the sequence blanks it.
                battery.Text = "1, 4000, 80";

                pickGroup(form, "00.grp");
                Assert.Equal("1, 4000, 80", battery.Text);
                pickGroup(form, "01.grp");

                Assert.Equal("", battery.Text);
                Assert.Equal("01.grp", Station.Field<Label>(form, "lblGroupFile").Text);
                Assert.Equal("01.seq", Station.Field<Label>(form, "lblSequenceFile").Text);
                Assert.Equal(sequence.CRC, Station.Field<Label>(form, "lblCRCSequence").Text);
                // The step turned off in 01.seq shows SKIP and is off in the loaded sequence.
                Assert.Equal("SKIP", Station.Field<Label>(form, "lblResult_InterFace_CheckFANG").Text);
                Assert.False(Program.clsMng.sequence.Sequence.Inspection_InterFace_CheckFANG);
                // The pick is stored in the application file as LastGroupName.
                Assert.Equal("01.grp", readApplication().LastGroupName.get());
            }
        }

        [Fact]
        public void SequenceSavedAsNewFileKeepsTheBoxesGroupsAndModeWithAMatchingCrc()
        {
            using (Station station = new Station(withDevices: false))
            {
                FormMain form = openMainWindow(station);

                editSequence(form, DialogResult.OK, editor =>
                {
                    CheckBox inAll = Station.Field<CheckBox>(editor, "chkInspection_Camera_IN_ALL");
                    // Checking and then unchecking the IN group box turns the IN steps off; the OL
                    // white capture stays on, as asserted below.
                    inAll.Checked = true;
                    inAll.Checked = false;
                    Station.Field<RadioButton>(editor, "rdoTestModeQC_WHITE").Checked = true;
                    // Saving as a new file goes through the name dialog, whose suggested name here
                    // is 01.seq.
                    Station.Call(editor, "btnSaveFile_Click", null, null);
                });

                SettingSequenceCR_CAM_IF saved = Program.clsMng.read<SettingSequenceCR_CAM_IF>(Program.clsMngApp.settingGroupFilesDir + "\\01.seq");
                Assert.Equal(saved.calcCrc(), saved.CRC);
                Assert.Equal("QC_WHITE", saved.testMode.get());
                Assert.False(saved.Sequence.Inspection_Camera_IN_GetTestImageWHITE);
                Assert.True(saved.Sequence.Inspection_Camera_OL_GetTestImageWHITE);
                Assert.False(saved.Sequence.Inspection_Camera_OL_GetTestImageCHART);
                Assert.False(saved.Sequence.Inspection_Camera_CalibrateParallax);
                // Saving as a new file leaves the loaded sequence, and the window's label, on
                // 00.seq.
                Assert.Equal("00.seq", Program.clsMng.sequence.fileName);
                Assert.Equal("00.seq", Station.Field<Label>(form, "lblSequenceFile").Text);
            }
        }

        [Fact]
        public void SequenceCancelKeepsTheLoadedSequenceAndOverwriteDrivesTheMainWindow()
        {
            using (Station station = new Station(withDevices: false))
            {
                string file = Program.clsMngApp.settingGroupFilesDir + "\\00.seq";
                // Text before the edit, to prove Cancel writes nothing.
                string before = File.ReadAllText(file);
                FormMain form = openMainWindow(station);

                // Message boxes get No here; after Cancel the file is unchanged and CheckFANG is
                // still on.
                editSequence(form, DialogResult.No, editor =>
                {
                    Station.Field<CheckBox>(editor, "chkInspection_InterFace_CheckFANG").Checked = false;
                    Station.Call(editor, "btnCancel_Click", null, null);
                });
                Assert.Equal(before, File.ReadAllText(file));
                Assert.True(Program.clsMng.sequence.Sequence.Inspection_InterFace_CheckFANG);

                // With Yes, the overwrite takes effect at once: the loaded sequence loses
                // CheckFANG, its CRC is recomputed and shown, and the step reads SKIP.
                editSequence(form, DialogResult.Yes, editor =>
                {
                    Station.Field<CheckBox>(editor, "chkInspection_InterFace_CheckFANG").Checked = false;
                    Station.Call(editor, "btnOverWriteFile_Click", null, null);
                });
                Assert.False(Program.clsMng.sequence.Sequence.Inspection_InterFace_CheckFANG);
                Assert.Equal(Program.clsMng.sequence.calcCrc(), Program.clsMng.sequence.CRC);
                Assert.Equal(Program.clsMng.sequence.CRC, Station.Field<Label>(form, "lblCRCSequence").Text);
                Assert.Equal("SKIP", Station.Field<Label>(form, "lblResult_InterFace_CheckFANG").Text);
            }
        }

        [Fact]
        public void SettingOpensOnlyBehindTheSettingPassword()
        {
            using (Station station = new Station(withDevices: false))
            {
                FormMain form = openMainWindow(station);
                int opened = 0;

                // A wrong password never lets FormSetting show, so the handler does not run and
                // opened stays 0.
                openSetting(form, "wrong", setting => { opened++; setting.Close(); });
                Assert.Equal(0, opened);
                openSetting(form, PASSWORD, setting => { opened++; setting.Close(); });
                Assert.Equal(1, opened);
            }
        }

        [Fact]
        public void SettingClearsAndSavesCountersAndOptionsAndTheMainWindowFollows()
        {
            using (Station station = new Station(withDevices: false))
            {
                // Written to disk before the window opens, so the window starts from a total of 5
                // and an empty baud rate.
                Program.clsMngApp.application.ExecuteTestCount.TOTAL = 5;
                Program.clsMngApp.application.SerialBaudrate.set("");
                Program.clsMngApp.write(Program.clsMngApp.settingApplicationFilePath, Program.clsMngApp.application);
                string storedPort = Program.clsMngApp.application.ComPortIRNOP.get();
                FormMain form = openMainWindow(station);
                Assert.Equal("5", Station.Field<Label>(form, "lblTestCountTotal").Text);
                string shownPort = null;
                string shownBaudrate = null;

                openSetting(form, PASSWORD, setting =>
                {
                    shownPort = Station.Field<ComboBox>(setting, "cmbComPortIRNOP").Text;
                    shownBaudrate = Station.Field<TextBox>(setting, "txtSerialBaudrate").Text;
                    // Clearing with the fourth option chosen is expected below to leave TOTAL 0
                    // and ClearSetting CLEAR_WHEN_START_BUTTON_PUSH.
                    Station.Field<RadioButton>(setting, "rdoClear4").Checked = true;
                    Station.Call(setting, "btnClear_Click", null, null);
                    Station.Field<CheckBox>(setting, "chkNGSettingEnable").Checked = true;
                    Station.Field<CheckBox>(setting, "chkLoopSettingEnable").Checked = true;
                    Station.Field<TextBox>(setting, "txtLoopSettingCount").Text = "3";
                    // Both OFF options are saved as 1, the same value openMainWindow sets to keep
                    // the serial start cue off.
                    Station.Field<RadioButton>(setting, "rbSerialOutputResult_OFF").Checked = true;
                    Station.Field<RadioButton>(setting, "rbSerialStartInspection_OFF").Checked = true;
                    Station.Call(setting, "btnSaveFile_Click", null, null);
                });

                Assert.Equal(storedPort, shownPort);
                // An empty stored baud rate is shown, and later saved, as 19200.
                Assert.Equal("19200", shownBaudrate);
                SettingApplicationCR_CAM_IF saved = readApplication();
                Assert.Equal(saved.calcCrc(), saved.CRC);
                Assert.Equal(0, saved.ExecuteTestCount.TOTAL);
                Assert.Equal(SettingApplicationCR_CAM_IF.CLEAR_SETTING.CLEAR_WHEN_START_BUTTON_PUSH, saved.ClearSetting);
                Assert.True(saved.NGSetting.get());
                Assert.Equal("3", saved.LoopSettingCount.get());
                Assert.Equal(1, saved.SerialOutputResult.get());
                Assert.Equal(1, saved.SerialStartInspection.get());
                Assert.Equal(19200, saved.SerialBaudrate.get());
                Assert.Equal(storedPort, saved.ComPortIRNOP.get());
                // The main window and the in-memory application settings follow the save without a
                // reopen.
                Assert.Equal("0", Station.Field<Label>(form, "lblTestCountTotal").Text);
                Assert.True(Program.clsMngApp.application.NGSetting.get());
            }
        }

        [Fact]
        public void SettingRefusesALoopCountTheStartCannotRunAndCancelWritesNothing()
        {
            using (Station station = new Station(withDevices: false))
            {
                string before = File.ReadAllText(Program.clsMngApp.settingApplicationFilePath);
                // Kept to check by reference that Cancel does not swap in a new settings manager.
                ManageApplication running = Program.clsMngApp;
                FormMain form = openMainWindow(station);
                bool stayedOpen = false;

                openSetting(form, PASSWORD, setting =>
                {
                    Station.Field<CheckBox>(setting, "chkLoopSettingEnable").Checked = true;
                    // Not a number, so saving shows a message box; it is answered OK and the
                    // dialog stays open.
                    Station.Field<TextBox>(setting, "txtLoopSettingCount").Text = "abc";
                    answerMessageBoxes(DialogResult.OK, () => Station.Call(setting, "btnSaveFile_Click", null, null));
                    stayedOpen = setting.Visible;
                    Station.Call(setting, "btnCancel_Click", null, null);
                });

                Assert.True(stayedOpen);
                Assert.Equal(before, File.ReadAllText(Program.clsMngApp.settingApplicationFilePath));
                Assert.Same(running, Program.clsMngApp);
            }
        }

        [Fact]
        public void VersionShowsTheSystemNameAndTheProgramVersion()
        {
            using (Station station = new Station(withDevices: false))
            {
                FormMain form = openMainWindow(station);
                string name = null;
                string version = null;

                Station.Answering<FormAbout>(once<FormAbout>(about =>
                {
                    name = Station.Field<Label>(about, "lblSystemName").Text;
                    version = Station.Field<Label>(about, "lblVersion").Text;
                    about.Close();
                }), () => Station.Call(form, "btnAbout_Click", null, null));

                Version assembly = typeof(Program).Assembly.GetName().Version;
                Assert.Equal(Define.SYSTEM_NAME, name);
                // Minor is padded to two digits: version 1.5 must start "Ver 1.05".
                Assert.StartsWith("Ver " + assembly.Major + "." + assembly.Minor.ToString("00"), version);
            }
        }

        [Fact]
        public void DebugShowsTheTraceOverTheMainWindowHidesOnCloseAndClosesWithTheProgram()
        {
            using (Station station = new Station(withDevices: false))
            {
                FormMain form = openMainWindow(station);
                FormDebug debug = Program.clsDebug;

                Station.Call(form, "btnDebug_Click", null, null);
                Trace.WriteLine("debug window trace");
                Assert.True(debug.Visible);
                // Shown owned by the main window; trace lines written while it is open appear in
                // rtbTrace.
                Assert.Same(form, debug.Owner);
                Assert.Contains("debug window trace", debug.rtbTrace.Text);

                debug.Close();
                // DoEvents lets the close be handled before the checks: closing only hides the
                // window, which stays usable for the next click.
                Application.DoEvents();
                Assert.False(debug.Visible);
                Assert.False(debug.IsDisposed);
                Station.Call(form, "btnDebug_Click", null, null);
                Assert.True(debug.Visible);

                form.Close();
                // Closing the main window disposes the debug window with it.
                Assert.True(debug.IsDisposed);
            }
        }

        /// <summary>
        /// The main window with the serial start cue off, so its listener stays off the shared
        /// serial links.
        /// </summary>
        private static FormMain openMainWindow(Station station)
        {
            // 1 turns the serial start cue off, matching the value the OFF option saves in the
            // setting test.
            Program.clsMngApp.application.SerialStartInspection.set(1);
            return station.OpenMainWindow();
        }

        private static void pickGroup(FormMain form, string name)
        {
            Station.Answering<FormGroupFile>(once<FormGroupFile>(files =>
            {
                // Select picks the group the list shows as selected; the group dialog is then
                // closed by hand.
                Station.Field<ListBox>(files, "lstGroupFile").SelectedItem = name;
                Station.Call(files, "btnSelect_Click", null, null);
                files.Close();
            }), () => Station.Call(form, "btnFile_Click", null, null));
        }

        /// <summary>
        /// File, then the sequence editor behind the password; the file-name dialog keeps the
        /// name it suggests, message boxes get the given answer.
        /// </summary>
        private static void editSequence(FormMain form, DialogResult messageAnswer, Action<FormSequence> edit)
        {
            Station.Answering<FormGroupFile>(once<FormGroupFile>(files =>
            {
                // Every answerer is in place before the edit-sequence click: password first, then
                // the editor, the file-name dialog, and message boxes from anything inside.
                Station.Answering<FormPassword>(once<FormPassword>(password => enter(password, PASSWORD)), () =>
                Station.Answering<FormSequence>(once(edit), () =>
                Station.Answering<FormInputFileName>(once<FormInputFileName>(name => Station.Call(name, "btnOK_Click", null, null)), () =>
                answerMessageBoxes(messageAnswer, () =>
                    Station.Call(files, "btnEditSequence_Click", null, null)))));
                // Closed after the editor returns, ending the File click.
                files.Close();
            }), () => Station.Call(form, "btnFile_Click", null, null));
        }

        private static void openSetting(FormMain form, string password, Action<FormSetting> answer)
        {
            // The FormSetting handler is set up around the click too, but runs only when the
            // password is accepted.
            Station.Answering<FormPassword>(once<FormPassword>(dialog => enter(dialog, password)), () =>
            Station.Answering<FormSetting>(once(answer), () =>
                Station.Call(form, "btnSetting_Click", null, null)));
        }

        private static void enter(FormPassword dialog, string password)
        {
            Station.Field<TextBox>(dialog, "txtPassword").Text = password;
            Station.Call(dialog, "btnPassword_Click", null, null);
        }

        /// <summary>
        /// Under Mono a message box is a form of its own; setting its result closes it.
        /// </summary>
        private static void answerMessageBoxes(DialogResult answer, Action action)
        {
            Station.Answering<Form>(once<Form>(box =>
            {
                // Matched by type name, so other forms shown during the action, such as dialogs,
                // are left alone.
                if (box.GetType().Name == "MessageBoxForm")
                {
                    // Setting DialogResult on a modal window closes it, the way a click on the
                    // answer button would.
                    box.DialogResult = answer;
                }
            }), action);
        }

        /// <summary>
        /// Answers each window once, although the answer's own modal windows keep the timers
        /// ticking.
        /// </summary>
        private static Action<T> once<T>(Action<T> answer) where T : Form
        {
            // One set per wrapper, so each call of once starts afresh; forms are compared by
            // reference.
            HashSet<T> answered = new HashSet<T>();
            return form =>
            {
                // Add is false for a window already answered, so a later timer tick does nothing.
                if (answered.Add(form))
                {
                    answer(form);
                }
            };
        }

        private static SettingApplicationCR_CAM_IF readApplication()
        {
            // Reads the file from disk, not the copy held in memory.
            return Program.clsMngApp.read<SettingApplicationCR_CAM_IF>(Program.clsMngApp.settingApplicationFilePath);
        }
    }
}
