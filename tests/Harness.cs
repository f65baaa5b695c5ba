/*
 * Test helpers drive the WinForms program with no person clicking. Ui.Run queues each test body on
 * one long-lived STA thread, or on a thread of its own. Meanwhile a watcher thread for that body
 * polls the open forms and clicks through message boxes and file dialogs, using answers from a
 * callback. Windows opens the main window on a chosen manifest URL and waits for it to load.
 * Service launches a local Python web server on a free loopback port, Privates reaches non-public
 * members by reflection, and Files makes temp folders, text files and xdelta3 patches. Tests run
 * one at a time because they share the UI thread, static program state and the patches folder.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SAPatch.Tests
{
    /// <summary>
    /// Runs a test body on its own UI thread and answers the program's message boxes and file
    /// dialogs from another thread, so no test waits on a click.
    /// </summary>
    internal sealed class Ui : IDisposable
    {
        /// <summary>
        /// Texts in first-seen order; locked because the watcher adds while the test thread reads
        /// through SawText.
        /// </summary>
        public readonly List<string> Seen = new List<string>();
        private readonly Func<string, string> answer;
        /// <summary>
        /// When each form was last clicked; touched only by the watcher thread.
        /// </summary>
        private readonly Dictionary<Form, DateTime> handled = new Dictionary<Form, DateTime>();
        /// <summary>
        /// Volatile because Dispose sets it on the body's thread while the watcher reads it.
        /// </summary>
        private volatile bool stopped;
        private readonly Thread watcher;

        public Ui(Func<string, string> answer)
        {
            this.answer = answer;
            // A background thread cannot keep the test process alive.
            watcher = new Thread(Watch) { IsBackground = true };
            watcher.Start();
        }

        // Mono's WindowsFormsSynchronizationContext posts every await back to the first thread
        // that used it, so test bodies run on one long-lived UI thread that uses it first.
        private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        /// <summary>
        /// Starts when Ui is first used, then consumes queued bodies for the rest of the process.
        /// </summary>
        private static readonly Thread uiThread = StartUiThread();

        private static Thread StartUiThread()
        {
            var thread = new Thread(() =>
            {
                // Installed before any body runs, so awaits started in bodies resume on this
                // thread.
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                foreach (Action action in work.GetConsumingEnumerable()) action();
            }) { IsBackground = true };
            // STA is set before Start, as WinForms dialogs expect.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return thread;
        }

        /// <summary>
        /// Runs body on the UI thread, which pumps messages while the body waits; alone, on a
        /// thread of its own (for a body that ends the thread's message loop with Application.Exit).
        /// </summary>
        public static void Run(Func<string, string> answer, Action<Ui> body, bool alone = false)
        {
            // Written on the body's thread and read only after done.Wait returns.
            Exception failure = null;
            var done = new ManualResetEventSlim();
            Action action = () =>
            {
                using (var ui = new Ui(answer))
                {
                    // A failing body is wrapped with every message text seen, to show where the
                    // program stopped.
                    try { body(ui); }
                    catch (Exception ex) { failure = new Exception("Messages seen: " + string.Join(" | ", ui.Seen), ex); }
                    // Closes every form still open so the next body starts with none.
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToArray()) form.Dispose();
                }
                // Set after ui is disposed, so the watcher is already told to stop.
                done.Set();
            };
            // Either way the caller blocks below, so bodies never overlap.
            if (alone)
                new Thread(() => action()).Start();
            else
                work.Add(action);
            // The failure is rethrown on the caller's thread so xUnit reports it there.
            Assert.True(done.Wait(TimeSpan.FromMinutes(3)), "test body did not finish");
            if (failure != null) throw failure;
        }

        private void Watch()
        {
            while (true)
            {
                // The stop flag is checked after each sleep, so a watcher ends within one poll
                // after Dispose.
                Thread.Sleep(100);
                if (stopped) return;
                Form[] forms;
                try
                {
                    // OpenForms can change while the UI thread opens or closes forms; a failed
                    // snapshot just waits for the next poll.
                    forms = Application.OpenForms.Cast<Form>().ToArray();
                }
                catch (InvalidOperationException)
                {
                    continue;
                }
                foreach (Form form in forms)
                {
                    bool box = form.GetType().Name == "MessageBoxForm";
                    // Only message boxes and dialog forms are answered, matched by type name; the
                    // main window and others are left alone.
                    if (!(box || form.GetType().Name == "DialogForm") || !form.Visible) continue;
                    // A box still open a second after its click is clicked again.
                    if (handled.ContainsKey(form) && DateTime.Now - handled[form] < TimeSpan.FromSeconds(1)) continue;
                    // A box's text comes from its private msgbox_text field; a dialog is known by
                    // its title.
                    string text = box ? (string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form) : form.Text;
                    if (!handled.ContainsKey(form)) lock (Seen) Seen.Add(text);
                    handled[form] = DateTime.Now;
                    // A null answer clicks OK.
                    string reply = answer(text) ?? "OK";
                    // The click runs on the form's own thread through BeginInvoke; the watcher
                    // does not wait for it.
                    form.BeginInvoke(new Action(() =>
                    {
                        if (!box)
                        {
                            // For a file dialog, the reply is typed as the file name into the
                            // combo box now ending in .xml, and then Save is clicked.
                            All(form).OfType<ComboBox>().First(c => c.Text.EndsWith(".xml")).Text = reply;
                            reply = "Save";
                        }
                        // Falls back to the first button when no button's text matches the reply.
                        Button button = All(form).OfType<Button>().FirstOrDefault(b => b.Text == reply) ?? All(form).OfType<Button>().First();
                        button.PerformClick();
                    }));
                }
            }
        }

        /// <summary>
        /// Depth-first, each parent before its children.
        /// </summary>
        private static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control k in All(c)) yield return k;
            }
        }

        public bool SawText(string part)
        {
            lock (Seen) return Seen.Any(s => s.Contains(part));
        }

        /// <summary>Pumps this thread's messages until the condition holds.</summary>
        public static void WaitFor(Func<bool> condition, int seconds = 60)
        {
            var clock = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(clock.Elapsed.TotalSeconds < seconds, "timed out waiting");
                // DoEvents runs queued messages and posted continuations, so the program's awaits
                // can finish while the test waits on the same thread.
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public void Dispose()
        {
            stopped = true;
        }
    }

    internal static class Windows
    {
        /// <summary>Shows the main window with the online service unreachable and waits for its Load.</summary>
        public static main Offline(Ui ui)
        {
            return Online(ui, "http://127.0.0.1:9/none.xml");
        }

        public static main Online(Ui ui, string manifestUrl)
        {
            var window = new main();
            // Both URLs are set before Show so they are in place when Load runs.
            Privates.Set(window, "onlinexmlurl", manifestUrl);
            Privates.Set(window, "altonlinexmlurl", manifestUrl);
            window.Show();
            // An enabled Browse button is taken as the sign that Load has finished.
            Ui.WaitFor(() => window.browseButton.Enabled);
            return window;
        }

        /// <summary>Scans the game folder as Browse does and waits for the scan to finish.</summary>
        public static void Scan(main window, string game)
        {
            PublicVariables.gamePath = game;
            window.gamePathBox.Text = game;
            // Cleared so the wait below cannot match a stale "Scan complete." from an earlier
            // scan.
            window.statusLabel.Text = "";
            Privates.Call(window, "triggerCheck");
            Ui.WaitFor(() => window.statusLabel.Text == "Scan complete.");
        }
    }

    /// <summary>The online-service stand-in of stubs/, started on a free port of 127.0.0.1.</summary>
    internal sealed class Service : IDisposable
    {
        public readonly string Url;
        private readonly Process server;

        public Service()
        {
            // Binding port 0 lets the system choose a free port, which is released at once for the
            // server to bind.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string root = Path.GetDirectoryName(typeof(Service).Assembly.Location);
            while (!File.Exists(Path.Combine(root, "stubs", "onlineservice", "server.py"))) root = Path.GetDirectoryName(root.TrimEnd('/'));
            var start = new ProcessStartInfo("python3", "stubs/onlineservice/server.py --port " + port) { WorkingDirectory = root, UseShellExecute = false, RedirectStandardError = true };
            server = Process.Start(start);
            // The empty handler and BeginErrorReadLine drain stderr, so the server never blocks on
            // a full pipe.
            server.ErrorDataReceived += (s, e) => { };
            server.BeginErrorReadLine();
            Url = "http://127.0.0.1:" + port;
            // The server counts as ready once a TCP connect succeeds, within 20 seconds.
            Ui.WaitFor(() =>
            {
                try { using (new TcpClient("127.0.0.1", port)) return true; }
                catch (SocketException) { return false; }
            }, 20);
        }

        public void Dispose()
        {
            // The exit check lets Dispose run twice, as FailedPatchUpdateIsReported does.
            if (!server.HasExited) server.Kill();
            server.WaitForExit();
        }
    }

    internal static class Privates
    {
        public static object Call(object target, string name, params object[] args)
        {
            // Methods are searched among public and non-public instance members; Get and Set see
            // only non-public fields.
            return target.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(target, args);
        }

        public static T Get<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        public static void Set(object target, string name, object value)
        {
            target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(target, value);
        }
    }

    internal static class Files
    {
        public static string NewFolder()
        {
            // A GUID in the name gives a fresh folder on every call.
            string path = Path.Combine(Path.GetTempPath(), "sapatch-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            return path;
        }

        public static void Write(string folder, string relative, string text)
        {
            string path = Path.Combine(folder, relative);
            // Parent folders are created so relative may include subfolders.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
        }

        /// <summary>Writes a .sadiff patch from source to target with Debian's xdelta3.</summary>
        public static void Xdelta(string source, string target, string patch, string options = "-S none")
        {
            // -e encodes, -f overwrites an existing patch, and -s names the source; paths are
            // quoted so spaces survive.
            var start = new ProcessStartInfo("/usr/bin/xdelta3", "-e -f " + options + " -s \"" + source + "\" \"" + target + "\" \"" + patch + "\"");
            start.UseShellExecute = false;
            start.RedirectStandardError = true;
            using (Process xdelta = Process.Start(start))
            {
                // Stderr is read to the end before WaitForExit, so xdelta3 cannot block while
                // writing errors.
                string errors = xdelta.StandardError.ReadToEnd();
                xdelta.WaitForExit();
                Assert.True(xdelta.ExitCode == 0, "xdelta3 failed: " + errors);
            }
        }

        /// <summary>The program folder's patches directory, removed so each test starts without one.</summary>
        public static string ProgramPatches()
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "patches");
            // Deleted with its contents.
            if (Directory.Exists(path)) Directory.Delete(path, true);
            return path;
        }
    }
}
