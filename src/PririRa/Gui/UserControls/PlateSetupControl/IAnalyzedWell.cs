using System.Windows.Forms;

namespace PririRa.Gui.UserControls.PlateSetupControl
{
	/// <summary>
	/// Interface of an analyzed well for use in plate setup.
	/// </summary>
	public interface IAnalyzedWell
	{
		/// <summary>
		/// Switches the well's display between a gradient background and a plain one; implementers
		/// define what each value shows.
		/// </summary>
		bool GradientBackground {
			get;
			set;
		}

	}
}
