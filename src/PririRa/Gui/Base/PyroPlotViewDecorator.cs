/*
 * Forwards each view call to the hosted component, which may itself be a decorator, so calls
 * travel down a chain until they reach a plot view. Without a component, PyroPlot is null, Locked
 * and ZoomOutMenuItemEnable read false, and setters and calls are ignored.
 */
using System.Windows.Forms;
using PririRa.Gui.UserControls.PyroPlot;

namespace PririRa.Gui.Base
{
    /// <summary>
    /// Hosts one view component (a plot view or another decorator) and passes the view calls on to it.
    /// </summary>
    public class PyroPlotViewDecorator : ComponentInterface
    {
        protected ComponentInterface viewComponent;

        public ComponentInterface ViewComponent
        {
            get { return this.viewComponent; }
            // Takes the same path as SetViewComponent, so assigning the property also swaps the
            // hosted control.
            set { SetViewComponent(value); }
        }

        public void SetViewComponent(ComponentInterface component)
        {
            if (this.viewComponent != null)
            {
                // The old component is only removed from Controls here, not disposed.
                this.Controls.Remove(this.viewComponent);
            }
            this.viewComponent = component;
            if (component != null)
            {
                component.Dock = DockStyle.Fill;
                this.Controls.Add(component);
                // Bringing it to front makes it docked last, so it fills the space left by
                // controls the decorator docks itself, such as a Close button at the bottom.
                component.BringToFront();
            }
        }

        public override PyroPlotControl PyroPlot
        {
            get { return this.viewComponent != null ? this.viewComponent.PyroPlot : null; }
        }

        public override bool Locked
        {
            get { return this.viewComponent != null && this.viewComponent.Locked; }
            set { if (this.viewComponent != null) this.viewComponent.Locked = value; }
        }

        public override bool ZoomOutMenuItemEnable
        {
            get { return this.viewComponent != null && this.viewComponent.ZoomOutMenuItemEnable; }
            set { if (this.viewComponent != null) this.viewComponent.ZoomOutMenuItemEnable = value; }
        }

        public override void SetController(int wellNr, AnalysisPolymorphismController analysisController)
        {
            if (this.viewComponent != null)
                this.viewComponent.SetController(wellNr, analysisController);
        }

        public override void Redraw()
        {
            if (this.viewComponent != null)
                this.viewComponent.Redraw();
        }

        public override void ZoomOutToStart()
        {
            if (this.viewComponent != null)
                this.viewComponent.ZoomOutToStart();
        }
    }
}
