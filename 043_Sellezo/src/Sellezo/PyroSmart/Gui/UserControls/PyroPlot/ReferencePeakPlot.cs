/*
 * A ShapePlot that also stores a dispensation index: both constructors hand the shape, and the
 * optional position, to the base class and keep the index, which DispensationIndex can later
 * change.
 */
using System.Windows.Forms;
using System.Drawing;
using Sellezo.PyroSmart.Gui.UserControls.PyroChartControl;

namespace Sellezo.PyroSmart.Gui.UserControls.PyroPlot
{
	public class ReferencePeakPlot : ShapePlot
	{
		private int _dispIndex;

		public ReferencePeakPlot( BaseShape shape, int dispIdx ) : base( shape ) { _dispIndex = dispIdx; }
		public ReferencePeakPlot( BaseShape shape, PointF position, int dispIdx ) : base( shape, position ) { _dispIndex = dispIdx; }

		public int DispensationIndex
		{
			get { return _dispIndex; }
			set { _dispIndex = value; }
		}

	}
}
