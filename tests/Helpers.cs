using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using PTBurnServer;
using SampleClient.Properties;

// WinForms runs on one thread here: the tests take turns.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Drives WinForms as a person would: pumps messages, clicks, and answers modal windows.
    /// </summary>
    static class Ui
    {
        const BindingFlags Members = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        public static void Pump(Func<bool> until, int timeoutMs = 20000, Action each = null)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!until())
            {
                if (DateTime.Now > end)
                    throw new TimeoutException("the window did not get there in time");
                Application.DoEvents();
                if (each != null)
                    each();
                Thread.Sleep(20);
            }
        }

        public static void Wait(int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            Pump(() => DateTime.Now > end, ms + 1000);
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true)[0];
        }

        public static T ByText<T>(Control root, string text) where T : Control
        {
            foreach (Control c in root.Controls)
            {
                if (c is T && c.Text.Replace("&", "") == text)
                    return (T)c;
                T inner = ByText<T>(c, text);
                if (inner != null)
                    return inner;
            }
            return null;
        }

        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, Members).GetValue(target);
        }

        public static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, Members).Invoke(target, args);
        }

        public static void Drop(object target, string handler, params string[] files)
        {
            DataObject data = new DataObject(DataFormats.FileDrop, files);
            Call(target, handler, null, new DragEventArgs(data, 0, 0, 0, DragDropEffects.All, DragDropEffects.All));
        }

        /// <summary>
        /// Runs open, which shows a modal window; act gets that window once it is up and must close it.
        /// </summary>
        public static void Modal(Action open, Action<Form> act)
        {
            HashSet<Form> before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            Exception error = null;
            timer.Tick += (s, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => !before.Contains(x) && x.Visible);
                if (f == null)
                    return;
                timer.Stop();
                try { act(f); }
                catch (Exception ex) { error = ex; f.Close(); }
            };
            timer.Start();
            open();
            bool none = timer.Enabled;
            timer.Dispose();
            if (none)
                throw new Exception("no modal window came up");
            if (error != null)
                throw new Exception("in the modal window", error);
        }

        static readonly Type MessageBoxForm = typeof(Form).Assembly.GetType("System.Windows.Forms.MessageBox+MessageBoxForm");

        static string BoxText(Form box)
        {
            return (string)MessageBoxForm.GetField("msgbox_text", Members).GetValue(box);
        }

        /// <summary>The text of the message box that open shows; the box is closed.</summary>
        public static string MessageBoxText(Action open)
        {
            string text = null;
            Modal(open, f => { text = BoxText(f); f.Close(); });
            return text;
        }

        /// <summary>Pumps until the condition holds, closing every message box that comes up; texts gets theirs.</summary>
        public static void MessageBoxesUntil(List<string> texts, Func<bool> until, int timeoutMs)
        {
            System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 100 };
            closer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType() == MessageBoxForm && f.Visible).ToList())
                {
                    texts.Add(BoxText(box));
                    box.Close();
                }
            };
            closer.Start();
            Pump(() => until() && !Application.OpenForms.Cast<Form>().Any(f => f.GetType() == MessageBoxForm), timeoutMs);
            closer.Dispose();
        }

        /// <summary>Types the path into an open-file dialog and presses Open.</summary>
        public static void ChooseFile(Form dialog, string path)
        {
            ComboBox name = All<ComboBox>(dialog).First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
            name.Text = path;
            ByText<Button>(dialog, "Open").PerformClick();
        }

        static IEnumerable<T> All<T>(Control root) where T : Control
        {
            foreach (Control c in root.Controls)
            {
                if (c is T)
                    yield return (T)c;
                foreach (T inner in All<T>(c))
                    yield return inner;
            }
        }
    }

    /// <summary>
    /// A PTBurnJobs share in a fresh folder, served by the burn-server stand-in; the client reaches
    /// it as server Name. Tick runs the server once, as it does each second.
    /// </summary>
    sealed class Share : IDisposable
    {
        public readonly string Root = "/tmp/ptburn-test-" + Guid.NewGuid().ToString("N").Substring(0, 8);
        public readonly string Name;
        public readonly string Dir;
        public readonly BurnServer Server;

        public Share()
        {
            Name = Root.TrimStart('/');
            Dir = Root + "/PTBurnJobs";
            Server = new BurnServer(Root);
            Server.Tick();
        }

        public void Tick()
        {
            Server.Tick();
        }

        /// <summary>Ticks the server on its own thread, faster than its one second, until disposed.</summary>
        public void Run()
        {
            ticking = new Thread(() => { while (!stopped) { Server.Tick(); Thread.Sleep(250); } }) { IsBackground = true };
            ticking.Start();
        }

        Thread ticking;
        volatile bool stopped;

        public void Dispose()
        {
            stopped = true;
            if (ticking != null)
                ticking.Join();
            Directory.Delete(Root, true);
        }

        /// <summary>The user settings as on a new machine, with the test jobs kept in a fresh folder.</summary>
        public string ResetSettings()
        {
            string tests = Root + "/Tests";
            Settings.Default.UnicodeEncoding = false;
            Settings.Default.TestJobLocations = new StringCollection { tests };
            Settings.Default.TestJobPath = tests;
            Settings.Default.TestResultPath = Root + "/Results";
            Settings.Default.StatusUpdateTiming = 1000;
            Settings.Default.Save();
            return tests;
        }
    }
}
