namespace PririRa.Gui.Base
{
    public partial class PyroViewListContainer : PyroPlotViewDecorator
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.VScrollBar vScrollBarPyroView;
        private BasePyroPlotView pyroPlotView;
    }
}
