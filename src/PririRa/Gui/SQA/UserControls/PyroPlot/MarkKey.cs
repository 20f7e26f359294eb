/*
 * Declares the enum of mark key values, one an alias.
 */
namespace PririRa.Gui.SQA.UserControls.PyroPlot
{
    /// <summary>
    /// Zero aliases none, so its value is 2, not 0.
    /// </summary>
    public enum MarkKey { left, right, none, ShiftRight, Zero = none };
}
