using System.Windows.Forms;
using PririRa.BusinessLayer.Preferences;
using PririRa.Instrument.IDMD.Client;
using PririRa.Interfaces;

namespace PririRa.Gui
{
    /// <summary>
    /// Holds the MDI parent form, the flag that decides whether a run may start, and saves child
    /// documents that implement IChildForm. MDIController adds the run start itself.
    /// </summary>
    public class BaseMdiController : IBaseMdiController
    {
        /// <summary>
        /// Static, so the last controller constructed sets the parent every instance uses.
        /// </summary>
        protected static Form _mdi_parent = null;
        protected bool _is_running = false;
        protected bool _run_enabled = true;

        public event RunEnableChangedDelegate OnRunEnabled;

        public BaseMdiController(Form mdi_parent)
        {
            _mdi_parent = mdi_parent;
        }

        public Form ActiveDocument
        {
            get { return _mdi_parent.ActiveMdiChild; }
        }

        public static Form MdiParent
        {
            get { return _mdi_parent; }
        }

        public InstrumentSettings InstrumentSettings
        {
            get { return InstrumentSettings.Value; }
        }

        public IInstrumentPreferences InstrumentSettingsValue
        {
            get { return InstrumentSettings.Value; }
        }

        /// <summary>
        /// Runs are allowed only when the flag is set and an instrument address is configured.
        /// </summary>
        public bool RunEnabled
        {
            get { return _run_enabled && !string.IsNullOrEmpty(InstrumentSettings.Url); }
            set
            {
                _run_enabled = value;
                if (OnRunEnabled != null)
                    OnRunEnabled(RunEnabled);
            }
        }

        public bool IsInstrumentRunning
        {
            get { return _is_running; }
            set { _is_running = value; }
        }

        /// <summary>
        /// No outside program controls this one (no OLE automation connection).
        /// </summary>
        public virtual bool IsConnected()
        {
            return false;
        }

        public virtual bool CheckIfInstrumentIsRunning()
        {
            return true;
        }

        public bool DoesRunExistOnInstrument(string runId)
        {
            InstrumentClient client = new InstrumentClient();
            client.Connect(InstrumentSettings.Url, 1103, 1);
            bool exists = client.DoesRunExists(runId);
            client.Disconnect();
            return exists;
        }

        /// <summary>
        /// Re-raises OnRunEnabled after the instrument settings changed.
        /// </summary>
        public void InstrumentSettingsChanged()
        {
            if (OnRunEnabled != null)
                OnRunEnabled(RunEnabled);
        }

        public virtual bool CheckIfPossibleToStartRun(Form sender)
        {
            return sender != null && RunEnabled;
        }

        public virtual bool StartSingleRun(Form sender)
        {
            return false;
        }

        public virtual void RestoreBackup(Form sender)
        {
        }

        public void SaveActiveDocument()
        {
            SaveDocument(_mdi_parent.ActiveMdiChild);
        }

        /// <summary>
        /// A form that is not an IChildForm (or null) is not saved and gives false.
        /// </summary>
        public bool SaveDocument(Form form)
        {
            if (form is IChildForm)
                return ((IChildForm)form).Save();
            return false;
        }

        protected virtual void NewFileEvent(string name)
        {
        }
    }
}
