/*
 * Coordinates an MDI main window for derived controllers. Saving starts from the active MDI child
 * and goes through SaveDocument, which acts only on forms that implement IChildForm. Whether a run
 * is allowed combines a local flag with a non-empty instrument URL, and the result is broadcast
 * through OnRunEnabled. The empty virtual methods are hooks for subclasses to override.
 */
namespace Sellezo.PyroSmart.Gui.Base
{
	using System.Windows.Forms;
	using System.Security.Principal;

	using Sellezo.PyroSmart;
	using Sellezo.PyroSmart.BusinessLayer;
	using Sellezo.PyroSmart.BusinessLayer.Preferences;

	public class base_MDIController
	{
		/// <summary>
		/// This field is static, so every controller shares one parent, and constructing another
		/// controller replaces MdiParent for all of them.
		/// </summary>
		protected static Form _mdi_parent = null;
		protected bool _is_running = false;

		public delegate void runEnableChangedDelegate(bool flag);

		public event runEnableChangedDelegate OnRunEnabled;

		protected bool _run_enabled = true;

		public base_MDIController(Form mdi_parent)
		{
			_mdi_parent = mdi_parent;
		} // base_MDIController

		public Form ActiveDocument
		{
			// This needs a controller to have been constructed first, because _mdi_parent stays
			// null until then.
			get { return _mdi_parent.ActiveMdiChild; }
		} // ActiveDocument

		public static Form MdiParent
		{
			get { return _mdi_parent; }
		} // MdiParent

		public void InstrumentSettingsChanged()
		{
			// This raises the same value that RunEnabled reports, which includes the URL check.
			if (OnRunEnabled != null)
				OnRunEnabled(RunEnabled);
		} // InstrumentSettingsChanged

		public bool RunEnabled
		{
			get
			{
				// For example, _run_enabled true with a Url of "" gives false, so an unset URL
				// blocks runs whatever the flag says.
				bool run_status = _run_enabled && InstrumentSettings.Value.Url != null && InstrumentSettings.Value.Url.Length > 0;

				return run_status;
			}

			set
			{
				_run_enabled = value;
				// The event is raised on every set, even when the value does not change, and it
				// carries the combined value rather than the raw flag.
				if (OnRunEnabled != null)
					OnRunEnabled(_run_enabled && InstrumentSettings.Value.Url != null && InstrumentSettings.Value.Url.Length > 0);
			}
		} // RunEnabled

		public virtual bool StartSingleRun(Form sender)
		{
			// The base controller starts nothing and reports false; derived controllers override
			// this to start a run.
			return false;
		} // StartSingleRun

		public virtual void RestoreBackup(Form sender)
		{} // RestoreBackup

		public void SaveActiveDocument()
		{
			Form main_doc = _mdi_parent.ActiveMdiChild;
			SaveDocument(main_doc);
		} // SaveActiveDocument

		public bool SaveDocument(Form form)
		{
			// When no child is active, form is null, so the type test fails and the method returns
			// false.
			if (form is IChildForm)
				return ((IChildForm)form).Save();

			return false;
		} // SaveDocument

		public InstrumentSettings InstrumentSettings
		{
			get { return InstrumentSettings.Value; }
		} // InstrumentSettings

		private bool DoesRunExists(string name)
		{
			Sellezo.PyroSmart.Instrument.PyroMark.Client.InstrumentClient c = new Sellezo.PyroSmart.Instrument.PyroMark.Client.InstrumentClient();
			// Each call opens a fresh connection and closes it before returning on either path.
			c.Connect(InstrumentSettings.Url, 1103, 1);

			// If run doesn't exists we just leave.
			if (!c.DoesRunExists(name))
			{
				c.Disconnect();
				return false;
			}

			c.Disconnect();
			return true;
		} // DoesRunExists

		public bool IsInstrumentRunning
		{
			get { return _is_running; }
			set { _is_running = value; }
		} // IsInstrumentRunning

		/// <summary>
		/// This is an empty hook that derived controllers can override to react to a new file.
		/// </summary>
		protected virtual void NewFileEvent(string name)
		{ } // NewFileEvent
	} // base_MDIController
} // Sellezo.PyroSmart.Gui.Base
