/*
 * Lets the user edit instrument preferences (name, serial number, URL and type) in a dialog and
 * write them back to an IInstrumentPreferences object. The constructor copies the object's values
 * into the setup control. The control's save-enabled event turns the Save button on or off.
 * Clicking Save copies the control's values back into the object, and stores them only when the
 * object is an ApplicationSettingsBase. Exceptions in the event handlers are passed to
 * HandledExceptionManager instead of being thrown on.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using PririRa.Interfaces;
using PririRa.Exceptions;
using PririRa.Utils;
using PririRa.Utils.Instrument;

namespace PririRa.Gui.Base
{
    public class PreferencesForm : Form
    {
        /// <summary>
        /// Chooses which page Save writes. Instrument is its only member, so it is also the default
        /// value of _currentPreference.
        /// </summary>
        public enum PreferenceType
        {
            instrument,
        }

        private TabControl tabControl1;
        private TabPage tabPage1;
        private InstrumentSetupControl instrumentSetupControl1;
        private Button btCancel;
        private Button btSave;
        private PreferenceType _currentPreference;
        /// <summary>
        /// The constructor argument replaces this when one is passed. With the parameterless
        /// constructor, Save writes into this newly created instance.
        /// </summary>
        private IInstrumentPreferences _instrumentSettings = new PririRa.BusinessLayer.Preferences.InstrumentSettings();
        private HelpProvider helpProvider1;
        private Label lnlDisabled;
        private IContainer components = null;

        public PreferencesForm()
        {
            InitializeComponent();
        }

        public PreferencesForm(IInstrumentPreferences instrumentSettings, bool enabled)
        {
            InitializeComponent();

            _instrumentSettings = instrumentSettings;
            instrumentSetupControl1.InitialData(instrumentSettings.Name, instrumentSettings.SerialNumber,
                instrumentSettings.Url, instrumentSettings.Type);
            // The editor and the lnlDisabled label always get opposite states, so a locked editor
            // is shown together with the explanatory label.
            instrumentSetupControl1.Enabled = enabled;
            lnlDisabled.Visible = !enabled;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PreferencesForm));
            tabControl1 = new TabControl();
            tabPage1 = new TabPage();
            lnlDisabled = new Label();
            instrumentSetupControl1 = new InstrumentSetupControl();
            btCancel = new Button();
            btSave = new Button();
            helpProvider1 = new HelpProvider();
            tabControl1.SuspendLayout();
            tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            tabControl1.Controls.Add(tabPage1);
            resources.ApplyResources(tabControl1, "tabControl1");
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.TabIndexChanged += new EventHandler(tabControl1_TabIndexChanged);
            // 
            // tabPage1
            // 
            tabPage1.Controls.Add(lnlDisabled);
            tabPage1.Controls.Add(instrumentSetupControl1);
            resources.ApplyResources(tabPage1, "tabPage1");
            tabPage1.Name = "tabPage1";
            // 
            // lnlDisabled
            // 
            resources.ApplyResources(lnlDisabled, "lnlDisabled");
            lnlDisabled.BackColor = SystemColors.ControlLight;
            lnlDisabled.Name = "lnlDisabled";
            // 
            // instrumentSetupControl1
            // 
            instrumentSetupControl1.BackColor = SystemColors.ControlLight;
            resources.ApplyResources(instrumentSetupControl1, "instrumentSetupControl1");
            helpProvider1.SetHelpKeyword(instrumentSetupControl1, resources.GetString("instrumentSetupControl1.HelpKeyword"));
            helpProvider1.SetHelpNavigator(instrumentSetupControl1, (HelpNavigator)resources.GetObject("instrumentSetupControl1.HelpNavigator"));
            helpProvider1.SetHelpString(instrumentSetupControl1, resources.GetString("instrumentSetupControl1.HelpString"));
            instrumentSetupControl1.InstrumentName = "";
            instrumentSetupControl1.InstrumentType = default(SystemType);
            instrumentSetupControl1.Name = "instrumentSetupControl1";
            instrumentSetupControl1.SerialNumber = "";
            helpProvider1.SetShowHelp(instrumentSetupControl1, (bool)resources.GetObject("instrumentSetupControl1.ShowHelp"));
            instrumentSetupControl1.Url = "";
            instrumentSetupControl1.OnSaveEnabled += new InstrumentSetupControl.saveEnabledChangeDelegate(instrumentSetupControl1_OnSaveEnabled);
            // 
            // btCancel
            // 
            btCancel.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(btCancel, "btCancel");
            btCancel.Name = "btCancel";
            // 
            // btSave
            // 
            btSave.DialogResult = DialogResult.OK;
            resources.ApplyResources(btSave, "btSave");
            btSave.Name = "btSave";
            btSave.Click += new EventHandler(btSave_Click);
            // 
            // helpProvider1
            // 
            resources.ApplyResources(helpProvider1, "helpProvider1");
            // 
            // PreferencesForm
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(btSave);
            this.Controls.Add(btCancel);
            this.Controls.Add(tabControl1);
            helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            helpProvider1.SetHelpNavigator(this, (HelpNavigator)resources.GetObject("$this.HelpNavigator"));
            helpProvider1.SetHelpString(this, resources.GetString("$this.HelpString"));
            this.Name = "PreferencesForm";
            helpProvider1.SetShowHelp(this, (bool)resources.GetObject("$this.ShowHelp"));
            tabControl1.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            tabPage1.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Raised by the setup control to report whether its current input may be saved.
        /// </summary>
        void instrumentSetupControl1_OnSaveEnabled(bool flag)
        {
            btSave.Enabled = flag;
        }


        private void tabControl1_TabIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // When tab index 0 is reported, the Save button is brought back in line with the
                // control's own SaveEnabled flag.
                if (tabControl1.TabIndex == 0)
                {
                    btSave.Enabled = instrumentSetupControl1.SaveEnabled;
                    _currentPreference = PreferenceType.instrument;
                }
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException("PreferencesForm:tabControl1_TabIndex: ", ApplicationInfo.ProductName, ex, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// btSave also has DialogResult.OK, so the button itself makes the dialog return OK whether
        /// or not Save succeeds. A failure is only reported through the exception manager.
        /// </summary>
        private void btSave_Click(object sender, EventArgs e)
        {
            try
            {
                Save();
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException("PreferencesForm:btSave_Click: ", ApplicationInfo.ProductName, ex, MessageBoxIcon.Hand);
            }
        }

        private void Save()
        {
            switch (_currentPreference)
            {
                case PreferenceType.instrument:
                    _instrumentSettings.Name = instrumentSetupControl1.InstrumentName;
                    _instrumentSettings.SerialNumber = instrumentSetupControl1.SerialNumber;
                    _instrumentSettings.Url = instrumentSetupControl1.Url;
                    _instrumentSettings.Type = instrumentSetupControl1.InstrumentType;
                    // Other IInstrumentPreferences implementations only get their properties
                    // updated in memory, and nothing is stored here.
                    if (_instrumentSettings is ApplicationSettingsBase)
                    {
                        (_instrumentSettings as ApplicationSettingsBase).Save();
                    }
                    break;
            }
        }
    }
}
