/*
 * Marks a rectangular area on a pyro plot; the second constructor also stores a peak height as
 * text in the inherited _toolTipText.
 */
using PririRa.Gui.UserControls.PyroChartControl;
using System.Windows.Forms;
using PririRa.Gui.Utils;

namespace PririRa.Gui.UserControls.PyroPlot
{
	public class PeakHeight : SelectableArea
	{
		public PeakHeight(int x, int y, int width, int height)
			: base(x, y, width, height)
		{
		}

		public PeakHeight(int x, int y, int width, int height, float peakHeight)
			: base(x, y, width, height)
		{
			// The float is formatted with the current culture, so the decimal separator depends on
			// the locale.
			_toolTipText = peakHeight.ToString();
		}
	}
}
