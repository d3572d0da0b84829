using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace toEngraver.Tests
{
    /// <summary>
    /// Reaches the program's controls and handlers, and pumps its window messages on the test's thread.
    /// </summary>
    static class Ui
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, Any).GetValue(owner);
        }

        public static void Call(object owner, string method, params object[] args)
        {
            owner.GetType().GetMethod(method, Any).Invoke(owner, args);
        }

        public static bool Until(Func<bool> done, int ms = 8000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done())
            {
                if (watch.ElapsedMilliseconds > ms)
                {
                    return false;
                }
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }

        /// <summary>
        /// Once a form that fits opens (a modal dialog or message box), act on it.
        /// </summary>
        public static void WhenOpen(Func<Form, bool> fits, Action<Form> act)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer() { Interval = 100 };
            timer.Tick += delegate
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && fits(f));
                if (form != null)
                {
                    timer.Stop();
                    act(form);
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Answers the next message box by the button with that text.
        /// </summary>
        public static void Answer(string button)
        {
            WhenOpen(f => f.GetType().Name.Contains("MessageBox"),
                f => f.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == button).PerformClick());
        }

        public static string Text(string key)
        {
            return Resources.ResManager.GetString(key, UI.Curture.getInstance().GetCurture());
        }

        public static string WorkingFolder
        {
            get { return Configuration.JobConfig.getInstance().GetWorkingFolder(); }
        }

        public static string TempFile(string name, string text)
        {
            string path = Path.Combine(Path.GetTempPath(), "toEngraverTests", name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
            return path;
        }

        public const string Star = "G21\nG90\nG0 X0 Y0\nG1 X50 Y100\nG1 X100 Y0\nG1 X0 Y60\nG1 X100 Y60\nG1 X0 Y0\nM30\n";

        /// <summary>
        /// Runs the program in a child process with these arguments (see Child.Main) and returns
        /// what its main window showed.
        /// </summary>
        public static string[] RunProgram(string args)
        {
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "toEngraver.Tests.exe") + "\" " + args)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            using (Process process = Process.Start(info))
            {
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output.Split('\n').Select(l => l.Trim()).Where(l => l.Contains("=")).ToArray();
            }
        }
    }

    static class Child
    {
        /// <summary>
        /// The child process of Ui.RunProgram: runs the program's own Main, and once its main
        /// window has loaded prints its title, visible page and path field, then closes it.
        /// </summary>
        [STAThread]
        static void Main()
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer() { Interval = 2500 };
            timer.Tick += delegate
            {
                timer.Stop();
                Form main = Application.OpenForms[0];
                Control operation = Ui.Get<Control>(main, "operatePage");
                Console.WriteLine("title=" + main.Text);
                Console.WriteLine("operation=" + operation.Visible);
                Console.WriteLine("path=" + Ui.Get<TextBox>(operation, "textBoxPathFile").Text);
                main.Close();
            };
            timer.Start();
            typeof(toEngraver).Assembly.EntryPoint.Invoke(null, null);
        }
    }

    /// <summary>
    /// The main window as the program opens it, shown on the test's thread; closed at the end.
    /// </summary>
    class MainWindow : IDisposable
    {
        public readonly toEngraver Form;
        public readonly EngraverControl.Operation Operation;
        public readonly EngraverControl.Upgrade Upgrade;
        public readonly EngraverControl.LogReport Log;

        public MainWindow()
        {
            // What Program.Main does before it opens the window.
            Configuration.JobConfig.getInstance().LoadConfig("Parameters.xml");
            Common.Util.RecursiveDelete(Ui.WorkingFolder + "Cache");
            Common.Util.RecursiveDelete(Ui.WorkingFolder + "Jobs");
            Directory.CreateDirectory(Ui.WorkingFolder + "config");

            Form = new toEngraver();
            Form.Show();
            Operation = Ui.Get<EngraverControl.Operation>(Form, "operatePage");
            Upgrade = Ui.Get<EngraverControl.Upgrade>(Form, "upgradePage");
            Log = Ui.Get<EngraverControl.LogReport>(Form, "logReportPage");
            Assert.True(Ui.Until(() => Machines.Items.Count == 2));
        }

        public T Get<T>(string field)
        {
            return Ui.Get<T>(Form, field);
        }

        public ComboBox Machines
        {
            get { return Get<ComboBox>("comboBoxMachines"); }
        }

        public static CNConnector.CNController Connector
        {
            get { return toEngraver.getConnector(); }
        }

        /// <summary>
        /// Connects to the listed machine: 0 is ready to work, 1 waits in upgrade mode.
        /// </summary>
        public void Connect(int machine)
        {
            Machines.SelectedIndex = machine;
            Get<Button>("buttonConnect").PerformClick();
            Assert.True(Ui.Until(() => Get<Button>("buttonConnect").Text == Ui.Text("btnDisconnect")));
        }

        /// <summary>
        /// Connects to the ready machine and imports the file until the job task has ended.
        /// </summary>
        public void Import(string path)
        {
            Connect(0);
            Ui.Get<TextBox>(Operation, "textBoxPathFile").Text = path;
            Assert.True(Ui.Until(() => Ui.Get<Button>(Operation, "buttonImport").Enabled));
            Ui.Get<Button>(Operation, "buttonImport").PerformClick();
            Assert.True(Ui.Until(() => Ui.Get<int>(Operation, "_TaskID") <= 0));
        }

        public void Dispose()
        {
            UI.Status.SetStatus(0);
            Form.Close();
            Form.Dispose();
        }
    }
}
