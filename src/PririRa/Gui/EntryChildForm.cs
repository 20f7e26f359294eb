/*
 * Hosts an entry view in a child window for editing an assay setup, and routes saving, closing,
 * locking and trace-log requests to a BaseEntryController. Both constructors run
 * InitializeComponent and then CreateEntryChildForm, which stores the controller, the DPI factor
 * and the assay type, sets the help texts, and docks the view into MainPanel while wiring up the
 * controller's events. Save and SaveAs pick HandleSave or HandleSaveAs, and each of those throws
 * InvalidSequenceException while the controller lists sequence errors; after a successful save,
 * HandleSaved refreshes the title. OnClosing offers to save a dirty document and cancels the close
 * on any failure. The designer's Dispose unhooks the events and closes the document.
 */
using System;
using System.Windows.Forms;

using PririRa.BusinessLayer.BusinessObjects;
using PririRa.Exceptions;
using PririRa.Gui.Base;
using PririRa.Gui.Base.Reports;
using PririRa.Gui.Meth.EntryGui;
using PririRa.Gui.Properties;
using PririRa.Gui.Utils;
using PririRa.Gui.Utils.FileDialogs;
using PririRa.Interfaces;
using PririRa.Utils;
using PyroSMART_Entity;
using PririRa.GlobalResources.FileExtensions;
using System.Drawing;
using System.ComponentModel;
using PririRa.Gui.UserControls.PyroSmartUserControls.WorkFlowHeader;

namespace PririRa.Gui
{
	/// <summary>
	/// Child form for editing an assay setup.
	/// </summary>
	public partial class EntryChildForm : PyroSmartForm, IChildForm
	{
		#region Member variables
		/// <summary>
		/// Controller that owns the document. entryChildUsercontrolView_ControllerChanged can
		/// replace it, and the designer's Dispose sets it to null.
		/// </summary>
		private BaseEntryController _controller;
        /// <summary>
        /// Entry view docked into MainPanel. The revert, lock and scroll-size logic all go through
        /// it, so most members assume it is not null after construction.
        /// </summary>
        private BaseEntryViewInterface entryChildUsercontrolView;

		/// <summary>
		/// Assay type copied from controller.Type once, at creation. It serves as ChildType, as the
		/// key for the Save As file filter, and in the window title.
		/// </summary>
		private string _assayType;
        /// <summary>
        /// Screen scaling factor, read once when the form is built. The scroll-size code divides by
        /// 100 after multiplying by it, so it acts as a percentage.
        /// </summary>
        private int _dpiFactor;
		#endregion

        /// <remarks/>
        [Browsable(false)]
        public new bool AutoSize
        {
            // Reports the base value. The hidden setter below keeps it false.
            get
            {
                return base.AutoSize;
            }
            set
            {
                // The incoming value is ignored, so AutoSize stays false whatever a caller or the
                // designer assigns.
                base.AutoSize = false;
            }
        }

        /// <summary>
        /// Property for accessing the specific controller.
        /// </summary>
        protected BaseEntryController Controller
        {
            // Can be null after the designer's Dispose has run.
            get
            {
                return _controller;
            }
            // Only stores the reference. Event handlers are attached in AdjustEntryGUI and in
            // entryChildUsercontrolView_ControllerChanged, not here.
            set
            {
                _controller = value;
            }
        }

        /// <summary>
        /// Read-only access for derived forms. The view itself is assigned only in
        /// CreateEntryChildForm.
        /// </summary>
        protected BaseEntryViewInterface EntryChildUsercontrolView
        {
            get { return entryChildUsercontrolView; }
        }

        /// <summary>
        /// Percentage scale factor captured in CreateEntryChildForm. It is zero until that method
        /// has run.
        /// </summary>
        protected int DpiFactor
        {
            get { return _dpiFactor; }
        }

		#region Constructor & Dispose

        /// <summary>
        /// Constructor. Initializes all controls.
        /// </summary>
        /// <param name="entryView">The user control used for filling with user entry content.</param>
        public EntryChildForm(BaseEntryController controller, BaseEntryViewInterface entryView)
        {
            // Controls must exist first, because CreateEntryChildForm adds the view to MainPanel
            // and edits button help texts.
            InitializeComponent();
            CreateEntryChildForm(controller, entryView);
        }

        /// <summary>
        /// Constructor. Initializes all controls.
        /// </summary>
        /// <param name="entryView">The user control used for filling with user entry content.</param>
        /// /// <param name="helpProviderKeyword">The help provider keyword used for this child form.</param>
        public EntryChildForm(BaseEntryController controller, BaseEntryViewInterface entryView, string helpProviderKeyword)
        {
            // Builds the designer controls before the help keyword is changed, so the keyword set
            // below replaces the designer's value for the form.
            InitializeComponent();
            if (!string.IsNullOrEmpty(helpProviderKeyword))
            {
                // An empty or null keyword leaves the designer value in place.
                // CreateEntryChildForm runs afterwards, and its SetHelpProvider call assigns the
                // form's own keyword again.
                helpProvider.SetHelpKeyword(this, helpProviderKeyword);
            }
            CreateEntryChildForm(controller, entryView);
        }

