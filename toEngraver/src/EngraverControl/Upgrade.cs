/*
 * Lets the user pick a file and send it to the connected engraver as firmware, a font, a logo or
 * device configuration converted from an .xls sheet. UpdateButtons enables each action from the
 * connector state, the chosen file's extension and four sending flags. Each click handler checks
 * for a connection and an idle state, asks for confirmation, tags the path with a target suffix
 * and calls SendFile with PUT_FILE, setting its flag on success. A 200 ms timer started in
 * Upgrade_Load polls the connector while any flag is set, drives the progress bar and clears the
 * flags when sending finishes or the link drops.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace EngraverControl
{
    public partial class Upgrade : UserControl
	{
		/// <summary>
		/// A Windows Forms timer raises Tick on the UI thread, so Timer_Elapsed can touch the
		/// progress bar and buttons directly.
		/// </summary>
		private Timer _Timer = new Timer();

		public Upgrade()
		{
            InitializeComponent();
		}

		private void Upgrade_Load(object sender, EventArgs e)
		{
			_Timer.Interval = 200;
			_Timer.Tick += new EventHandler(Timer_Elapsed);
			_Timer.Enabled = true;
		}

		//===============================================================================

		bool bSendingCfg = false;
		/// <summary>
		/// At most one of these flags is set at a time, because every click handler returns early
		/// while any of them is true.
		/// </summary>
		bool bSendingFw = false;
		bool bSendingFont = false;
		bool bSendingLogo = false;

		private void Timer_Elapsed(object sender, System.EventArgs e)
		{
			// Progress is only polled while a send is in flight; UpdateButtons still runs on every
			// tick so button states follow connection changes.
			if (bSendingCfg || bSendingFw || bSendingFont || bSendingLogo) {
				CNConnector.CNController connector = toEngraver.toEngraver.getConnector();
				if (connector.IsConnected()) {
					if (connector.IsSendingDone()) {
						progressBar.Value = 100;
						bSendingCfg = false;
						bSendingFw = false;
						bSendingFont = false;
						bSendingLogo = false;
					} else {
						// Every click handler sets Maximum to 100, so the reported progress must
						// stay within 0 to 100 or the ProgressBar rejects it.
						progressBar.Value = connector.GetSendingProgress();
					}
				} else {
					// A dropped connection ends the send without reaching 100, clearing the flags
					// so the buttons can be used again.
					bSendingCfg = false;
					bSendingFw = false;
					bSendingFont = false;
					bSendingLogo = false;
				}
			}
			UpdateButtons();
		}

		// CNConnector callback routine for status change event
		public void OnCncStatusChanged(object sender, CNConnector.CncStatusChangedArgs e)
		{
			// Status events may come from a non-UI thread; the call is re-posted to the UI thread
			// with BeginInvoke and the method runs again there.
			if (this.InvokeRequired) {
				this.BeginInvoke(new MethodInvoker(delegate {
					            OnCncStatusChanged(sender, e);
				            }));
				return;
			}
			UpdateButtons();
		}

		private void UpdateButtons()
		{
			bool cncConnected = toEngraver.toEngraver.getConnector().IsConnected();
			bool cncReady2Work = toEngraver.toEngraver.getConnector().IsReady2Work();
			bool cncOnline = toEngraver.toEngraver.getConnector().IsOnline();
			bool upgradeMode = toEngraver.toEngraver.getConnector().IsUpgradeMode();
			// Lower-casing makes the extension checks case-insensitive, so "A.FW" enables the
			// firmware button.
			string file = textBoxFile.Text.ToLower();

			bool bActiveUpgradeMode = cncConnected && upgradeMode;
			
			// Any active send disables all three upgrade buttons, and the next line does the same
			// for the config button.
			bActiveUpgradeMode &= !(bSendingCfg || bSendingFw || bSendingFont || bSendingLogo);
			
			cncReady2Work &= !(bSendingCfg || bSendingFw || bSendingFont || bSendingLogo);
			
			// Firmware, font and logo need upgrade mode; the config button instead needs the
			// device ready to work and not in upgrade mode.
			if (buttonFirmware.Enabled != (bActiveUpgradeMode && file.EndsWith(".fw")))
				buttonFirmware.Enabled = bActiveUpgradeMode && file.EndsWith(".fw");
			if (buttonFont.Enabled != (bActiveUpgradeMode && file.EndsWith(".fon")))
				buttonFont.Enabled = bActiveUpgradeMode && file.EndsWith(".fon");
			if (buttonLogo.Enabled != (bActiveUpgradeMode && file.EndsWith(".logo")))
				buttonLogo.Enabled = bActiveUpgradeMode && file.EndsWith(".logo");
            if (buttonConfig.Enabled != (cncReady2Work && file.EndsWith(".xls")))
                buttonConfig.Enabled = cncReady2Work && !upgradeMode && file.EndsWith(".xls");
		}

		/// <summary>
		/// Update button Text for the given culture
		/// </summary>
		/// <param name="culture"></param>
		public void UpdateLanguage(System.Globalization.CultureInfo culture) {
			this.buttonBrowse.Text = Resources.ResManager.GetString("buttonBrowse", culture);
			this.buttonFirmware.Text = Resources.ResManager.GetString("buttonFirmware", culture);
			this.buttonFont.Text = Resources.ResManager.GetString("buttonFont", culture);
			this.buttonLogo.Text = Resources.ResManager.GetString("buttonLogo", culture);
            this.buttonConfig.Text = Resources.ResManager.GetString("buttonConfig", culture);
        }

		private void buttonBrowse_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();

			// The filter order matches the four actions, and the last entry allows any file, whose
			// extension then enables no button.
			openFileDialog.Filter = "Firmware Files (*.fw)|*.fw|Font Files (*.fon)|*.fon|Logo Files (*.logo)|*.logo|Config Files (*.xls)|*.xls|All files (*.*)|*.*";
			openFileDialog.Title = Resources.ResManager.GetString("titleSelectFile", UI.Curture.getInstance().GetCurture());

			if (DialogResult.OK == openFileDialog.ShowDialog()) {
				textBoxFile.Text = openFileDialog.FileName;
				UpdateButtons();
			}
			openFileDialog.Dispose();
		}

		#region FW UPGRADE

		private void buttonFirmware_Click(object sender, System.EventArgs e)
		{
			CNConnector.CNController connector = toEngraver.toEngraver.getConnector();
			if (!(connector.IsConnected()))
				return;
			if (bSendingCfg || bSendingFw || bSendingFont || bSendingLogo)
				return;

			progressBar.Maximum = 100;
			progressBar.Value = 0;

			String filePath = textBoxFile.Text;
			if (File.Exists(filePath)) {
				String caption, msg;

				caption = Resources.ResManager.GetString("titleDownload", UI.Curture.getInstance().GetCurture());
				msg = Resources.ResManager.GetString("UpgradeQuestion", UI.Curture.getInstance().GetCurture());

				DialogResult yn = MessageBox.Show(msg, caption, MessageBoxButtons.YesNo);
				if (DialogResult.Yes != yn)
					return;

				// The target address is appended after a "|" as eight hex digits, so "a.fw"
				// becomes "a.fw|F:0xE0080000"; the font and logo handlers do the same with their
				// own base addresses.
				filePath += String.Format("|F:0x{0:X8}", BASE_ADDR_FW);
				if (true == connector.SendFile(filePath, PUT_FILE))
					bSendingFw = true;
			}
		}

		#endregion FW UPGRADE

		#region FONT UPGRADE

		private void buttonFont_Click(object sender, System.EventArgs e)
		{
			CNConnector.CNController connector = toEngraver.toEngraver.getConnector();
			if (!(connector.IsConnected()))
				return;
			if (bSendingCfg || bSendingFw || bSendingFont || bSendingLogo)
				return;

			progressBar.Maximum = 100;
			progressBar.Value = 0;

			String filePath = textBoxFile.Text;
			if (File.Exists(filePath)) {
				String caption, msg;

				caption = Resources.ResManager.GetString("titleDownload", UI.Curture.getInstance().GetCurture());
				msg = Resources.ResManager.GetString("UpdateFontQuestion", UI.Curture.getInstance().GetCurture());

				DialogResult yn = MessageBox.Show(msg, caption, MessageBoxButtons.YesNo);
				if (DialogResult.Yes != yn)
					return;

				filePath += String.Format("|F:0x{0:X8}", BASE_ADDR_FONT);
				if (true == connector.SendFile(filePath, PUT_FILE))
					bSendingFont = true;
			}
		}

		#endregion FONT UPGRADE
		
		#region LOGO UPGRADE

		private void buttonLogo_Click(object sender, System.EventArgs e)
		{
			CNConnector.CNController connector = toEngraver.toEngraver.getConnector();
			if (!(connector.IsConnected()))
				return;
			if (bSendingCfg || bSendingFw || bSendingFont || bSendingLogo)
				return;

			progressBar.Maximum = 100;
			progressBar.Value = 0;

			String filePath = textBoxFile.Text;
			if (File.Exists(filePath)) {
				String caption, msg;

				caption = Resources.ResManager.GetString("titleDownload", UI.Curture.getInstance().GetCurture());
				msg = Resources.ResManager.GetString("UpdateLogoQuestion", UI.Curture.getInstance().GetCurture());

				DialogResult yn = MessageBox.Show(msg, caption, MessageBoxButtons.YesNo);
				if (DialogResult.Yes != yn)
					return;

				filePath += String.Format("|F:0x{0:X8}", BASE_ADDR_LOGO);
				if (true == connector.SendFile(filePath, PUT_FILE))
					bSendingLogo = true;
			}
		}

		#endregion LOGO UPGRADE

		#region DEVICE CONFIG UPGRADE

		private void buttonConfig_Click(object sender, System.EventArgs e)
		{
			CNConnector.CNController connector = toEngraver.toEngraver.getConnector();
			if (!(connector.IsConnected()))
				return;

			if (bSendingCfg || bSendingFw || bSendingFont || bSendingLogo)
				return;

			progressBar.Maximum = 100;
			progressBar.Value = 0;

			String filePath = textBoxFile.Text;
			if (File.Exists(filePath)) {
				String caption, msg;

				caption = Resources.ResManager.GetString("titleDownload", UI.Curture.getInstance().GetCurture());
				msg = Resources.ResManager.GetString("UpdateCfgQuestion", UI.Curture.getInstance().GetCurture());

				DialogResult yn = MessageBox.Show(msg, caption, MessageBoxButtons.YesNo);
				if (DialogResult.Yes != yn)
					return;

				// The path joins the working folder directly to "Cache\", so the folder string
				// must end in a separator; the millisecond timestamp gives each conversion its own
				// file name.
				String tempPath = String.Format("{0}Cache\\{1}.cfg", Configuration.JobConfig.getInstance().GetWorkingFolder(), DateTime.Now.ToString("yyyyMMddHHmmssfff"));
				Int32 ret = connector.ConvertXls2Cfg(filePath, tempPath);
				// Only a positive result from ConvertXls2Cfg counts as a successful conversion;
				// zero or a negative value sends nothing.
				if (ret > 0) {
					// The flag is set before SendFile and cleared again if the send is not
					// accepted, and "|C:" carries no address, unlike the other three actions.
					bSendingCfg = true;
					tempPath += "|C:";
					if (false == connector.SendFile(tempPath, PUT_FILE))
						bSendingCfg = false;
				}
			}
		}

		#endregion DEVICE CONFIG UPGRADE
	}
}
