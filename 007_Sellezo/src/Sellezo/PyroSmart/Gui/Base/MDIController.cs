/*
 * Keeps the MDI parent form and a run-enabled flag for the GUI, and passes save requests to child
 * forms. The parent form sits in a static field that the constructor assigns, so the static
 * MdiParent property returns the form given to the most recently built controller. Whether a run
 * is enabled combines the local flag with the instrument URL stored in preferences. Subscribers to
 * OnRunEnabled receive that combined value both when RunEnabled is set and when
 * InstrumentSettingsChanged is called.
 */
using System;
using System.Windows.Forms;

using ps = Sellezo.PyroSmart.BusinessLayer;
using Sellezo.PyroSmart.BusinessLayer.Controller;
using Sellezo.PyroSmart.BusinessLayer.BusinessObjects;
using Sellezo.PyroSmart.BusinessLayer.Data.DataAccess;
using Sellezo.PyroSmart.BusinessLayer.Controller.FactoryClasses;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.Instrument.PyroMark.Protocol;
using Sellezo.PyroSmart.Instrument.PyroMark.Client;



namespace Sellezo.PyroSmart.Gui.Base
{
    public class MDIController
    {
        #region Private fields

        // Parent form
        private static Form _mdi_parent;
		private bool _is_running = false;

        #endregion


        #region Public constructors

        public MDIController(Form mdi_parent)
        {
            // This writes a static field, so constructing a second controller replaces the parent
            // form that every instance and MdiParent then use.
            _mdi_parent = mdi_parent;
        }

        #endregion


        #region Public properties

        public Form ActiveDocument {
            get { return _mdi_parent.ActiveMdiChild; }
        }
        public static Form MdiParent
        {
            get { return _mdi_parent; }
        }

        #endregion


        #region Private static fields

        private bool _run_enabled = true;
        
        #endregion


        #region Enabled methods

        // Delegate declaration
        public delegate void runEnableChangedDelegate(bool flag);
        /// <summary>
        /// Handlers receive the combined run-enabled value, not the raw flag, and nothing is raised
        /// while no handler is attached.
        /// </summary>
        public event runEnableChangedDelegate OnRunEnabled;

        /// <summary>
        /// Re-raises OnRunEnabled after settings change, with the same combined value as the
        /// RunEnabled getter.
        /// </summary>
        public void InstrumentSettingsChanged()
        {
            if (OnRunEnabled != null)
            {
                OnRunEnabled(RunEnabled);
            }
        }

        public bool RunEnabled
        {
            get
            {
                // True only when the flag is set and the preferences URL is non-null and
                // non-empty. For example, the flag set to true with a URL of "" gives false.
                bool retVal = _run_enabled && 
                    Sellezo.PyroSmart.BusinessLayer.Preferences.InstrumentSettings.Value.Url != null && 
                    Sellezo.PyroSmart.BusinessLayer.Preferences.InstrumentSettings.Value.Url.Length > 0;
                return retVal;
            }
            set
            {
                _run_enabled = value;
                // The setter stores the raw flag but notifies with the combined value, so setting
                // true while no URL is configured still raises false.
                if ( OnRunEnabled != null ) OnRunEnabled(_run_enabled && Sellezo.PyroSmart.BusinessLayer.Preferences.InstrumentSettings.Value.Url != null && 
                    Sellezo.PyroSmart.BusinessLayer.Preferences.InstrumentSettings.Value.Url.Length > 0);
            }
        }
        #endregion

        #region Public methods

        public void SaveActiveDocument()
        {
            // ActiveMdiChild is null when no child form is open, and SaveDocument then returns
            // false because null fails the is test.
            Form form = _mdi_parent.ActiveMdiChild;

            SaveDocument( form );
        }

        public bool SaveDocument( Form form )
        {
            bool retVal = false;
            // Forms that do not implement IChildForm are not saved, and the method returns false
            // for them.
            if ( form is IChildForm )
            {
                retVal = ((IChildForm)form).Save();
            }
            return retVal;
        }

        public ps.Preferences.InstrumentSettings InstrumentSettings
        {
            get
            {
                return ps.Preferences.InstrumentSettings.Value;
            }
        }

        private bool DoesRunExists(string name)
        {
            InstrumentClient client = new Sellezo.PyroSmart.Instrument.PyroMark.Client.InstrumentClient();       
            // Each call opens its own connection to the URL in the current instrument settings and
            // disconnects after the single query.
            client.Connect(this.InstrumentSettings.Url, 1103, 1);
            bool retVal = client.DoesRunExists(name);
            client.Disconnect();
            return retVal;
        }

		public bool IsInstrumentRunning
		{
		    get { return _is_running;  }
		    set { _is_running = value; }
		}

        #endregion
        
        internal void NewFileEvent(string name)
        {
        }
    }
}
