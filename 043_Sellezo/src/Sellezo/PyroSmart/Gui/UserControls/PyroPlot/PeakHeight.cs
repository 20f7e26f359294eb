/*
 * Rectangular SelectableArea set by position and size; the constructor taking a peak height also
 * sets the inherited tooltip text.
 */
using System;

using Sellezo.PyroSmart.Gui.UserControls.PyroChartControl;

namespace Sellezo.PyroSmart.Gui.UserControls.PyroPlot
{
    public class PeakHeight : SelectableArea
    {
        public PeakHeight(Int32 x, Int32 y, Int32 width, Int32 height) : base(x, y, width, height)
        {}

        public PeakHeight(Int32 x, Int32 y, Int32 width, Int32 height, float peakHeight) : base(x, y, width, height)
        {
            // float.ToString() uses the current culture, so 1.5 may show as "1,5" in some locales.
            _toolTipText = peakHeight.ToString();
        }

    }
}
