/*
 * Gives key codes; the thirty ordinary keys take distinct values whose high hex digit is 1 to 5
 * and low digit 1 to 6, so none repeats.
 */
namespace CNConnector
{
    public enum VKey : uint
    {
        VKEY_ML_ABVHEIGHT = 0x44,
        VKEY_ML_ATCKEY = 0x53,
        VKEY_ML_DECKEY = 0x16,
        VKEY_ML_ENTERKEY = 0x42,
        VKEY_ML_ESCKEY = 0x12,
        VKEY_ML_F1KEY = 0x52,
        VKEY_ML_FACTORYKEY = 0x22,
        VKEY_ML_FNKEY = 0x51,
        VKEY_ML_HEADKEY = 0x34,
        VKEY_ML_INCKEY = 0x26,
        /// <summary>
        /// A single bit far above every other code, so it shares no bits with any key value.
        /// </summary>
        VKEY_ML_KBUP = 0x8000,
        VKEY_ML_KILLUSER = 0x41,
        VKEY_ML_MENUKEY = 0x36,
        /// <summary>
        /// Decimal 70 here equals 0x46, inside the same hex pattern as the other keys.
        /// </summary>
        VKEY_ML_ONLINEKEY = 70,
        VKEY_ML_PAUSEKEY = 0x56,
        VKEY_ML_SHIFTKEY = 0x55,
        VKEY_ML_SOFTHOMEKEY = 0x54,
        /// <summary>
        /// Likewise 20 is 0x14 and 50 below is 0x32.
        /// </summary>
        VKEY_ML_TOOLDOWNKEY = 20,
        VKEY_ML_TOOLPAUSEKEY = 50,
        VKEY_ML_TOOLUPKEY = 0x43,
        VKEY_ML_USERORGKEY = 0x31,
        VKEY_ML_XDECKEY = 0x35,
        VKEY_ML_XINCKEY = 0x15,
        VKEY_ML_XYOKEY = 0x13,
        VKEY_ML_YDECKEY = 0x25,
        VKEY_ML_YINCKEY = 0x45,
        VKEY_ML_ZDOWNKEY = 0x23,
        VKEY_ML_ZOKEY = 0x33,
        VKEY_ML_ZPDOWNKEY = 0x21,
        VKEY_ML_ZPUPKEY = 0x11,
        VKEY_ML_ZUPKEY = 0x24
    }
}
