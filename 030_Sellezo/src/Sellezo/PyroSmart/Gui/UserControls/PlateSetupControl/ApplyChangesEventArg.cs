/*
 * Carries a well number, a changes-made flag, a dialog result and an owner window to handlers of
 * an apply-changes event; each property is a plain read and write field with no checks.
 */
using System.Windows.Forms;

namespace Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl
{
	public class ApplyChangesEventArg : System.EventArgs
	{
		private int _indexed_well_nr;
		private	bool _changes_made;
		private	IWin32Window _owner;
		private	DialogResult _result;

		public int WellNr
		{
			get { return _indexed_well_nr; }
			set { _indexed_well_nr = value; }
		}

		public bool ChangesMade
		{
			get { return _changes_made; }
			set { _changes_made = value; }
		}

		public DialogResult Result
		{
			get { return _result; }
			set { _result = value; }
		}

		public IWin32Window Owner
		{
			get { return _owner; }
			set { _owner = value; }
		}
	}

	public delegate void ApplyChangesEventHandler(object sender, ApplyChangesEventArg e);
}
