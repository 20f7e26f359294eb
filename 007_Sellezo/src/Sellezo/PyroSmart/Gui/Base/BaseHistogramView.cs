/*
 * Builds a histogram controller, either from an analysis controller's setup for one well or from
 * an entry controller, and has it load the inherited plot control as a HistogramControl. The
 * context menu's zoom-out, copy-as-image and reference-peak items act on that control. Setting
 * Locked also recolors the histogram's background.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using Sellezo.PyroSmart.Gui.UserControls.PyroPlot;
using Sellezo.PyroSmart.Gui.Forms;
using Sellezo.PyroSmart.Exceptions;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.Interfaces;

namespace Sellezo.PyroSmart.Gui.Base
{
  public partial class BaseHistogramView : BasePyroPlotView
  {

    /// <summary>
    /// Null until a SetController overload runs, and Redraw does nothing while it is null.
    /// </summary>
    protected BaseHistogramController _controller;

    #region Color
    private Color lockedBackColor = SystemColors.Control;

    public Color LockedBackColor
    {
      get { return lockedBackColor; }
      set { lockedBackColor = value; }
    }

    private Color unlockedBackColor = Color.White;

    public Color UnlockedBackColor
    {
      get { return unlockedBackColor; }
      set { unlockedBackColor = value; }
    }
    #endregion

    public BaseHistogramView()
    {
      InitializeComponent();
    }

    public override void SetController(int wellNr, AnalysisPolymorphismController analysisController)
    {
      _controller = new BaseHistogramController(wellNr, analysisController.GetWellSetupController(wellNr));
      _controller.LoadHistogram(Histogram);
    }

    public virtual void SetController(IEntryController entryController)
    {
      // Entry-based views always pass well number 0.
      _controller = new BaseHistogramController(0, entryController);
      _controller.LoadHistogram(Histogram);
    }

    public override void Redraw()
    {
      if (_controller != null)
      {
        pyroPlot.Refresh();
      }
    }

    public override void ZoomOutToStart()
    {
      // Empties the zoom stack, then disables the zoom-out item to match.
      Histogram.CleanZoomStack();
      ZoomOutMenuItemEnable = false;
    }
    public override bool Locked
    {
      set
      {
        base.Locked = value;
        HistogramControl histogram = Histogram;
        // Histogram is null when the plot is not a HistogramControl, so the color is applied only
        // when it is one.
        if (histogram != null)
        {
          histogram.BackColor = Locked ? LockedBackColor : UnlockedBackColor;
        }
      }
    }

    public override bool ZoomOutMenuItemEnable
    {
      get
      {
        return zoomOutToolStripMenuItem.Enabled;
      }
      set
      {
        zoomOutToolStripMenuItem.Enabled = value;
      }
    }
    public virtual bool ReferencePeaksEnabled
    {
      get
      {
        // Reads Available rather than Visible, because Visible reports false whenever the closed
        // menu is not shown.
        return showReferencePeaksToolStripMenuItem.Available;
      }
      set
      {
        // The separator sits just before this item, so both are hidden together to leave no
        // trailing separator.
        toolStripSeparator1.Visible = value; 
        showReferencePeaksToolStripMenuItem.Visible = value;
      }
    }
    public virtual HistogramControl Histogram
    {
      get
      {
        return pyroPlot as HistogramControl;
      }
    }

    private void showReferencePeaksToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // CheckOnClick has already toggled Checked before Click fires, so this reads the new state.
      Histogram.ShowReferencePeaks = showReferencePeaksToolStripMenuItem.Checked;
      Refresh();
    }

    private void copyAsImageToolStripMenuItem_Click(object sender, EventArgs e)
    {
      Histogram.CopyToClipboard();
    }

    private void zoomOutToolStripMenuItem_Click(object sender, EventArgs e)
    {
      try
      {
        Histogram.ZoomOut();
      }
      catch (Exception ex)
      {
        // Zoom failures are reported here instead of escaping the menu event.
        HandledExceptionManager.HandleException("An exception occured when zooming out histogram.", ApplicationInfo.ProductName, ex, MessageBoxIcon.Hand);
      }
    }
  }
}
