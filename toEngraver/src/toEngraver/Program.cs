using System;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;

namespace toEngraver
{
  static class Program
    {
        //保证这一个实例
        static System.Threading.Mutex _AppMutex = new System.Threading.Mutex(false, "E1B38AB4-71A6-4BCD-B0E6-0CAC8F0FF0E0");

        [STAThread]
        static void Main()
        {
            //只运行一个实例
            if (!_AppMutex.WaitOne(TimeSpan.FromSeconds(2), false))
            {
                // Reached when another copy keeps the named mutex for the full 2 seconds. It comes
                // first, so a second copy leaves the running copy's Cache and Jobs alone.
                MessageBox.Show("程序已经运行 !", "", MessageBoxButtons.OK);
                return;
            }

            // Any startup failure is ignored so the main window still opens.
            try
            {
                Configuration.JobConfig.getInstance().LoadConfig("Parameters.xml");
                // The language is applied before any form is created. "zh-cn" is used, and stored,
                // when the key is absent.
                string str = Configuration.JobConfig.getInstance().GetParam("Culture", "UI", "zh-cn");
                UI.Curture.getInstance().SetCurture(str);

                // Cached data and jobs are removed at every start.
                Common.Util.RecursiveDelete(Configuration.JobConfig.getInstance().GetWorkingFolder() + "Cache");
                Common.Util.RecursiveDelete(Configuration.JobConfig.getInstance().GetWorkingFolder() + "Jobs");

                // The working folder and its config subfolder are there before the pages load.
                System.IO.Directory.CreateDirectory(Configuration.JobConfig.getInstance().GetWorkingFolder() + "config");
            }
            catch
            { }


            WindowsIdentity id = WindowsIdentity.GetCurrent();
            WindowsPrincipal p = new WindowsPrincipal(id);
            p.IsInRole(WindowsBuiltInRole.Administrator);

            // This must run before any control is created.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new toEngraver());
        }
    }
}
