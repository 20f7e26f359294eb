/*
 * A child window of the main form that can save itself, report unsaved changes, and expose its
 * toolstrip and assay type.
 */
using System;
using System.Windows.Forms;
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Gui.Base
{
	public interface IChildForm
	{
		event EventHandler OnDirtyChanged;
		Boolean Save();
		Boolean SaveAs();
		Boolean Dirty { get; }
		String FileName { get; }
		AssayType ChildType { get; }
		ToolStrip ToolStrip { get; }
	}
}
