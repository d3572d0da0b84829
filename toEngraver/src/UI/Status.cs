/*
 * Keeps one shared application state code, read and set through static methods, that starts as
 * IDLE (0).
 */
#region


#endregion

namespace UI
{
    public class Status
    {
        public const int IDLE = 0;
        public const int JOB_BUSY = 1;
        public const int UPGRADE = 2;
        public static int _status;

        public static int GetStatus()
        {
            return _status;
        }

        public static void SetStatus(int status)
        {
            _status = status;
        }
    }
}
