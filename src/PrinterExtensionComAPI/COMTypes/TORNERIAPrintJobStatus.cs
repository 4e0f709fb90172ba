/*
 * Bit flags for print job states; each member has its own bit from 0x1 to 0x2000, so values
 * combine with bitwise OR, e.g. Printing | PaperOut is 0x50, and must be tested with a mask or
 * HasFlag rather than equality.
 */
using System;

namespace PrinterExtensionComAPI.COMTypes
{
    [Flags]
    public enum TORNERIAPrintJobStatus
    {
        Paused              = 0x00000001,
        Error               = 0x00000002,
        Deleting            = 0x00000004,
        Spooling            = 0x00000008,
        Printing            = 0x00000010,
        Offline             = 0x00000020,
        PaperOut            = 0x00000040,
        Printed             = 0x00000080,
        Deleted             = 0x00000100,
        BlockedDeviceQueue  = 0x00000200,
        UserIntervention    = 0x00000400,
        Restarted           = 0x00000800,
        Complete            = 0x00001000,
        Retained            = 0x00002000
    }
}
