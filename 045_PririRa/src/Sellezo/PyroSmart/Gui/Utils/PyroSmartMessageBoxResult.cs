/*
 * Sequential codes for the button a message box closed with, plus None.
 */
namespace Sellezo.PyroSmart.Gui.Utils
{
    public enum PyroSmartMessageBoxResult
    {
        OK = 0,
        OkToAll = 1,
        Yes = 2,
        YesToAll = 3,
        No = 4,
        NoToAll = 5,
        Cancel = 6,
        None = 7,
    }
}
