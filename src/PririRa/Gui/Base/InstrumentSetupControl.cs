/*
 * A WinForms control for entering an instrument's name, serial number, URL and type. The values
 * come from typing, from InitialData, or from network discovery, and the control reports through
 * OnSaveEnabled whether the current settings may be saved. The public properties read and write
 * the text boxes and combo box directly, so those controls are the only store of the values. The
 * saveEnabled field is shared by InitialData, discovery, the connection test and Clear, and each
 * of them raises OnSaveEnabled after changing it. A successful discovery, or InitialData with a
 * non-empty URL, locks the serial, URL and type fields; Clear unlocks them.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using PririRa.Instrument.IDMD.Client;
using PririRa.Instrument.IDMD.Protocol;
using PririRa.Exceptions;
using PririRa.Gui.Utils;
using PririRa.Gui.Base.Properties;
using PririRa.Instrument.IDMD.Client.Exceptions;
using PririRa.Utils;
using PririRa.Utils.Instrument;

namespace PririRa.Gui.Base
{
	/// <summary>
	/// Summary description for InstrumentSetupControl.
	/// </summary>
	public class InstrumentSetupControl : System.Windows.Forms.UserControl
	{
		#region controls
		private System.Windows.Forms.Label lbNameDescription;
		private System.Windows.Forms.Button btFindInstrument;
		private System.Windows.Forms.TextBox tbInstrumentName;
		private System.Windows.Forms.Label lbUrl;
        private System.Windows.Forms.TextBox tbUrl;
		private System.Windows.Forms.Label lbInstrumentTypeDescription;
		private System.Windows.Forms.Label lbInstrumentSerialNumberDescription;
		private System.Windows.Forms.TextBox tbInstrumentSerialNumber2;
		private System.Windows.Forms.Button btTestConnection;
		private System.Windows.Forms.GroupBox gbManualConfiguration;
		private System.Windows.Forms.ComboBox cbInstrumentTypes;
		private System.ComponentModel.IContainer components;
        private Button btClear;
		/// <summary>
		/// Starts false. It holds the last value passed to OnSaveEnabled, and SaveEnabled exposes
		/// it read-only.
		/// </summary>
		private bool saveEnabled;
		#endregion

        #region variables
        
        /// <summary>
        /// LAN IP
        /// </summary>
        private const String DEFAULT_IP_ADDRESS = "192.168.255.201";

		public delegate void saveEnabledChangeDelegate(bool saveEnabled);
		/// <summary>
		/// Each raise is guarded by a null check, so the control works with no subscriber attached.
		/// </summary>
		public event saveEnabledChangeDelegate OnSaveEnabled;
        
        #endregion
		
		#region constructor
		public InstrumentSetupControl()
		{
            // This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
		#endregion

        #region methods

        /// <summary>
        /// Method to save initial data from an instrument object selected from a list
        /// </summary>
        /// <param name="name"></param>
        /// <param name="serial_number"></param>
        /// <param name="url"></param>
        /// <param name="type"></param>
        public void InitialData(String name, String serial_number, String url, SystemType type)
        {
            // The Url setter also enables or disables the test button, and an unrecognised type
            // selects the third combo entry.
            this.InstrumentName = name;
            this.SerialNumber = serial_number;
            this.Url = url;
            this.InstrumentType = type;

            // For a null or empty URL the name, serial and type are still assigned, but the fields
            // stay editable, saveEnabled keeps its value and no event is raised.
            if (!String.IsNullOrEmpty(url))
            {
            this.tbInstrumentSerialNumber2.ReadOnly = true;
            this.tbUrl.ReadOnly = true;
            this.cbInstrumentTypes.Enabled = false;
            this.saveEnabled = true;
            if (OnSaveEnabled != null)
            {
                OnSaveEnabled(this.saveEnabled);
            }
            }
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InstrumentSetupControl));
            this.lbNameDescription = new System.Windows.Forms.Label();
            this.btFindInstrument = new System.Windows.Forms.Button();
            this.tbInstrumentName = new System.Windows.Forms.TextBox();
            this.lbUrl = new System.Windows.Forms.Label();
            this.tbUrl = new System.Windows.Forms.TextBox();
            this.lbInstrumentTypeDescription = new System.Windows.Forms.Label();
            this.cbInstrumentTypes = new System.Windows.Forms.ComboBox();
            this.lbInstrumentSerialNumberDescription = new System.Windows.Forms.Label();
            this.tbInstrumentSerialNumber2 = new System.Windows.Forms.TextBox();
            this.btTestConnection = new System.Windows.Forms.Button();
            this.gbManualConfiguration = new System.Windows.Forms.GroupBox();
            this.btClear = new System.Windows.Forms.Button();
            this.gbManualConfiguration.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbNameDescription
            // 
            resources.ApplyResources(this.lbNameDescription, "lbNameDescription");
            this.lbNameDescription.Name = "lbNameDescription";
            // 
            // btFindInstrument
            // 
            resources.ApplyResources(this.btFindInstrument, "btFindInstrument");
            this.btFindInstrument.Name = "btFindInstrument";
            this.btFindInstrument.Click += new System.EventHandler(this.btFindInstrument_Click);
            // 
            // tbInstrumentName
            // 
            resources.ApplyResources(this.tbInstrumentName, "tbInstrumentName");
            this.tbInstrumentName.Name = "tbInstrumentName";
            // 
            // lbUrl
            // 
            resources.ApplyResources(this.lbUrl, "lbUrl");
            this.lbUrl.Name = "lbUrl";
            // 
            // tbUrl
            // 
            resources.ApplyResources(this.tbUrl, "tbUrl");
            this.tbUrl.Name = "tbUrl";
            this.tbUrl.TextChanged += new System.EventHandler(this.tbUrl_TextChanged);
            // 
            // lbInstrumentTypeDescription
            // 
            resources.ApplyResources(this.lbInstrumentTypeDescription, "lbInstrumentTypeDescription");
            this.lbInstrumentTypeDescription.Name = "lbInstrumentTypeDescription";
            // 
            // cbInstrumentTypes
            // 
            resources.ApplyResources(this.cbInstrumentTypes, "cbInstrumentTypes");
            this.cbInstrumentTypes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInstrumentTypes.FormattingEnabled = true;
            this.cbInstrumentTypes.Items.AddRange(new object[] {
            resources.GetString("cbInstrumentTypes.Items"),
            resources.GetString("cbInstrumentTypes.Items1"),
            resources.GetString("cbInstrumentTypes.Items2")});
            this.cbInstrumentTypes.Name = "cbInstrumentTypes";
            // 
            // lbInstrumentSerialNumberDescription
            // 
            resources.ApplyResources(this.lbInstrumentSerialNumberDescription, "lbInstrumentSerialNumberDescription");
            this.lbInstrumentSerialNumberDescription.Name = "lbInstrumentSerialNumberDescription";
            // 
            // tbInstrumentSerialNumber2
            // 
            resources.ApplyResources(this.tbInstrumentSerialNumber2, "tbInstrumentSerialNumber2");
            this.tbInstrumentSerialNumber2.Name = "tbInstrumentSerialNumber2";
            // 
            // btTestConnection
            // 
            resources.ApplyResources(this.btTestConnection, "btTestConnection");
            this.btTestConnection.Name = "btTestConnection";
            this.btTestConnection.Click += new System.EventHandler(this.btTestConnection_Click);
            // 
            // gbManualConfiguration
            // 
            resources.ApplyResources(this.gbManualConfiguration, "gbManualConfiguration");
            this.gbManualConfiguration.Controls.Add(this.lbNameDescription);
            this.gbManualConfiguration.Controls.Add(this.tbInstrumentName);
            this.gbManualConfiguration.Controls.Add(this.lbInstrumentSerialNumberDescription);
            this.gbManualConfiguration.Controls.Add(this.tbInstrumentSerialNumber2);
            this.gbManualConfiguration.Controls.Add(this.lbUrl);
            this.gbManualConfiguration.Controls.Add(this.tbUrl);
            this.gbManualConfiguration.Controls.Add(this.lbInstrumentTypeDescription);
            this.gbManualConfiguration.Controls.Add(this.cbInstrumentTypes);
            this.gbManualConfiguration.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbManualConfiguration.Name = "gbManualConfiguration";
            this.gbManualConfiguration.TabStop = false;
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
            this.Controls.Add(this.gbManualConfiguration);
            this.Controls.Add(this.btTestConnection);
            this.Controls.Add(this.btFindInstrument);
            this.Name = "InstrumentSetupControl";
            resources.ApplyResources(this, "$this");
            this.gbManualConfiguration.ResumeLayout(false);
            this.gbManualConfiguration.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// Name of the selected instrument
        /// </summary>
		public String InstrumentName
		{
			// No path in this control locks the name box, so it stays editable even after
			// discovery.
			get { return this.tbInstrumentName.Text; }
			set { this.tbInstrumentName.Text = value; }
		}

        /// <summary>
        /// Serial number of the selected instrument
        /// </summary>
		public String SerialNumber
		{
            get { return this.tbInstrumentSerialNumber2.Text; }
            set { this.tbInstrumentSerialNumber2.Text = value; }
		}

        /// <summary>
        /// Url associated to the instrument (IP LAN in this case)
        /// </summary>
		public String Url
		{
			get { return this.tbUrl.Text;}
            set 
            { 
                this.tbUrl.Text = value;
                
                // This sets the same button state as tbUrl_TextChanged, so the button matches the
                // URL right after assignment.
                if(this.tbUrl.Text != String.Empty)
                {
                    this.btTestConnection.Enabled = true;
                }
                else
                {
                    this.btTestConnection.Enabled = false;
                }
            }
		}

        /// <summary>
        /// Instrument type (SQX or MD version 1 o 2)
        /// </summary>
		public SystemType InstrumentType
		{
			get
			{
				// Index 0 gives PSQ96MA and 1 gives SQX. Any other index, including -1 for no
				// selection or 2 for the third item, gives Unknown.
				switch (this.cbInstrumentTypes.SelectedIndex)
				{
                    case 0:
						return SystemType.PSQ96MA;
                    case 1:
						return SystemType.SQX;
					default:
                        return SystemType.Unknown;
				}
			}

			set
			{
				switch (value)
				{
                    case SystemType.PSQ96MA:
						this.cbInstrumentTypes.SelectedIndex = 0;
						break;
                    case SystemType.SQX:
						this.cbInstrumentTypes.SelectedIndex = 1;
						break;
					default:
						// Any value other than PSQ96MA or SQX, Unknown included, selects index 2.
						// This relies on the three items added in InitializeComponent.
						this.cbInstrumentTypes.SelectedIndex = 2;
						break;
				}
			}
		}

        /// <summary>
        /// Save enabled property, used by main controller to know whether to enable save button or not.
        /// </summary>
		public bool SaveEnabled
		{
			get { return this.saveEnabled; }
		}
		#endregion

		#region event methods
		private void btFindInstrument_Click(object sender, System.EventArgs e)
		{
			// The cursor is reset in finally, so it returns to normal even when discovery throws.
			try
			{
				this.Cursor = Cursors.WaitCursor;
				this.FindInstruments();
			}
			catch (Exception ex)
			{
				HandledExceptionManager.HandleException(ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// TestConnection handles ConnectionFailedException itself; only other exception types
		/// reach this handler and are shown to the user.
		/// </summary>
		private void btTestConnection_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.TestConnection();
			}
			catch (Exception ex)
			{
				HandledExceptionManager.HandleException(ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
			}
		}

        private void tbUrl_TextChanged(object sender, EventArgs e)
        {
            if (this.tbUrl.Text == String.Empty)
            {
                btTestConnection.Enabled = false;
            }
            else
            {
                btTestConnection.Enabled = true;
            }
        }

		#endregion

		#region eventhandler
		private void FindInstruments()
		{
                // set timeout to 2000 ms and filter MD version 1
                InstrumentClient ic = new InstrumentClient();
				// The first search uses a 2000 ms timeout and the ensemble filter. Only if it
				// finds nothing is an unfiltered search run with a 3000 ms timeout.
				ArrayList al = ic.FindInstruments(2000, 
					Constants.ENSEMBLE_MODULE);
    			if(al.Count == 0)
                {
                    al = ic.FindInstruments(3000);
                    if (al.Count == 0)
                    {
                        // Returning here leaves every field, the locks and saveEnabled unchanged,
                        // and no event is raised.
                        PyroSmartMessageBox.Show(this, LocalizedUserMessages.NoInstrumentFound, 
							ApplicationInfo.ProductName
							, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }    

                // Only the first result is used, even when several instruments answer.
                InstrumentInfo II = (InstrumentInfo) al[0];
                // The discovered InstrumentName goes into the serial number box; the name box is
                // not touched.
                this.SerialNumber = II.InstrumentName;
                this.Url = II.Url;

                // If the reported type matches neither constant, the combo keeps whatever it had
                // selected before.
                if (II.InstrumentType == Constants.SQX_MODULE)
                {
                    this.InstrumentType = SystemType.SQX;
                }
                if (II.InstrumentType == Constants.ENSEMBLE_MODULE)
                {
                    this.InstrumentType = SystemType.PSQ96MA;
                }
                
                // The fields are locked so the discovered values can't be edited until Clear
                // unlocks them.
                this.tbInstrumentSerialNumber2.ReadOnly = true;
                this.tbUrl.ReadOnly = true;
                this.cbInstrumentTypes.Enabled = false;
                this.saveEnabled = true;
                if (OnSaveEnabled != null)
                {
                    OnSaveEnabled(this.saveEnabled);
                }
		}

		private void TestConnection()
		{
            try
            {
                
				InstrumentClient ic = new InstrumentClient();
                // The connection is opened and closed at once. Success means only that Connect
                // didn't throw.
                ic.Connect(this.tbUrl.Text, 1103, 1);
                ic.Disconnect();
                this.saveEnabled = true;
            }
            catch (ConnectionFailedException)
            {
                // Only this exception type is caught. Any other failure leaves saveEnabled as it
                // was, raises no event and propagates to the click handler.
                this.saveEnabled = false;
            }

			// The event is raised after every test, even when the value is unchanged.
			if (OnSaveEnabled != null)
			{
				OnSaveEnabled(this.saveEnabled);
			}

            // The message box is chosen from the freshly set flag.
            if (this.saveEnabled)
            {  
				PyroSmartMessageBox.Show(this, LocalizedUserMessages.ConnectionEstablished);
            }
            else
            {
				PyroSmartMessageBox.Show(this, LocalizedUserMessages.ConnectionFailed,
					LocalizedUserMessages.ConnectionFailedTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
		}
		#endregion

        #region private methods

        /// <summary>
        /// Method to clear the panel data
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btClear_Click(object sender, EventArgs e)
        {
            this.tbInstrumentName.Text = "";

            this.tbInstrumentSerialNumber2.ReadOnly = false;
            this.tbInstrumentSerialNumber2.Text = "";

            this.tbUrl.ReadOnly = false;
            // If the box had text, emptying it fires TextChanged, which disables the test button.
            this.tbUrl.Text = "";

            this.cbInstrumentTypes.Enabled = true;
            // Clear selects index 0, so InstrumentType then reads back as PSQ96MA, not Unknown.
            this.cbInstrumentTypes.SelectedIndex = 0;
           
            // A cleared form can't be saved until discovery, InitialData with a URL, or a
            // successful test sets the flag again.
            this.saveEnabled = false;
            
            if (OnSaveEnabled != null)
            {
                OnSaveEnabled(this.saveEnabled);
            }

           
        }

        #endregion
	}
}
