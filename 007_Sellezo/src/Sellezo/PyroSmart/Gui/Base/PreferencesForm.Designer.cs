namespace Sellezo.PyroSmart.Gui.Base
{
    public class PreferencesForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageInstrument;
        private Sellezo.PyroSmart.Gui.Base.InstrumentSetupControl instrumentSetupControl1;
        private System.Windows.Forms.Button btClose;
        private System.Windows.Forms.Button btSave;
        private Sellezo.PyroSmart.BusinessLayer.Preferences.InstrumentSettings _instrumentSettings = new Sellezo.PyroSmart.BusinessLayer.Preferences.InstrumentSettings();
        private PreferenceType _active_preference;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.Label label1;

        public enum PreferenceType
        {
            instrument
        }

        public PreferencesForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        public PreferencesForm(Sellezo.PyroSmart.BusinessLayer.Preferences.InstrumentSettings instrumentSettings, bool enabled)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            _instrumentSettings = instrumentSettings;
            this.instrumentSetupControl1.InitialData(instrumentSettings.Name,
                instrumentSettings.SerialNumber, instrumentSettings.Url, instrumentSettings.Type);
            instrumentSetupControl1.Enabled = enabled;
            label1.Visible = !enabled;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PreferencesForm));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageInstrument = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.instrumentSetupControl1 = new Sellezo.PyroSmart.Gui.Base.InstrumentSetupControl();
            this.btClose = new System.Windows.Forms.Button();
            this.btSave = new System.Windows.Forms.Button();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.tabControl1.SuspendLayout();
            this.tabPageInstrument.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageInstrument);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.TabIndexChanged += new System.EventHandler(this.tabControl1_TabIndexChanged);
            // 
            // tabPageInstrument
            // 
            this.tabPageInstrument.Controls.Add(this.label1);
            this.tabPageInstrument.Controls.Add(this.instrumentSetupControl1);
            resources.ApplyResources(this.tabPageInstrument, "tabPageInstrument");
            this.tabPageInstrument.Name = "tabPageInstrument";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.label1.Name = "label1";
            // 
            // instrumentSetupControl1
            // 
            this.instrumentSetupControl1.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.instrumentSetupControl1, "instrumentSetupControl1");
            this.helpProvider1.SetHelpKeyword(this.instrumentSetupControl1, resources.GetString("instrumentSetupControl1.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.instrumentSetupControl1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("instrumentSetupControl1.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.instrumentSetupControl1, resources.GetString("instrumentSetupControl1.HelpString"));
            this.instrumentSetupControl1.InstrumentName = "";
            this.instrumentSetupControl1.InstrumentType = Sellezo.PyroSmart.Utils.Instrument.SystemType.PyroMark;
            this.instrumentSetupControl1.Name = "instrumentSetupControl1";
            this.instrumentSetupControl1.SerialNumber = "";
            this.helpProvider1.SetShowHelp(this.instrumentSetupControl1, ((bool)(resources.GetObject("instrumentSetupControl1.ShowHelp"))));
            this.instrumentSetupControl1.Url = "";
            this.instrumentSetupControl1.OnSaveEnabled += new Sellezo.PyroSmart.Gui.Base.InstrumentSetupControl.saveEnabledChangeDelegate(this.instrumentSetupControl1_OnSaveEnabled);
            // 
            // btClose
            // 
            this.btClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btClose, "btClose");
            this.btClose.Name = "btClose";
            // 
            // btSave
            // 
            this.btSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btSave, "btSave");
            this.btSave.Name = "btSave";
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            // 
            // PreferencesForm
            // 
            resources.ApplyResources(this.helpProvider1, "helpProvider1");
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btSave);
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.tabControl1);
            this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this, resources.GetString("$this.HelpString"));
            this.Name = "PreferencesForm";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.tabControl1.ResumeLayout(false);
            this.tabPageInstrument.ResumeLayout(false);
            this.tabPageInstrument.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private void tabControl1_TabIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (tabControl1.TabIndex == 0)
                {
                    this.btSave.Enabled = instrumentSetupControl1.SaveEnabled;
                    _active_preference = PreferenceType.instrument;
                }
            }
            catch (System.Exception ex)
            {
                Sellezo.PyroSmart.Exceptions.HandledExceptionManager.HandleException("An unexpected error occured when changing tabs.", Sellezo.PyroSmart.Utils.ApplicationInfo.ProductName, ex,
                    System.Windows.Forms.MessageBoxIcon.Stop);
            }
        }

        private void instrumentSetupControl1_OnSaveEnabled(bool flag)
        {
            this.btSave.Enabled = flag;
        }

        private void btSave_Click(object sender, System.EventArgs e)
        {
            try
            {
                Save();
            }
            catch (System.Exception ex)
            {
                Sellezo.PyroSmart.Exceptions.HandledExceptionManager.HandleException("An unexpected error occured when saving preferences.", Sellezo.PyroSmart.Utils.ApplicationInfo.ProductName, ex,
                    System.Windows.Forms.MessageBoxIcon.Stop);
            }
        }

        private void Save()
        {
            if (_active_preference == PreferenceType.instrument)
            {
                _instrumentSettings.Name = instrumentSetupControl1.InstrumentName;
                _instrumentSettings.SerialNumber = instrumentSetupControl1.SerialNumber;
                _instrumentSettings.Url = instrumentSetupControl1.Url;
                _instrumentSettings.Type = instrumentSetupControl1.InstrumentType;
                _instrumentSettings.Save();
            }
        }
    }
}
