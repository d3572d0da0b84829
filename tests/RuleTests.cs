/*
 * Exercises the program's rules through its real objects: the refill of the machine combo, the
 * connection-state checks, the import of an empty file, the saving and reloading of laser
 * parameter groups, and config defaults with failure logging. Tests that open a MainWindow drive
 * it on the test's thread and close it when disposed, while the file tests write their XML to a
 * temp folder first and read it back afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace toEngraver.Tests
{
    /// <summary>
    /// The rules and error paths that the jobs rest on.
    /// </summary>
    public class RuleTests
    {
        [Fact]
        public void MachineListKeepsChoiceAndRefillsOnlyWhenChanged()
        {
            using (ComboBox combo = new ComboBox())
            {
                combo.Items.Add("gone");
                // A combo that holds only a stale entry is expected to come back with the two
                // listed machines and the first one selected.
                CNConnector.CNController.UpdateCncList(combo);
                Assert.Equal(2, combo.Items.Count);
                Assert.Equal(0, combo.SelectedIndex);

                combo.SelectedIndex = 1;
                object item = combo.Items[1];
                // A second refill must keep index 1 selected and the very same item object, which
                // Assert.Same checks, so an unchanged list is not rebuilt.
                CNConnector.CNController.UpdateCncList(combo);
                Assert.Equal(1, combo.SelectedIndex);
                Assert.Same(item, combo.Items[1]);

                // A listed machine name maps to a nonzero device id, while an empty name or one no
                // longer listed maps to 0.
                Assert.NotEqual(0, CNConnector.CNController.GetDeviceID((string)combo.Items[1]));
                Assert.Equal(0, CNConnector.CNController.GetDeviceID(""));
                Assert.Equal(0, CNConnector.CNController.GetDeviceID("gone"));
            }
        }

        [Fact]
        public void MachineStateComesFromStatusWordAndIsFalseWhenNotConnected()
        {
            using (MainWindow w = new MainWindow())
            {
                CNConnector.CNController c = MainWindow.Connector;
                // Before any connection all four status checks read false, and SendFile refuses a
                // real file.
                Assert.False(c.IsReady2Work() || c.IsOnline() || c.IsUpgradeMode() || c.IsLogEnabled());
                Assert.False(c.SendFile(Ui.TempFile("refused.nc", "G0 X1"), 2));

                // Machine 1 waits in upgrade mode, so it is not ready to work and the Upgrade page
                // keeps its config button disabled.
                w.Connect(1);
                Assert.True(c.IsUpgradeMode());
                Assert.False(c.IsReady2Work());
                Assert.False(Ui.Get<Button>(w.Upgrade, "buttonConfig").Enabled);

                // The button reads as disconnect here, so this click comes before Connect(0) picks
                // the ready machine.
                w.Get<Button>("buttonConnect").PerformClick();
                w.Connect(0);
                Assert.True(c.IsReady2Work());
                Assert.False(c.IsOnline());
                Assert.False(c.IsUpgradeMode());
                // Being ready is not enough: a path that names no file is still refused.
                Assert.False(c.SendFile("/no/such/file|B:", 2));
            }
        }

        [Fact]
        public void ImportOfEmptyFileGivesNoJobToStart()
        {
            using (MainWindow w = new MainWindow())
            {
                // Import returns only once _TaskID is 0 or less, so the checks below see the state
                // after the job task ended.
                w.Import(Ui.TempFile("empty.nc", ""));
                Assert.Null(Ui.Get<PictureBox>(w.Operation, "pictureBox").Image);
                Assert.Equal(UI.Status.IDLE, UI.Status.GetStatus());
                // Pending window messages run first, so the Start button's state is settled before
                // it is checked.
                Application.DoEvents();
                Assert.False(Ui.Get<Button>(w.Operation, "buttonStart").Enabled);
            }
        }

        [Fact]
        public void SavingTheDefaultGroupKeepsItTheDefault()
        {
            string xml = Path.Combine(Path.GetTempPath(), "toEngraverTests", "groups.xml");
            Directory.CreateDirectory(Path.GetDirectoryName(xml));
            // DefaultGroup names "B" while the groups are "a" and "b", which tests matching
            // without regard to case.
            File.WriteAllText(xml, "<LaserSettingsGroups><DefaultGroup>B</DefaultGroup>" +
                "<LaserSettingsGroup name=\"a\"><power_t1>1</power_t1></LaserSettingsGroup>" +
                "<LaserSettingsGroup name=\"b\"><power_t1>2</power_t1></LaserSettingsGroup></LaserSettingsGroups>");
            LaserParameters laser = new LaserParameters();
            laser.Load(xml);

            // The key is given as POWER_T1 but read back below as power_t1.
            laser.Save("b", new Dictionary<string, string>() { { "POWER_T1", "9" } });

            // After saving, the default reads as the group's own spelling "b" in memory and in the
            // file, and lookup by "B" still finds the new value.
            Assert.Equal("b", laser.GetDefaultGroupName());
            Assert.Contains("<DefaultGroup>b</DefaultGroup>", File.ReadAllText(xml));
            Assert.Equal("9", laser.GetGroupByName("B")["power_t1"]);
        }

        [Fact]
        public void LaserGroupFileIsSeededAtItsPathAndKeepsReservedCharacters()
        {
            // Load with no path seeds the built-in groups at the default path.
            string seeded = AppDomain.CurrentDomain.BaseDirectory + "LaserDefault.xml";
            // Deleting first means the File.Exists check proves that Load() wrote the file.
            File.Delete(seeded);
            new LaserParameters().Load();
            Assert.True(File.Exists(seeded));

            // A group name with characters that XML reserves is saved so that it loads again.
            string xml = Path.Combine(Path.GetTempPath(), "toEngraverTests", "reserved.xml");
            Directory.CreateDirectory(Path.GetDirectoryName(xml));
            File.WriteAllText(xml, "<LaserSettingsGroups><DefaultGroup>wood &amp; mdf</DefaultGroup>" +
                "<LaserSettingsGroup name=\"wood &amp; mdf\"><power_t1>1</power_t1></LaserSettingsGroup></LaserSettingsGroups>");
            LaserParameters laser = new LaserParameters();
            laser.Load(xml);
            // The name is passed with a raw ampersand, and the save must escape it again in both
            // the element text and the attribute.
            laser.Save("wood & mdf", new Dictionary<string, string>() { { "power_t1", "2" } });

            // A fresh instance reads only the file, so both values can only come from what Save
            // wrote.
            LaserParameters reloaded = new LaserParameters();
            reloaded.Load(xml);
            Assert.Equal("wood & mdf", reloaded.GetDefaultGroupName());
            Assert.Equal("2", reloaded.GetGroupByName("wood & mdf")["power_t1"]);
        }

        [Fact]
        public void ConfigStoresMissingKeysWithDefaultsAndLogsFailures()
        {
            Configuration.JobConfig config = new Configuration.JobConfig();
            Directory.CreateDirectory(Ui.WorkingFolder);
            // Starting with no file means every value is missing and must come from the given
            // defaults.
            File.Delete(Ui.WorkingFolder + "Tests.xml");
            config.LoadConfig("Tests.xml");
            // Asking for a missing key returns the default and records it, which is why SaveConfig
            // then writes the Missing element.
            Assert.Equal("dflt", config.GetParam("Tests", "Missing", "dflt"));
            config.SaveConfig();
            Assert.Contains("<Missing>dflt</Missing>", File.ReadAllText(Ui.WorkingFolder + "Tests.xml"));

            string log = Path.Combine(Path.GetTempPath(), "toEngraver.log");
            long before = File.Exists(log) ? new FileInfo(log).Length : 0;
            // A key that begins with a digit and holds spaces is no valid XML element name, so the
            // failure must add to the log in the temp folder.
            config.SetParam("Tests", "1 not a name", "x");
            Assert.True(new FileInfo(log).Length > before);
        }
    }
}