        /// <summary>
        /// Order matters here. The DPI factor and the controller are stored first, because the
        /// header adjustment reads Controller and AdjustEntryGUI relies on _assayType and on the
        /// scroll handler, which uses _dpiFactor.
        /// </summary>
        public void CreateEntryChildForm(BaseEntryController controller, BaseEntryViewInterface entryView)
        {
            // Read before any scroll size is computed, since _controller_UpdateScrollBar
            // multiplies by it.
            this._dpiFactor = DpiSettings.GetCurrentDpiFactor();
            this.Controller = controller;
            this._assayType = controller.Type;
            this.entryChildUsercontrolView = entryView;

            // Passes both the well setup's type and the controller type, so the header can adapt
            // to the kind of application and assay.
            this.WorkFlowHeader.ApplicationTypeAdjustments(this.Controller.DocumentAsIWellSetup.Type, controller.Type);

            // Replaces the designer's help keywords and texts with ones that depend on the assay
            // type.
            SetHelpProvider(controller.Type);

            // Runs last, because it needs the controller, the view and _assayType to be in place.
            AdjustEntryGUI(controller);
        }
 
        /// <summary>
        /// Puts the view into edit mode, binds it to the controller, and docks it to fill
        /// MainPanel. When no view was supplied, only the title and the dirty forwarding are set
        /// up.
        /// </summary>
        private void AdjustEntryGUI(BaseEntryController controller)
        {
            if (entryChildUsercontrolView != null)
            {
                // Edit mode: the view is shown for modification here rather than read-only
                // display.
                entryChildUsercontrolView.Mode = BaseEntryView.EntryViewMode.Edit;
                // Binds the view to the controller, which the lock button later reads back through
                // GetController.
                entryChildUsercontrolView.SetController(controller);
                entryChildUsercontrolView.Name = "entryChildUserControlView";
                entryChildUsercontrolView.TabIndex = 0;
                (entryChildUsercontrolView as ScrollableControl).AutoScroll = true;
                // Added before Dock is set, so that DockStyle.Fill applies within MainPanel.
                MainPanel.Controls.Add(entryChildUsercontrolView); ;
                entryChildUsercontrolView.Dock = DockStyle.Fill;
                // The controller raises this when the content height changes, so the minimum
                // scroll area can be recomputed.
                _controller.UpdateScrollBar += new BaseEntryController.UpdateScrollBarEventHandler(_controller_UpdateScrollBar);
                // Lets the form follow a controller swap made inside the view; see
                // entryChildUsercontrolView_ControllerChanged.
                entryChildUsercontrolView.ControllerChanged += new ControllerChangedEvent(entryChildUsercontrolView_ControllerChanged);
                // Applies the lock state already stored in the controller to the buttons and
                // label. This is not a toggle.
                UpdateLockProperties(controller.Locked, false);
            }

            // The title combines the converted assay type with the main dot-extension, and adds
            // the document's source path.
            this.Text = ChildFormTitle.Title(AssayTypeConversion.ConvertAssayTypeForViews(_assayType) + FileExtensions.MainDotExtension, (controller.Document.Source));
            // Read-only documents get a marker in the title. OnClosing sends them to Save As when
            // the user chooses to save.
            if (controller.Document.IsReadOnly)
            {
                this.Text += " [Read Only]";
            }

            // Subscribed outside the view check, so dirty changes are forwarded even when no view
            // exists.
            _controller.OnDirtyChanged += new System.EventHandler(_controller_OnDirtyChanged);
           
            //change the scroll bar if update of cpg sequences is set to on or off
            if (entryChildUsercontrolView is MethEntryView)
            {
                // Only methylation views have the CpN checkbox, and it changes how much vertical
                // space the view needs.
                MethEntryView child = entryChildUsercontrolView as MethEntryView;
                // Toggling the box triggers a scroll-size update, which adds or removes the extra
                // 50 pixels.
                child.CheckBoxEnableCpN.CheckedChanged += new EventHandler(CheckBoxEnableCpN_CheckedChanged);
            }
        }

