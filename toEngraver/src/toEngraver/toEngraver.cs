/*
 * The main window: it hosts three pages stacked at the same spot below a header of four image
 * buttons, and only one page is visible at a time. A single static CNController is shared with the
 * pages through getConnector. On load the control library is initialised and this window's handle
 * is registered, so the library posts WM_CN_EVENT messages that WndProc sends on to the pages. A
 * 200 ms timer refreshes the machine list and moves the connection state through 0, 1 and 2. The
 * chosen language is saved to JobConfig and pushed to every page.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using System.Globalization;
using System.Runtime.InteropServices;

using Configuration;
using UI;

using CNConnector;

namespace toEngraver
{
    public partial class toEngraver : Form
    {
        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        static extern uint RegisterWindowMessage(string lpString);

        // 设备事件消息 (WM_APP + 1000)
        const int WM_CN_EVENT = 0x8000 + 1000;
        
        /// <summary>
        /// The pages are built in the constructor, not the designer; all sit at (0, 96) under the
        /// 96-pixel header panel and overlap.
        /// </summary>
        EngraverControl.Operation   operatePage;
        EngraverControl.LogReport   logReportPage;
        EngraverControl.Upgrade     upgradePage;
        
        /// <summary>
        /// Static, so pages reach the one shared connector without holding a reference to this
        /// form.
        /// </summary>
        static public CNController getConnector()
        {
            return  _cncConnector;
        }

        static CNController _cncConnector = new CNController();
        
        System.Windows.Forms.Timer _Timer = new System.Windows.Forms.Timer();

        bool _bSending = false;
        /// <summary>
        /// 0 = not connected, 1 = connect requested and waiting, 2 = connected; it picks the
        /// connect button label in UpdateLaunguage.
        /// </summary>
        int  _nConnectStatus = 0;
        /// <summary>
        /// Non-zero while a cycle is being polled; the timer resets it to 0 once GetCycleStatus
        /// reports 2.
        /// </summary>
        long _cycleID = 0;

        /// <summary>
        /// Positional command-line values: type, culture, format and data path, in args[1] to
        /// args[4].
        /// </summary>
        string _v12Type = "";
        string _v12Culture = "";
        string _v12Format = "";
        string _v12DataPath = "";

        public toEngraver()
        {
            InitializeComponent();

            operatePage = new EngraverControl.Operation();
            this.operatePage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            
            this.operatePage.Location       = new System.Drawing.Point(0, 96);
            this.operatePage.Name           = "operatePage";
            this.operatePage.Size           = new System.Drawing.Size(774, 388);
            this.operatePage.TabIndex       = 1;

            this.Controls.Add(this.operatePage);

            this.upgradePage        = new EngraverControl.Upgrade();
            this.upgradePage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));

            this.upgradePage.Location       = new System.Drawing.Point(0, 96);
            this.upgradePage.Name           = "upgradePage";
            this.upgradePage.Size           = new System.Drawing.Size(773, 380);
            this.upgradePage.TabIndex       = 2;

            this.Controls.Add(this.upgradePage);


            // 
            // logReportPage
            // 
            logReportPage = new EngraverControl.LogReport();
            this.logReportPage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));

            this.logReportPage.Location         = new System.Drawing.Point(0, 96);
            this.logReportPage.Name             = "logReportPage";
            this.logReportPage.Size             = new System.Drawing.Size(774, 388);
            this.logReportPage.TabIndex         = 3;

            this.Controls.Add(this.logReportPage);
            
        }

        private void toEngraver_Load(object sender, EventArgs e)
        {
            try
            {
                // 初始化机床控制库
                string sWorkingDir = JobConfig.getInstance().GetWorkingFolder();

                // The library is initialised before this window is registered as the log window.
                // The WM_CN_EVENT messages handled in WndProc are delivered to it. Failures are
                // written to the log file, and the form still opens.
                CNConnector.CNController.CNC_Init(sWorkingDir);
                CNConnector.CNController.CNC_AddLogWnd(this.Handle);

                // The working folder is written as the first line of the log list.
                logReportPage.AppendLog(sWorkingDir);

                operatePage.ResumeLayout();
                upgradePage.ResumeLayout();
                logReportPage.ResumeLayout();
            }
            catch (System.Exception ex)
            {
                Common.Util.WriteLog(ex.ToString());
            }

            // The timer starts outside the try, so it runs even when library initialisation
            // failed.
            _Timer.Interval = 200;
            _Timer.Tick += Timer_Elapsed;
            _Timer.Enabled = true;

            // 得到程序图标
            this.Icon = global::toEngraver.Properties.Resources.IconMain;

            // 通过arguments得到 Culture
            String[] args = System.Environment.GetCommandLineArgs();

            if (args.Length > 1)
            {
                // args[0] is the executable path; the first three values are trimmed and
                // lowercased, while the data path is kept as given.
                _v12Type = args[1].Trim().ToLower();
            }


            if (args.Length > 2 )
            {
                _v12Culture = args[2].Trim().ToLower();
            }

            if (args.Length > 3)
            {
                _v12Format = args[3].Trim().ToLower();
            }

            if (args.Length > 4)
            {
                _v12DataPath = args[4];
            }

            
            // 启动时应使用系统区域或用户指定的区域
            CultureInfo culture = Curture.getInstance().GetCurture();
            // Culture names compare in lowercase, e.g. "zh-CN" becomes "zh-cn" and selects index
            // 1; any other name selects English.
            string sLcid = culture.Name.ToLower();

            if (string.IsNullOrEmpty(_v12Culture))
            {
                if (sLcid.Equals("zh-cn"))
                {
                    // The combo starts at -1, so this assignment raises SelectedIndexChanged,
                    // which saves the culture to config and applies all texts for the first time.
                    comboBoxLanguage.SelectedIndex = 1;
                }
                else
                {
                    comboBoxLanguage.SelectedIndex = 0;
                }
            }
            else
            {
                // Accepts underscore form, e.g. "ZH_CN" (already lowercased) becomes "zh-cn".
                _v12Culture = _v12Culture.Replace("_", "-");

                if (_v12Culture.Equals("zh-cn"))
                {
                    comboBoxLanguage.SelectedIndex = 1;
                }
                else
                {
                    comboBoxLanguage.SelectedIndex = 0;
                }
            }
            
            // 启动时应进入“操作”视图
            buttonOperate_Click(null, null);
        }

        protected override void WndProc(ref Message m)
        {
            // These messages come through the window procedure, so they are on the UI thread and
            // the pages can be updated directly. WParam carries the event code: CNCMSG_STATUS for a
            // status change, CNCMSG_LOG for log data.
            if (m.Msg == WM_CN_EVENT)
            {
                // WParam holds the event code; other codes pass on to base.WndProc untouched.
                switch (m.WParam.ToInt64())
                {
                // Each page gets its own args carrying the current UI culture.
                case (long)CncMsg.CNCMSG_STATUS:
                    // 机床状态改变
                    operatePage.OnCncStatusChanged(null, new CNConnector.CncStatusChangedArgs(Curture.getInstance().GetCurture()));
                    upgradePage.OnCncStatusChanged(null, new CNConnector.CncStatusChangedArgs(Curture.getInstance().GetCurture()));
                    // Running on the UI thread, LogReport's handler skips BeginInvoke and updates
                    // at once.
                    logReportPage.OnCncStatusChanged(null, new CNConnector.CncStatusChangedArgs(Curture.getInstance().GetCurture()));
                    break;

                case (long)CncMsg.CNCMSG_LOG:
                    // 设备日志
                    while (true)
                    {
                        // One notification may stand for several queued lines, so reading repeats
                        // until an empty or null string signals the queue is drained.
                        string sLog = CNConnector.CNController.CNC_ReadLog();

                        if (string.IsNullOrEmpty(sLog))
                        {
                            break;
                        }
                        
                        logReportPage.AppendLog(sLog);
                    }
                    break;
                }
            }

            // Reached for every message, WM_CN_EVENT included, so default processing is never
            // skipped.
            base.WndProc(ref m);
        }

        /// <summary>
        /// 窗口定时器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Timer_Elapsed(object sender, EventArgs e)
        {
            // 更新机床列表
            CNConnector.CNController.UpdateCncList(comboBoxMachines);

            // 执行流程
            if ( _nConnectStatus == 1 )
            {
                // Moves from waiting to connected and relabels the connect button.
                if (_cncConnector.IsConnected())
                {
                    _nConnectStatus = 2;
                    UpdateLaunguage();
                }
            }
            else if ( _nConnectStatus == 2 )
            {
                // 发现掉线 。。。
                if (_cncConnector.IsConnected() == false)
                {
                    // A dropped link returns to state 0, so the button again offers to connect.
                    _nConnectStatus = 0;
                    UpdateLaunguage();
                }
            }

            // 处理正在进行的操作
            if (_cycleID != 0 && _cncConnector.IsConnected())
            {
                // Polled every tick while connected; other status values keep the cycle active.
                int nStatus = _cncConnector.GetCycleStatus(_cycleID);
                Console.WriteLine( "Cycle Status=" + nStatus );
                if ( nStatus == 2 )
                {
                    _cycleID = 0;
                }
            }

            // 发送完成后清除发送标志
            if (_cncConnector.IsConnected())
            {
                if ( _bSending && _cncConnector.IsSendingDone() )
                {
                    _bSending = false;
                }
            }
            else
            {
                // Without a connection no send can be in progress, so the flag is cleared.
                _bSending = false;
            }

        }

        private void toEngraver_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 正在操作当中不允许退出
            if (UI.Status.GetStatus() != UI.Status.IDLE)
            {
                // Closing is refused while UI.Status reports anything but IDLE.
                e.Cancel = true;
                return;
            }

            // Disconnect runs before CNC_Exit; exceptions from the library exit are ignored so
            // closing continues.
            _cncConnector.Disconnect();

            try
            {
                CNConnector.CNController.CNC_Exit();
            }
            catch (System.Exception)
            {

            }
            
            _bSending = false;
            _nConnectStatus = 0;
            _cycleID = 0;

            // State is reset and the timer stopped, so no further ticks touch the connector after
            // the library has exited.
            _Timer.Enabled = false;
        }

        /// <summary>
        /// A click in state 1 does nothing; it acts only when idle (connect) or connected
        /// (disconnect).
        /// </summary>
        private void buttonConnect_Click(object sender, EventArgs e)
        {
            if ( _nConnectStatus == 0 )
            {
                // Looks up the machine by the displayed combo text; 0 means no device was found.
                long iDeviceID = CNController.GetDeviceID(comboBoxMachines.Text);

                // Connect must return a positive value; passing this.Handle lets the device post
                // its events to this window.
                if (iDeviceID != 0 && _cncConnector.Connect(iDeviceID, this.Handle) > 0)
                {
                    _nConnectStatus = 1;
                    UpdateLaunguage();
                }
            }
            else if ( _nConnectStatus == 2 )
            {
                _cncConnector.Disconnect();
                _nConnectStatus = 0;
                _bSending = false;
                UpdateLaunguage();
            }
            
        }

        /// <summary>
        /// Index 0 saves "en-us" and index 1 "zh-cn" under section "Culture", key "UI"; any other
        /// index saves nothing but still refreshes texts.
        /// </summary>
        private void comboBoxLanguage_SelectedIndexChanged( object sender, EventArgs e )
        {
            if ( comboBoxLanguage.SelectedIndex == 0 )
            {
                // English
                Curture.getInstance().SetCurture("en-us");

                // 将设置写入配置文件
                JobConfig.getInstance().SetParam("Culture", "UI", "en-us");
                JobConfig.getInstance().SaveConfig();

            }
            else if ( comboBoxLanguage.SelectedIndex == 1 )
            {
                // 简体中文
                Curture.getInstance().SetCurture("zh-cn");

                // 将设置写入配置文件
                JobConfig.getInstance().SetParam("Culture", "UI", "zh-cn");
                JobConfig.getInstance().SaveConfig();
            }

            UpdateLaunguage();
        }

        /// <summary>
        /// Builds prefix + localized AppTitle + suffix and returns it unless itemText already
        /// matches it ignoring case, e.g. prefix "[" and suffix "]" give "[" + title + "]".
        /// </summary>
        string UpdateItemText(string itemText, string resName, string prefix, string suffix)
        {
            // 下面是替换菜单中的显示字符串的标题
            string lpAppName = prefix + Resources.ResManager.GetString("AppTitle", Curture.getInstance().GetCurture()) + suffix;

            if ( itemText.Equals( lpAppName, StringComparison.CurrentCultureIgnoreCase ) == false)
            {
                return lpAppName;
            }

            return itemText;
        }

        /// <summary>
        /// Rewrites every localized string on the form, then hands the culture to each page so they
        /// relabel their own controls.
        /// </summary>
        private void UpdateLaunguage()
        {
            this.Text = Resources.ResManager.GetString("AppTitle", Curture.getInstance().GetCurture());

            if (_nConnectStatus == 0)
            {
                buttonConnect.Text = Resources.ResManager.GetString("btnConnect", Curture.getInstance().GetCurture());
            }
            else if (_nConnectStatus == 1)
            {
                buttonConnect.Text = Resources.ResManager.GetString("btnConnecting", Curture.getInstance().GetCurture());
            }
            else if (_nConnectStatus == 2)
            {
                buttonConnect.Text = Resources.ResManager.GetString("btnDisconnect", Curture.getInstance().GetCurture());
            }

            // WorkingPage tips on Buttons
            buttonHome.Text       = Resources.ResManager.GetString("Website", Curture.getInstance().GetCurture());
            buttonOperation.Text  = Resources.ResManager.GetString("buttonOperation", Curture.getInstance().GetCurture());
            buttonUpgrade.Text    = Resources.ResManager.GetString("buttonUpgrade", Curture.getInstance().GetCurture());
            buttonLog.Text        = Resources.ResManager.GetString("buttonLog", Curture.getInstance().GetCurture());

            toolTipMain.SetToolTip(buttonHome, Resources.ResManager.GetString("Website", Curture.getInstance().GetCurture()));
            toolTipMain.SetToolTip(buttonOperation, Resources.ResManager.GetString("buttonOperation", Curture.getInstance().GetCurture()));
            toolTipMain.SetToolTip(buttonUpgrade, Resources.ResManager.GetString("buttonUpgrade", Curture.getInstance().GetCurture()));
            toolTipMain.SetToolTip(buttonLog, Resources.ResManager.GetString("buttonLog", Curture.getInstance().GetCurture()));

            // 更新各控件
            operatePage.UpdateLanguage(Curture.getInstance().GetCurture());
            upgradePage.UpdateLanguage(Curture.getInstance().GetCurture());
            logReportPage.UpdateLanguage(Curture.getInstance().GetCurture());

        }

        /// <summary>
        /// Each page button shows its page and hides the other two.
        /// </summary>
        private void buttonOperate_Click(object sender, EventArgs e)
        {
            operatePage.Visible     = true;
            logReportPage.Visible   = false;
            upgradePage.Visible     = false;
        }

        private void buttonUpgrade_Click(object sender, EventArgs e)
        {
            operatePage.Visible = false;
            logReportPage.Visible = false;
            upgradePage.Visible = true;
        }

        private void buttonLog_Click(object sender, EventArgs e)
        {
            operatePage.Visible     = false;
            upgradePage.Visible     = false;
            logReportPage.Visible   = true;
        }

        /// <summary>
        /// Hovering a button gives it the "Hot" image and resets the others; with no leave handler,
        /// the hot image stays until another button is hovered.
        /// </summary>
        private void buttonHome_MouseHover(object sender, EventArgs e)
        {
            buttonHome.Image       = global::toEngraver.Properties.Resources.ArtLogoHot;
            buttonOperation.Image  = global::toEngraver.Properties.Resources.Operation;

            buttonUpgrade.Image    = global::toEngraver.Properties.Resources.Upgrade;

            buttonLog.Image        = global::toEngraver.Properties.Resources.Output;
        }

        private void buttonOperation_MouseHover(object sender, EventArgs e)
        {

            buttonHome.Image       = global::toEngraver.Properties.Resources.ArtLogo;
            buttonOperation.Image  = global::toEngraver.Properties.Resources.OperationHot;

            buttonUpgrade.Image    = global::toEngraver.Properties.Resources.Upgrade;

            buttonLog.Image        = global::toEngraver.Properties.Resources.Output;
        }

        private void buttonUpgrade_MouseHover(object sender, EventArgs e)
        {

            buttonHome.Image       = global::toEngraver.Properties.Resources.ArtLogo;
            buttonOperation.Image  = global::toEngraver.Properties.Resources.Operation;

            buttonUpgrade.Image    = global::toEngraver.Properties.Resources.UpgradeHot;

            buttonLog.Image        = global::toEngraver.Properties.Resources.Output;
        }

        private void buttonLog_MouseHover(object sender, EventArgs e)
        {

            buttonHome.Image       = global::toEngraver.Properties.Resources.ArtLogo;
            buttonOperation.Image  = global::toEngraver.Properties.Resources.Operation;

            buttonUpgrade.Image    = global::toEngraver.Properties.Resources.Upgrade;

            buttonLog.Image        = global::toEngraver.Properties.Resources.OutputHot;
        }

        private void buttonHome_Click(object sender, EventArgs e)
        {
            // The link is read from the resources for the current culture, so each language can
            // point to its own page.
            string sHomeLink = Resources.ResManager.GetString("HomeLink", Curture.getInstance().GetCurture());

            System.Diagnostics.Process.Start(sHomeLink);
        }
    }
}
