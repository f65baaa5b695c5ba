using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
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
        public readonly List<string> Seen = new List<string>();
        private readonly Func<string, string> answer;
        private readonly HashSet<Form> handled = new HashSet<Form>();
        private volatile bool stopped;
        private readonly Thread watcher;

        public Ui(Func<string, string> answer)
        {
            this.answer = answer;
            watcher = new Thread(Watch) { IsBackground = true };
            watcher.Start();
        }

        /// <summary>Runs body on a fresh thread (own My.* objects) that pumps messages.</summary>
        public static void Run(Func<string, string> answer, Action<Ui> body)
        {
            Exception failure = null;
            var thread = new Thread(() =>
            {
                using (var ui = new Ui(answer))
                {
                    try { body(ui); }
                    catch (Exception ex) { failure = ex; }
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(TimeSpan.FromMinutes(3)), "test body did not finish");
            if (failure != null) throw new Exception("test body failed", failure);
        }

        private void Watch()
        {
            while (!stopped)
            {
                Thread.Sleep(100);
                Form[] forms;
                try
                {
                    forms = Application.OpenForms.Cast<Form>().ToArray();
                }
                catch (InvalidOperationException)
                {
                    continue;
                }
                foreach (Form form in forms)
                {
                    bool box = form.GetType().Name == "MessageBoxForm";
                    if (handled.Contains(form) || !(box || form.Text == "Save As") || !form.Visible) continue;
                    handled.Add(form);
                    string text = box ? (string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form) : form.Text;
                    lock (Seen) Seen.Add(text);
                    string reply = answer(text) ?? "OK";
                    form.BeginInvoke(new Action(() =>
                    {
                        if (!box)
                        {
                            All(form).OfType<ComboBox>().First(c => c.Text.EndsWith(".xml")).Text = reply;
                            reply = "Save";
                        }
                        Button button = All(form).OfType<Button>().FirstOrDefault(b => b.Text == reply) ?? All(form).OfType<Button>().First();
                        button.PerformClick();
                    }));
                }
            }
        }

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
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public void Dispose()
        {
            stopped = true;
        }
    }

    internal static class Privates
    {
        public static object Call(object target, string name, params object[] args)
        {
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
            string path = Path.Combine(Path.GetTempPath(), "sapatch-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            return path;
        }

        public static void Write(string folder, string relative, string text)
        {
            string path = Path.Combine(folder, relative);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
        }

        /// <summary>The program folder's patches directory, removed so each test starts without one.</summary>
        public static string ProgramPatches()
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "patches");
            if (Directory.Exists(path)) Directory.Delete(path, true);
            return path;
        }
    }
}