        /// <summary>
        /// Chooses one of two help sets. The gene expression assay name gets its own keywords and
        /// texts; every other type gets the methylation set.
        /// </summary>
        private void SetHelpProvider(string assayType)
        {
            // Exact, case-sensitive comparison against the gene expression assay name.
            if (assayType.Equals(FileExtensions.GeneExpAssayName))
            {
                // Each control receives a keyword, the Topic navigator, and a pop-up string shown
                // when help is requested.
                HelpFile.SetHelpKeyword(btLockAssay, "Gene_Expression_Method_Setup_to_be_locked"); //(Gene Expression Specific)
                HelpFile.SetHelpNavigator(btLockAssay, HelpNavigator.Topic);
                HelpFile.SetHelpString(btLockAssay, "The user enters the exact number of UNITS for data analysis. A unit (U) of Taq enzyme is defined as the amount of enzyme capable of converting 10 nmol dNTPs into an acid-insoluble form in 30 min.\r\n\r\nThe specified number of units is used in the expected PCR product mass calculation."); //(Gene Expression Specific)

                HelpFile.SetHelpKeyword(btRevertToDefault, "Gene_Expression_Method_Setup_Revert_to_Default"); //(Gene Expression Specific)
                HelpFile.SetHelpNavigator(btRevertToDefault, HelpNavigator.Topic);
                HelpFile.SetHelpString(btRevertToDefault, "This button restores all default settings. The same action can also be performed by right-clicking inside the Method Setup window.\r\n\r\nTo enter specific well settings, check the Use Plate Setup checkbox (on the right side of the window). Then right-click on a well in the Plate or 96 Well tab and select the Well Setup option.\r\n\r\nTo enter specific sequence settings, in the Sequence tab of the Method window, right-click on a sequence to select options or check Use Plate Setup."); //(Gene Expression Specific)
                HelpFile.SetHelpKeyword(btTraceLog, "Gene_Expression_Method_Setup_Trace_Log"); //(Gene Expression Specific)
                HelpFile.SetHelpNavigator(btTraceLog, HelpNavigator.Topic);
                HelpFile.SetHelpString(btTraceLog, "Opens the trace log for the current method file (.gemt_protocol)."); //(Gene Expression Specific)

                // The header's help is cleared, so requests fall through to the surrounding
                // panel's help.
                HelpFile.SetHelpKeyword(WorkFlowHeader, "");
                HelpFile.SetHelpNavigator(WorkFlowHeader, HelpNavigator.Topic);
                HelpFile.SetHelpString(WorkFlowHeader, "");

                HelpFile.SetHelpKeyword(HeaderPanel, "Gene_Expression_Method_Setup_PCR_Tab"); //(Gene Expression Specific)
                HelpFile.SetHelpNavigator(HeaderPanel, HelpNavigator.Topic);
                HelpFile.SetHelpString(HeaderPanel, "Before the analysis, it is important to view and adapt the PCR settings according to the specific requirements of your assay. The following settings in the Method Setup can be changed:\r\n\r\n  - Temperature (Include HLD-TCUT (enables high-resolution melting analysis))\r\n\r\n  - Hold Time(hh:mm:ss)\r\n\r\n  - Ramping Speed\r\n\r\n  - If All Wells are Required\r\n\r\nThe following settings may not be changed. They have already been optimized for PCR of bisulfite-converted templates:\r\n\r\n  - Number of Cycles\r\n\r\n  - Final Hold Temperature."); //(Gene Expression Specific)
                HelpFile.SetHelpKeyword(PanelBottom, "Gene_Expression_Method_Setup_Sequence_Tab"); //(Gene Expression Specific)
                HelpFile.SetHelpNavigator(PanelBottom, HelpNavigator.Topic);
                HelpFile.SetHelpString(PanelBottom, "The sequences (primer and target) are generally entered automatically by the PyroMark Assay Design 2.0. software and imported via the samplesheet (.qs24). If you import a method setup that has not been created using Assay Design 2.0 (e.g. by using the software of PyroMark Q24 revision 1), the sequences are not provided by the file. The complete primer and target sequences may then be entered manually. Improperly entered files are not saved and an error message is displayed.\r\n\r\nBy right-clicking on the Dispensation Order, the user can select the number of repeats that have to be carried out in each run. The default setting is 1.");  //(Gene Expression Specific)
                HelpFile.SetHelpKeyword(MainPanel, "Gene_Expression_Method_Setup_Plate_96well_Tab"); //(Gene Expression Specific)
                HelpFile.SetHelpNavigator(MainPanel, HelpNavigator.Topic);
                HelpFile.SetHelpString(MainPanel, "You may select the quantification repeats by right-clicking on a tile or column and choosing Well Setup. Then either enter a defined number of repeats and check if the Use Plate Setup box should be checked (guide how data from these wells will be considered during analysis).\r\n\r\nWell or tile position of RT controls can also be assigned for quantification (further information in the user manual). Select number of repeats, in the pop-up window.");  //(Gene Expression Specific)

                // In this branch, the form itself gets a gene expression topic.
                HelpFile.SetHelpKeyword(this, "Gene_Expression_Method_Setup"); //(Gene Expression Specific)
                HelpFile.SetHelpNavigator(this, HelpNavigator.Topic);
                HelpFile.SetHelpString(this, "It is essential to review the method setup. If necessary, PCR and sequencing parameters may be modified to satisfy particular needs."); //(Gene Expression Specific)
            }
            else
            {
                // Methylation and any other non-gene-expression assay type use these keywords.
                HelpFile.SetHelpKeyword(btLockAssay, "Quantitative_Methylation_LockAssayButton");
                HelpFile.SetHelpNavigator(btLockAssay, HelpNavigator.Topic);
                HelpFile.SetHelpString(btLockAssay, "This button blocks the setup and protocol changes for the current method setup. All important information may be retrieved from the trace log (.metht_protocol).");
                HelpFile.SetHelpKeyword(btRevertToDefault, "Quantitative_Methylation_RevertToDefaultButton");
                HelpFile.SetHelpNavigator(btRevertToDefault, HelpNavigator.Topic);
                HelpFile.SetHelpString(btRevertToDefault, "This button restores all default settings. The same action can also be performed by right-clicking inside the Method Setup window.\r\n\r\nTo enter specific well settings, check the Use Plate Setup checkbox (on the right side of the window). Then right-click on a well in the Plate or 96 Well tab and select the Well Setup option.\r\n\r\nTo enter specific sequence settings, in the Sequence tab of the Method window, right-click on a sequence to select options or check Use Plate Setup.");
                HelpFile.SetHelpKeyword(btTraceLog, "Quantitative_Methylation_TraceLogButton");
                HelpFile.SetHelpNavigator(btTraceLog, HelpNavigator.Topic);
                HelpFile.SetHelpString(btTraceLog, "This button displays the trace log of the protocol with the assay name in the design.");

                HelpFile.SetHelpKeyword(WorkFlowHeader, "");
                HelpFile.SetHelpNavigator(WorkFlowHeader, HelpNavigator.Topic);
                HelpFile.SetHelpString(WorkFlowHeader, "");

                HelpFile.SetHelpKeyword(HeaderPanel, "Quantitative_Methylation_SequenceTab");
                HelpFile.SetHelpNavigator(HeaderPanel, HelpNavigator.Topic);
                HelpFile.SetHelpString(HeaderPanel, "Before the analysis, it is important to view and adapt the PCR settings according to the specific requirements of your assay. The following settings in the Method Setup can be changed:\r\n  - Temperature (Include HLD-TCUT (enables high-resolution melting analysis))\r\n  - Hold Time (hh:mm:ss)\r\n  - Ramping Speed\r\n  - If All Wells are Required\r\n\r\nThe following settings may not be changed. They have already been optimized for PCR of bisulfite-converted templates:\r\n  - Number of Cycles\r\n  - Final Hold Temperature.");

                HelpFile.SetHelpKeyword(PanelBottom, "Quantitative_Methylation_uE_12");
                HelpFile.SetHelpNavigator(PanelBottom, HelpNavigator.Topic);
                HelpFile.SetHelpString(PanelBottom, "The sequence (Sample and Forward and Reverse Premer) are generally entered automatically by the PyroMark Assay Design ID or PyroMark Assay Design 2.0. software and imported via the project file (*.pmarkProject). If you import a method setup that has not been created using Assay Design 2.0 (e.g. by using the software of PyroMark Q24 revision 1), the sequences are not provided by the file. The complete primer and sample target sequences may then be entered manually. Improperly entered files are not saved and an error message is displayed.\r\n\r\nBy right-clicking the dispensation order, the user can select the number of repeats to be carried out in each run. The default setting is 1.");

                HelpFile.SetHelpKeyword(MainPanel, "Plate");
                HelpFile.SetHelpNavigator(MainPanel, HelpNavigator.Topic);
                HelpFile.SetHelpString(MainPanel, "You may select the guide how data from these wells will be considered during analysis by right-clicking on a tile and choosing Define Sample Type (and then selecting between CpG or No CpG or by right-clicking on a column and choosing between Unmethylated Control, Methylated Control or Blank/CpG or select among these groups for the whole plate).\r\n\r\nThe plate tab provides the option to deactivate certain tiles (i.e. specific dispensation cycles). In the CpG analysis, the tile may actively be excluded from the analysis setup. Here the tiles cannot be deactivated. Right-click on a tile in the plate tab and choose View Tile Setup Information.");  

                // In this branch, the form's own keyword and text are cleared, overriding the
                // designer value and any keyword passed to the constructor.
                HelpFile.SetHelpKeyword(this, "");
                HelpFile.SetHelpNavigator(this, HelpNavigator.Topic);
                HelpFile.SetHelpString(this, "");
            }
        }
        #endregion

