namespace PririRa.Gui.UserControls.PyroChartControl
{
    /// <summary>
    /// Side of its anchor point on which a label is placed.
    /// </summary>
    public enum LabelPosition
    {
        /// <summary>
        /// Above
        /// </summary>
        Above,
        /// <summary>
        /// Below
        /// </summary>
        Below,
        /// <summary>
        /// Left
        /// </summary>
        Left,
        /// <summary>
        /// Right
        /// </summary>
        Right,
        // Other names callers use.
        Top = Above, Down = Below
    }
}
