using System.Collections.Generic;
using PririRa.Gui.UserControls.PyroChartControl;

namespace PririRa.Gui.UserControls.PyroPlot
{
	/// <summary>
	/// PeakHeightsProvider is a simple object that keeps track of all the PeakHeights that are being displayed
	/// </summary>
	public class PeakHeightsProvider : ISelectableProvider
	{
		/// <summary>
		/// Holds PeakHeight objects as ISelectable so the list can be handed straight to the chart
		/// as selectables.
		/// </summary>
		private List<ISelectable> _peakHeights = new List<ISelectable>();		// This list will contain all the PeakHeight objects being displayed

		public PeakHeightsProvider()
		{
		}

		public void AddPeakHeight( PeakHeight peakHeight )
		{
			_peakHeights.Add( peakHeight );
		}

		/// <summary>
		/// Returns the internal list itself, so callers see later additions and changes they make
		/// affect this provider.
		/// </summary>
		public List<ISelectable> GetSelectables()
		{
			return _peakHeights;
		}
	}
}
