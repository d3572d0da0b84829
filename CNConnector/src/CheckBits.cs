/*
 * Names the bits of a status word; each member is a distinct single bit covering bits 0 through
 * 16, so flags combine with OR (PRINTING | PAUSED = 0xC00) and are tested with AND.
 */
namespace CNConnector
{
    public enum CheckBits : ulong
    {
        STATUS_BIT_CODE = 1,
        STATUS_BIT_CPUMATCHED = 0x1000,
        STATUS_BIT_DOG = 0x200,
        STATUS_BIT_ENCRP = 0x20,
        STATUS_BIT_FONT = 0x10,
        STATUS_BIT_LIMIT_OK = 0x10000,
        STATUS_BIT_LOGO = 4,
        STATUS_BIT_MOVE_MODE = 0x4000,
        STATUS_BIT_NAND = 0x8000,
        STATUS_BIT_PAUSED = 0x800,
        STATUS_BIT_PRINTING = 0x400,
        STATUS_BIT_RIBBON_ALARM = 0x2000,
        STATUS_BIT_RSAKEY = 2,
        STATUS_BIT_SDCARD = 0x40,
        STATUS_BIT_SDPROTECT = 0x100,
        STATUS_BIT_UPGRADE_MODE = 8,
        STATUS_BIT_USB = 0x80
    }
}
