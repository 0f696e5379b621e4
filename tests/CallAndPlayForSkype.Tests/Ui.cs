// Runs MainForm as Program.Main does, on a Skype world that the test writes, and pumps its events.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using CallAndPlayForSkype.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CallAndPlayForSkype.Tests
{
    public class Ui : IDisposable
    {
        /// <summary>
        /// A random directory name under the temp path gives each fixture its own place for the
        /// world file; Dispose does not delete it.
        /// </summary>
        public readonly string Dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        public readonly StringWriter Out = new StringWriter();
        public MainForm Form;

        public Ui()
        {
            Directory.CreateDirectory(Dir);
            // Sends everything the program writes to the console into Out, so Printed can search
            // it later.
            Console.SetOut(Out);
        }

        public static void ClearSettings()
        {
            // Passing false means a missing key is not an error, so this can run before any
            // settings exist.
            Registry.LocalMachine.DeleteSubKeyTree(Resources.String_RegistryPath, false);
        }

        // Starts the program on the world; full reaches the full edition as a licence would
        public MainForm Start(string world, bool full = false)
        {
            File.WriteAllText(Path.Combine(Dir, "world.txt"), world);
            Environment.SetEnvironmentVariable("SKYPE_WORLD", Path.Combine(Dir, "world.txt"));
            // A free port for the callee's sound
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            MainForm.PortNumber = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            // MainForm keeps this state in statics that outlive one fixture, so each start clears
            // what an earlier test left behind.
            MainForm.CallInProgress = MainForm.TaskInProgress = false;
            MainForm._Call = null;
            MainForm.TaskList.Clear();
            Form = new MainForm();
            // Behind the licence check of Load, before Shown tunes the window
            bool shown = false;
            // Event handlers run in the order they were added, so this one runs after the Load
            // handlers already attached and sets pro and version to the chosen edition before
            // Shown.
            Form.Load += delegate { MainForm.pro = MainForm.version = full; };
            Form.Shown += delegate { shown = true; };
            Form.Show();
            // Waits up to 5 seconds for Shown and for the attachStatus label to leave its "..."
            // text; the result is ignored, so a timeout does not fail here.
            Pump(() => shown && Get<Label>("attachStatus").Text != "...", 5000);
            return Form;
        }

        public T Get<T>(string name)
        {
            return (T)Get(Form, name);
        }

        public static object Get(object o, string name)
        {
            // A Type argument means a static field, so GetValue gets a null target; a name that is
            // not found leaves f null and the next line throws NullReferenceException.
            Type type = o as Type ?? o.GetType();
            FieldInfo f = type.GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static);
            return f.GetValue(o is Type ? null : o);
        }

        public static void Set(object o, string name, object value)
        {
            Type type = o as Type ?? o.GetType();
            type.GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).SetValue(o is Type ? null : o, value);
        }

        public static object Call(object o, string name, params object[] args)
        {
            // Finds only instance methods; a name with several overloads throws
            // AmbiguousMatchException.
            return o.GetType().GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        public void Click(string button)
        {
            // PerformClick raises Click only when the button can be selected, so a hidden or
            // disabled button does nothing.
            Get<Button>(button).PerformClick();
        }

        public bool Printed(string line)
        {
            return Out.ToString().Contains(line);
        }

        // Pumps the window's messages, the stand-in's events and the timers until the condition
        public static bool Pump(Func<bool> until, int milliseconds = 15000)
        {
            // Each pass handles queued window messages, including timer ticks, then sleeps 10 ms;
            // the final check returns false if the time ran out before the condition held.
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!until() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            return until();
        }

        // Answers the next modal window that act handles (a message box or a dialog) and
        // returns the text of a message box
        public static Func<string> Answer(Func<Form, bool> act)
        {
            string text = null;
            // A Windows Forms timer ticks on the UI thread only while messages are pumped, such as
            // inside a modal loop or Pump.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    // Only modal windows are offered to act, and the timer stops at the first one
                    // it accepts, so one call answers one window.
                    if (form.Modal && act(form))
                    {
                        timer.Stop();
                        // Takes the message from the private msgbox_text field when the form has
                        // one, otherwise the window caption.
                        FieldInfo f = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        text = f == null ? form.Text : (string)f.GetValue(form);
                        return;
                    }
                }
            };
            timer.Start();
            return () => text;
        }

        public static Func<string> AnswerMessageBox(DialogResult result)
        {
            return Answer(form =>
            {
                // Matches on the type name only; setting DialogResult closes the modal window with
                // that result.
                if (form.GetType().Name != "MessageBoxForm")
                {
                    return false;
                }
                form.DialogResult = result;
                return true;
            });
        }

        public void Dispose()
        {
            MainForm.TaskList.Clear();
            if (Form != null)
            {
                Form.Close();
                Form.Dispose();
            }
            // Console output now goes to a new auto-flushing writer on standard output, because
            // Out was installed in its place.
            Console.SetOut(new StreamWriter(Console.OpenStandardOutput()) { AutoFlush = true });
        }
    }
}
