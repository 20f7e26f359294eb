namespace PririRa.Gui.UserControls.LEDControl
{
    /// <summary>
    /// This interface defines the required properties of a LED control
    /// </summary>
    public interface ILedControl
    {
        /// <summary>
        /// Standard deviation of the Instrument signal
        /// </summary>
        float Deviation { get; set; }
        
        /// <summary>
        /// Current value of the Instrument signal
        /// </summary>
        float CurrentValue { get; set; }

        /// <summary>
        /// Title of the Led Control
        /// </summary>
        string LEDTitle { get; set; }
    }
}
