/*
 * Builds a throwaway station for each test. A temp folder is filled with the settings tree, data
 * folders and files from the test output, then made the process working folder. Optionally, three
 * socat pty pairs are started with devices.py attached to their .dev ends. Program.initialize runs
 * last, once paths and links exist. Tests drive forms through the static reflection and waiting
 * helpers, and Dispose undoes everything: windows, trace listeners, processes, working folder. The
 * working folder and Program's state are process-wide, so parallel test runs are disabled for the
 * assembly.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CR_CAM_IF.Tests
{
    /// <summary>
    /// A station to test on: a fresh working folder holding the program's settings tree and data
    /// (the program's paths are relative to it), and the device stand-ins on the serial links the
    /// settings name (stubs/devices.py behind socat pty pairs).
    /// </summary>
    public sealed class Station : IDisposable
    {
        /// <summary>
        /// Five levels up from the test output folder; stubs/devices.py and stubs/images are looked
        /// up under it.
        /// </summary>
        public static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", ".."));
        public readonly string Folder;
        public readonly string TesterOutput;
        private readonly string previousFolder = Environment.CurrentDirectory;
        /// <summary>
        /// Empty when no devices run, so Dispose can always loop over it.
        /// </summary>
        private Process[] processes;

        public Station(string profileJson = "{}", string images = null, bool withDevices = true)
        {
            Folder = Path.Combine(Path.GetTempPath(), "crcamif-test-" + Guid.NewGuid().ToString("N"));
            foreach (string name in new[] { "Settings", "Master", "Chart", "LimitSample" })
            {
                copyFolder(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name), Path.Combine(Folder, name));
            }
            foreach (string name in new[] { "ErrorDefine.csv", "WeldaRa.dll" })
            {
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name), Path.Combine(Folder, name));
            }
            // Every relative path of the program and of the tests now resolves inside the station
            // folder.
            Environment.CurrentDirectory = Folder;

            processes = new Process[0];
            if (withDevices)
            {
                Directory.CreateDirectory("/tmp/crcamif");
                File.WriteAllText(Path.Combine(Folder, "profile.json"), profileJson);
                TesterOutput = Path.Combine(Folder, "devices.log");
                processes = new[] { "fr", "irnop", "line" }
                    .Select(link => start("socat", "pty,raw,echo=0,link=/tmp/crcamif/" + link + " pty,raw,echo=0,link=/tmp/crcamif/" + link + ".dev", null))
                    .ToArray();
                // socat creates the links on its own schedule, so both ends must exist before the
                // script is started on them.
                waitFor(() => new[] { "fr", "irnop", "line" }.All(link => File.Exists("/tmp/crcamif/" + link) && File.Exists("/tmp/crcamif/" + link + ".dev")));
                // The script's output goes to devices.log, the file TesterOutput names; images
                // default to the shared stub images.
                processes = processes.Concat(new[] { start("python3", string.Format(
                    "\"{0}\" --dut /tmp/crcamif/fr.dev --irnop /tmp/crcamif/irnop.dev --tester /tmp/crcamif/line.dev --images \"{1}\" --profile \"{2}\" --cue-file /tmp/crcamif/cue",
                    Path.Combine(Root, "stubs", "devices.py"), images ?? Path.Combine(Root, "stubs", "images"), Path.Combine(Folder, "profile.json")), TesterOutput) }).ToArray();
                // A fixed pause for the script to open its ends; nothing checks that it is ready.
                Thread.Sleep(500);
            }
            // Runs last, after the working folder and links exist.
            Program.initialize();
        }

        /// <summary>
        /// The main window as the program opens it, shown.
        /// </summary>
        public FormMain OpenMainWindow()
        {
            FormMain form = new FormMain();
            form.Show();
            // Lets the shown window handle its pending load and paint messages before tests read
            // its controls.
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Calls a handler or method of a form as the window itself does.
        /// </summary>
        public static object Call(object target, string method, params object[] args)
        {
            // NonPublic reaches private handlers such as btnStartTest_Click. A missing name gives
            // a null method and so a NullReferenceException.
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        public static T Field<T>(object target, string field)
        {
            // Reads a control or other field by name, private ones included; the cast throws if
            // the type does not match.
            return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        /// <summary>
        /// Runs answer on every open window of type T while action runs on this (the UI) thread.
        /// </summary>
        public static void Answering<T>(Action<T> answer, Action action) where T : Form
        {
            // A WinForms timer ticks on the UI thread only while messages are pumped, which
            // happens inside the modal loops of dialogs that action opens.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += delegate
            {
                // A snapshot, since answering may close windows and change OpenForms.
                foreach (T form in Application.OpenForms.OfType<T>().ToArray())
                {
                    answer(form);
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // Stopped even if action throws, so later tests see no stray answers.
                timer.Stop();
            }
        }

        /// <summary>
        /// The summary CSV rows of today, as column name to value.
        /// </summary>
        public System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, string>> SummaryRows()
        {
            // Exactly one CSV under Data is expected; none or several throw.
            string file = Directory.GetFiles(Path.Combine(Folder, "Data"), "*.csv", SearchOption.AllDirectories).Single();
            string[] lines = File.ReadAllLines(file);
            string[] names = lines[0].Split(',');
            // Header names are zipped with each line's fields after a plain comma split, so a row
            // with fewer fields yields fewer keys.
            return lines.Skip(1).Select(line => names.Zip(line.Split(','), (n, v) => new { n, v }).ToDictionary(p => p.n, p => p.v)).ToList();
        }

        public void Dispose()
        {
            // A snapshot of open windows, as closing them changes the collection.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            {
                form.Close();
            }
            Program.clsDebug.CloseForm();
            // The main window's text box listeners sit in the global Trace.Listeners; removing
            // them leaves the next station without this one's listeners.
            foreach (TraceListener listener in Trace.Listeners.OfType<FormMain.TextBoxTraceListener>().ToArray())
            {
                Trace.Listeners.Remove(listener);
            }
            foreach (Process process in processes)
            {
                // A process that has already exited throws here, which is ignored.
                try { process.Kill(); } catch (InvalidOperationException) { }
                process.WaitForExit();
            }
            // Restored first, so the folder is no longer the working folder when it is deleted.
            Environment.CurrentDirectory = previousFolder;
            Directory.Delete(Folder, true);
        }

        private static Process start(string file, string arguments, string output)
        {
            ProcessStartInfo info = new ProcessStartInfo(file, arguments) { UseShellExecute = false, RedirectStandardInput = true };
            if (output != null)
            {
                info.FileName = "/bin/sh";
                // With output, the command runs through sh with exec, so the started process is
                // the command itself and Kill reaches it. Inner double quotes are escaped for the
                // -c string.
                info.Arguments = "-c \"exec " + file + " " + arguments.Replace("\"", "\\\"") + " > '" + output + "' 2>&1\"";
            }
            return Process.Start(info);
        }

        /// <summary>
        /// Polls the condition every 20 ms while pumping messages, and fails the test with "timed
        /// out" after the limit.
        /// </summary>
        public static void waitFor(Func<bool> condition, int milliseconds = 10000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(watch.ElapsedMilliseconds < milliseconds, "timed out");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        private static void copyFolder(string source, string target)
        {
            foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
            {
                // The path relative to source, taken by cutting source and one separator off the
                // front.
                string copy = Path.Combine(target, file.Substring(source.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.Copy(file, copy);
            }
        }
    }
}