        #region IChildForm-medlemmar

        #region event _controller_OnDirtyChanged

        /// <summary>
        /// Runs when a methylation view replaces its controller. The form then adopts the new
        /// controller and attaches its scroll and dirty handlers. Other view types are ignored.
        /// </summary>
        protected virtual void entryChildUsercontrolView_ControllerChanged(object sender, EventArgs e)
        {
            if (entryChildUsercontrolView is MethEntryView)
            {
                // From here on, Save, Dirty, FileName and OnClosing all use this new controller.
                _controller = (entryChildUsercontrolView as MethEntryView).GetController() as BaseEntryController;
                _controller.UpdateScrollBar += new BaseEntryController.UpdateScrollBarEventHandler(_controller_UpdateScrollBar);
                _controller.OnDirtyChanged += new EventHandler(_controller_OnDirtyChanged);
            }
        }

        /// <summary>
        /// Recomputes the scroll area whenever CpN tracking is switched on or off.
        /// </summary>
        protected void CheckBoxEnableCpN_CheckedChanged(object sender, EventArgs e)
        {
            _controller_UpdateScrollBar();
        }

        /// <summary>
        /// Sets the view's minimum scroll height from the setup's total number of polymorphisms,
        /// scaled by _dpiFactor, with a fixed width of 620. For example, a base height of 400 at
        /// factor 125 gives 400*125/100 = 500.
        /// </summary>
        protected virtual void _controller_UpdateScrollBar()
        {
            // Null for views that are not methylation views; those take the plain branch below.
            MethEntryView child = entryChildUsercontrolView as MethEntryView;
            if (child != null)
            {
                // With CpN enabled, 50 pixels are added before scaling. For example,
                // (400+50)*125/100 = 562, since integer division drops the fraction.
                if (child.CheckBoxEnableCpN.Checked)
                {
                    entryChildUsercontrolView.AutoScrollMinSize = new Size(620, ((child as BaseEntryViewInterface).GetMinScrollSize(Controller.GetTotalNrPolymorphisms(Controller.GetSetup())) + 50) * _dpiFactor / 100);
                }
                else
                {
                    // Multiplying before dividing keeps integer precision. At factor 100 the
                    // height is unchanged.
                    entryChildUsercontrolView.AutoScrollMinSize = new Size(620, (child as BaseEntryViewInterface).GetMinScrollSize(Controller.GetTotalNrPolymorphisms(Controller.GetSetup())) * _dpiFactor / 100);
                }
            }
            else
            {
                // The same calculation for non-methylation views, without the CpN allowance.
                entryChildUsercontrolView.AutoScrollMinSize = new Size(620, entryChildUsercontrolView.GetMinScrollSize(Controller.GetTotalNrPolymorphisms(Controller.GetSetup())) * _dpiFactor / 100);
            }
        }

