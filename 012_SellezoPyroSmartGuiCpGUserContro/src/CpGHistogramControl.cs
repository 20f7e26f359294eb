namespace Sellezo.PyroSmart.Gui.CpG.UserControls.PyroPlot
{
    public partial class CpGHistogramControl : Gui.UserControls.PyroPlot.HistogramControl
    {
        #region Constructors
        public CpGHistogramControl()
        {
            // This call is required by the Windows Forms Designer.
            InitializeComponent();
            // Beige shading marks the stretches where bisulfite treatment controls are allowed.
            _bisulfiteRegionPlot.Color = System.Drawing.Color.Beige;
        }
        #endregion
    }
}
