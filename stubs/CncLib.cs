// STAND-IN: the machine-control library and the engravers it drives cannot be had here.
// This plain replacement keeps two simulated engravers in memory so that CNConnector's
// CNController, and through it toEngraver, can run. Only CNController calls it.
// Window messages are delivered on the window's UI thread, as a posted message would be.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace CncLib
{
    public static class CncLib
    {
        /// <summary>
        /// The message posted to the registered windows; wParam is the event code.
        /// </summary>
        public const int WM_CN_EVENT = 0x8000 + 1000;
        const int MSG_STATUS = 2;
        const int MSG_LOG = 6;

        const ulong BIT_UPGRADE_MODE = 0x8;
        const ulong BIT_MOVE_MODE = 0x4000;
        const ulong BIT_LIMIT_OK = 0x10000;
        const uint KEY_ONLINE = 70;
        const uint KEY_RELEASE = 0x8000;

        const string MODEL = "EG-6090";

        class Device
        {
            public long Id;
            public string Name;
            public ulong Status;
            public int Handle;
            public bool Connected;
            public bool Log;
            public IntPtr Wnd;
            public Transfer Send;
        }

        class Transfer
        {
            public DateTime Start;
            public int DurationMs;
            public bool Done;
        }

        class JobTask
        {
            public int Progress;
            public bool Finished;
            public bool Success;
            public bool Terminated;
        }

        static readonly object _lock = new object();
        static string _workingFolder = "";
        static List<IntPtr> _logWnds = new List<IntPtr>();
        static Queue<string> _log = new Queue<string>();
        static Dictionary<int, JobTask> _tasks = new Dictionary<int, JobTask>();
        static int _lastHandle = 0;
        static int _lastTask = 0;
        static Device[] _devices = NewDevices();

        static Device[] NewDevices()
        {
            // One engraver ready to work (offline, in manual move mode), one waiting in upgrade mode.
            return new Device[]
            {
                new Device() { Id = 0x10001, Name = "Engraver 1 (USB)", Status = BIT_LIMIT_OK | BIT_MOVE_MODE },
                new Device() { Id = 0x10002, Name = "Engraver 2 (USB)", Status = BIT_UPGRADE_MODE },
            };
        }

        public static void Init(string workingFolder)
        {
            _workingFolder = workingFolder;
        }

        public static void Exit()
        {
            lock (_lock)
            {
                _logWnds.Clear();
                _log.Clear();
                _tasks.Clear();
                _devices = NewDevices();
            }
        }

        public static void AddLogWnd(IntPtr hwnd)
        {
            lock (_lock)
            {
                _logWnds.Add(hwnd);
            }
        }

        /// <summary>
        /// The oldest device log line not read yet; null when none is left.
        /// </summary>
        public static string ReadLog()
        {
            lock (_lock)
            {
                return _log.Count > 0 ? _log.Dequeue() : null;
            }
        }

        public static KeyValuePair<long, string>[] ListDevices()
        {
            lock (_lock)
            {
                return Array.ConvertAll(_devices, d => new KeyValuePair<long, string>(d.Id, d.Name));
            }
        }

        /// <summary>
        /// Opens a connection; it is established after a short handshake, then CNCMSG_STATUS is
        /// posted to hwnd. Returns the connection handle, or 0 for an unknown device.
        /// </summary>
        public static int Connect(long deviceId, IntPtr hwnd)
        {
            Device d;
            lock (_lock)
            {
                d = Array.Find(_devices, x => x.Id == deviceId);
                if (d == null)
                {
                    return 0;
                }
                d.Handle = ++_lastHandle;
                d.Connected = false;
                d.Wnd = hwnd;
            }
            int handle = d.Handle;
            After(300, () =>
            {
                lock (_lock)
                {
                    if (d.Handle != handle)
                    {
                        return;
                    }
                    d.Connected = true;
                }
                Post(d.Wnd, MSG_STATUS);
            });
            return handle;
        }

        public static void Disconnect(int handle)
        {
            lock (_lock)
            {
                Device d = Find(handle);
                if (d != null)
                {
                    d.Handle = 0;
                    d.Connected = false;
                    d.Log = false;
                    d.Send = null;
                }
            }
        }

        public static bool IsConnected(int handle)
        {
            lock (_lock)
            {
                Device d = Find(handle);
                return d != null && d.Connected;
            }
        }

        /// <summary>
        /// The status word of a connected engraver, 0 otherwise.
        /// </summary>
        public static ulong GetStatus(int handle)
        {
            lock (_lock)
            {
                Device d = Connected(handle);
                return d != null ? d.Status : 0;
            }
        }

        public static string GetModelName(int handle)
        {
            return IsConnected(handle) ? MODEL : "";
        }

        public static void SendKey(int handle, uint key)
        {
            Device d;
            lock (_lock)
            {
                d = Connected(handle);
                if (d == null || key == KEY_RELEASE)
                {
                    return;
                }
                if (key == KEY_ONLINE)
                {
                    d.Status ^= BIT_MOVE_MODE;
                }
            }
            AddLog(d, string.Format("key 0x{0:X2} pressed", key));
            if (key == KEY_ONLINE)
            {
                Post(d.Wnd, MSG_STATUS);
            }
        }

        public static void EnableLog(int handle, bool enable)
        {
            Device d;
            lock (_lock)
            {
                d = Connected(handle);
                if (d == null)
                {
                    return;
                }
                d.Log = enable;
            }
            AddLog(d, "device log on");
        }

        public static bool IsLogEnabled(int handle)
        {
            lock (_lock)
            {
                Device d = Connected(handle);
                return d != null && d.Log;
            }
        }

        /// <summary>
        /// Starts sending "path|B:" (a job), "path|F:0x..." (a flash image at that address) or
        /// "path|C:" (a device config). Refused when not connected, while a transfer runs, or when
        /// the file is missing.
        /// </summary>
        public static bool SendFile(int handle, string spec, uint mode)
        {
            int bar = spec.LastIndexOf('|');
            if (bar < 0)
            {
                return false;
            }
            string path = spec.Substring(0, bar);
            string target = spec.Substring(bar + 1);
            if (!File.Exists(path))
            {
                return false;
            }
            long size = new FileInfo(path).Length;

            Device d;
            Transfer t = new Transfer() { Start = DateTime.Now, DurationMs = 1000 + (int)Math.Min(size / 64, 60000) };
            lock (_lock)
            {
                d = Connected(handle);
                if (d == null || (d.Send != null && !d.Send.Done))
                {
                    return false;
                }
                d.Send = t;
            }
            After(t.DurationMs, () =>
            {
                lock (_lock)
                {
                    if (d.Send != t)
                    {
                        return;
                    }
                    t.Done = true;
                }
                AddLog(d, string.Format("received {0} ({1} bytes) to {2}", Path.GetFileName(path.Replace('\\', '/')), size, target));
            });
            return true;
        }

        /// <summary>
        /// 0 to 100: the share of the current transfer's time that has passed.
        /// </summary>
        public static int GetSendProgress(int handle)
        {
            lock (_lock)
            {
                Device d = Connected(handle);
                if (d == null || d.Send == null)
                {
                    return 0;
                }
                if (d.Send.Done)
                {
                    return 100;
                }
                double ms = (DateTime.Now - d.Send.Start).TotalMilliseconds;
                return (int)Math.Min(99, ms * 100 / d.Send.DurationMs);
            }
        }

        public static bool IsSendDone(int handle)
        {
            lock (_lock)
            {
                Device d = Connected(handle);
                return d == null || d.Send == null || d.Send.Done;
            }
        }

        public static void CancelSend(int handle)
        {
            lock (_lock)
            {
                Device d = Connected(handle);
                if (d != null)
                {
                    d.Send = null;
                }
            }
        }

        /// <summary>
        /// The stand-in runs no machining cycles, so every cycle reads as ended (2).
        /// </summary>
        public static int GetCycleStatus(int handle, long cycleId)
        {
            return 2;
        }

        /// <summary>
        /// Starts turning a path file into a job. param holds ';'-separated key=value pairs
        /// (job_name, nc_path, ...). The job is written to Jobs\job_name\ in the working folder.
        /// </summary>
        public static int StartTask(IntPtr hwnd, string model, string param, int flags)
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            foreach (string pair in param.Split(';'))
            {
                int eq = pair.IndexOf('=');
                if (eq > 0)
                {
                    values[pair.Substring(0, eq).Trim()] = pair.Substring(eq + 1);
                }
            }

            JobTask task = new JobTask();
            int id;
            lock (_lock)
            {
                id = ++_lastTask;
                _tasks[id] = task;
            }
            new Thread(() => RunTask(task, model, values)) { IsBackground = true }.Start();
            return id;
        }

        /// <summary>
        /// High 16 bits 100 once finished, low 16 bits the percentage until then.
        /// </summary>
        public static int GetTaskProgress(int taskId)
        {
            JobTask t = FindTask(taskId);
            if (t == null)
            {
                return 0;
            }
            return t.Finished ? (100 << 16) | 100 : t.Progress;
        }

        /// <summary>
        /// 0 for a job written, -1 for a failed task, 1 while it runs.
        /// </summary>
        public static int GetTaskResult(int taskId)
        {
            JobTask t = FindTask(taskId);
            if (t == null || (t.Finished && !t.Success))
            {
                return -1;
            }
            return t.Finished ? 0 : 1;
        }

        public static void TerminateTask(int taskId)
        {
            lock (_lock)
            {
                JobTask t;
                if (_tasks.TryGetValue(taskId, out t))
                {
                    t.Terminated = true;
                    _tasks.Remove(taskId);
                }
            }
        }

        /// <summary>
        /// Writes the device config made from the spreadsheet: a short header, then its bytes.
        /// Returns the bytes written, 0 when the source cannot be read.
        /// </summary>
        public static int ConvertXls2Cfg(string xlsPath, string cfgPath)
        {
            try
            {
                byte[] data = File.ReadAllBytes(xlsPath);
                using (BinaryWriter w = new BinaryWriter(File.Create(cfgPath)))
                {
                    w.Write(Encoding.ASCII.GetBytes("CFG1"));
                    w.Write(data.Length);
                    w.Write(data);
                }
                return data.Length + 8;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        static void RunTask(JobTask task, string model, Dictionary<string, string> values)
        {
            // The conversion takes a second or two; progress moves meanwhile.
            for (int i = 1; i <= 15 && !task.Terminated; i++)
            {
                Thread.Sleep(100);
                task.Progress = i * 99 / 15;
            }
            if (task.Terminated)
            {
                return;
            }

            string job, source;
            values.TryGetValue("job_name", out job);
            values.TryGetValue("nc_path", out source);
            try
            {
                string[] lines = File.ReadAllLines(source);
                if (lines.Length > 0 && !string.IsNullOrEmpty(job))
                {
                    WriteJob(job, model, source, lines, values);
                    task.Success = true;
                }
            }
            catch (Exception)
            {
            }
            task.Finished = true;
        }

        static void WriteJob(string job, string model, string source, string[] lines, Dictionary<string, string> values)
        {
            string folder = string.Format("{0}Jobs\\{1}\\", _workingFolder, job);
            Directory.CreateDirectory(folder);

            StringBuilder param = new StringBuilder();
            foreach (KeyValuePair<string, string> kv in values)
            {
                param.AppendLine(string.Format("{0}={1}", kv.Key, kv.Value));
            }

            // G-code X/Y moves, for the count and the preview.
            List<PointF> moves = new List<PointF>();
            if (source.EndsWith(".nc", StringComparison.OrdinalIgnoreCase))
            {
                float x = 0, y = 0;
                foreach (string line in lines)
                {
                    bool moved = false;
                    foreach (string word in line.ToUpperInvariant().Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        float v;
                        if (word.Length > 1 && float.TryParse(word.Substring(1), NumberStyles.Float, CultureInfo.InvariantCulture, out v))
                        {
                            if (word[0] == 'X') { x = v; moved = true; }
                            if (word[0] == 'Y') { y = v; moved = true; }
                        }
                    }
                    if (moved)
                    {
                        moves.Add(new PointF(x, y));
                    }
                }
            }

            File.WriteAllText(folder + job + ".cf", "; job " + job + " for " + model + "\r\n" + param + string.Join("\r\n", lines) + "\r\n");
            File.WriteAllText(folder + job + ".txt", string.Format(
                "Job: {0}\r\nModel: {1}\r\nSource: {2}\r\nParameters:\r\n{3}Lines: {4}\r\nMoves: {5}\r\n",
                job, model, source, param, lines.Length, moves.Count));

            using (Bitmap bmp = DrawMoves(moves))
            using (FileStream fs = File.Create(folder + job + ".snapshot"))
            {
                bmp.Save(fs, ImageFormat.Png);
            }
        }

        static Bitmap DrawMoves(List<PointF> moves)
        {
            Bitmap bmp = new Bitmap(400, 300);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                if (moves.Count > 1)
                {
                    float minX = float.MaxValue, minY = float.MaxValue, maxX = float.MinValue, maxY = float.MinValue;
                    foreach (PointF p in moves)
                    {
                        minX = Math.Min(minX, p.X); maxX = Math.Max(maxX, p.X);
                        minY = Math.Min(minY, p.Y); maxY = Math.Max(maxY, p.Y);
                    }
                    // One scale for both axes keeps the drawing to scale; Y grows upwards.
                    float scale = Math.Min(380 / Math.Max(maxX - minX, 0.001f), 280 / Math.Max(maxY - minY, 0.001f));
                    PointF[] pts = moves.ConvertAll(p => new PointF(10 + (p.X - minX) * scale, 290 - (p.Y - minY) * scale)).ToArray();
                    g.DrawLines(Pens.Black, pts);
                }
            }
            return bmp;
        }

        static void AddLog(Device d, string text)
        {
            List<IntPtr> wnds;
            lock (_lock)
            {
                if (!d.Log)
                {
                    return;
                }
                _log.Enqueue(string.Format("{0:HH:mm:ss} {1}: {2}", DateTime.Now, d.Name, text));
                wnds = new List<IntPtr>(_logWnds);
            }
            foreach (IntPtr wnd in wnds)
            {
                Post(wnd, MSG_LOG);
            }
        }

        static Device Find(int handle)
        {
            return handle > 0 ? Array.Find(_devices, x => x.Handle == handle) : null;
        }

        static Device Connected(int handle)
        {
            Device d = Find(handle);
            return d != null && d.Connected ? d : null;
        }

        static JobTask FindTask(int taskId)
        {
            lock (_lock)
            {
                JobTask t;
                return _tasks.TryGetValue(taskId, out t) ? t : null;
            }
        }

        static void After(int ms, ThreadStart action)
        {
            new Thread(() => { Thread.Sleep(ms); action(); }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Posts WM_CN_EVENT to the window: it reaches the window's WndProc on its UI thread.
        /// </summary>
        static void Post(IntPtr hwnd, int code)
        {
            Control c = Control.FromHandle(hwnd);
            if (c == null || !c.IsHandleCreated)
            {
                return;
            }
            try
            {
                c.BeginInvoke(new MethodInvoker(() => Poster.Deliver(hwnd, code)));
            }
            catch (InvalidOperationException)
            {
                // The window is gone.
            }
        }

        class Poster : Control
        {
            public static void Deliver(IntPtr hwnd, int code)
            {
                Message m = Message.Create(hwnd, WM_CN_EVENT, (IntPtr)code, IntPtr.Zero);
                ReflectMessage(hwnd, ref m);
            }
        }
    }
}
