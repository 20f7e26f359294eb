/*
 * Hosts one run setup in a child form: the constructor picks a 24- or 96-well view from the
 * controller's plate type, hands it to the controller and places it under the header panel. Every
 * action goes through the shared _controller. Its Document supplies the title, file path and
 * read-only flag, its Dirty flag drives the close prompt, and its RunSetupView is what the
 * plate-specific members cast and call. Save, SaveAs and OnClosing form one path: closing a dirty
 * run routes into Save or SaveAs, and both warn when the target disk is low before calling the
 * controller's Save. The two event subscriptions made in the constructor are removed in the
 * partial class's Dispose, which also disposes the controller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Sellezo.PyroSmart.Gui.Base;
using Sellezo.PyroSmart.Gui.Utils;
using System.IO;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.Exceptions;
using Sellezo.PyroSmart.Gui.Utils.FileDialogs;
using Sellezo.PyroSmart.Gui.Base.Properties;
using Sellezo.PyroSmart.BusinessLayer.BusinessObjects;

namespace Sellezo.PyroSmart.Gui
{
    public partial class RunSetupChildForm : PyroSmartForm, IChildForm
    {
        /// <summary>
        /// Owned by this form: Dispose unsubscribes both handlers from it, disposes it and sets it
        /// to null.
        /// </summary>
        RunSetupController _controller;

        public delegate void fileOpenSelectedHandler(string file_name);
        /// <summary>
        /// Static, so listeners subscribe on the type rather than on a form instance; raised only
        /// after a Pyret import, with the path of the file just saved and after this form was
        /// closed.
        /// </summary>
        public static event fileOpenSelectedHandler OnPyretFileImportSelected;

        public RunSetupChildForm(RunSetupController controller)
        {
            // Must run first, because the header, panel and menu items set below are created here.
            InitializeComponent();
            _controller = controller;

            UserControl view;
            // Only the 24 and 96 formats are handled; any other value fails the debug assertion
            // and throws, so no form is built.
            switch (controller.PlateType)
            {
                case PlateFormats.PLATE24:
                    view = new RunSetup.RunSetupView24();
                    break;
                case PlateFormats.PLATE96:
                    view = new RunSetup.RunSetupView96();
                    break;
                default:
                    System.Diagnostics.Debug.Fail("Unsupported plate type");
                    throw new NotSupportedException("Unsupported plate type");
            }
            // The as-cast leaves RunSetupView null if the chosen view does not implement
            // IChildRunView.
            controller.RunSetupView = view as RunSetup.IChildRunView;

            // Anchored on all four sides so the view stretches with the form. At y = 47 with
            // height 570 it ends at 617, inside the 621-pixel client height and below the 30-pixel
            // header panel.
            view.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
                | AnchorStyles.Left) | AnchorStyles.Right));
            view.Location = new System.Drawing.Point(0, 47);
            view.Size = new System.Drawing.Size(698, 570);
            Controls.Add(view);

            // The title is derived from the document's source path; Save and SaveAs rebuild it
            // after the path changes.
            this.Text = Sellezo.PyroSmart.Utils.Document.Title("Run Setup", _controller.Document.Source);

            if (_controller.Document.IsReadOnly)
            {
                this.Text += " (Read Only)";
            }
            this.childFormHeader1.pyroWorkFlowHeader1.ActiveElement = 1;
            // Matches the SQA value that ChildType reports.
            childFormHeader1.Application = AssayType.SQA;

            // Starts from the MDI controller's current state; later changes arrive through
            // MdiController_OnRunEnabled.
            this.restoreBackupToolStripMenuItem.Enabled = _controller.MdiController.RunEnabled;


            _controller.OnDirtyChanged += new EventHandler(_controller_OnDirtyChanged);
            // Both subscriptions are undone in Dispose, so the controllers keep no reference to a
            // closed form.
            _controller.MdiController.OnRunEnabled += new base_MDIController.runEnableChangedDelegate(MdiController_OnRunEnabled);
        }

        /// <summary>
        /// Keeps the hidden Restore Run Data item's enabled state in step with the MDI controller.
        /// </summary>
        public void MdiController_OnRunEnabled(bool enabled)
        {
            this.restoreBackupToolStripMenuItem.Enabled = enabled;
        }


        #region IChildForm Members

        public bool Save()
        {
            DialogResult dialogResult;
            // Only an exact empty string triggers the prompt; a null name does not. Answering
            // anything but Yes aborts the save and returns false.
            if (this._controller.InstrumentParameterName == string.Empty)
            {
                dialogResult = PyroSmartMessageBox.Show(this, "You have not set instrument method. Do you want to continue? ", "Instrument method", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                if (dialogResult != DialogResult.Yes)
                    return false;

            }

            // A run without a source path has never been saved, so a file name is asked for first,
            // as in SaveAs but titled "Save Run".
            if (string.IsNullOrEmpty(_controller.Document.Source))
            {
                PyroSmartSaveFileDialog sfdlg = new PyroSmartSaveFileDialog();
                sfdlg.SupportMultiDottedExtensions = true;
                sfdlg.DefaultExt = ".pyrorun";
                sfdlg.FileName = _controller.Name;
                sfdlg.Title = "Save Run";
                sfdlg.Filter = "Run File(*.pyrorun)|*.pyrorun";
                if (sfdlg.ShowDialog() == DialogResult.OK)
                {

                    string saveFileName = sfdlg.FileName;
                    try
                    {
                        String root = Path.GetPathRoot(saveFileName);
                        // Drops the trailing separator from the root, for example "C:\" becomes
                        // "C:", before querying free space.
                        root = root.Remove(root.Length - 1);
                        long freeSpace = DiskSpace.GetFreeDiskSpace(root);

                        // The limit is 10 * 1024 * 1024 = 10,485,760 bytes. A result of -1 skips
                        // the warning, so a failed space query never blocks saving.
                        if ((freeSpace < 10 * 1024 * 1024) && freeSpace != -1)
                        {
                            // Thrown only to reach the catch below, which asks the user.
                            // Exceptions from _controller.Save itself are not caught here and pass
                            // to the caller.
                            throw new DiskSpaceWarningException(Properties.LocalizedUserMessages.DiskSpaceWarning);
                        }

                        _controller.Save(saveFileName);
                    }
                    catch (DiskSpaceWarningException ex)
                    {
                        // ask user if they want to save anyway.
                        DialogResult result = PyroSmartMessageBox.Show(ex.Message, "Save",
                                                    MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                        // OK saves anyway without checking space again; Cancel returns false,
                        // leaving the run unsaved and the title unchanged.
                        if (result == DialogResult.OK)
                        {
                            _controller.Save(saveFileName);
                        }
                        else
                        {
                            return false;
                        }
                    }

                    //set view's name label to the new layout name
                    _controller.RunSetupView.SetRunName(_controller.Name);
                    // Rebuilt because Document.Source now holds the chosen path.
                    this.Text = Sellezo.PyroSmart.Utils.Document.Title("Run Setup", _controller.Document.Source);
                    return true;
                }
                else
                    return false;
            }
            else
            {
                // An already-saved run is written back to its existing path with the same
                // low-space check.
                try
                {
                    String root = Path.GetPathRoot(_controller.Document.Source);
                    root = root.Remove(root.Length - 1);
                    long freeSpace = DiskSpace.GetFreeDiskSpace(root);

                    if ((freeSpace < 10 * 1024 * 1024) && freeSpace != -1)
                    {
                        throw new DiskSpaceWarningException(Properties.LocalizedUserMessages.DiskSpaceWarning);
                    }
                    _controller.Save();
                }
                catch (DiskSpaceWarningException ex)
                {
                    // ask user if they want to save anyway.
                    DialogResult result = PyroSmartMessageBox.Show(ex.Message, "Save", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                    if (result == DialogResult.OK)
                    {
                        _controller.Save();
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
        /// Passes straight through to the controller, so getting or setting it changes the
        /// controller's document.
        /// </summary>
        public Sellezo.PyroSmart.BusinessLayer.BusinessObjects.IPyroSmartBO Document
        {
            get
            {
                return _controller.Document;
            }
            set
            {
                _controller.Document = value;
            }
        }

        #endregion

        /// <summary>
        /// Asks about unsaved changes before the form closes. Cancelling the save dialog or the
        /// prompt keeps the form open through e.Cancel, and the document is closed only once the
        /// form will really close.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            try
            {
                if (_controller.Dirty)
                {
                    DialogResult result = PyroSmartMessageBox.Show(this, "Do you want to save changes you made to " + _controller.Name + "?",
                        ApplicationInfo.ProductName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
                    switch (result)
                    {
                        case DialogResult.Yes:
                            bool savedDocument = false;

                            // Never-saved and read-only documents both go through SaveAs, so the
                            // user has to pick a writable path.
                            if (string.IsNullOrEmpty(_controller.Document.Source))
                            {
                                savedDocument = SaveAs();
                            }
                            else if (_controller.Document.IsReadOnly)
                            {
                                savedDocument = SaveAs();
                            }
                            else
                            {
                                savedDocument = Save();
                            }

                            if (savedDocument)
                            {
			    if (_controller.Document != null)
                                 _controller.Document.Close();
                            }
                            else
                            {
                                // A declined or failed save keeps the form open so the changes are
                                // not lost.
                                e.Cancel = true;
                            }
                            break;
                        case DialogResult.No:
		   // No discards the changes and closes the document without writing it.
		   if (_controller.Document != null)
                          _controller.Document.Close();
                            break;
                        case DialogResult.Cancel:
                            e.Cancel = true;
                            break;
                    }
                }
                else
                {
		 if (_controller.Document != null)
                    _controller.Document.Close();
                }

                // Called only when no exception occurred, after e.Cancel has been decided, so base
                // handlers see the final choice.
                base.OnClosing(e);
            }
            catch (FileOperationException ex)
            {
                PyroSmartMessageBox.Show(this, ex.Message, "Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Each handler below reports the error and cancels the close, so a failure while
                // saving or closing leaves the run open.
                e.Cancel = true;
            }
            catch (IOException ex)
            {
                PyroSmartMessageBox.Show(this, ex.Message, ApplicationInfo.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
            }
            catch (NotSupportedException)
            {
                PyroSmartMessageBox.Show(this, FormattedMessages.UnableToSaveFile(_controller.Name),
                    ApplicationInfo.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.Cancel = true;
            }
            catch (Exception ex)
            {
                // Any other exception goes to the shared handler instead of escaping from the
                // close.
                HandledExceptionManager.HandleException("An unexpected error occured when closing Run", ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Always asks for a file name, even when the run already has a source path. It applies the
        /// same instrument-method prompt and low-space check as Save, then updates the view's run
        /// name and the title.
        /// </summary>
        public bool SaveAs()
        {
            DialogResult dialogResult;
            if (this._controller.InstrumentParameterName == string.Empty)
            {
                dialogResult = PyroSmartMessageBox.Show(this, "You have not set instrument method. Do you want to continue? ", "Instrument method", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                if (dialogResult != DialogResult.Yes)
                    return false;

            }
            PyroSmartSaveFileDialog sfdlg = new PyroSmartSaveFileDialog();
            sfdlg.SupportMultiDottedExtensions = true;
            sfdlg.DefaultExt = ".pyrorun";
            sfdlg.FileName = _controller.Name;
            sfdlg.Title = "Save Run As";
            sfdlg.Filter = "Run File(*.pyrorun)|*.pyrorun";
            if (sfdlg.ShowDialog() == DialogResult.OK)
            {

                string saveFileName = sfdlg.FileName;
                try
                {
                    String root = Path.GetPathRoot(saveFileName);
                    root = root.Remove(root.Length - 1);
                    long freeSpace = DiskSpace.GetFreeDiskSpace(root);

                    if ((freeSpace < 10 * 1024 * 1024) && freeSpace != -1)
                    {
                        throw new DiskSpaceWarningException(Properties.LocalizedUserMessages.DiskSpaceWarning);
                    }

                    _controller.Save(saveFileName);
                }
                catch (DiskSpaceWarningException ex)
                {
                    // ask user if they want to save anyway.
                    DialogResult result = PyroSmartMessageBox.Show(ex.Message, "Save As",
                                                MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                    if (result == DialogResult.OK)
                    {
                        // A save the user confirms after the warning is not checked for space
                        // again.
                        _controller.Save(saveFileName);
                    }
                    else
                    {
                        return false;
                    }
                }

                //set view's name label to the new layout name
                _controller.RunSetupView.SetRunName(_controller.Name);
                this.Text = Sellezo.PyroSmart.Utils.Document.Title("Run Setup", _controller.Document.Source);
                return true;
            }
            else
                return false;
        }


        // No Restore Run Data button in Run Setup
        private void restoreBackupToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Needs an instrument method before volumes can be calculated; without one it only shows
        /// an information message.
        /// </summary>
        private void volumeInformationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(this._controller.InstrumentParameterName))
            {
                PyroSmartMessageBox.Show(this, Properties.LocalizedUserMessages.InstrumentParametersRequiredForVolumeCalculation,
                    "Volume Information", MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                return;
            }

            // The report is built by the controller as a string and shown in a modal ReportForm
            // titled with the run name.
            String report = _controller.GenerateVolumeInformationReport(_controller.Name);

            ReportForm newForm = new ReportForm("Pre Run Information " + _controller.Name, report);
            newForm.ShowDialog();
        }

        /// <summary>
        /// Requires a 96-well view: with a 24-well view the as-cast gives null and the access
        /// throws.
        /// </summary>
        public bool Running
        {
            get
            {
                RunSetup.RunSetupView96 view = _controller.RunSetupView as RunSetup.RunSetupView96;
                return view.Running;
            }

            set
            {
                RunSetup.RunSetupView96 view = _controller.RunSetupView as RunSetup.RunSetupView96;
                view.Running = value;
            }
        }

        /// <summary>
        /// Like Running, this only works when the view is a RunSetupView96.
        /// </summary>
        public void UpdateRunEnabled()
        {
            RunSetup.RunSetupView96 view = _controller.RunSetupView as RunSetup.RunSetupView96;
            view.UpdateRunEnabled();
        }

        /// <summary>
        /// Re-raises the controller's dirty notification with this form as sender, so listeners see
        /// the child form and not the controller.
        /// </summary>
        public void _controller_OnDirtyChanged(object sender, EventArgs e)
        {
            if (OnDirtyChanged != null)
                OnDirtyChanged(this, new EventArgs());
        }

        public bool Dirty
        {
            get
            {
                return _controller.Dirty;
            }
        }

        public event EventHandler OnDirtyChanged;


        /// <summary>
        /// Empty or null while the run has never been saved, which is the case Save and OnClosing
        /// test for.
        /// </summary>
        public string FileName
        {
            get
            {
                return _controller.Document.Source;
            }
        }
        #region IChildForm Members

        /// <summary>
        /// Requires a 24-well view. Refresh repaints the view after the sample layout has been
        /// loaded from the file.
        /// </summary>
        public void ImportFromExcel(String file_name)
        {
            RunSetup.RunSetupView24 view = _controller.RunSetupView as RunSetup.RunSetupView24;
            view.ImportSampleLayout(file_name);
            view.Refresh();
        }

        /// <summary>
        /// Any failure during the dialog or the export is shown as a plain message and is not
        /// rethrown.
        /// </summary>
        private void exportAsPyretSetupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                PyroSmartSaveFileDialog ofd = new PyroSmartSaveFileDialog();
                ofd.Filter = "Pyret Setup (*.run)|*.run";

                if (ofd.ShowDialog() == DialogResult.OK)
                {

                    PyretImportExport export = new PyretImportExport(true);
                    export.Export(ofd.FileName, _controller.Document as IRun);
                }
            }
            catch (Exception ex)
            {
                PyroSmartMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Imports a Pyret run into the current document, saves it, closes this form and then
        /// announces the saved file.
        /// </summary>
        private void importPyretRunToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Without an instrument method the import is refused before any file dialog opens.
            if (String.IsNullOrEmpty(_controller.InstrumentParameterName))
            {
                MessageBox.Show("You have to set instrument method before imorting data.");
                return;
            }
            PyroSmartOpenFileDialog ofd = new PyroSmartOpenFileDialog();


            if (ofd.ShowDialog() == DialogResult.OK)
            {
                PyretImportExport import = new PyretImportExport(true);
                import.Import(_controller.Document as IRun, ofd.FileName);

                // If the save is cancelled or declined, the form stays open with the imported data
                // unsaved and no event is raised.
                if (!this.Save())
                    return;
                // The path is read before Close, because closing runs OnClosing, which closes the
                // document.
                string savedFile = this.FileName;
                this.Close();

                // Raised after this form has closed, so a listener can reopen the saved file.
                if (OnPyretFileImportSelected != null)
                    OnPyretFileImportSelected(savedFile);
            }
        }

        public AssayType ChildType
        {
            get { return AssayType.SQA; }
        }

        #endregion

        #region IChildForm Members


        /// <summary>
        /// Null means this form has no tool strip of its own.
        /// </summary>
        public System.Windows.Forms.ToolStrip ToolStrip
        {
            get { return null; }
        }

        #endregion
    }
}
