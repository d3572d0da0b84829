/*
 * Exercises the program end to end with xUnit through its forms, against the two engravers CncLib
 * keeps in memory: the first listed starts ready to work in manual move mode, the second in
 * upgrade mode. Effects that CncLib runs on its own threads, such as the 300 ms connect handshake,
 * timed file transfers and job conversion tasks, are awaited before they are checked. Private
 * fields and controls are read by name. Files under the working folder (Parameters.xml,
 * LaserDefault.xml, Cache, Jobs) carry state from one program start to the next.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace toEngraver.Tests
{
    /// <summary>
    /// One test a job of the program, through its windows as a user reaches them.
    /// </summary>
    public class JobTests
    {
        [Fact]
        public void StartOpensOperationPageInChineseWithEmptiedCacheAndJobs()
        {
            // With both XML files deleted, the assertions below check what a start writes when
            // neither file exists: the Chinese title, zh-cn in Parameters.xml and a fresh
            // LaserDefault.xml, with the old Jobs folder and cached file removed.
            string folder = Ui.WorkingFolder;
            File.Delete(folder + "Parameters.xml");
            File.Delete(folder + "LaserDefault.xml");
            Directory.CreateDirectory(folder + "Jobs\\old");
            Directory.CreateDirectory(folder + "Cache");
            File.WriteAllText(folder + "Cache\\old.cfg", "x");

            string[] shown = Ui.RunProgram("");

            Assert.Contains("title=雕刻后处理器 (V1.0.01)", shown);
            Assert.Contains("operation=True", shown);
            Assert.Contains("<UI>zh-cn</UI>", File.ReadAllText(folder + "Parameters.xml"));
            Assert.False(Directory.Exists(folder + "Jobs"));
            Assert.False(File.Exists(folder + "Cache\\old.cfg"));
            Assert.True(File.Exists(folder + "LaserDefault.xml"));

            // A second start while a copy runs is refused before it empties that copy's Cache.
            File.WriteAllText(folder + "Cache\\old.cfg", "x");
            // held tells the test that the other thread owns the named mutex; done keeps it owned
            // until the entry point call has returned, so that call runs while another holder
            // exists.
            System.Threading.ManualResetEvent held = new System.Threading.ManualResetEvent(false), done = new System.Threading.ManualResetEvent(false);
            System.Threading.Thread running = new System.Threading.Thread(() =>
            {
                // A Mutex is owned per thread and can be re-entered by its owner, so it is taken
                // on a separate thread; taken on the test thread, any wait on it from this thread
                // would succeed at once.
                System.Threading.Mutex mutex = new System.Threading.Mutex(false, "E1B38AB4-71A6-4BCD-B0E6-0CAC8F0FF0E0");
                mutex.WaitOne();
                held.Set();
                done.WaitOne();
                mutex.ReleaseMutex();
            });
            running.Start();
            held.WaitOne();
            Ui.Answer("OK");
            // Invoke with null parameters only works for a parameterless entry point; the Cache
            // file still existing afterwards shows that the refused start did not empty the Cache.
            typeof(toEngraver).Assembly.EntryPoint.Invoke(null, null);
            done.Set();
            running.Join();
            Assert.True(File.Exists(folder + "Cache\\old.cfg"));
        }

        [Fact]
        public void CommandLineGivesCultureAndDataPath()
        {
            // The English title and the path shown prove that the second argument is read as the
            // culture, written here with an underscore, and the last argument as the data path.
            string[] shown = Ui.RunProgram("x en_us nc /tmp/part.nc");
            Assert.Contains("title=Engraver Post Processor (V1.0.01)", shown);
            Assert.Contains("path=/tmp/part.nc", shown);

            // A single argument is the data path; the stored culture (en-us now) stays.
            shown = Ui.RunProgram("/tmp/alone.nc");
            Assert.Contains("path=/tmp/alone.nc", shown);
            Assert.Contains("title=Engraver Post Processor (V1.0.01)", shown);
        }

        [Fact]
        public void LanguageSwitchesAtOnceAndIsSaved()
        {
            using (MainWindow w = new MainWindow())
            {
                ComboBox language = w.Get<ComboBox>("comboBoxLanguage");
                // Setting SelectedIndex raises the combo's change event synchronously, so the
                // title and button texts are checked without waiting; index 1 gives Chinese and
                // index 0 English.
                language.SelectedIndex = 1;
                Assert.Equal("雕刻后处理器 (V1.0.01)", w.Form.Text);
                Assert.Equal("操作", w.Get<Button>("buttonOperation").Text);

                language.SelectedIndex = 0;
                Assert.Equal("Engraver Post Processor (V1.0.01)", w.Form.Text);
                Assert.Equal("Import", Ui.Get<Button>(w.Operation, "buttonImport").Text);
                // Switching back also writes en-us to Parameters.xml, so the choice outlives this
                // window.
                Assert.Contains("<UI>en-us</UI>", File.ReadAllText(Ui.WorkingFolder + "Parameters.xml"));
            }
        }

        [Fact]
        public void MachineListAndConnectButton()
        {
            using (MainWindow w = new MainWindow())
            {
                // UpdateCncList selects index 0 when nothing was chosen before, so the first
                // listed engraver is preselected.
                Assert.Equal(0, w.Machines.SelectedIndex);
                Button connect = w.Get<Button>("buttonConnect");
                // With the Operation page's own timer stopped, only the status change enables Import.
                Ui.Get<Timer>(w.Operation, "_Timer").Stop();

                // CncLib marks the device connected only 300 ms after Connect, so the button first
                // reads as connecting and the test must wait for the disconnect text.
                connect.PerformClick();
                Assert.Equal(Ui.Text("btnConnecting"), connect.Text);
                Assert.True(Ui.Until(() => connect.Text == Ui.Text("btnDisconnect")));
                // The first engraver's status has the limit-ok bit set from the start, so it is
                // ready to work as soon as the handshake ends.
                Assert.True(MainWindow.Connector.IsReady2Work());
                Assert.True(Ui.Until(() => Ui.Get<Button>(w.Operation, "buttonImport").Enabled));

                // CncLib's Disconnect clears the handle synchronously, so IsConnected is false
                // right after the second click without any wait.
                connect.PerformClick();
                Assert.Equal(Ui.Text("btnConnect"), connect.Text);
                Assert.False(MainWindow.Connector.IsConnected());
            }
        }

        [Fact]
        public void PageButtonsShowOnePageEach()
        {
            using (MainWindow w = new MainWindow())
            {
                w.Get<Button>("buttonUpgrade").PerformClick();
                Assert.Equal(new[] { false, true, false }, new[] { w.Operation.Visible, w.Upgrade.Visible, w.Log.Visible });
                w.Get<Button>("buttonLog").PerformClick();
                Assert.Equal(new[] { false, false, true }, new[] { w.Operation.Visible, w.Upgrade.Visible, w.Log.Visible });
                w.Get<Button>("buttonOperation").PerformClick();
                Assert.Equal(new[] { true, false, false }, new[] { w.Operation.Visible, w.Upgrade.Visible, w.Log.Visible });
            }
        }

        [Fact]
        public void OperationSettingsLoadShowFieldsAndSaveOnImport()
        {
            File.WriteAllText(Ui.WorkingFolder + "Parameters.xml",
                "<Configuration><Culture><UI>en-us</UI></Culture><Velocity><Travel>321</Travel><Feed>123</Feed></Velocity>" +
                "<FirstCut><EntryDistance>7</EntryDistance></FirstCut></Configuration>");
            using (MainWindow w = new MainWindow())
            {
                Assert.Equal("321", Ui.Get<TextBox>(w.Operation, "textBoxTravel").Text);
                Assert.Equal("123", Ui.Get<TextBox>(w.Operation, "textBoxFeed").Text);
                Assert.Equal("7", Ui.Get<TextBox>(w.Operation, "textBoxSlowdownDistance").Text);
                Assert.False(Ui.Get<TextBox>(w.Operation, "textBoxSlowdownDistance").Enabled);

                Ui.Get<CheckBox>(w.Operation, "checkBoxSlowStart").Checked = true;
                Assert.True(Ui.Get<TextBox>(w.Operation, "textBoxSlowdownDistance").Enabled);
                Ui.Get<CheckBox>(w.Operation, "checkBoxStartTag").Checked = true;
                Assert.True(Ui.Get<TextBox>(w.Operation, "textBoxStartTag").Enabled);
                Ui.Get<CheckBox>(w.Operation, "checkBoxLaser").Checked = true;
                Assert.False(Ui.Get<TextBox>(w.Operation, "textBoxFeed").Visible);

                Ui.Get<TextBox>(w.Operation, "textBoxTravel").Text = "456";
                // The file is read right after the call returns, so the typed Travel and the
                // ticked options must already be written by Import itself.
                w.Import(Ui.TempFile("settings.nc", Ui.Star));
                string saved = File.ReadAllText(Ui.WorkingFolder + "Parameters.xml");
                Assert.Contains("<Travel>456</Travel>", saved);
                Assert.Contains("<Active>1</Active>", saved);
                Assert.Contains("<Path2D>0</Path2D>", saved);
            }

            // The next start shows the stored 2D box, not the laser default of ticked.
            using (MainWindow w = new MainWindow())
            {
                CheckBox path2D = Ui.Get<CheckBox>(w.Operation, "checkBox2D");
                Assert.False(path2D.Checked);
                path2D.Checked = true;
                w.Import(Ui.TempFile("settings.nc", Ui.Star));
                Assert.Contains("<Path2D>1</Path2D>", File.ReadAllText(Ui.WorkingFolder + "Parameters.xml"));
            }
        }

        [Fact]
        public void LaserGroupPickedWritesParamFileAndEditSavesOrCancels()
        {
            // With LaserDefault.xml deleted, the groups listed are the ones the program starts
            // with, wood and acrylic.
            string xml = Ui.WorkingFolder + "LaserDefault.xml";
            string bin = Ui.WorkingFolder + "config\\LaserParam.bin";
            File.Delete(xml);
            using (MainWindow w = new MainWindow())
            {
                ComboBox groups = Ui.Get<ComboBox>(w.Operation, "comboBoxParams");
                Assert.Equal(new object[] { "wood", "acrylic" }, groups.Items.Cast<object>().ToArray());
                groups.SelectedIndex = 1;
                // Picking a group writes config\LaserParam.bin at once; the Int32 at byte offset
                // 80 holds 45 for acrylic and, after the edit below, the power_t1 value 77.
                Assert.Equal(45, BitConverter.ToInt32(File.ReadAllBytes(bin), 80));

                Ui.WhenOpen(f => f is LaserSettings, f =>
                {
                    DataGridView grid = Ui.Get<DataGridView>(f, "dataGridView");
                    grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == "power_t1").Cells[1].Value = "77";
                    Ui.Get<Button>(f, "buttonSave").PerformClick();
                });
                Ui.Get<Button>(w.Operation, "buttonEdit").PerformClick();

                Assert.Equal("acrylic", groups.SelectedItem);
                Assert.Equal(77, BitConverter.ToInt32(File.ReadAllBytes(bin), 80));
                string saved = File.ReadAllText(xml);
                Assert.Contains("<DefaultGroup>acrylic</DefaultGroup>", saved);
                Assert.Contains("<power_t1>77</power_t1>", saved);

                Ui.WhenOpen(f => f is LaserSettings, f =>
                {
                    Ui.Get<DataGridView>(f, "dataGridView").Rows[0].Cells[1].Value = "1";
                    Ui.Get<Button>(f, "buttonCancel").PerformClick();
                });
                Ui.Get<Button>(w.Operation, "buttonEdit").PerformClick();
                // Cancel leaves LaserDefault.xml exactly as saved and the binary value at 77,
                // although the first row was changed in the grid.
                Assert.Equal(saved, File.ReadAllText(xml));
                Assert.Equal(77, BitConverter.ToInt32(File.ReadAllBytes(bin), 80));
            }

            // With laser output on and a stored default that names no group, nothing is picked:
            // Import runs without a group's parameters.
            File.WriteAllText(xml, File.ReadAllText(xml).Replace("<DefaultGroup>acrylic<", "<DefaultGroup>gone<"));
            using (MainWindow w = new MainWindow())
            {
                Ui.Get<CheckBox>(w.Operation, "checkBoxLaser").Checked = true;
                Assert.Equal(-1, Ui.Get<ComboBox>(w.Operation, "comboBoxParams").SelectedIndex);
                w.Import(Ui.TempFile("laser.nc", Ui.Star));
                Assert.False(File.Exists(bin));
            }
        }

        [Fact]
        public void ImportMakesJobWithPreviewAndReport()
        {
            using (MainWindow w = new MainWindow())
            {
                // The name has a second dot, so the job folder and files are named star.v2: only
                // the last extension is cut.
                string source = Ui.TempFile("star.v2.nc", Ui.Star);
                w.Connect(0);
                Ui.Get<TextBox>(w.Operation, "textBoxPathFile").Text = source;
                Assert.True(Ui.Until(() => Ui.Get<Button>(w.Operation, "buttonImport").Enabled));
                Ui.Get<Button>(w.Operation, "buttonImport").PerformClick();
                Assert.Equal(UI.Status.JOB_BUSY, UI.Status.GetStatus());
                // CncLib's task sleeps 100 ms fifteen times and sets progress to i * 99 / 15 (6
                // after the first step, 99 after the last), so the bar leaves 0 within about 100
                // ms and the job ends after about 1.5 s.
                Assert.True(Ui.Until(() => Ui.Get<ProgressBar>(w.Operation, "progressBarImport").Value > 0));
                Assert.True(Ui.Until(() => Ui.Get<int>(w.Operation, "_TaskID") <= 0));

                Assert.Equal(UI.Status.IDLE, UI.Status.GetStatus());
                Assert.NotNull(Ui.Get<PictureBox>(w.Operation, "pictureBox").Image);
                string job = Ui.WorkingFolder + "Jobs\\star.v2\\star.v2";
                // CncLib writes the .cf, .txt and .snapshot files under Jobs\job_name\ in the
                // working folder; the report's Source line holds nc_path as passed in the task
                // parameters, so it must equal the imported file.
                Assert.True(File.Exists(job + ".cf"));
                Assert.Contains("Source: " + source, File.ReadAllText(job + ".txt"));
                Assert.True(Ui.Until(() => Ui.Get<Button>(w.Operation, "buttonCheckData").Enabled));

                // Importing the same file again replaces the preview and releases the old one.
                Image first = Ui.Get<PictureBox>(w.Operation, "pictureBox").Image;
                Ui.Get<Button>(w.Operation, "buttonImport").PerformClick();
                Assert.True(Ui.Until(() => Ui.Get<PictureBox>(w.Operation, "pictureBox").Image != first));
                // Reading Width of a disposed System.Drawing image throws ArgumentException, which
                // proves the old preview was disposed.
                Assert.Throws<ArgumentException>(() => first.Width);
            }
        }

        [Fact]
        public void StartSendsJobAndStopCancels()
        {
            using (MainWindow w = new MainWindow())
            {
                w.Import(Ui.TempFile("send.nc", Ui.Star));
                Button start = Ui.Get<Button>(w.Operation, "buttonStart");
                ProgressBar bar = Ui.Get<ProgressBar>(w.Operation, "progressBarImport");
                Assert.True(Ui.Until(() => start.Enabled));

                start.PerformClick();
                // A CncLib transfer lasts 1000 ms plus size / 64 ms (capped at 60000 extra) and
                // reports at most 99 until it is done, so a value strictly between 0 and 100 can
                // be seen mid-transfer.
                Assert.True(Ui.Until(() => bar.Value > 0 && bar.Value < 100));
                Assert.Equal(Ui.Text("buttonStop"), start.Text);
                Assert.True(Ui.Until(() => !Ui.Get<bool>(w.Operation, "_SendingJob")));
                // Once CncLib marks the transfer done it reports 100, which the bar keeps after
                // sending stops.
                Assert.Equal(100, bar.Value);

                // Two clicks in a row start a new transfer and stop it again; CncLib's CancelSend
                // drops the transfer, so IsSendingDone is true at once.
                start.PerformClick();
                start.PerformClick();
                Assert.False(Ui.Get<bool>(w.Operation, "_SendingJob"));
                Assert.True(MainWindow.Connector.IsSendingDone());
            }
        }

        [Fact]
        public void OnlineAndJogHandlersSendKeys()
        {
            using (MainWindow w = new MainWindow())
            {
                w.Connect(0);
                // CncLib adds log lines only for a device whose log is on, so this must come
                // before the keys are sent.
                MainWindow.Connector.EnableLog(true);
                Assert.True(Ui.Until(() => Ui.Get<Button>(w.Operation, "buttonHomeXY").Enabled));

                Ui.Call(w.Operation, "buttonXfw_MouseDown", null, null);
                Ui.Call(w.Operation, "buttonXfw_MouseUp", null, null);
                // Key 70 (0x46) flips CncLib's move-mode bit; the first engraver starts with it
                // set, so one press makes IsOnline true, and CncLib then posts a status message,
                // after which the home button is disabled.
                Ui.Call(w.Operation, "buttonOnline_MouseDown", null, null);
                Assert.True(Ui.Until(() => MainWindow.Connector.IsOnline()));
                Assert.True(Ui.Until(() => !Ui.Get<Button>(w.Operation, "buttonHomeXY").Enabled));

                ListBox log = Ui.Get<ListBox>(w.Log, "listBoxDevLog");
                Assert.True(Ui.Until(() => log.Items.Cast<string>().Any(l => l.EndsWith("key 0x46 pressed"))));
                Assert.Contains(log.Items.Cast<string>(), l => l.EndsWith("key 0x15 pressed"));
                // CncLib returns before logging a key equal to 0x8000, so the mouse-up release
                // leaves no log line, while the jog key 0x15 does.
                Assert.DoesNotContain(log.Items.Cast<string>(), l => l.Contains("0x8000"));
            }
        }

        [Fact]
        public void UpgradeSendsFirmwareAndConfig()
        {
            // 4000 bytes make CncLib's transfer last 1000 + 4000 / 64 = 1062 ms.
            string firmware = Ui.TempFile("main.fw", new string('f', 4000));
            string config = Ui.TempFile("device.xls", "spreadsheet");
            using (MainWindow w = new MainWindow())
            {
                w.Get<Button>("buttonUpgrade").PerformClick();
                w.Connect(1);
                Ui.Get<TextBox>(w.Upgrade, "textBoxFile").Text = firmware;
                Button button = Ui.Get<Button>(w.Upgrade, "buttonFirmware");
                Assert.True(Ui.Until(() => button.Enabled));
                Ui.Answer("Yes");
                button.PerformClick();
                Assert.True(Ui.Get<bool>(w.Upgrade, "bSendingFw"));
                Assert.True(Ui.Until(() => Ui.Get<ProgressBar>(w.Upgrade, "progressBar").Value == 100));

                // A click while connected disconnects, so the next Connect opens a new handle on
                // the other engraver.
                w.Get<Button>("buttonConnect").PerformClick();
                w.Connect(0);
                Ui.Get<TextBox>(w.Upgrade, "textBoxFile").Text = config;
                button = Ui.Get<Button>(w.Upgrade, "buttonConfig");
                Assert.True(Ui.Until(() => button.Enabled));

                // Without the Cache folder the conversion fails: nothing is sent, so nothing waits.
                Directory.Delete(Ui.WorkingFolder + "Cache", true);
                Ui.Answer("Yes");
                button.PerformClick();
                Assert.False(Ui.Get<bool>(w.Upgrade, "bSendingCfg"));
                Directory.CreateDirectory(Ui.WorkingFolder + "Cache");
                Assert.True(Ui.Until(() => button.Enabled));
                Ui.Answer("Yes");
                button.PerformClick();
                Assert.True(Ui.Get<bool>(w.Upgrade, "bSendingCfg"));
                string cfg = Directory.GetFiles(Ui.WorkingFolder + "Cache", "*.cfg").Single();
                // CncLib's conversion writes a 4-byte CFG1 tag and a 4-byte Int32 length before
                // the data: 8 + 11 = 19 bytes for this source.
                Assert.Equal(8 + "spreadsheet".Length, new FileInfo(cfg).Length);
                Assert.True(Ui.Until(() => !Ui.Get<bool>(w.Upgrade, "bSendingCfg")));
            }
        }

        [Fact]
        public void LogPageShowsDeviceLogAndExportsIt()
        {
            using (MainWindow w = new MainWindow())
            {
                w.Get<Button>("buttonLog").PerformClick();
                w.Connect(0);
                CheckBox enable = Ui.Get<CheckBox>(w.Log, "checkBoxEnableLog");
                Assert.True(Ui.Until(() => enable.Enabled));
                // The Click handler is called directly because setting Checked from code does not
                // raise Click.
                Ui.Call(w.Log, "checkBoxEnableLog_Click", enable, EventArgs.Empty);
                Assert.True(Ui.Until(() => enable.Checked));
                ListBox log = Ui.Get<ListBox>(w.Log, "listBoxDevLog");
                // CncLib logs "device log on" after enabling, queues the line for ReadLog and
                // posts a log message to each window registered with AddLogWnd.
                Assert.True(Ui.Until(() => log.Items.Cast<string>().Any(l => l.EndsWith("device log on"))));

                try
                {
                    Ui.Get<Button>(w.Log, "buttonExportLog").PerformClick();
                }
                catch (Win32Exception)
                {
                    // Mono cannot open the file in the desktop's program; the file is written before.
                }
                // The exported file must be the single .log file in Cache, holding the list box
                // lines in the same order.
                string exported = Directory.GetFiles(Ui.WorkingFolder + "Cache", "*.log").Single();
                Assert.Equal(log.Items.Cast<string>().ToArray(), File.ReadAllLines(exported));
            }
        }

        [Fact]
        public void CloseRefusedWhileImportRunsThenDisconnects()
        {
            // No using block: the window must stay open through both Close attempts and is
            // disposed by hand at the end.
            MainWindow w = new MainWindow();
            w.Connect(0);
            Ui.Get<TextBox>(w.Operation, "textBoxPathFile").Text = Ui.TempFile("close.nc", Ui.Star);
            Button import = Ui.Get<Button>(w.Operation, "buttonImport");
            Assert.True(Ui.Until(() => import.Enabled));
            import.PerformClick();

            // The first click started the import, so Close is refused while the CncLib task runs;
            // the second click on the same button ends it and restores the Import text.
            w.Form.Close();
            Assert.True(w.Form.Visible);

            import.PerformClick();
            Assert.Equal(Ui.Text("buttonImport"), import.Text);
            w.Form.Close();
            Assert.False(w.Form.Visible);
            // The accepted Close also disconnects, checked through the static
            // MainWindow.Connector.
            Assert.False(MainWindow.Connector.IsConnected());
            w.Dispose();
        }
    }
}
