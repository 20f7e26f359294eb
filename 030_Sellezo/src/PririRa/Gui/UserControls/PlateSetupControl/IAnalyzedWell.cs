using System.Windows.Forms;
using PririRa.Analysis.Base;
using PririRa.Analysis.DataManager;
using PyroMark.BaseCalling;
using PririRa.Gui.ContentManager;
using PririRa.Gui.Controls;
using PririRa.Gui.GridManager;
using PririRa.Gui.Locales;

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
