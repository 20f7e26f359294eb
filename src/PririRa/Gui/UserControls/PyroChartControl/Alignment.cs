namespace PririRa.Gui.UserControls.PyroChartControl
{
    /// <summary>
    /// Horizontal alignment of label text against its anchor.
    /// </summary>
    public enum Alignment
    {
        /// <summary>
        /// The left
        /// </summary>
        Left,
        /// <summary>
        /// The middle
        /// </summary>
        Middle,
        /// <summary>
        /// The right
        /// </summary>
        Right,
        // Other name callers use.
        Center = Middle, Near = Left
    }
}
