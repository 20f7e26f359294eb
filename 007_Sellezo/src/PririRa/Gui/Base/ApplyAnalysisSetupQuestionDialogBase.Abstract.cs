using System.Collections.Generic;
using System.Windows.Forms;
using PririRa.Interfaces;

namespace PririRa.Gui.Base
{
	/// <summary>
	/// Base form so callers can read the chosen wells without depending on the concrete dialog's
	/// plate control.
	/// </summary>
	public abstract class ApplyAnalysisSetupQuestionDialogBase : System.Windows.Forms.Form
	{
		/// <summary>
		/// Bodge for Analysis steps - should really be replaced by proper abstractions!
		/// </summary>
		public abstract List<PririRa.Interfaces.ICell> Selection { get; }
	}
}
