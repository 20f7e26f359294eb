using System;
using System.ComponentModel;
using System.Windows.Forms;
using PririRa.Gui.RunSetup;
using PririRa.Gui.Properties;
using PririRa.Gui.Utils;
using PririRa.Gui.Utils.FileDialogs;
using PririRa.GlobalResources.FileExtensions;
using PririRa.Interfaces;
using PririRa.Exceptions;
using PririRa.Utils;
using PririRa.Utils.Instrument;

namespace PririRa.Gui
    {
    public class RunSetupChildForm : PyroSmartForm, IChildForm
        {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem restoreBackupToolStripMenuItem;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStripMenuItem volumeInformationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fileMenuItem;
        private PririRa.Gui.UserControls.PyroSmartUserControls.WorkFlowHeader.ChildFormHeader childFormHeader1;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private IRunSetupController _controller;

        /// <summary>
        /// The plate type picks the view; any type other than 24 or 96 wells throws. The view is
        /// handed to the controller, which reaches it only through IChildRunView.
        /// </summary>
        public RunSetupChildForm( IRunSetupController controller )
            {
            InitializeComponent();
            _controller = controller;

            UserControl view;
            switch ( controller.PlateType )
                {
                case PlateFormats.Q24:
                    view = new RunSetupViewQ24();
                    break;
                case PlateFormats.Q96:
                    view = new RunSetupView96();
                    break;
                default:
                    throw new NotSupportedException( "Unsupported plate type" );
                }
            controller.RunSetupView = view as IChildRunView;

            view.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            view.Location = new System.Drawing.Point( 0, 47 );
            view.Size = new System.Drawing.Size( 698, 570 );
            Controls.Add( view );

            this.Text = ChildFormTitle.Title( "Run Setup", _controller.Document.Source );
            if ( _controller.Document.IsReadOnly )
                {
                this.Text += " (Read Only)";
                }
            this.childFormHeader1.pyroWorkFlowHeader1.ActiveElement = 1;

            this.restoreBackupToolStripMenuItem.Enabled = _controller.MdiController.RunEnabled;
            _controller.OnDirtyChanged += _controller_OnDirtyChanged;
            _controller.MdiController.OnRunEnabled += MdiController_OnRunEnabled;
            }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
            {
            if( disposing )
                {
                if ( this.ContextMenuStrip != null )
                    {
                    this.ContextMenuStrip.Dispose();
                    this.ContextMenuStrip = null;
                    }
                if ( _controller != null )
                    {
                    _controller.OnDirtyChanged -= _controller_OnDirtyChanged;
                    _controller.MdiController.OnRunEnabled -= MdiController_OnRunEnabled;
                    if ( _controller.Document != null )
                        {
                        _controller.Document.Dispose();
                        }
                    _controller.Dispose();
                    _controller = null;
                    }
                if ( components != null )
                    {
                    components.Dispose();
                    }
                }
            base.Dispose( disposing );
            }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RunSetupChildForm));
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.restoreBackupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.volumeInformationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.childFormHeader1 = new PririRa.Gui.UserControls.PyroSmartUserControls.WorkFlowHeader.ChildFormHeader();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.menuStrip.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileMenuItem,
            this.toolsToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(295, 68);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(93, 24);
            this.menuStrip.TabIndex = 1;
            this.menuStrip.Text = "menuStrip";
            this.menuStrip.Visible = false;
            // 
            // fileMenuItem
            // 
            this.fileMenuItem.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.fileMenuItem.MergeIndex = 0;
            this.fileMenuItem.Name = "fileMenuItem";
            this.fileMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileMenuItem.Text = "&File";
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.restoreBackupToolStripMenuItem,
            this.volumeInformationToolStripMenuItem});
            this.toolsToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.toolsToolStripMenuItem.MergeIndex = 3;
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(48, 20);
            this.toolsToolStripMenuItem.Text = "&Tools";
            // 
            // restoreBackupToolStripMenuItem
            // 
            this.restoreBackupToolStripMenuItem.Name = "restoreBackupToolStripMenuItem";
            this.restoreBackupToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.restoreBackupToolStripMenuItem.Text = "Restore backup";
            this.restoreBackupToolStripMenuItem.Click += new System.EventHandler(this.restoreBackupToolStripMenuItem_Click);
            // 
            // volumeInformationToolStripMenuItem
            // 
            this.volumeInformationToolStripMenuItem.Name = "volumeInformationToolStripMenuItem";
            this.volumeInformationToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.volumeInformationToolStripMenuItem.Text = "Volume information";
            this.volumeInformationToolStripMenuItem.Click += new System.EventHandler(this.volumeInformationToolStripMenuItem_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.childFormHeader1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(699, 30);
            this.panel1.TabIndex = 2;
            // 
            // childFormHeader1
            // 
            this.childFormHeader1.Dock = System.Windows.Forms.DockStyle.Top;
            this.helpProvider1.SetHelpKeyword(this.childFormHeader1, "RunSetup.htm");
            this.helpProvider1.SetHelpNavigator(this.childFormHeader1, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.childFormHeader1, "RunSetup.htm");
            this.childFormHeader1.Location = new System.Drawing.Point(0, 0);
            this.childFormHeader1.Name = "childFormHeader1";
            this.helpProvider1.SetShowHelp(this.childFormHeader1, true);
            this.childFormHeader1.Size = new System.Drawing.Size(699, 30);
            this.childFormHeader1.TabIndex = 0;
            this.childFormHeader1.TabStop = false;
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = "Pyro_applications.chm";
            // 
            // RunSetupChildForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(699, 621);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.menuStrip);
            this.helpProvider1.SetHelpKeyword(this, "RunSetup.htm");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this, "RunSetup.htm");
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip;
            this.Name = "RunSetupChildForm";
            this.helpProvider1.SetShowHelp(this, true);
            this.Text = "RunSetupChildForm";
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Handles the OnRunEnabled event of the MdiController control.
        /// </summary>
        /// <param name="enabled">if set to <c>true</c> [enabled].</param>
        public void MdiController_OnRunEnabled( bool enabled )
            {
            restoreBackupToolStripMenuItem.Enabled = enabled;
            }

        /// <summary>
        /// Gets or sets the document.
        /// </summary>
        /// <value>The document.</value>
        public Interfaces.IPyroSmartBO Document
            {
            get { return _controller.Document; }
            set { _controller.Document = value; }
            }

        /// <summary>
        /// Used for conversion of DO Files
        /// </summary>
        /// <param name="filename">Path to the DO file</param>
        /// <returns>True is we should cancel, otherwise false.</returns>
        private bool ShowMsgIfOldDO(string filename)
            {
            PyroSmartFileInfo fileinfo = PyroSmartFileInfo.FileInfo(filename);

            if (fileinfo.NameSpaceVersion != "1.0.0.0" &&
                PyroSmartMessageBox.Show(LocalizedUserMessages.ConversionOfQCpGFiles + Environment.NewLine + Environment.NewLine + LocalizedUserMessages.WantProceed,
                                   MessageBoxButtons.YesNo,
                                   MessageBoxIcon.Asterisk) == DialogResult.No)
                {
                return true;
                }
            return false;
            }


        /// <summary>
        /// Raises the closing event.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClosing( CancelEventArgs e )
            {
            try
                {
                if ( _controller.Dirty )
                    {
                    DialogResult result = PyroSmartMessageBox.Show( this, "Do you want to save changes to " + _controller.Name + "?",
                        PririRa.Utils.ApplicationInfo.ProductName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation );
                    switch ( result )
                        {
                        case DialogResult.Yes:
                            bool saved;
                            if ( string.IsNullOrEmpty( _controller.Document.Source ) )
                                {
                                saved = SaveAs();
                                }
                            else if ( _controller.Document.IsReadOnly )
                                {
                                saved = SaveAs();
                                }
                            else
                                {
                                saved = Save();
                                }
                            if ( saved )
                                {
                                if ( _controller.Document != null )
                                    {
                                    _controller.Document.Dispose();
                                    }
                                }
                            else
                                {
                                e.Cancel = true;
                                }
                            break;
                        case DialogResult.No:
                            if ( _controller.Document != null )
                                {
                                _controller.Document.Dispose();
                                }
                            break;
                        case DialogResult.Cancel:
                            e.Cancel = true;
                            break;
                        }
                    }

                if ( !e.Cancel && _controller.Document != null )
                    {
                    _controller.Document.Close();
                    }

                base.OnClosing( e );
                }
            catch ( FileOperationException ex )
                {
                PyroSmartMessageBox.Show( this, ex.Message, "Save", MessageBoxButtons.OK, MessageBoxIcon.Hand );
                e.Cancel = true;
                }
            catch ( System.IO.IOException ex )
                {
                PyroSmartMessageBox.Show( this, ex.Message, PririRa.Utils.ApplicationInfo.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand );
                e.Cancel = true;
                }
            catch ( NotSupportedException )
                {
                PyroSmartMessageBox.Show( this, PririRa.Gui.Base.Properties.FormattedMessages.UnableToSaveFile( _controller.Name ), PririRa.Utils.ApplicationInfo.ProductName,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
                e.Cancel = true;
                }
            catch ( Exception ex )
                {
                HandledExceptionManager.HandleException( "A problem has occurred, which is not been taken care of yet: ", PririRa.Utils.ApplicationInfo.ProductName, ex, MessageBoxIcon.Hand );
                e.Cancel = true;
                }
            }

        /// <summary>
        /// Event invoked when the document changes the dirty state
        /// </summary>
        public event EventHandler OnDirtyChanged;

        /// <summary>
        /// Save the current document.
        /// </summary>
        public bool Save()
            {
            if ( _controller.InstrumentParameterName == string.Empty )
                {
                string W_Message;
                string W_Caption;
                if ( SystemSettings.Value.SystemType == SystemType.Q48 )
                    {
                    W_Message = "No instrument parameters are selected for this run. Do you want to save it anyway?";
                    W_Caption = "No instrument parameters";
                    }
                else
                    {
                    W_Message = LocalizedUserMessages.NoInstrumentPremdefined;
                    W_Caption = LocalizedUserMessages.NoInstrumentPremdefinedAlternative;
                    }
                var W_Result = PyroSmartMessageBox.Show( this, W_Message, W_Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk );

                if ( W_Result != DialogResult.Yes )
                    {
                    return false;
                    }
                }

            if ( string.IsNullOrEmpty( _controller.Document.Source ) )
                {
                var W_RunBO = _controller.Document as BusinessLayer.BusinessObjects.RunBO;

                if ( W_RunBO == null )
                    {
                    return false;
                    }

                PyroSmartSaveFileDialog saveDialog = new PyroSmartSaveFileDialog
                    {
                    SupportMultiDottedExtensions = true,
                    Title = "Save",
                    Filter = GetFileDialogFilter( W_RunBO.RunType, W_RunBO.State ),
                    FilterIndex = 1,
                    FileName = _controller.Name
                    };

                if ( saveDialog.ShowDialog() == DialogResult.OK )
                    {
                    string file = saveDialog.FileName;
                    try
                        {
                        string root = System.IO.Path.GetPathRoot( file );
                        root = root.Remove( root.Length - 1 ); //Remove trailing backslash (required to work).
                        long freeSpace = DiskSpace.GetFreeDiskSpace( root );
                        if ( freeSpace < 10485760L && freeSpace != -1 )
                            {
                            throw new DiskSpaceWarningException( LocalizedUserMessages.DiskSpaceWarning );
                            }
                        if ( FileName.Equals( saveDialog.FileName ) && ShowMsgIfOldDO( _controller.Document.Source ) )
                            {
                            return false;
                            }
                        else
                            {
                            _controller.Save( file );
                            }
                        }
                    catch ( DiskSpaceWarningException ex )
                        {
                        DialogResult res = PyroSmartMessageBox.Show( ex.Message, "Low disk space", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation );
                        if ( res == DialogResult.OK )
                            {
                            if ( FileName.Equals( saveDialog.FileName ) && ShowMsgIfOldDO( _controller.Document.Source ) )
                                {
                                return false;
                                }
                            else
                                {
                                _controller.Save( file );
                                }
                            }
                        else
                            {
                            return false;
                            }
                        }
                    _controller.RunSetupView.SetRunName( _controller.Name );
                    Text = ChildFormTitle.Title( "Run Setup", _controller.Document.Source );
                    return true;
                    }
                return false;
                }
            else
                {
                try
                    {
                    string root = System.IO.Path.GetPathRoot( _controller.Document.Source );

                    root = root.Remove( root.Length - 1 ); //Remove trailing backslash (required to work).
                    long freeSpace = DiskSpace.GetFreeDiskSpace( root );
                    if ( freeSpace < 10485760L && freeSpace != -1 )
                        {
                        throw new DiskSpaceWarningException( LocalizedUserMessages.DiskSpaceWarning );
                        }
                    if ( ShowMsgIfOldDO( _controller.Document.Source ) )
                        {
                        return false;
                        }
                    else
                        {
                        _controller.Save();
                        }
                    }
                catch ( DiskSpaceWarningException ex )
                    {
                    DialogResult res = PyroSmartMessageBox.Show( ex.Message, "Low disk space", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation );
                    if ( res == DialogResult.OK )
                        {
                        if ( ShowMsgIfOldDO( _controller.Document.Source ) )
                            {
                            return false;
                            }
                        else
                            {
                            _controller.Save();
                            }
                        }
                    else
                        {
                        return false;
                        }
                    }
                return true;
                }
            }

        /// <summary>
        /// Save the current document under a new name.
        /// </summary>
        public bool SaveAs()
            {
            if ( _controller.InstrumentParameterName == string.Empty )
                {
                string W_Message;
                string W_Caption;
                if ( SystemSettings.Value.SystemType == SystemType.Q48 )
                    {
                    W_Message = "No instrument parameters are selected for this run. Do you want to save it anyway?";
                    W_Caption = "No instrument parameters";
                    }
                else
                    {
                    W_Message = LocalizedUserMessages.NoInstrumentPremdefined;
                    W_Caption = LocalizedUserMessages.NoInstrumentPremdefinedAlternative;
                    }
                var W_Result = PyroSmartMessageBox.Show( this, W_Message, W_Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk );

                if ( W_Result != DialogResult.Yes )
                    {
                    return false;
                    }
                }

            var W_RunBO = _controller.Document as BusinessLayer.BusinessObjects.RunBO;

            if ( W_RunBO == null )
                {
                return false;
                }

            PyroSmartSaveFileDialog saveDialog = new PyroSmartSaveFileDialog
                {
                SupportMultiDottedExtensions = true,
                Title = "Save As",
                Filter =  GetFileDialogFilter( W_RunBO.RunType, W_RunBO.State ),
                FilterIndex = 1,
                FileName = _controller.Name
                };

            if ( saveDialog.ShowDialog() == DialogResult.OK )
                {
                string file = saveDialog.FileName;
                try
                    {
                    string root = System.IO.Path.GetPathRoot( file );
                    root = root.Remove( root.Length - 1 ); //Remove trailing backslash (required to work).
                    long freeSpace = DiskSpace.GetFreeDiskSpace( root );
                    if ( freeSpace < 10485760L && freeSpace != -1 )
                        {
                        throw new DiskSpaceWarningException( LocalizedUserMessages.DiskSpaceWarning );
                        }

                    if ( FileName.Equals( saveDialog.FileName ) && ShowMsgIfOldDO( _controller.Document.Source ) )
                        {
                        return false;
                        }
                    else
                        {
                        _controller.Save( file );
                        }
                    }
                catch ( DiskSpaceWarningException ex )
                    {
                    DialogResult res = PyroSmartMessageBox.Show( ex.Message, "Low disk space", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation );
                    if ( res == DialogResult.OK )
                        {
                        if ( FileName.Equals( saveDialog.FileName ) && ShowMsgIfOldDO( _controller.Document.Source ) )
                            {
                            return false;
                            }
                        else
                            {
                            _controller.Save( file );
                            }
                        }
                    else
                        {
                        return false;
                        }
                    }
                _controller.RunSetupView.SetRunName( _controller.Name );
                Text = ChildFormTitle.Title( "Run Setup", _controller.Document.Source );
                return true;
                }
            return false;
            }

        /// <summary>
        /// Gets a value indicating whether the document is dirty i.e needs to be saved.
        /// </summary>
        /// <value>The dirty flag.</value>
        public bool Dirty
            {
            get
                {
                return _controller.Dirty;
                }
            }

        /// <summary>
        /// Gets the name of the associated file.
        /// </summary>
        /// <value>The name of the file.</value>
        public string FileName
            {
            get
                {
                return _controller.Document.Source;
                }
            }

        /// <summary>
        /// Gets the child form tyoe, used by MdiController to disable certain menu items
        /// when the form has no File->Open menu function.
        /// </summary>
        /// <value>Type of the child.</value>
        public string ChildType
            {
            get { return "RunSetupChildForm"; }
            }

        /// <summary>
        /// Gets the tool strip.
        /// </summary>
        /// <value>The tool strip.</value>
        public ToolStrip ToolStrip
            {
            get
                {
                return null;
                }
            }


        /// <summary>
        /// Gets the menu strip.
        /// </summary>
        /// <value>The menu strip.</value>
        public MenuStrip MenuStrip { get; private set; }

        #endregion

        private void restoreBackupToolStripMenuItem_Click( object sender, EventArgs e )
            {
            try
                {
                _controller.RestoreBackup( this );
                }
            catch ( FileOperationException ex )
                {
                MessageBox.Show( this, ex.Message, "Restore backup" ,MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
                }
            catch ( Exception ex )
                {
                HandledExceptionManager.HandleException( "A problem has occurred, which is not been taken care of yet: ", PririRa.Utils.ApplicationInfo.ProductName, ex, MessageBoxIcon.Hand );
                }
            }

        private void volumeInformationToolStripMenuItem_Click( object sender, EventArgs e )
            {
            if ( string.IsNullOrEmpty( _controller.InstrumentParameterName ) )
                {
                PyroSmartMessageBox.Show( this, LocalizedUserMessages.InstrumentParametersRequiredForVolumeCalculation, "Missing parameter", MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
                return;
                }

            string W_TempLocation = System.IO.Path.GetTempPath();


            string W_Report = _controller.GenerateVolumeInformationReport( _controller.Name, W_TempLocation );
            System.IO.File.WriteAllText( W_TempLocation + "VolumeInformation.rpt", W_Report, System.Text.Encoding.Unicode );

            var W_ReportForm = new Gui.Base.ReportForm( "Volume Report - " + _controller.Name, W_TempLocation, _controller.CartridgeBitmap );
            W_ReportForm.SetHelpKeyword( "PyroMarkQ96RunReport.htm" );
            W_ReportForm.ShowDialog();
            }


        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="RunSetupChildForm"/> is running.
        /// </summary>
        /// <value><c>true</c> if running; otherwise, <c>false</c>.</value>
        public bool Running
            {
            set
                {
                var W_View96 = _controller.RunSetupView as PririRa.Gui.RunSetup.RunSetupView96;
                if ( W_View96 != null )
                    {
                    W_View96.Running = value;
                    }
                }
            }

        /// <summary>
        /// Updates the run enabled.
        /// </summary>
        public void UpdateRunEnabled()
            {
            var W_View96 = _controller.RunSetupView as PririRa.Gui.RunSetup.RunSetupView96;
            if ( W_View96 != null )
                {
                W_View96.UpdateRunEnabled();
                }
            }

        public void _controller_OnDirtyChanged( object sender, EventArgs e )
            {
            if ( OnDirtyChanged != null )
                OnDirtyChanged( this, new EventArgs() );
            }

        /// <summary>
        /// Imports the RunSetup from a file.
        /// </summary>
        /// <param name="file_name">Path of the importable file.</param>
        public void ImportFromExcel( string file_name )
            {
            if ( _controller.RunSetupView != null )
                {
                switch ( _controller.PlateType )
                    {
                    case PlateFormats.ThreeSixty:
                        var W_View24 = _controller.RunSetupView as RunSetupViewQ24;
                        W_View24.ImportSampleLayout( file_name );
                        W_View24.Refresh();
                        break;

                    case PlateFormats.NinetySix:
                        var W_View96 = _controller.RunSetupView as RunSetupView96;
                        W_View96.ImportSampleLayout( file_name );
                        W_View96.Refresh();
                        break;

                    default:
                        throw new NotSupportedException( "Import of an Excel file on the current plate format is not supported." );
                    }
                }
            }

        private static string GetFileDialogFilter( string runType, RunState state )
            {
            if ( string.IsNullOrEmpty( runType ) )
                {
                if ( state == RunState.Processed )
                    {
                    return FileExtensions.FileExtension_RunProcessed_Filter;
                    }
                else
                    {
                    return FileExtensions.FileExtension_RunSetup_Filter;
                    }

                }

            string W_HitList;
            if ( !BusinessLayer.BusinessObjects.FileExtensionStorageContainer.Instance.PluginRunFileFilters.TryGetValue( runType, out W_HitList ) )
                {
                if ( state == RunState.Processed )
                    {
                    return FileExtensions.FileExtension_RunProcessed_Filter;
                    }
                else
                    {
                    return FileExtensions.FileExtension_RunSetup_Filter;
                    }
                }

            return W_HitList;
            }
        }
    }
