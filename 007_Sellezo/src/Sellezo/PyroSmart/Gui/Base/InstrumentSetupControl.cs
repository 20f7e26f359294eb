/*
 * A Windows Forms control where the user enters or discovers one instrument's name, serial number,
 * address and type, and checks that the address can be reached. The fields can be filled by a
 * caller through InitialData, by a network search from the find button, or by hand. A successful
 * search, or InitialData given non-default values, locks the serial, address and type fields, and
 * the clear button unlocks them. Each time code assigns the private flag _save_enabled it also
 * raises OnSaveEnabled with the new value, so a host form can follow SaveEnabled. The public
 * properties read and write the child controls directly and keep no copy of the data.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

using Sellezo.PyroSmart.Business.Instrument;
using Sellezo.PyroSmart.Exceptions;
using Sellezo.PyroSmart.Gui.Base.Properties;
using Sellezo.PyroSmart.Gui.Utils;
using Sellezo.PyroSmart.Instrument.PyroMark.Client;
using Sellezo.PyroSmart.Instrument.PyroMark.Protocol;
using Sellezo.PyroSmart.Log;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.Utils.Instrument;

namespace Sellezo.PyroSmart.Gui.Base
{
    public class InstrumentSetupControl : UserControl
    {
        /// <summary>
        /// The address the first search in FindInstruments looks at before it falls back to a
        /// search with no address.
        /// </summary>
        private const string DEFAULT_INSTRUMENT_URL = "192.168.255.201";

        private System.Windows.Forms.Label lblInstrumentName;
        private System.Windows.Forms.Button btFindInstrument;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Label lblUrl;
        private System.Windows.Forms.TextBox tbUrl;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.Label lblSerialNumber;
        private System.Windows.Forms.TextBox tbSerialNumber;
        private System.Windows.Forms.Button btTestConnection;
        private System.Windows.Forms.GroupBox grbInstrumentSettings;
        private System.Windows.Forms.ComboBox cbType;
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.Button btClear;

        public InstrumentSetupControl()
        {
            InitializeComponent();
        }

        public void InitialData(String name, String serial_number, String url, SystemType type)
        {
            InstrumentName = name;
            SerialNumber = serial_number;
            Url = url;
            InstrumentType = type;

            // && binds tighter than ||, so the fields lock when the serial is non-empty, or the
            // address is non-empty, or the type is not PyroMarkAID1. For example, an empty serial,
            // an empty address and PyroMarkAID1 leave every field editable and SaveEnabled
            // unchanged, while a serial number alone locks the fields and enables saving.
            if (serial_number != null && serial_number != string.Empty || url != null && url != string.Empty || type != SystemType.PyroMarkAID1)
            {
                tbSerialNumber.ReadOnly = true;
                tbUrl.ReadOnly = true;
                this.cbType.Enabled = false;
                this._save_enabled = true;
                // The event is null when nothing has subscribed, so it is checked before it is
                // raised.
                if (this.OnSaveEnabled != null)
                    this.OnSaveEnabled(this._save_enabled);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InstrumentSetupControl));
            this.lblInstrumentName = new System.Windows.Forms.Label();
            this.btFindInstrument = new System.Windows.Forms.Button();
            this.tbName = new System.Windows.Forms.TextBox();
            this.lblUrl = new System.Windows.Forms.Label();
            this.tbUrl = new System.Windows.Forms.TextBox();
            this.lblType = new System.Windows.Forms.Label();
            this.cbType = new System.Windows.Forms.ComboBox();
            this.lblSerialNumber = new System.Windows.Forms.Label();
            this.tbSerialNumber = new System.Windows.Forms.TextBox();
            this.btTestConnection = new System.Windows.Forms.Button();
            this.grbInstrumentSettings = new System.Windows.Forms.GroupBox();
            this.btClear = new System.Windows.Forms.Button();
            this.grbInstrumentSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblInstrumentName
            // 
            resources.ApplyResources(this.lblInstrumentName, "lblInstrumentName");
            this.lblInstrumentName.Name = "lblInstrumentName";
            // 
            // btFindInstrument
            // 
            resources.ApplyResources(this.btFindInstrument, "btFindInstrument");
            this.btFindInstrument.Name = "btFindInstrument";
            this.btFindInstrument.Click += new System.EventHandler(this.btFindInstrument_Click);
            // 
            // tbName
            // 
            resources.ApplyResources(this.tbName, "tbName");
            this.tbName.Name = "tbName";
            // 
            // lblUrl
            // 
            resources.ApplyResources(this.lblUrl, "lblUrl");
            this.lblUrl.Name = "lblUrl";
            // 
            // tbUrl
            // 
            resources.ApplyResources(this.tbUrl, "tbUrl");
            this.tbUrl.Name = "tbUrl";
            this.tbUrl.TextChanged += new System.EventHandler(this.tbUrl_TextChanged);
            // 
            // lblType
            // 
            resources.ApplyResources(this.lblType, "lblType");
            this.lblType.Name = "lblType";
            // 
            // cbType
            // 
            resources.ApplyResources(this.cbType, "cbType");
            this.cbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbType.FormattingEnabled = true;
            this.cbType.Items.AddRange(new object[] {
            resources.GetString("cbType.Items"),
            resources.GetString("cbType.Items1"),
            resources.GetString("cbType.Items2"),
            resources.GetString("cbType.Items3"),
            resources.GetString("cbType.Items4")});
            this.cbType.Name = "cbType";
            // 
            // lblSerialNumber
            // 
            resources.ApplyResources(this.lblSerialNumber, "lblSerialNumber");
            this.lblSerialNumber.Name = "lblSerialNumber";
            // 
            // tbSerialNumber
            // 
            resources.ApplyResources(this.tbSerialNumber, "tbSerialNumber");
            this.tbSerialNumber.Name = "tbSerialNumber";
            // 
            // btTestConnection
            // 
            resources.ApplyResources(this.btTestConnection, "btTestConnection");
            this.btTestConnection.Name = "btTestConnection";
            this.btTestConnection.Click += new System.EventHandler(this.btTestConnection_Click);
            // 
            // grbInstrumentSettings
            // 
            resources.ApplyResources(this.grbInstrumentSettings, "grbInstrumentSettings");
            this.grbInstrumentSettings.Controls.Add(this.lblInstrumentName);
            this.grbInstrumentSettings.Controls.Add(this.tbName);
            this.grbInstrumentSettings.Controls.Add(this.lblSerialNumber);
            this.grbInstrumentSettings.Controls.Add(this.tbSerialNumber);
            this.grbInstrumentSettings.Controls.Add(this.lblUrl);
            this.grbInstrumentSettings.Controls.Add(this.tbUrl);
            this.grbInstrumentSettings.Controls.Add(this.lblType);
            this.grbInstrumentSettings.Controls.Add(this.cbType);
            this.grbInstrumentSettings.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grbInstrumentSettings.Name = "grbInstrumentSettings";
            this.grbInstrumentSettings.TabStop = false;
            // 
            // btClear
            // 
            resources.ApplyResources(this.btClear, "btClear");
            this.btClear.Name = "btClear";
            this.btClear.Click += new System.EventHandler(this.btClear_Click);
            // 
            // InstrumentSetupControl
            // 
            this.Controls.Add(this.btClear);
            this.Controls.Add(this.grbInstrumentSettings);
            this.Controls.Add(this.btTestConnection);
            this.Controls.Add(this.btFindInstrument);
            this.Name = "InstrumentSetupControl";
            resources.ApplyResources(this, "$this");
            this.grbInstrumentSettings.ResumeLayout(false);
            this.grbInstrumentSettings.PerformLayout();
            this.ResumeLayout(false);
        }

        #region private methods

        private void btFindInstrument_Click(object sender, EventArgs e)
        {
            try
            {
                // The finally block restores the cursor whether the search returns, finds nothing
                // or throws.
                Cursor = Cursors.WaitCursor;

                FindInstruments();
            }
            catch (Exception exc)
            {
                HandledExceptionManager.HandleException("An error occured when finding instrument.", ApplicationInfo.ProductName, exc, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void btTestConnection_Click(object sender, EventArgs e)
        {
            try
            {
                // TestConnection handles only ConnectionFailedException itself; any other client
                // exception is reported here, and the save flag and event are then left as they
                // were.
                TestConnection();
            }
            catch (Exception exc)
            {
                HandledExceptionManager.HandleException("An error occured when testing connection.", ApplicationInfo.ProductName, exc, MessageBoxIcon.Error);
            }
        }

        private void tbUrl_TextChanged(object sender, EventArgs e)
        {
            // This also runs when the Url setter or the clear button assigns the text, so the test
            // button follows every change to the address.
            if (tbUrl.Text == string.Empty)
            {
                btTestConnection.Enabled = false;
            }
            else
            {
                btTestConnection.Enabled = true;
            }
        }

        private void FindInstruments()
        {
            InstrumentClient client = new InstrumentClient();
            // The first search passes the default address; a second search, with one argument,
            // runs only when the first list is empty.
            ArrayList instruments = client.FindInstruments(2000, DEFAULT_INSTRUMENT_URL);
            if (instruments.Count == 0)
            {
                instruments = client.FindInstruments(3000);
                if (instruments.Count == 0)
                {
                    PyroSmartMessageBox.Show(this, LocalizedUserMessages.NoInstrumentFound, "Failed to find instrument", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            // When several instruments answer, only the first entry is used; the cast expects the
            // list to hold InstrumentInfo objects.
            InstrumentInfo instrument = (InstrumentInfo)instruments[0];
            // The found InstrumentName goes into the serial number field, and the name field keeps
            // whatever the user typed.
            this.SerialNumber = instrument.InstrumentName;
            this.Url = instrument.Url;
            // Only these two type strings are mapped; any other value leaves the combo box on its
            // current entry, but the fields are still locked below.
            if (instrument.InstrumentType == "PSQ96HSA")
                this.InstrumentType = SystemType.PyroMarkIDHS;
            else if (instrument.InstrumentType == "PSQ96MA")
                this.InstrumentType = SystemType.PyroMarkID;

            tbSerialNumber.ReadOnly = true;
            tbUrl.ReadOnly = true;
            this.cbType.Enabled = false;
            this._save_enabled = true;
            if (this.OnSaveEnabled != null)
                this.OnSaveEnabled( this._save_enabled );

        }

        private void TestConnection()
        {
            try
            {
                InstrumentClient client = new InstrumentClient();
                // The connection is opened and closed at once, so success means only that Connect
                // returned without a ConnectionFailedException.
                client.Connect(tbUrl.Text, 1103, 1);
                client.Disconnect();
                this._save_enabled = true;
            }
            catch (Sellezo.PyroSmart.Instrument.PyroMark.Client.Exceptions.ConnectionFailedException )
            {
                this._save_enabled = false;
            }

            // The event is raised for both outcomes, so subscribers see false after a failed test
            // even if an earlier test succeeded.
            if (this.OnSaveEnabled != null)
                this.OnSaveEnabled(this._save_enabled);

            if (this._save_enabled)
            {
                PyroSmartMessageBox.Show(this, "Test connection succeeded!");
            }
            else
            {
                PyroSmartMessageBox.Show(this, "Test connection failed", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region public properties
        public string InstrumentName
        {
            get { return tbName.Text; }
            set { tbName.Text = value; }
        }


        public string SerialNumber
        {
            get { return tbSerialNumber.Text; }
            set { tbSerialNumber.Text = value; }
        }


        public string Url
        {
            get { return tbUrl.Text; }
            set 
            {
                tbUrl.Text = value;
                if (tbUrl.Text != string.Empty)
                {
                    btTestConnection.Enabled = true;
                }
                else
                {
                    btTestConnection.Enabled = false;
                }
            }
        }

        public SystemType InstrumentType
        {
            get 
            {
                // Positions 1 and 3 both give PyroMarkID, and 2 and 4 both give PyroMarkIDHS. No
                // selection (-1) falls to the default, PyroMarkAID1.
                switch (cbType.SelectedIndex)
                {
                    case 0:
                        return SystemType.PyroMarkAID1;
                    case 1:
                        return SystemType.PyroMarkID;
                    case 2:
                        return SystemType.PyroMarkIDHS;
                    case 3:
                        return SystemType.PyroMarkID;
                    case 4:
                        return SystemType.PyroMarkIDHS;
                    default:
                        return SystemType.PyroMarkAID1;
                }
            }
            // The enum's numeric value is used as the list position, so each value must lie
            // between 0 and 4; any other value makes SelectedIndex throw.
            set { this.cbType.SelectedIndex = (int)value; }
        }

        /// <summary>
        /// Starts false, so saving stays off until InitialData, a search or a successful test sets
        /// it.
        /// </summary>
        private bool _save_enabled = false;
        public bool SaveEnabled
        {
            get { return this._save_enabled; }
        }

        public delegate void saveEnabledChangeDelegate( Boolean flag );
        public event saveEnabledChangeDelegate OnSaveEnabled;

        #endregion
        
        /// <summary>
        /// Empties all fields and makes them editable, selects the first type and disables saving.
        /// Emptying the address also disables the test button through tbUrl_TextChanged.
        /// </summary>
        private void btClear_Click(object sender, EventArgs e)
        {
            this.tbName.Text = "";
            tbSerialNumber.ReadOnly = false;
            this.tbSerialNumber.Text = "";
            tbUrl.ReadOnly = false;
            this.tbUrl.Text = "";
            this.cbType.Enabled = true;
            this.cbType.SelectedIndex = 0;
            this._save_enabled = false;
            if (this.OnSaveEnabled != null)
                this.OnSaveEnabled(this._save_enabled);
        }
    }
}
