using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Lib = CncLib.CncLib;

namespace CNConnector
{
    /// <summary>
    /// One connection to an engraver through the machine-control library. The static members
    /// reach the library itself: start, log windows, the machine list and shutdown.
    /// </summary>
    public class CNController
    {
        /// <summary>
        /// The machines last listed, by the name shown for each.
        /// </summary>
        static Dictionary<string, long> _devices = new Dictionary<string, long>();

        /// <summary>
        /// The library's handle of this connection; 0 when none was opened.
        /// </summary>
        int _handle = 0;

        static public void CNC_Init(string workingFolder)
        {
            Lib.Init(workingFolder);
        }

        static public void CNC_AddLogWnd(IntPtr hwnd)
        {
            Lib.AddLogWnd(hwnd);
        }

        static public string CNC_ReadLog()
        {
            return Lib.ReadLog();
        }

        static public void CNC_Exit()
        {
            Lib.Exit();
        }

        /// <summary>
        /// Fills the combo with the names of the machines the library finds. It is refilled only
        /// when that list changes, keeps the user's choice, and selects the first machine when
        /// none is chosen.
        /// </summary>
        static public void UpdateCncList(ComboBox comboBox)
        {
            Dictionary<string, long> devices = new Dictionary<string, long>();
            foreach (KeyValuePair<long, string> device in Lib.ListDevices())
            {
                devices[device.Value] = device.Key;
            }

            bool bChanged = devices.Count != comboBox.Items.Count;
            for (int i = 0; !bChanged && i < comboBox.Items.Count; i++)
            {
                bChanged = !devices.ContainsKey(comboBox.Items[i].ToString());
            }

            if (bChanged)
            {
                string sSelected = comboBox.Text;
                comboBox.Items.Clear();
                foreach (string sName in devices.Keys)
                {
                    comboBox.Items.Add(sName);
                }
                comboBox.SelectedIndex = comboBox.Items.IndexOf(sSelected);
            }
            _devices = devices;

            if (comboBox.SelectedIndex < 0 && comboBox.Items.Count > 0)
            {
                comboBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// The id of the machine listed under that name; 0 for an empty or unknown name.
        /// </summary>
        static public long GetDeviceID(string name)
        {
            long id;
            return _devices.TryGetValue(name ?? "", out id) ? id : 0;
        }

        /// <summary>
        /// Opens the connection; the library posts WM_CN_EVENT to hwnd. Above 0 on success.
        /// </summary>
        public int Connect(long deviceId, IntPtr hwnd)
        {
            _handle = Lib.Connect(deviceId, hwnd);
            return _handle;
        }

        public void Disconnect()
        {
            Lib.Disconnect(_handle);
            _handle = 0;
        }

        public bool IsConnected()
        {
            return Lib.IsConnected(_handle);
        }

        bool HasStatus(CheckBits bit)
        {
            return (Lib.GetStatus(_handle) & (ulong)bit) != 0;
        }

        public bool IsUpgradeMode()
        {
            return IsConnected() && HasStatus(CheckBits.STATUS_BIT_UPGRADE_MODE);
        }

        public bool IsReady2Work()
        {
            return IsConnected() && HasStatus(CheckBits.STATUS_BIT_LIMIT_OK);
        }

        /// <summary>
        /// Manual move mode is the offline state in which the jog keys work.
        /// </summary>
        public bool IsOnline()
        {
            return IsConnected() && !HasStatus(CheckBits.STATUS_BIT_MOVE_MODE);
        }

        public bool IsLogEnabled()
        {
            return Lib.IsLogEnabled(_handle);
        }

        public void EnableLog(bool enable)
        {
            Lib.EnableLog(_handle, enable);
        }

        public void SendVKey(uint key)
        {
            Lib.SendKey(_handle, key);
        }

        public bool SendFile(string fileAndTarget, uint mode)
        {
            return Lib.SendFile(_handle, fileAndTarget, mode);
        }

        public int GetSendingProgress()
        {
            return Lib.GetSendProgress(_handle);
        }

        public bool IsSendingDone()
        {
            return Lib.IsSendDone(_handle);
        }

        public void CancelSend()
        {
            Lib.CancelSend(_handle);
        }

        public string GetModelName()
        {
            return Lib.GetModelName(_handle);
        }

        public int GetCycleStatus(long cycleId)
        {
            return Lib.GetCycleStatus(_handle, cycleId);
        }

        public int StartJobTask(IntPtr hwnd, string model, string param, int flags)
        {
            return Lib.StartTask(hwnd, model, param, flags);
        }

        public int GetTaskProgress(int taskId)
        {
            return Lib.GetTaskProgress(taskId);
        }

        public int GetTaskResult(int taskId)
        {
            return Lib.GetTaskResult(taskId);
        }

        public bool IsTaskSuccess(int taskId)
        {
            return Lib.GetTaskResult(taskId) == 0;
        }

        public void TerminateTask(int taskId)
        {
            Lib.TerminateTask(taskId);
        }

        public int ConvertXls2Cfg(string xlsPath, string cfgPath)
        {
            return Lib.ConvertXls2Cfg(xlsPath, cfgPath);
        }
    }
}
