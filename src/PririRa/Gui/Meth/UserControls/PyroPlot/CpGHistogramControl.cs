namespace PririRa.Gui.Meth.UserControls.PyroPlot
{
    public partial class MethHistogramControl : Gui.UserControls.PyroPlot.HistogramControl
    {
        #region Constructors
        public MethHistogramControl()
        {
            // This call is required by the Windows Forms Designer.
            InitializeComponent();
            // Beige shading marks the stretches where bisulfite treatment controls are allowed.
            _bisulfiteRegionPlot.Color = System.Drawing.Color.Beige;
        }
        #endregion
    }
}
