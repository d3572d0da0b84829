/*
 * A user control that lists device log lines, lets the user switch device logging on or off, and
 * exports the list to a timestamped file. It reads all device state through the static connector
 * returned by toEngraver.toEngraver.getConnector(). UpdateButtons mirrors that state onto the
 * checkbox, and it runs both on a 200 ms timer started in LogReport_Load and whenever the owner
 * forwards a status change. Load also prepares the cache folder that the export writes into.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using System.IO;

using Configuration;
using System.Globalization;

namespace EngraverControl
{
    public partial class LogReport : UserControl
    {

        /// <summary>
        /// Cache folder for exported logs; stays empty if preparing it failed, and export then
        /// writes relative to the current directory.
        /// </summary>
        string _sCachePath = "";
        System.Windows.Forms.Timer _Timer = new System.Windows.Forms.Timer();

        public LogReport()
        {
            InitializeComponent();
        }

        private void LogReport_Load(object sender, EventArgs e)
        {
            _Timer.Interval = 200;
            _Timer.Tick += Timer_Elapsed;
            _Timer.Enabled = true;

            // 准备缓存目录
            try
            {
                // GetPathRoot returns something like "C:\", so the folder becomes
                // "C:\ProgramData\ArtCut\Cache\".
                string sRootDrive = Path.GetPathRoot(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData));

                // The cache folder is built from the root of the drive that holds the common
                // application data folder. Any failure is swallowed, leaving _sCachePath empty.
                _sCachePath = sRootDrive + "ProgramData\\ArtCut\\Cache\\";

                if ( !Directory.Exists(_sCachePath) )
                {
                    Directory.CreateDirectory(_sCachePath);
                }
            }
            catch (Exception)
            {

            }

        }

        /// <summary>
        /// Polling every 200 ms keeps the checkbox in step with the device even when no status
        /// message arrives.
        /// </summary>
        private void Timer_Elapsed(object sender, EventArgs e)
        {
            UpdateButtons();
        }

        public void UpdateLanguage(CultureInfo culture)
        {
            checkBoxEnableLog.Text  = Resources.ResManager.GetString("chkLogEnable", culture);
            buttonExportLog.Text    = Resources.ResManager.GetString("btnExportLog", culture);
        }

        /// <summary>
        /// 向列表中尾部插入日志
        /// </summary>
        /// <param name="log"></param>
        public void AppendLog(string log)
        {
            // 确保列表内不超过2048条日志
            while (listBoxDevLog.Items.Count > 2048)
            {
                // Trimming runs before the add, so the list holds at most 2049 entries, the oldest
                // dropped first.
                listBoxDevLog.Items.RemoveAt(0);
            }

            listBoxDevLog.Items.Add(log);

            // 滚动条根据显示区的大小调整
            int n = listBoxDevLog.ClientSize.Height / listBoxDevLog.ItemHeight;

            // Scrolls so the newest line sits at the bottom; e.g. client height 312 and item
            // height 12 give n = 26, so with 100 items TopIndex = 75, and with few items it clamps
            // to 0.
            listBoxDevLog.TopIndex = Math.Max(listBoxDevLog.Items.Count - n + 1, 0);
        }

        /// <summary>
        /// 处理机床状态改变的消息，这条消息可能是在非UI线程收到的
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnCncStatusChanged(object sender, CNConnector.CncStatusChangedArgs e)
        {
            if ( this.InvokeRequired ) 
            {
                // 在非UI线程 更新UI时必须转到UI线程
                this.BeginInvoke(new MethodInvoker(() => { OnCncStatusChanged(sender, e); }));

                // BeginInvoke queues the same call on the UI thread, where InvokeRequired is false
                // and the method falls through to UpdateButtons.
                return;
            }

            UpdateButtons();
        }

        void UpdateButtons()
        {
            bool bConnected = toEngraver.toEngraver.getConnector().IsConnected();
            bool bReady = toEngraver.toEngraver.getConnector().IsReady2Work();
            bool bOnline = toEngraver.toEngraver.getConnector().IsOnline();
            bool bLogEnabled = toEngraver.toEngraver.getConnector().IsLogEnabled();
            bool bUpgrade = toEngraver.toEngraver.getConnector().IsUpgradeMode();

            // Each property is assigned only when it differs; setting Checked in code raises
            // CheckedChanged but not Click, so syncing never re-enters checkBoxEnableLog_Click.
            if (checkBoxEnableLog.Enabled != bConnected)
            {
                checkBoxEnableLog.Enabled = bConnected;
            }

            if (checkBoxEnableLog.Checked != bLogEnabled)
            {
                checkBoxEnableLog.Checked = bLogEnabled;
            }
        }

        /// <summary>
        /// The name has one-second resolution, so two exports within the same second write to the
        /// same file.
        /// </summary>
        private void buttonExportLog_Click(object sender, EventArgs e)
        {
            // 生成文件名
            string sFileName = _sCachePath + DateTime.Now.ToString("yyyyMMddHHmmss") + ".log";

            // 使用流对象将日志写入文件
            StreamWriter sw = new StreamWriter(sFileName);

            try
            {
                // Items come only from AppendLog, so every entry is a string and the cast in
                // foreach holds.
                foreach ( string sLog in listBoxDevLog.Items )
                {
                    sw.WriteLine(sLog);
                }
            }
            finally
            {
                if ( sw != null ) sw.Dispose();
            }

            // 打开刚保存的文件
            if (File.Exists(sFileName))
            {
                // Process.Start with a file path opens it in the program the shell associates with
                // .log.
                System.Diagnostics.Process.Start(sFileName);
            }
        }

        /// <summary>
        /// The toggle follows the connector's reported state, not the checkbox; if they differ, the
        /// next UpdateButtons tick puts the checkbox back to the device's value.
        /// </summary>
        private void checkBoxEnableLog_Click(object sender, EventArgs e)
        {
            bool bConnected = toEngraver.toEngraver.getConnector().IsConnected();
            bool bLogEnabled = toEngraver.toEngraver.getConnector().IsLogEnabled();

            if (bConnected)
            {
                if (bLogEnabled)
                {
                    toEngraver.toEngraver.getConnector().EnableLog(false);
                }
                else
                {
                    toEngraver.toEngraver.getConnector().EnableLog(true);
                }
            }
        }

    }
}