        /// <summary>
        /// Returns true when the save should be aborted. Files whose namespace version is not
        /// "ver8" prompt for conversion. If the user agrees and the assay type is QCpGSeq, it is
        /// rewritten to the controller's type before saving.
        /// </summary>
        private bool ShowMsgIfOldDO(string filename)
        {
            #region Check Namespace
            // Reads version information from the file on disk at the given path.
            PyroSmartFileInfo fileInfo = PyroSmartFileInfo.FileInfo(filename);

            // Any other namespace version, including one that could not be determined, counts as
            // an older format.
            if (fileInfo.NameSpaceVersion != "ver8")
            {
                // Answering No aborts the save.
                if (PyroSmartMessageBox.Show(
                    LocalizedUserMessages.ConversionOfQCpGFiles + "" + LocalizedUserMessages.WantProceed,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
                {
                    return true;
                }
                else if (Controller.DocumentAsIWellSetup.AssayType == FileExtensions.QCpGSeqAssayName)
                {
                    // The conversion switches the document to the current assay type, so it is
                    // saved under the new format's type.
                    Controller.DocumentAsIWellSetup.AssayType = Controller.Type;
                }
            }
            #endregion Check Namespace
            // False means the file is current or the user accepted the conversion.
            return false;	// Continue
        }
        #endregion Check Namespace

        #region public bool HandleSave()
        /// <summary>
        /// Saves the current document under its current name.
        /// </summary>
        /// <returns>true if the save is okay, otherwise false</returns>
        public bool HandleSave()
        {
            // Saving is allowed only when the controller lists no sequence errors. Otherwise
            // InvalidSequenceException goes to the caller; OnClosing catches it.
            if (Controller.InvalidSequenceException.SequenceErrors.Count == 0)
            {
                //check if this document supports the save operation -- which means that the guidanceSequences are going to be replaced
                String save_info_message = Controller.GetInformationMessageOnSave();
                // An optional notice from the controller. Cancel aborts the save; an empty or null
                // message skips the prompt.
                if ((!string.IsNullOrEmpty(save_info_message)) && (PyroSmartMessageBox.Show(this, save_info_message, MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.Cancel))
                {
                    return false;
                }
  
                // Checks the format of the existing file at the document's source before
                // overwriting it.
                if (ShowMsgIfOldDO(Controller.Document.Source))
                {
                    return false;
                }

                // Saves under the document's current source path.
                Controller.Save();

                return true;
            }
            else //in case of an error in the sequences
            {
                // Save does not catch this, so callers of Save or SaveAs must handle it.
                throw new InvalidSequenceException();
            }
        }
        #endregion

        #region public bool HandleSaveAs()
        /// <summary>
        /// Handles the saveAs event.
        /// </summary>
        /// <returns>true if the save is okay, otherwise false</returns>
        public bool HandleSaveAs()
        {
            //if we do have errors within the document we could not save it
            if (Controller.InvalidSequenceException.SequenceErrors.Count == 0) //no errors we are allowed to save
            {
                //check if this document supports the save operation -- which means that the guidanceSequences are going to be replaced
                string saveInfoMessage = Controller.GetInformationMessageOnSave();
                // Same optional save notice as HandleSave; Cancel stops the save before the dialog
                // is shown.
                if ((!string.IsNullOrEmpty(saveInfoMessage)) && (PyroSmartMessageBox.Show(this, saveInfoMessage, MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.Cancel))
                {
                    return false;
                }

                // The filter is looked up by ChildType, the assay type. If there is no entry, the
                // method returns false and no dialog is shown.
                string saveFileDialogFilter;
                if (!FileExtensionStorageContainer.Instance.AssaySetupFileFilters.TryGetValue(this.ChildType, out saveFileDialogFilter))
                {
                    return false;
                }
                PyroSmartSaveFileDialog saveAs = new PyroSmartSaveFileDialog();
                saveAs.Title = FileDialogTexts.SaveAs;
                // Handle multidotted extensions to keep the same behavior between missing
                // exceptions from the OS, and when we provide filter information.
                saveAs.SupportMultiDottedExtensions = true;
                saveAs.Filter = saveFileDialogFilter;
                saveAs.FilterIndex = 1;

                // Suggests the controller's name as the default file name.
                saveAs.FileName = Controller.Name;

                //show the save - as dialog
                if (saveAs.ShowDialog() == DialogResult.OK)
                {
                    // Only when the file is saved back to its own path is the old-format prompt
                    // needed.
                    if (this.FileName.Equals(saveAs.FileName))
                    {
                        // The user declined conversion of the existing file, so nothing is
                        // written.
                        if (ShowMsgIfOldDO(Controller.Document.Source))
                        {
                            return false;
                        }
                    }
                    else if (Controller.DocumentAsIWellSetup.AssayType == FileExtensions.QCpGSeqAssayName)
                    {
                        // A new path that would keep the QCpGSeq type is switched to the
                        // controller's type without asking.
                        Controller.DocumentAsIWellSetup.AssayType = Controller.Type;
                    }

                    // Saves to the chosen path. The second argument is passed as true for this
                    // Save As path, unlike the plain Save() used in HandleSave.
                    Controller.Save(saveAs.FileName, true);
                    return true;
                }
                else
                {
                    // The dialog was cancelled, so nothing was saved.
                    return false;
                }
            }
            else //in case of errors in the sequences 
            {
                throw new InvalidSequenceException();
            }
        }
        #endregion

        #region public void HandleSaved()
        /// <summary>
        /// Handles the saved event.
        /// </summary>
        public void HandleSaved()
        {
            //update the view
            //when changes of the document are saved so that up to date values are in the document
            //--> changes within the sequences
            entryChildUsercontrolView.Title = Controller.Name;
            // Recomputes the title, because Save As may have changed the source path. Here
            // _assayType is used directly, without the view conversion applied in AdjustEntryGUI.
            this.Text = ChildFormTitle.Title(this._assayType + FileExtensions.MainDotExtension, (Controller.Document.Source));

            // The read-only marker is added again, because the title was just rebuilt.
            if (Controller.Document.IsReadOnly)
            {
                this.Text += " [Read Only]";
            }
        }
        #endregion

        #region Save methods
        /// <summary>
        /// Saves the document.
        /// </summary>
        public bool Save()
        {
            // Warns about invalid child controls but does not stop the save.
            CheckIfValidAndInform();
            
            bool activate = false;

            // A document that has never been saved has no source path, so it must go through Save
            // As.
            if (String.IsNullOrEmpty(Controller.Document.Source))
            {
                //handle save - as if the document has not been saved for the first time
                activate = HandleSaveAs();
            }
            else
            {
                activate = HandleSave();
            }

            if (!activate)
            {
                // Covers a cancelled or declined save; the title is left unchanged.
                return false;
            }

            //otherwise update the view
            HandleSaved();
            return true;
        }

        /// <summary>
        /// Saves the document under a new name.
        /// </summary>
        public bool SaveAs()
        {
            // Always uses the dialog, even when the document already has a path.
            bool activate = false;

            // Only a warning; the save continues afterwards.
            CheckIfValidAndInform();

            //--handle save - as if the document is to be saved under a new name
            activate = HandleSaveAs();

            if (!activate)
            {
                return false;
            }

            //otherwise update the view
            HandleSaved();
            return true;
        }

        #endregion Call save methods on the HandleSave functions

        /// <summary>
        /// Runs validation on all child controls. It only shows a warning, and neither returns nor
        /// throws the result.
        /// </summary>
        protected void CheckIfValidAndInform()
        {
            // False when any child's validation cancelled.
            bool isValid = this.ValidateChildren();

            //If the sequence is not validated show a warning message
            if (!isValid)
            {
                PyroSmartMessageBox.Show(LocalizedUserMessages.SequenceNotValidated,
                                         ApplicationInfo.ProductName,
                                         MessageBoxButtons.OK,
                                         MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Overrides OnClosing so that a changed document can be saved before the form closes.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // Exceptions from saving are caught below, and each one cancels the close after
            // showing a message.
            try
            {
                CheckIfValidAndInform();
                bool success;

                // A clean document is closed without asking; a dirty one prompts Yes, No or
                // Cancel.
                if (Controller.Dirty) //is the document dirty
                {
                    switch (PyroSmartMessageBox.Show(this,
                        LocalizedUserMessages.SaveChanges + Controller.Name + LocalizedUserMessages.WantToSave,
                        MessageBoxButtons.YesNoCancel,
                        MessageBoxIcon.Warning))
                    {
                        case DialogResult.Yes:
                            // A new assay has no file path yet, so only Save As can store it.
                            if (String.IsNullOrEmpty(Controller.Document.Source)) // check empty filename for new assays
                            {
                                success = HandleSaveAs();
                            }
                            else if (Controller.Document.IsReadOnly)
                            {
                                // Converted documents are saved as using the current directory first
                                // so the directory should be changed
                                success = HandleSaveAs();
                            }
                            else
                                success = HandleSave();

                            // The document is closed only after a successful save. A failed or
                            // declined save keeps the form open.
                            if (success)
                            {
                                Controller.Document.Close();
                            }
                            else
                            {
                                e.Cancel = true;
                            }
                            break;
                        // Discards the changes: the document is closed without saving.
                        case DialogResult.No:
                            //we should pass this directly to close the document if we don't want to save it
                            Controller.Document.Close();
                            break;
                        // Cancelling keeps both the form and the document open.
                        case DialogResult.Cancel:
                            e.Cancel = true;
                            break;
                    }
                }
                else
                {
                    //close the document only close the document
                    Controller.Document.Close();

                    // Only this clean-document path disposes the document and the controller as
                    // well as closing it.
                    Controller.Document.Dispose();
                    if (Controller != null)
                    {
                        Controller.Dispose();
                    }
                }

                // When the close goes ahead, the form is disposed here. The designer's Dispose
                // then unhooks the controller and view events.
                if (!e.Cancel)
                {
                    Dispose();
                }
                // Raised last, so other handlers see the final Cancel value.
                base.OnClosing(e);
            }
            catch (InvalidSequenceException) //in case of errors in the sequences
            {
                // Formatted with the QCpGSeq extension, whatever the assay type.
                string errorMessage =
                    string.Format(ExceptionMessages.InvalidSequenceWhenSavingSetup, Setup.FileExtensions.QCpGSeq_Assay);

                PyroSmartMessageBox.Show(this, errorMessage,
                                         MessageBoxButtons.OK,
                                         MessageBoxIcon.Error);
                // Every catch sets Cancel, so the close never goes ahead after a failed save.
                e.Cancel = true;
            }
            catch (FileOperationException fileIoException)
            {
                PyroSmartMessageBox.Show(this, fileIoException.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
            }
            catch (System.IO.IOException ioException)
            {
                PyroSmartMessageBox.Show(this, ioException.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
            }
            catch (System.NotSupportedException)
            {
                // Names the file by the controller's name.
                PyroSmartMessageBox.Show(this, FormattedMessages.UnableToSaveFile(_controller.Name), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.Cancel = true;
            }
            catch (Exception ex)
            {
                // Errors not caught above go to the shared handler under this method's name.
                HandledExceptionManager.HandleException("EntryChildForm.OnClosing", ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Documents if the document has been changed (is "dirty")
        /// </summary>
        public bool Dirty
        {
            get
            {
                // Reflects whichever controller is current, including one adopted after a
                // controller change.
                return Controller.Dirty;
            }
        }

        /// <summary>
        /// The child form type.
        /// </summary>
        public string ChildType
        {
            // Fixed at creation from the original controller's type.
            get { return _assayType; }
        }

        #endregion

        #region Events

        /// <summary>
        /// IChildForm event raised whenever the controller's dirty state changes.
        /// </summary>
        public event EventHandler OnDirtyChanged;
        
        /// <summary>
        /// Handles the OnDirtyChanged event of the controller.
        /// </summary>
        /// <param name="sender">object that fired the event</param>
        /// <param name="e">event arguments</param>
        public void _controller_OnDirtyChanged(object sender, System.EventArgs e)
        {
            // Fire IChildForm-event
            if (OnDirtyChanged != null)
            {
                OnDirtyChanged(sender, e);
            }
        }
        #endregion

        #region File name
        /// <summary>
        /// The document's source path. It is empty for a document that has not been saved yet,
        /// which Save and OnClosing use to choose Save As.
        /// </summary>
        public string FileName
        {

            get
            {
                return Controller.Document.Source;
            }
        }
        #endregion

        #region Button methods

        /// <summary>
        /// Reset the umState-Setup (the sequences as well as the settings file) to default values.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btRevertToDefault_Click(object sender, System.EventArgs e)
        {
            // The view resets its own entries. UpdateLockProperties disables this button while the
            // assay is locked.
            entryChildUsercontrolView.RevertToDefaultValue();
        }
        #endregion

		#region MVU
		/// <summary>
		/// This form adds no tool strip, so the getter always returns null.
		/// </summary>
		public ToolStrip ToolStrip
		{
			get
			{
				return null;
			}
		}

        /// <summary>
        /// Backing field for MenuStrip; neither part of this class assigns it.
        /// </summary>
        private MenuStrip menuStrip;

		/// <summary>
		/// Only this class can set the value, through the private setter.
		/// </summary>
		public MenuStrip MenuStrip
        {
            get { return menuStrip; }
            private set { menuStrip = value; }
        }

        #endregion MVU

		#region LockAssay
        /// <summary>
        /// Locks the Assay.New sequences can no longer be entered, e.g. for copying changings etc. 
        /// the lock button is a toggle button 
        /// </summary>
        /// <param name="sender">the event sender</param>
        /// <param name="e">the ClickEventArgs</param>
		private void btLockAssay_Click(object sender, System.EventArgs e)
		{
            // Reads the controller through the view, which holds the binding set by SetController.
            IEntryController controller = entryChildUsercontrolView.GetController();
            
            //we change the current Lockstate to the other state
            UpdateLockProperties(!controller.Locked, true);
            //set the Document to dirty, because a new Lock State is now set and the current 
            //configuration must be able to be saved
            controller.Dirty = true;
            
		}

        /// <summary>
        /// Locks the assay.
        /// </summary>
        /// <param name="lockStatus">the new lock state</param>
        private void UpdateLockProperties(bool lockStatus, bool putInTraceLog)
        {
            // Uses the view's controller so that the lock flag is stored where the view reads it.
            IEntryController controller = entryChildUsercontrolView.GetController();

			// True locks: it shows the padlock label, disables revert, and freezes the view's
			// parameters. False does the opposite.
			if(lockStatus)
            {
                controller.Locked = true;
                // The button toggles, so its caption offers the opposite action.
                btLockAssay.Text = Resources.UnlockAssay;
                // Image 0 is the padlock bitmap loaded into imageList1 by the designer.
                lblLocked.ImageIndex = 0;
                toolTip.SetToolTip(lblLocked, "This Assay is Locked");
                lblLocked.Visible = true;
                // Brought to the front so that the other bottom-panel controls do not hide it.
                lblLocked.BringToFront();

                // Reverting to defaults would change a locked setup, so the button is disabled
                // while the lock is on.
                btRevertToDefault.Enabled = false;

                entryChildUsercontrolView.LockParameters(true);
            }
			else
			{
				controller.Locked = false;
                // Unlocking hides the padlock; its image and tooltip stay set for the next lock.
                lblLocked.Visible = false;
                btLockAssay.Text = Resources.LockAssay;
                btRevertToDefault.Enabled = true;

				entryChildUsercontrolView.LockParameters(false);
			}
        }


        #endregion

        #region TraceLog
        private void TraceLogButton_Click(object sender, EventArgs e)
        {
            // Builds the report on the current controller and shows it straight away.
            TraceLogReport report = new TraceLogReport(_controller);
            report.Execute();
        }
        #endregion TraceLog

        /// <summary>
        /// Short alias for the designer's helpProvider, used in SetHelpProvider.
        /// </summary>
        private System.Windows.Forms.HelpProvider HelpFile
        {
            get
            {
                return helpProvider;
            }
        }



    }

}
