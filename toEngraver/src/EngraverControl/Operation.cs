/*
 * Lets the user pick a path file, set speed and laser options, and convert the file into a job
 * through a controller task, then send that job and show its progress and a preview image.
 * Operation_Load fills the controls from the command line and JobConfig, loads the laser parameter
 * groups and starts a 200 ms timer. buttonImport_Click applies the chosen laser group, then
 * ImportPath saves the settings and starts a task whose ID goes into _TaskID. Timer_Elapsed polls
 * that task; when it ends, it sets _LastJobFile to the job's .cf file and shows its snapshot.
 * buttonStart_Click sends that file, and the timer then tracks sending through _SendingJob.
 * UpdateButtons derives every button's state from these fields and the connector, and runs after
 * each tick.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;

namespace EngraverControl
{
    public partial class Operation : UserControl
    {
        #region Constructor

        /// <summary>
        /// Only the designer controls are built here; the timer, saved settings and parameter
        /// groups are set up in Operation_Load, so until then the control holds designer defaults.
        /// </summary>
        public Operation()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Method
        /// <summary>
        /// update language
        /// called by form main
        /// </summary>
        /// <param name="culture">language name</param>
        public void UpdateLanguage(System.Globalization.CultureInfo culture)
        {
            // Each text is looked up under a key equal to the control's name. UpdateButtons
            // rewrites buttonOnline and buttonStart from the culture held by UI.Curture at the
            // next timer tick, so state-dependent texts set here can be replaced within 200 ms.
            checkBoxLaser.Text = Resources.ResManager.GetString("checkBoxLaser", culture);
            checkBoxIgnorePower.Text = Resources.ResManager.GetString("checkBoxIgnorePower", culture);
            labelNormalAcc.Text = Resources.ResManager.GetString("labelNormalAcc", culture);
            labelStart.Text = Resources.ResManager.GetString("labelStart", culture);
            labelCurTag.Text = Resources.ResManager.GetString("labelCurTag", culture);
            labelTravel.Text = Resources.ResManager.GetString("labelTravel", culture);
            labelPlunge.Text = Resources.ResManager.GetString("labelPlunge", culture);
            labelFeed.Text = Resources.ResManager.GetString("labelFeed", culture);
            labelSpindle.Text = Resources.ResManager.GetString("labelSpindle", culture);
            labelGCodePath.Text = Resources.ResManager.GetString("labelGCodePath", culture);

            labelParams.Text = Resources.ResManager.GetString("labelParams", culture);
            checkBoxFirstPlunge.Text = Resources.ResManager.GetString("checkBoxFirstPlunge", culture);
            labelLimitSpeed.Text = Resources.ResManager.GetString("labelLimitSpeed", culture);
            checkBoxSlowStart.Text = Resources.ResManager.GetString("checkBoxSlowStart", culture);
            checkBoxStartTag.Text = Resources.ResManager.GetString("checkBoxStartTag", culture);

            buttonOnline.Text = Resources.ResManager.GetString("buttonOnline", culture);
            buttonStart.Text = Resources.ResManager.GetString("buttonStart", culture);
            buttonEdit.Text = Resources.ResManager.GetString("buttonEdit", culture);
        }

        /// <summary>
        /// event handler of controller status changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnCncStatusChanged(Object sender, CNConnector.CncStatusChangedArgs e)
        {
            // The status event may be raised off the UI thread. BeginInvoke queues the same call
            // on the UI thread, where InvokeRequired is false, and returns without waiting. The
            // return stops controls from being touched on the wrong thread.
            if(this.InvokeRequired)
            {
                MethodInvoker dl = new MethodInvoker(()=>{
                    OnCncStatusChanged(sender, e);
                });  
                this.BeginInvoke(dl);                       
                return; 
            }

            UpdateButtons();
        }
        #endregion

        #region Private Method
        /// <summary>
        /// update buttons
        /// </summary>
        private void UpdateButtons()
        {
            // The connector is asked for three flags. Upgrade mode then masks the other two, so
            // during an upgrade the control acts as not ready and offline.
            bool bReady2Work = toEngraver.toEngraver.getConnector().IsReady2Work();
            bool bOnline = toEngraver.toEngraver.getConnector().IsOnline();
            bool bUpgradeMode = toEngraver.toEngraver.getConnector().IsUpgradeMode();

            // Example: ready true and upgrade true gives bReady2Work false, which disables Online,
            // Start, Import and all jog buttons below.
            bReady2Work &= (!bUpgradeMode);
            bOnline &= (!bUpgradeMode);


            string strButtonOnline;
            // The online flag only chooses between the "buttonOnline" and "buttonOffline" resource
            // texts; it does not send anything.
            if (bOnline)
                strButtonOnline = Resources.ResManager.GetString("buttonOnline", UI.Curture.getInstance().GetCurture());
            else
                strButtonOnline = Resources.ResManager.GetString("buttonOffline", UI.Curture.getInstance().GetCurture());
            // Text is compared before it is assigned, so the 200 ms timer does not set the same
            // text again on every tick.
            if( !buttonOnline.Text.Equals(strButtonOnline))
            {
                buttonOnline.Text = strButtonOnline;
            }


            string strButtonStart;
            // While a job is being sent, the start button becomes a stop button; buttonStart_Click
            // checks the same flag to choose between cancelling and sending.
            if( !_SendingJob)
            {
                strButtonStart = Resources.ResManager.GetString("buttonStart", UI.Curture.getInstance().GetCurture());
            }
            else
            {
                strButtonStart = Resources.ResManager.GetString("buttonStop", UI.Curture.getInstance().GetCurture());
            }
            if (!buttonStart.Text.Equals(strButtonStart))
            {
                buttonStart.Text = strButtonStart;
            }

            // Unlike the other buttons, this text is set again on every call without a comparison.
            buttonCheckData.Text = Resources.ResManager.GetString("buttonCheckData", UI.Curture.getInstance().GetCurture());


            string strButtonImport;
            // A positive _TaskID means an import task is running. The import button then reads as
            // a stop button, and buttonImport_Click terminates the task.
            if ( _TaskID <= 0 )
            {
                strButtonImport = Resources.ResManager.GetString("buttonImport", UI.Curture.getInstance().GetCurture());
            }
            else
            {
                strButtonImport = Resources.ResManager.GetString("buttonStopImport", UI.Curture.getInstance().GetCurture());
            }           
            if( !buttonImport.Text.Equals(strButtonImport))
            {
                buttonImport.Text = strButtonImport;
            }


            //起作用保护
            if (buttonOnline.Enabled != bReady2Work)
            {
                 buttonOnline.Enabled = bReady2Work;
             }

            // The rules from here on start from bReady2Work and then narrow it. Later steps mostly
            // switch buttons off, so their order decides the result. Moving a rule above the base
            // assignments would let those assignments overwrite it.
            if( buttonStart.Enabled != bReady2Work)
            {
                buttonStart.Enabled = bReady2Work;
             }

            if (buttonImport.Enabled != bReady2Work)
            {
                buttonImport.Enabled = bReady2Work;
            }

            if (_SendingJob)
            {
                // A new import cannot begin while a job file is still being sent.
                buttonImport.Enabled = false;
            }

            if (_TaskID > 0)
            {
                // Sending cannot begin while an import task runs, so Timer_Elapsed never has to
                // track both at once.
                buttonStart.Enabled = false;
            }

            if (!File.Exists(_LastJobFile))
            {
                // _LastJobFile stays empty until an import has finished, and File.Exists on an
                // empty string is false, so Start is disabled until the first successful import.
                buttonStart.Enabled = false;
            }

            // Check Data copies Start after the ready, import and job-file rules. It stays enabled
            // while sending, because sending keeps Start enabled as a stop button.
            buttonCheckData.Enabled = buttonStart.Enabled;

            if (!File.Exists(textBoxPathFile.Text))
            {
                // Both buttons also need the selected path file to exist. If the source file is
                // moved, the earlier job cannot be started or checked either.
                buttonCheckData.Enabled = false;
                buttonStart.Enabled = false;
            }
            

            if( _SendingJob || (_TaskID > 0) )
            {
                // Browsing is locked while importing or sending, so the path shown cannot change
                // under a running operation.
                buttonBrowse.Enabled = false;
            }
            else
            {
                buttonBrowse.Enabled = true;
            }

            //手动控制按钮
            bool bOfflineReady = (!bOnline) & bReady2Work;
            // Jog and home keys are only usable when the machine is ready and not online. This
            // file only ever sets the eight buttons together, so testing one of them stands for
            // all.
            if (buttonHomeXY.Enabled != bOfflineReady)
            {
                buttonHomeXY.Enabled = bOfflineReady;
                buttonHomeZ.Enabled = bOfflineReady;
                buttonXfw.Enabled = bOfflineReady;
                buttonXbw.Enabled = bOfflineReady;
                buttonYfw.Enabled = bOfflineReady;
                buttonYbw.Enabled = bOfflineReady;
                buttonZfw.Enabled = bOfflineReady;
                buttonZbw.Enabled = bOfflineReady;
            }
        }

        /// <summary>
        /// timer event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Timer_Elapsed(object sender, EventArgs e)
        {
            // The WinForms timer calls this on the UI thread every 200 ms, so controls are updated
            // directly. Sending is checked first; UpdateButtons keeps sending and importing from
            // running at the same time.
            CNConnector.CNController control = toEngraver.toEngraver.getConnector();
            if (_SendingJob)
            {
                //Task trans
                if( control.IsSendingDone())
                {
                    //transfer success
                    progressBarImport.Value = 100;

                    // Both flags are cleared when the send finishes, so the buttons return to
                    // Start and Import on this tick's UpdateButtons.
                    _SendingJob = false;
                    _TaskID = -1;
                }
                else
                {
                    // The value must lie between 0 and 100, because Operation_Load sets
                    // progressBarImport.Maximum to 100 and ProgressBar rejects values outside its
                    // range.
                    progressBarImport.Value = control.GetSendingProgress();
                }

            }
            else if(_TaskID>0)
            {
                // The result packs two values: the high 16 bits are compared with 100 to detect
                // completion, and the low 16 bits are shown as progress. Example: 42 gives high 0,
                // so the bar shows 42; 100<<16 (6553600) gives high 100, so the finish branch
                // runs.
                int nProg = control.GetTaskProgress(_TaskID);
                if (  (nProg>>16) == 100)
                {
                    //transfer success
                    progressBarImport.Value = 100;

                    // The result and the success flag are read while the task still exists, before
                    // TerminateTask below releases it.
                    control.GetTaskResult(_TaskID);

                    bool bSuccess = control.IsTaskSuccess(_TaskID);
                    // Example: working folder "D:\W\" and job "part" give
                    // "D:\W\Jobs\part\part.cf". It is set even on failure; Start stays disabled
                    // unless that file exists.
                    _LastJobFile = string.Format("{0}Jobs\\{1}\\{1}.cf", Configuration.JobConfig.getInstance().GetWorkingFolder(),_JobName);

                    // The task is terminated on both success and failure, and the status returns
                    // to IDLE.
                    control.TerminateTask(_TaskID);

                    UI.Status.SetStatus(UI.Status.IDLE);

                    if (bSuccess && File.Exists(_LastJobFile))
                    {
                        // The snapshot sits next to the .cf file. The old image is disposed first.
                        // Reading all bytes into a MemoryStream keeps the file itself unlocked,
                        // and the stream stays open, as Image.FromStream needs for the image's
                        // lifetime.
                        string strFileName = string.Format("{0}Jobs\\{1}\\{1}.snapshot", Configuration.JobConfig.getInstance().GetWorkingFolder(), _JobName);
                        if (pictureBox.Image != null)
                            pictureBox.Image.Dispose();
                        pictureBox.Image = Image.FromStream(new MemoryStream(File.ReadAllBytes(strFileName)));

                        // Both branches end with _TaskID at -1. On failure the preview keeps
                        // whatever image it had before.
                        _TaskID = -1;
                    }
                    else
                    {
                        _TaskID = -1;
                    }
                }
                else
                {
                    progressBarImport.Value = (nProg&0x0000FFFF);
                }

            }
            // Refreshing on every tick makes the buttons follow connector state even when no
            // status event arrives.
            UpdateButtons();

        }



        #endregion

        #region Form_Event
        /// <summary>
        /// Online button - mouse down
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonOnline_MouseDown(object sender, MouseEventArgs e)
        {
            // Each machine button acts like a held key: its code is sent on press, and KEY_NONE on
            // release, by mouse or keyboard. Holding a keyboard key repeats KeyDown, so the same
            // code can be sent several times before KeyUp.
            toEngraver.toEngraver.getConnector().SendVKey(KEY_ONLINE);
        }

        /// <summary>
        /// Online button - mouse down release
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonOnline_MouseUp(object sender, MouseEventArgs e)
        {
            toEngraver.toEngraver.getConnector().SendVKey(KEY_NONE);
        }

        /// <summary>
        /// Online button - key down
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonOnline_KeyDown(object sender, KeyEventArgs e)
        {
            toEngraver.toEngraver.getConnector().SendVKey(KEY_ONLINE);
        }

        /// <summary>
        /// Online button - key release
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonOnline_KeyUp(object sender, KeyEventArgs e)
        {
            toEngraver.toEngraver.getConnector().SendVKey(KEY_NONE);
        }

        /// <summary>
        /// The jog and home handlers below follow the same pairing. The mouse and key press
        /// handlers of one button send the same code, and every release sends KEY_NONE.
        /// </summary>
        private void buttonZfw_MouseDown(object sender, MouseEventArgs e)
        {
            toEngraver.toEngraver.getConnector().SendVKey(KEY_Z_FW);
        }

        private void buttonZfw_KeyDown(object sender, KeyEventArgs e)
        {
            toEngraver.toEngraver.getConnector().SendVKey(KEY_Z_FW);
        }

        private void buttonZfw_KeyUp(object sender, KeyEventArgs e)
        {
            toEngraver.toEngraver.getConnector().SendVKey(KEY_NONE);
        }

        private void buttonZfw_MouseUp(object sender, MouseEventArgs e)
        {
            toEngraver.toEngraver.getConnector().SendVKey(KEY_NONE);
        }

        private void buttonHomeZ_MouseDown(object sender, MouseEventArgs e)
        {
            toEngraver.toEngraver.getConnector().SendVKey(KEY_Z_HOME);
        }

        private void buttonHomeZ_KeyDown(object sender, KeyEventArgs e)
        {
            toEngraver.toEngraver.getConnector().SendVKey(KEY_Z_HOME);
        }

        private void buttonHomeZ_KeyUp(object sender, KeyEventArgs e)
        {
            toEngraver.toEngraver.getConnector().SendVKey(KEY_NONE);
        }

        private void buttonHomeZ_MouseUp(object sender, MouseEventArgs e)
        {
            toEngraver.toEngraver.getConnector().SendVKey(KEY_NONE);
        }

        private void buttonZbw_MouseDown(object sender, MouseEventArgs e)
        {
            toEngraver.toEngraver.getConnector().SendVKey(KEY_Z_BW);
        }

        private void buttonZbw_KeyDown(object sender, KeyEventArgs e)
        {
            toEngraver.toEngraver.getConnector().SendVKey(KEY_Z_BW);
        }

        private void buttonZbw_KeyUp(object sender, KeyEventArgs e)
        {
            toEngraver.toEngraver.getConnector().SendVKey(KEY_NONE);
        }

        private void buttonZbw_MouseUp(object sender, MouseEventArgs e)
        {
            toEngraver.toEngraver.getConnector().SendVKey(KEY_NONE);
        }

        private void buttonXbw_MouseDown(object sender, MouseEventArgs e)
        {
            toEngraver.toEngraver.getConnector().SendVKey(KEY_X_BW);
        }

        private void buttonXbw_KeyDown(object sender, KeyEventArgs e)
        {
            toEngraver.toEngraver.getConnector().SendVKey(KEY_X_BW);
        }

        private void buttonXbw_MouseUp(object sender, MouseEventArgs e)
        {
            toEngraver.toEngraver.getConnector().SendVKey(KEY_NONE);
        }

        private void buttonXbw_KeyUp(object sender, KeyEventArgs e)
        {
            toEngraver.toEngraver.getConnector().SendVKey(KEY_NONE);
        }


        private void buttonXfw_MouseDown(object sender, MouseEventArgs e)
        {
            toEngraver.toEngraver.getConnector().SendVKey(KEY_X_FW);
        }

        private void buttonXfw_KeyDown(object sender, KeyEventArgs e)
        {
            toEngraver.toEngraver.getConnector().SendVKey(KEY_X_FW);
        }

        private void buttonXfw_KeyUp(object sender, KeyEventArgs e)
        {
            toEngraver.toEngraver.getConnector().SendVKey(KEY_NONE);
        }

        private void buttonXfw_MouseUp(object sender, MouseEventArgs e)
        {
            toEngraver.toEngraver.getConnector().SendVKey(KEY_NONE);
        }

        private void buttonHomeXY_KeyDown(object sender, KeyEventArgs e)
        {
            toEngraver.toEngraver.getConnector().SendVKey(KEY_XY_HOME);
        }

        private void buttonHomeXY_MouseDown(object sender, MouseEventArgs e)
        {
            toEngraver.toEngraver.getConnector().SendVKey(KEY_XY_HOME);
        }

        private void buttonHomeXY_KeyUp(object sender, KeyEventArgs e)
        {
            toEngraver.toEngraver.getConnector().SendVKey(KEY_NONE);

        }

        private void buttonHomeXY_MouseUp(object sender, MouseEventArgs e)
        {
            toEngraver.toEngraver.getConnector().SendVKey(KEY_NONE);
        }

        private void buttonYbw_KeyDown(object sender, KeyEventArgs e)
        {
            toEngraver.toEngraver.getConnector().SendVKey(KEY_Y_BW);
        }

        private void buttonYbw_MouseDown(object sender, MouseEventArgs e)
        {
            toEngraver.toEngraver.getConnector().SendVKey(KEY_Y_BW);
        }

        private void buttonYbw_KeyUp(object sender, KeyEventArgs e)
        {
            toEngraver.toEngraver.getConnector().SendVKey(KEY_NONE);
        }

        private void buttonYbw_MouseUp(object sender, MouseEventArgs e)
        {
            toEngraver.toEngraver.getConnector().SendVKey(KEY_NONE);
        }

        private void buttonYfw_MouseDown(object sender, MouseEventArgs e)
        {
            toEngraver.toEngraver.getConnector().SendVKey(KEY_Y_FW);
        }

        private void buttonYfw_KeyDown(object sender, KeyEventArgs e)
        {
            toEngraver.toEngraver.getConnector().SendVKey(KEY_Y_FW);
        }

        private void buttonYfw_KeyUp(object sender, KeyEventArgs e)
        {
            toEngraver.toEngraver.getConnector().SendVKey(KEY_NONE);
        }

        private void buttonYfw_MouseUp(object sender, MouseEventArgs e)
        {
            toEngraver.toEngraver.getConnector().SendVKey(KEY_NONE);
        }

        /// <summary>
        /// Works like buttonBrowse_Click, but also calls UpdateButtons at once so Start and Check
        /// Data react to the new path. The filter alternates description and pattern; "*.u*"
        /// matches any extension that starts with u.
        /// </summary>
        private void labelGCode_Click(object sender, EventArgs e)
        {
            //Get
            OpenFileDialog openFileDialog = new OpenFileDialog();

            string s;
            s = "All Known Files |*.cut;*.nc;*.plt;*.svg;*.txt;*.dxf;*.u*;*.anc";
            s += "|CAXA Cut (*.cut)|*.cut";
            s += "|G Code (*.nc)|*.nc";
            s += "|HPGL File (*.plt)|*.plt";
            s += "|CADM File (*.svg)|*.svg";
            s += "|Text File (*.txt)|*.txt";
            s += "|Autocad (*.dxf)|*.dxf";
            s += "|Type3 (*.u*)|*.u*";
            s += "|Alphacam Files (*.anc)|*.anc";
            s += "|All Files (*.*)|*.*";

            openFileDialog.Filter = s;

            openFileDialog.Title = Resources.ResManager.GetString("titleSelectFile", UI.Curture.getInstance().GetCurture());

            // ShowDialog is modal. Only OK changes the path; Cancel leaves the old one in place.
            DialogResult r = openFileDialog.ShowDialog();

            if ( r == DialogResult.OK)
            {
                textBoxPathFile.Text = openFileDialog.FileName;

                UpdateButtons();
            }
            // The dialog is disposed on both outcomes, after its FileName has been read.
            openFileDialog.Dispose();
        }

        /// <summary>
        /// The settings are saved before anything else, so they are kept even when no task starts.
        /// With no running task it starts one; with a positive _TaskID it terminates that task
        /// instead.
        /// </summary>
        private void ImportPath()
        {
            // Operation_Load restores this value when no path comes from the command line.
            Configuration.JobConfig.getInstance().SetParam("Files", "LastGCodePath", textBoxPathFile.Text);

            if (checkBoxLaser.Checked)
            {
                // Flags are stored as "1" or "0", because Operation_Load reads them back with
                // Convert.ToInt32(...) > 0.
                Configuration.JobConfig.getInstance().SetParam("Laser", "Active", "1");
            }
            else
            {
                Configuration.JobConfig.getInstance().SetParam("Laser", "Active", "0");
            }

            if (checkBoxIgnorePower.Checked)
            {
                Configuration.JobConfig.getInstance().SetParam("Laser", "IgnorePowerInPath", "1");
            }
            else
            {
                Configuration.JobConfig.getInstance().SetParam("Laser", "IgnorePowerInPath", "0");
            }

            if (checkBox2D.Checked)
            {
                Configuration.JobConfig.getInstance().SetParam("Laser", "Path2D", "1");
            }
            else
            {
                Configuration.JobConfig.getInstance().SetParam("Laser", "Path2D", "0");
            }


            // The speed texts are stored exactly as typed, with no conversion to numbers.
            Configuration.JobConfig.getInstance().SetParam("Velocity", "Travel", textBoxTravel.Text);
            Configuration.JobConfig.getInstance().SetParam("Velocity", "Plunge", textBoxPlunge.Text);
            Configuration.JobConfig.getInstance().SetParam("Velocity", "Feed", textBoxFeed.Text);
            Configuration.JobConfig.getInstance().SetParam("Velocity", "Start", textBoxStart.Text);
            Configuration.JobConfig.getInstance().SetParam("Velocity", "Spindle", textBoxSpindle.Text);
            Configuration.JobConfig.getInstance().SetParam("Velocity", "NormalAcc", textBoxNormalAcc.Text);

            Configuration.JobConfig.getInstance().SetParam("FirstCut", "EntrySpeedLimit", textBoxEntrySlowdown.Text);
            Configuration.JobConfig.getInstance().SetParam("FirstCut", "EntryDistance", textBoxSlowdownDistance.Text);

            // SaveConfig runs once, after every SetParam, so all values are written together.
            Configuration.JobConfig.getInstance().SaveConfig();

           

            CNConnector.CNController control = toEngraver.toEngraver.getConnector();
            if( _TaskID <= 0)
            {
                // Example: "C:/cut/part.v2.nc" has its slashes turned into backslashes, is cut
                // after the last backslash to "part.v2.nc", then before the last dot to "part.v2".
                // This name also names the Jobs subfolder that Timer_Elapsed reads.
                _JobName = textBoxPathFile.Text;
                _JobName = _JobName.Replace("/", "\\");
                int n = _JobName.LastIndexOf("\\");
                if (n >= 0)
                {
                    _JobName = _JobName.Substring(n + 1);
                }
                n = _JobName.LastIndexOf(".");
                if (n >= 0)
                {
                    _JobName = _JobName.Substring(0, n);
                }

                // Without a connection no task starts, _TaskID stays at or below 0, and only the
                // saved settings change.
                if (control.IsConnected())
                {
                    //Param
                    string strParam = "";
                    // The task gets one string of key=value fields joined by ';', with values
                    // inserted as typed, e.g.
                    // "model_name=M;job_name=part;nc_path=C:\cut\part.nc;travel=200;...".
                    strParam += string.Format("model_name={0}", control.GetModelName());
                    strParam += string.Format(";job_name={0}", _JobName);
                    strParam += string.Format(";nc_path={0}", textBoxPathFile.Text);

                    strParam += string.Format(";travel={0}", textBoxTravel.Text);
                    strParam += string.Format(";plunge={0}", textBoxPlunge.Text);
                    strParam += string.Format(";feed={0}", textBoxFeed.Text);
                    strParam += string.Format(";start={0}", textBoxStart.Text);
                    strParam += string.Format(";spindle={0}", textBoxSpindle.Text);
                    strParam += string.Format(";normal_acc={0}", textBoxNormalAcc.Text);

                    // ignore_power and 2d_path are always present, as 1 or 0.
                    if (checkBoxIgnorePower.Checked)
                        strParam += string.Format(";ignore_power=1");
                    else
                        strParam += string.Format(";ignore_power=0");

                    if (checkBox2D.Checked)
                        strParam += string.Format(";2d_path=1");
                    else
                        strParam += string.Format(";2d_path=0");

                    // The entry fields appear only with slow start checked, and entry_first_only
                    // exists only inside this branch.
                    if (checkBoxSlowStart.Checked)
                    {
                        strParam += string.Format(";entry_length={0}",textBoxSlowdownDistance.Text);
                        strParam += string.Format(";entry_speed={0}",textBoxEntrySlowdown.Text);

                        if (checkBoxFirstPlunge.Checked)
                            strParam += string.Format(";entry_first_only=1");
                        else
                            strParam += string.Format(";entry_first_only=0");
                    }

                    if(checkBoxStartTag.Checked)
                    {
                        // start_tag is sent only when its box is checked; otherwise the key is
                        // left out entirely.
                        strParam += string.Format(";start_tag={0}", textBoxStartTag.Text);
                    }
                    //create task
                    _TaskID = control.StartJobTask(this.Handle, control.GetModelName(), strParam, 0);

                    // Only a positive ID counts as a started task. The timer then polls it and
                    // sets the status back to IDLE when it ends.
                    if( _TaskID > 0)
                    {
                        UI.Status.SetStatus(UI.Status.JOB_BUSY);
                    }
                }
            }
            else
            {
                // This stops a running task the same way buttonImport_Click does.
                control.TerminateTask(_TaskID);
                UI.Status.SetStatus(UI.Status.IDLE);
                _TaskID = -1;
            }
        }

        private void checkBoxSlowStart_CheckedChanged(object sender, EventArgs e)
        {
            // Operation_Load also calls this with null arguments. CheckedChanged does not fire for
            // a box that stays at its unchecked default, and the designer leaves these inputs
            // enabled.
            checkBoxFirstPlunge.Enabled = checkBoxSlowStart.Checked;
            textBoxEntrySlowdown.Enabled = checkBoxSlowStart.Checked;
            textBoxSlowdownDistance.Enabled = checkBoxSlowStart.Checked;
        }

        private void checkBoxStartTag_CheckedChanged(object sender, EventArgs e)
        {
            // Called from Operation_Load for the same reason as the slow-start handler above.
            textBoxStartTag.Enabled = checkBoxStartTag.Checked;
        }

        private void splitContainerOper_SizeChanged(object sender, EventArgs e)
        {
            // Shifting left by 1 doubles X, so the left panel is the progress bar plus an equal
            // margin on each side. With the designer values, X=26 and width 253 give 52+253 = 305.
            splitContainerOper.SplitterDistance = (progressBarImport.Location.X << 1) + progressBarImport.Width;
        }

        private void buttonImport_Click(object sender, EventArgs e)
        {
            // The button has two roles: with no running task it imports, otherwise it stops the
            // task.
            if (_TaskID <= 0)
            {
                // A missing path file ends the click with no message and no change.
                if (!File.Exists(textBoxPathFile.Text))
                {
                    return;
                }

                // In laser mode with a group selected, that group is applied to the working
                // folder's config directory. Otherwise LaserParam.bin there is deleted, and any
                // exception from File.Delete is swallowed.
                if (checkBoxLaser.Checked && comboBoxParams.SelectedIndex >= 0)
                {
                    //Laser
                    int nIdx = comboBoxParams.SelectedIndex;
                    string strGroup = comboBoxParams.Items[nIdx].ToString();

                    toEngraver.LaserParameters.getInstance().ApplyParam(strGroup, _pathWorkingFolder + "config\\");
                }
                else
                {
                    try
                    {
                        File.Delete(_pathWorkingFolder + "config\\LaserParam.bin");
                    }
                    catch (Exception)
                    {
                    }
                }
                // ImportPath runs after the laser parameters are written or deleted.
                ImportPath();

            }
            else
            {
                // Stops the task without reading its result; the preview and _LastJobFile stay
                // unchanged.
                CNConnector.CNController control = toEngraver.toEngraver.getConnector();

                control.TerminateTask(_TaskID);
                UI.Status.SetStatus(UI.Status.IDLE);
                _TaskID = -1;
            }

            // Refreshes at once, so the button text flips without waiting for the next timer tick.
            UpdateButtons();
        }

        private void buttonStart_Click(object sender, EventArgs e)
        {
            // Toggles between cancelling a send in progress and sending the last imported job.
            CNConnector.CNController connector = toEngraver.toEngraver.getConnector();

            if( _SendingJob)
            {
                // The flag is cleared here at once, so the next tick no longer polls sending
                // progress.
                connector.CancelSend();
                _SendingJob = false;
            }
            else if( File.Exists(_LastJobFile))
            {
                // _SendingJob is set only when SendFile returns true; otherwise nothing changes.
                // The bar is reset to 0 so the timer's progress starts from empty.
                if (connector.SendFile( _LastJobFile+"|B:",2))
                {
                    _SendingJob = true;
                    progressBarImport.Value = 0;
                }
            }

            UpdateButtons();
        }

        /// <summary>
        /// Same dialog as labelGCode_Click. No UpdateButtons call here, so the buttons catch up on
        /// the next timer tick, within 200 ms.
        /// </summary>
        private void buttonBrowse_Click(object sender, EventArgs e)
        {

            //Get
            OpenFileDialog openFileDialog = new OpenFileDialog();

            string s;
            s = "All Known Files |*.cut;*.nc;*.plt;*.svg;*.txt;*.dxf;*.u*;*.anc";
            s += "|CAXA Cut (*.cut)|*.cut";
            s += "|G Code (*.nc)|*.nc";
            s += "|HPGL File (*.plt)|*.plt";
            s += "|CADM File (*.svg)|*.svg";
            s += "|Text File (*.txt)|*.txt";
            s += "|Autocad (*.dxf)|*.dxf";
            s += "|Type3 (*.u*)|*.u*";
            s += "|Alphacam Files (*.anc)|*.anc";
            s += "|All Files (*.*)|*.*";

            openFileDialog.Filter = s;

            openFileDialog.Title = Resources.ResManager.GetString("titleSelectFile", UI.Curture.getInstance().GetCurture());

            DialogResult r = openFileDialog.ShowDialog();

            if (r == DialogResult.OK)
            {
                textBoxPathFile.Text = openFileDialog.FileName;
            }
            openFileDialog.Dispose();
        }

        /// <summary>
        /// The settings dialog is modal. ReloadParams is called without a path, so the list is
        /// rebuilt from the parameters already held by LaserParameters, without reading the XML
        /// again.
        /// </summary>
        private void buttonEdit_Click(object sender, EventArgs e)
        {
            toEngraver.LaserSettings dlgLaserSettings = new toEngraver.LaserSettings();

            dlgLaserSettings.ShowDialog();

            ReloadParams();
        }

        private void comboBoxParams_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The guard skips the lookup if the event fires while the list is empty. When
            // ReloadParams sets SelectedIndex, this handler runs too, so loading marks the default
            // group and applies it again.
            if (comboBoxParams.Items.Count > 0)
            {
                string strGroup = comboBoxParams.Items[comboBoxParams.SelectedIndex].ToString();

                toEngraver.LaserParameters.getInstance().SetDefault(strGroup);

                toEngraver.LaserParameters.getInstance().ApplyParam(strGroup,_pathWorkingFolder+"config\\");
            }
        }

        private void checkBoxLaser_CheckedChanged(object sender, EventArgs e)
        {
            // Laser mode only hides the milling inputs; Travel, Start and NormalAcc stay visible.
            // ImportPath still sends the hidden values.
            labelFeed.Visible = !checkBoxLaser.Checked;
            textBoxFeed.Visible = !checkBoxLaser.Checked;
            labelSpindle.Visible = !checkBoxLaser.Checked;
            textBoxSpindle.Visible = !checkBoxLaser.Checked;

            labelPlunge.Visible = !checkBoxLaser.Checked;
            textBoxPlunge.Visible = !checkBoxLaser.Checked;
            checkBoxSlowStart.Visible = !checkBoxLaser.Checked;
            textBoxSlowdownDistance.Visible = !checkBoxLaser.Checked;
            checkBoxFirstPlunge.Visible = !checkBoxLaser.Checked;
            textBoxEntrySlowdown.Visible = !checkBoxLaser.Checked;
            labelLimitSpeed.Visible = !checkBoxLaser.Checked;
            checkBoxStartTag.Visible = !checkBoxLaser.Checked;
            textBoxStartTag.Visible = !checkBoxLaser.Checked;
            textBoxCurTag.Visible = !checkBoxLaser.Checked;
        }

        /// <summary>
        /// Opens the text file next to the last job through the shell, with the program registered
        /// for .txt. Example: "...\part\part.cf" becomes "...\part\part.txt".
        /// </summary>
        private void buttonCheckData_Click(object sender, EventArgs e)
        {
            if (File.Exists(_LastJobFile))
            {

                string strPath = _LastJobFile.Replace(".cf",".txt");

                Process process = new Process();
                ProcessStartInfo processInfo = new ProcessStartInfo(strPath);
                processInfo.UseShellExecute = true;
                process.StartInfo = processInfo;

                process.Start();
            }
        }
        #endregion

        #region Load Method
        /// <summary>
        /// Form load event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// 
        public static string _CodeBase = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// Set in Operation_Load and used for the config folder and LaserDefault.xml. It is empty
        /// until the control loads.
        /// </summary>
        private string _pathWorkingFolder = "";
        private void Operation_Load(object sender, EventArgs e)
        {
            //Drag and Drop file
            string strDataPath = "";
            // Element 0 of GetCommandLineArgs is the program itself, so Length 2 means exactly one
            // argument, which is taken as the path file. Otherwise arguments 1 to 4 fill the _v12
            // fields, and only the fourth becomes the path. Example: "exe t zh_CN f C:\a.nc" gives
            // culture "zh-cn" and path "C:\a.nc".
            string[] args = Environment.GetCommandLineArgs();

            if (args.Length == 2)
            {
                strDataPath = args[1].Trim();
            }
            else
            {
                if (args.Length > 1)
                {
                    // These three are trimmed and lowercased; _v12DataPath below is kept exactly
                    // as given.
                    _v12Type = args[1].Trim().ToLower();
                }

                if (args.Length > 2)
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
                // Example: "zh_cn" becomes "zh-cn".
                _v12Culture = _v12Culture.Replace("_", "-");

                strDataPath = _v12DataPath;
            }

            // This is the root of the common application data folder, e.g. "C:\" for
            // "C:\ProgramData" ("/" under Mono), so the working folder lands under ProgramData there.
            _pathWorkingFolder = Path.GetPathRoot(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData));
            _pathWorkingFolder += @"ProgramData\ArtCut\";

            //Timer
            _Timer.Interval = 200;
            // The handler is attached before the timer is enabled, so every tick reaches
            // Timer_Elapsed.
            _Timer.Tick += new EventHandler(Timer_Elapsed);
            _Timer.Enabled = true;

            // A maximum of 100 matches the progress values used in Timer_Elapsed and the 100 it
            // sets on completion.
            progressBarImport.Maximum = 100;
            progressBarImport.Value = 0;

            // A path from the command line wins over the saved LastGCodePath.
            if (string.IsNullOrEmpty(strDataPath))
            {
                textBoxPathFile.Text = Configuration.JobConfig.getInstance().GetParam("Files", "LastGCodePath", "");
            }
            else
            {
                textBoxPathFile.Text = strDataPath;
            }

            string strLaserActive = Configuration.JobConfig.getInstance().GetParam("Laser", "Active", "0");
            // "1" checks the box and "0" leaves it clear. Turning it on raises
            // checkBoxLaser_CheckedChanged, which hides the milling inputs.
            checkBoxLaser.Checked = ( Convert.ToInt32(strLaserActive) > 0 );

            string strIgnorePower = Configuration.JobConfig.getInstance().GetParam("Laser", "IgnorePowerInPath", "0");
            checkBoxIgnorePower.Checked = (Convert.ToInt32(strIgnorePower) > 0);
            
            string str2D = "0";
            // The Path2D default only matters when no value is saved: it is 1 in laser mode and 0
            // otherwise.
            if (checkBoxLaser.Checked)
            {
                str2D = Configuration.JobConfig.getInstance().GetParam("Laser", "Path2D", "1");
            }
            else
            {
                str2D = Configuration.JobConfig.getInstance().GetParam("Laser", "Path2D", "0");
            }
            checkBox2D.Checked = (Convert.ToInt32(str2D) > 0);

            // The defaults apply only when a key is missing from JobConfig; saved values are shown
            // as stored.
            textBoxTravel.Text = Configuration.JobConfig.getInstance().GetParam("Velocity", "Travel", "200");
            textBoxPlunge.Text = Configuration.JobConfig.getInstance().GetParam("Velocity", "Plunge", "10");
            textBoxFeed.Text = Configuration.JobConfig.getInstance().GetParam("Velocity", "Feed", "200");
            textBoxStart.Text = Configuration.JobConfig.getInstance().GetParam("Velocity", "Start", "5");
            textBoxSpindle.Text = Configuration.JobConfig.getInstance().GetParam("Velocity", "Spindle", "15000");
            textBoxNormalAcc.Text = Configuration.JobConfig.getInstance().GetParam("Velocity", "NormalAcc", "2000");

            textBoxEntrySlowdown.Text = Configuration.JobConfig.getInstance().GetParam("FirstCut", "EntrySpeedLimit", "80");
            textBoxSlowdownDistance.Text = Configuration.JobConfig.getInstance().GetParam("FirstCut", "EntryDistance", "0");

            // The start tag is not saved, so it is reset to 0 on every load.
            textBoxStartTag.Text = "0";

            // This needs _pathWorkingFolder, which is set above. Loading the XML also fills the
            // combo box and selects the default group.
            ReloadParams(_pathWorkingFolder + "LaserDefault.xml");

            // Zoom scales the snapshot to fit while keeping its aspect ratio.
            pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox.Dock = DockStyle.Fill;

            // Syncs the enabled state of the dependent inputs with the boxes, whose CheckedChanged
            // did not fire during load.
            checkBoxSlowStart_CheckedChanged(null, null);
            checkBoxStartTag_CheckedChanged(null, null);
        }

        /// <summary>
        /// An empty xmlPath reuses the parameters already loaded. The default group is selected
        /// when found; if not, nothing is selected, and buttonImport_Click then takes the branch
        /// that deletes LaserParam.bin.
        /// </summary>
        public void ReloadParams( string xmlPath = "")
        {
            // The list is cleared first so repeated calls do not duplicate entries.
            comboBoxParams.Items.Clear();
            if (!string.IsNullOrEmpty(xmlPath))
            {
                toEngraver.LaserParameters.getInstance().Load(xmlPath);
            }

            string strDefault = toEngraver.LaserParameters.getInstance().GetDefaultGroupName();

            List<string> grouplist = toEngraver.LaserParameters.getInstance().GetGroupNameList();
            foreach (string str in grouplist)
            {
                comboBoxParams.Items.Add(str);
            }
            // FindString returns the first item that starts with the text, ignoring case, or -1 if
            // none does. Example: default "Wood" matches "Wood 3mm" if that item comes first.
            int nDefIdx = comboBoxParams.FindString(strDefault);
            if (nDefIdx >= 0)
            {
                comboBoxParams.SelectedIndex = nDefIdx;
            }
        }
        #endregion

        #region Private Member
        /// <summary>
        /// The keys are cast to uint for SendVKey. KEY_NONE is sent on every release to end the
        /// held key.
        /// </summary>
        private const uint KEY_NONE = (uint)CNConnector.VKey.VKEY_ML_KBUP;
        private const uint KEY_ONLINE = (uint)CNConnector.VKey.VKEY_ML_ONLINEKEY;
        private const uint KEY_XY_HOME = (uint)CNConnector.VKey.VKEY_ML_XYOKEY;
        private const uint KEY_Z_HOME = (uint)CNConnector.VKey.VKEY_ML_ZOKEY;
        private const uint KEY_X_FW = (uint)CNConnector.VKey.VKEY_ML_XINCKEY;
        private const uint KEY_X_BW = (uint)CNConnector.VKey.VKEY_ML_XDECKEY;
        private const uint KEY_Y_FW = (uint)CNConnector.VKey.VKEY_ML_YINCKEY;
        private const uint KEY_Y_BW = (uint)CNConnector.VKey.VKEY_ML_YDECKEY;
        private const uint KEY_Z_FW = (uint)CNConnector.VKey.VKEY_ML_ZUPKEY;
        private const uint KEY_Z_BW = (uint)CNConnector.VKey.VKEY_ML_ZDOWNKEY;

        /// <summary>
        /// This is the WinForms timer, so its Tick runs on the UI thread; Operation_Load sets its
        /// interval and starts it.
        /// </summary>
        private Timer _Timer = new Timer();
        /// <summary>
        /// Filled from command-line arguments 1 to 4 in Operation_Load when the argument count is
        /// not exactly one.
        /// </summary>
        private string _v12Type = "";
        private string _v12Culture = "";
        private string _v12Format = "";
        private string _v12DataPath = "";

        /// <summary>
        /// -1 means no task. A positive value is the ID from StartJobTask while an import runs, and
        /// it returns to -1 when the task finishes or is stopped.
        /// </summary>
        private int _TaskID = -1;
        /// <summary>
        /// True from a successful SendFile until IsSendingDone reports completion or the user
        /// cancels.
        /// </summary>
        private bool _SendingJob = false;

        /// <summary>
        /// The path file's name without folder or extension; it names the Jobs subfolder that holds
        /// the .cf and snapshot files.
        /// </summary>
        private string _JobName = "";
        /// <summary>
        /// Empty until the first import task finishes. It then points to the .cf file, whose
        /// existence gates Start and Check Data.
        /// </summary>
        private string _LastJobFile = "";
        #endregion
    }
}
