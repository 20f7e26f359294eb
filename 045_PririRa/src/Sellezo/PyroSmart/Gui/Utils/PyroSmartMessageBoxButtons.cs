/*
 * Message box button bit flags, each a distinct power of two, so one value can combine several
 * buttons.
 */
using System;

namespace Sellezo.PyroSmart.Gui.Utils
{
    [Flags]
    public enum PyroSmartMessageBoxButtons
    {
        OK = 1,
        OkToAll = 2,
        Yes = 4,
        YesToAll = 8,
        No = 16,
        NoToAll = 32,
        Cancel = 64,
    }
}
