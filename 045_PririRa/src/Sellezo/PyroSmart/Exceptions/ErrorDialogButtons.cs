/*
 * Numbered choices for which set of buttons an error dialog offers.
 */
namespace Sellezo.PyroSmart.Exceptions
{
    public enum ErrorDialogButtons
    {
        Ok = 0,
        SaveContinueQuit = 1,
        SaveOk = 2,
    }
}
