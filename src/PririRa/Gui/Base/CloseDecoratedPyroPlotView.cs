/*
 * Adds a Close button docked along the bottom, under the decorated view. Clicking it raises
 * ClosedViewComponent with no arguments; with no subscriber, the click does nothing.
 */
using System;
using System.Windows.Forms;

namespace PririRa.Gui.Base
{
    /// <summary>
    /// Decorates a view component with a Close button; pressing it raises ClosedViewComponent.
    /// </summary>
    public class CloseDecoratedPyroPlotView : PyroPlotViewDecorator
    {
        public delegate void onCloseViewComponentDelegate();
        public event onCloseViewComponentDelegate ClosedViewComponent;

        private Button btClose;

        public CloseDecoratedPyroPlotView()
        {
            this.btClose = new Button();
            this.btClose.Text = "Close";
            // Docked at the bottom, the button keeps its strip, while the hosted component,
            // brought to front by SetViewComponent, fills the rest.
            this.btClose.Dock = DockStyle.Bottom;
            this.btClose.Click += new EventHandler(this.btClose_Click);
            this.Controls.Add(this.btClose);
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            if (ClosedViewComponent != null)
                ClosedViewComponent();
        }
    }
}
