using System;
using System.Globalization;

namespace CNConnector
{
    /// <summary>
    /// Event data for a change of the machine's state; it keeps the UI culture.
    /// </summary>
    public class CncStatusChangedArgs : EventArgs
    {
        public CncStatusChangedArgs(CultureInfo culture)
        {
            Culture = culture;
        }

        public CultureInfo Culture { get; private set; }
    }
}
