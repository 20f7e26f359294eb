namespace Sellezo.PyroSmart.Gui.Base
{
	using System;
	using System.Text;
	using System.Windows.Forms;
	using Sellezo.PyroSmart.Gui.Utils;
	using Sellezo.PyroSmart.BusinessLayer.BusinessObjects;
	using Sellezo.PyroSmart.BusinessLayer.Analysis;

	public class AnalysisSetupView : BaseAnalysisSetupViewInterface, IAnalysisView
	{
		#region Fields (18) 

        protected AnalysisPolymorphismController _controller;
		private BaseEntryViewInterface entryView;
		private System.ComponentModel.IContainer components;
		protected System.Windows.Forms.SplitContainer splitContainer1;
		protected System.Windows.Forms.SplitContainer splitContainer2;
		protected System.Windows.Forms.SplitContainer splitContainer3;
		protected System.Windows.Forms.Panel _panelPlateNavigator;
		protected Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl.PlateSetupControl _plate_setup_control;
		protected System.Windows.Forms.Button btApply;
		protected System.Windows.Forms.Button btSaveAssaySetup;
		protected System.Windows.Forms.HelpProvider helpProvider1;
		protected System.Windows.Forms.Button btRevertToDefault;
		protected System.Windows.Forms.Label lblPlateIdValue;
		protected System.Windows.Forms.Label lblPlateId;
		private System.Windows.Forms.Timer UpdateFrameBrowserTimer;
		protected Sellezo.PyroSmart.Gui.UserControls.WellInfo wellInfo1;
		private int _activeWell = -1;

		#endregion Fields 

		#region Constructors (1) 

		public AnalysisSetupView()
		{
			InitializeComponent();

			_plate_setup_control.SetCellType(new Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl.ColorWell());

			foreach (Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl.Cell cell in _plate_setup_control.Cells)
			{
				cell.Enabled = false;
			}

			_plate_setup_control.OnSelectedCellChanged += new Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl.PlateSetupControl.selectedCellChangedDelegate(_plateNavigator_OnSelectedCellChanged);
			_plate_setup_control.CheckIfApplyChangesEvent += new Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl.ApplyChangesEventHandler(this.CheckIfApplyChanges);
			this.UpdateFrameBrowserTimer.Start();
		}

		#endregion Constructors 

		#region Methods (40) 

		protected void CheckIfSetupParametersChanged()
		{
			var analysisEntryController =
			    entryView.GetController();

			if (analysisEntryController != null && analysisEntryController.Dirty)
			{
                Sellezo.PyroSmart.Gui.Utils.PyroSmartMessageBox.Show( PyroSmart.Gui.Base.Properties.LocalizedUserMessages.UnAppliedSetupChangesWillBeLost, MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
			}
		}

		/// <summary>
		/// Handles the changes in the well the user has applied, i.e. if the user moves to a new well in the plate
		/// navigator and the pyrogram or analysis setup are changed and Apply hasn’t been clicked, the
		/// user is asked whether to apply changes or not.
		/// </summary>
		public virtual void SaveApplyWellChanges()
		{
			var e = new Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl.ApplyChangesEventArg();
			HandleApplyChanges(e, MessageBoxButtons.YesNo);
		}
		/// <summary>
		/// Returns the pyrogram view.
		/// </summary>
		/// <returns></returns>
		protected virtual BasePyrogramView GetPyrogramView()
		{
			throw new System.NotImplementedException();
		}

		private void CheckIfApplyChanges(object sender, Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl.ApplyChangesEventArg e)
		{
			HandleApplyChanges(e, MessageBoxButtons.YesNoCancel);			
		}
        public void HandleApplyChanges(Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl.ApplyChangesEventArg e, System.Windows.Forms.MessageBoxButtons messageboxBtn)
        {
            if (entryView.GetController() != null)
            {
                if (entryView.GetController().Dirty || this.GetPyrogramView().Controller.Dirty)
                {
                    e.ChangesMade = true;
                    e.Result = PyroSmartMessageBox.Show(e.Owner, PyroSmart.Gui.Base.Properties.LocalizedUserMessages.ApplyChanges, messageboxBtn, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    if (e.Result == DialogResult.Yes)
                    {
                        if (entryView.GetController().Dirty)
                        {
                            Apply();
                        }
                        if (this.GetPyrogramView().Controller.Dirty)
                        {
                            this.GetPyrogramView().Controller.ApplyAnalysisSetupAndReanalyze();
                        }
                    }
                }
                else
                {
                    e.ChangesMade = false;
                }
            }
        }


		public void SetPlateNavigator(
			Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl.PlateSetupControl ctrl )
		{
			// 
			// _panelPlateNavigator
			// 
			this._panelPlateNavigator.Controls.Add(ctrl);
			
			this._plate_setup_control = ctrl;

			this._plate_setup_control.OnSelectedCellChanged += new Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl.PlateSetupControl.selectedCellChangedDelegate(_plateNavigator_OnSelectedCellChanged);
			if (_plate_setup_control != null && _plate_setup_control.CurrentCell == -1)
			{
				_controller.GetUsedWells();
			}
			UpdateView();
		}

		private void _plateNavigator_OnSelectedCellChanged(int cell_number)
		{
			if (cell_number == _activeWell)
			{
				return;
			}
			SetActiveWell(cell_number);
		}
		
		public override void SetActiveWell(int cell_number)
		{
			this._activeWell = cell_number;
			UpdateViewTheSelectedWellHasChanged(cell_number);
		}

		protected virtual void UpdateViewTheSelectedWellHasChanged(int cell_number)
		{
			var controller = this._controller.GetWellSetupController(cell_number);
			this.entryView.SetController(controller);
			this.entryView.Mode = BaseEntryView.EntryViewMode.analysis;
            this.UpdateWarningPanel(cell_number, HasTheWellAnalysisSetupChanged(cell_number));
			this.wellInfo1.DocumentText =  _controller.GenerateOverviewInfo(cell_number);
		}
		protected virtual bool HasTheWellAnalysisSetupChanged(int wellNr)
		{
			throw new System.NotImplementedException();
		}
		protected virtual string GetInfomessage(int wellNr)
		{
			var result = "";
			var polymorphismWellAnalysisResult = _controller.GetLatestAnalysisResult(wellNr) as PyroSmart.BusinessLayer.Analysis.IPolymorphismWellAnalysisResult;
			if (polymorphismWellAnalysisResult != null)
			{
				var indixesForPolymorphismsInDispensation = polymorphismWellAnalysisResult.GetIndexesForPolymorphismsInDispensation();
				result = _controller.GetInfoMessages(indixesForPolymorphismsInDispensation, polymorphismWellAnalysisResult);
			}
			return result;
		}
        protected virtual void UpdateWarningPanel(int wellNr, bool setupChanged)
        {
            wellInfo1.WarningInfoText = "";
            wellInfo1.InfoMessageText = "";
            PyroSmart.BusinessLayer.BusinessObjects.IWellAnalysisResult analysisResult =
               _controller.GetLatestAnalysisResult(wellNr);

            _plate_setup_control.GetCell(wellNr);
            if (analysisResult != null)
            {
                StringBuilder sb = new StringBuilder();
                if (analysisResult.IsEdited())
                {
                    sb.Append("- " + PyroSmart.Gui.Base.Properties.Resources.QualityChanged);
                }
                if (setupChanged)
                {
                    if (sb.Length > 0)
                    {
                        sb.Append(Environment.NewLine);
                    }
                    sb.Append("- " + PyroSmart.Gui.Base.Properties.Resources.AssayParametersEdited);
                }
                wellInfo1.WarningInfoText = sb.ToString();
            }
            if (wellInfo1.WarningInfoText.Length > 0 || wellInfo1.InfoMessageText.Length > 0)
            {
                wellInfo1.Refresh();
            }
        }

		public override bool HasPlateNavigator()
		{
			var cs = _panelPlateNavigator.Controls.Find(
				"_plate_setup_control", false);
			if (cs.Length > 0)
			{
				return true;
			}
			return false;
		}

		public override Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl.PlateSetupControl GetPlateNavigator()
		{
			var cs = _panelPlateNavigator.Controls.Find(
				"_plate_setup_control", false);
			if (cs.Length > 0 && cs[0] is Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl.PlateSetupControl)
			{
				_plate_setup_control.OnSelectedCellChanged -= _plateNavigator_OnSelectedCellChanged;
				return cs[0] as Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl.PlateSetupControl;
			}
			return null;
		}

		protected void UpdateControllerAndView()
		{
			this._controller.Dirty = true;
			UpdateView();
		}
		public virtual void UpdateView()
		{
			this._controller.View = this;
			if (_plate_setup_control != null)
			{
				UpdatePlateNavigator();
			}
			var activeWell = this._plate_setup_control.ActiveCell;
			var entryController = _controller.GetWellSetupController(
				activeWell);
			this.entryView.SetController(entryController);

			var pyrogramController = new BasePyrogramController(
				activeWell, _controller);
			     
			this.entryView.Refresh(); 

			this.wellInfo1.DocumentText = _controller.GenerateOverviewInfo(activeWell);
			this.lblPlateIdValue.Text = _controller.GetPlateId();
		}

		/// <summary>
		/// Sets the controller.
		/// </summary>
		/// <param name="controller">The controller.</param>
		public override void SetController(AnalysisPolymorphismController controller)
		{
			this._controller = controller;
			_plate_setup_control.SetController(controller);
		}

		/// <summary>
		/// The Apply button is pressed if the user wants to apply changes in the view.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		protected virtual void btApply_Click(object sender, System.EventArgs e)
		{
			BasePyrogramView pv = GetPyrogramView();
			if (pv.Controller.Dirty)
			{
				Sellezo.PyroSmart.Gui.Utils.PyroSmartMessageBox.Show( PyroSmart.Gui.Base.Properties.LocalizedUserMessages.UnAppliedPyrogramChangesWillBeLost, MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
			}

			Apply();
		}
		protected virtual void Apply()
		{
			try
			{
				var e = entryView.GetController();
				entryView.UpdatesNumericUpDownIfEmpty();
                entryView.HandleEditPeakHeightIfNeeded();
				if (e != null)
				{
					e.GetSetup();
				}
				if (e != null)
				{
					if (string.IsNullOrEmpty(e.S2A))
					{
						IPolymorphismWellAnalysisSetup setup = null;
						var controller = _controller.GetWellSetupController(_plate_setup_control.CurrentCell);
						if (controller != null)
						{
							setup = controller.GetSetup();
						}
						if (setup != null)
						{
							Utils.PyroSmartMessageBox.Show(PyroSmart.Gui.Base.Properties.LocalizedUserMessages.RemoveS2a);
							UpdateViewTheSelectedWellHasChanged(_plate_setup_control.CurrentCell);
						}
						else
						{
							Utils.PyroSmartMessageBox.Show(PyroSmart.Gui.Base.Properties.LocalizedUserMessages.NoValidAssaySetup);
						}
						return;
					}

                    var newWellSetup = (IWellSetup)e.Document;
                    if (this._controller.AnalyzeAndApplyChangeWithQuery(_plate_setup_control.CurrentCell, newWellSetup))
					{
						var l = e as BaseEntryController;

                        if (l != null && l.LoadedAnalysisSetup != null && ((PyroSmart.BusinessLayer.Analysis.IPolymorphismWellAnalysisSetupParameters)l.PolyWellAnalysisSetup).GetS2A() !=
                            ((PyroSmart.BusinessLayer.Analysis.IPolymorphismWellAnalysisSetupParameters)l.LoadedAnalysisSetup).GetS2A())
                        {
                            this._controller.Document.AddChangeLogItem(
                                "Sequence to analyze changed.",
                                _controller.Type + "SetupView24Entry",
                                ((PyroSmart.BusinessLayer.Analysis.IPolymorphismWellAnalysisSetupParameters)l.LoadedAnalysisSetup).GetS2A(),
                                ((PyroSmart.BusinessLayer.Analysis.IPolymorphismWellAnalysisSetupParameters)l.PolyWellAnalysisSetup).GetS2A(),
                                PyroSmart.Utils.PlateFormat.WellName(PyroSmart.Utils.PlateFormats.PF96, (this._plate_setup_control.CurrentCell)),
                                PyroSmart.Utils.AssayTypeConversion.ConvertToAssayType(_controller.Type));
                        }
                    }
				}
			}
			catch (Exception exc)
			{
				Sellezo.PyroSmart.Exceptions.HandledExceptionManager.HandleException(
					"An unexpected error occured when applying setup.", PyroSmart.Utils.ApplicationInfo.ProductName, exc, MessageBoxIcon.Hand);
			}

		}
		
		protected virtual void UpdatePlateNavigator()
		{
			foreach (int i in this._controller.GetUsedWells())
			{
				Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl.Cell cell =
					_plate_setup_control.GetCell(i);
				cell.BackColor = PyroSmart.Utils.Colors.DefaultWellColor;
			    cell.Enabled = true;
			}

			foreach (int i in this._controller.GetActiveWellsWithAnalysisSetup())
			{
				this.UpdatePlateNavigator(i);
			}

			_plate_setup_control.Refresh();
		}
		protected virtual void UpdatePlateNavigator(int idx)
		{
			if (idx < this._controller.RunDocument.NrWells)
			{
				_plate_setup_control.EnableCell(idx, true);
                var analysisResult = _controller.GetLatestAnalysisResult(idx);
                var quality = _controller.GetAnalysisQuality(analysisResult as PyroSmart.BusinessLayer.Analysis.IPolymorphismWellAnalysisResult);

				Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl.Cell cell = _plate_setup_control.GetCell(idx);
				if ( cell is Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl.ColorWell)
				{
					Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl.ColorWell cw = (Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl.ColorWell)cell;
                    cw.SetQuality(quality);
                    if (analysisResult != null)
					{

                        cw.Edited = analysisResult.IsEdited();
                        cw.GradientBackground = true;
					}
					else
					{
						cw.Edited = false;
					}
				}
			}
		}
		protected virtual void HandleAnalyzeAll()
		{
			throw new System.NotImplementedException("HandleAnalyzeAll not implemented.");
		}
		protected virtual void HandleAnalyzeSelected()
		{
			throw new System.NotImplementedException("HandleAnalyzeSelected not implemented.");
		}
		public System.Collections.Generic.List<int> GetSelectedCells()
		{
			System.Collections.Generic.List<Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl.Cell>
				cells = _plate_setup_control.GetSelectedCells();
			
			System.Collections.Generic.List<int> ret_cells =
				new System.Collections.Generic.List<int>();

			foreach (Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl.Cell cell in cells)
			{
				ret_cells.Add(cell.CellNumber);
			}
			ret_cells.Sort();
			return ret_cells;
		}
		public void UpdateCellStatus(int idx)
		{
            PyroSmart.BusinessLayer.Analysis.IPolymorphismWellAnalysisResult analysisResult = _controller.GetLatestAnalysisResult(idx) as PyroSmart.BusinessLayer.Analysis.IPolymorphismWellAnalysisResult;
            PyroSmart.Utils.Quality quality = _controller.GetAnalysisQuality(analysisResult);
			
			Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl.Cell cell = _plate_setup_control.GetCell(idx);
			if ( cell is Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl.ColorWell)
			{
				Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl.ColorWell cw = (Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl.ColorWell)cell;

                cw.SetQuality(quality);
			}
		}
		public void ClearCellStatus(int cell)
		{
			Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl.Cell c =
				_plate_setup_control.GetCell(cell);
			if (c is Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl.ColorWell)
			{
				Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl.ColorWell cw =
					(Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl.ColorWell)c;
                cw.SetQuality(PyroSmart.Utils.Quality.Unknown);
			}
		}

		// Properties (1) 

		public override Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl.PlateSetupControl PlateNavigator
		{
			get { return _plate_setup_control; }
		}
		
		private void InitQualityColor()
		{
			foreach(int i in this._controller.GetUsedWells())
			{
				this.UpdatePlateNavigator(i);
			}
		}
		protected virtual void UpdateMethylationColor(int idx)
		{
			_plate_setup_control.EnableCell(idx, true);

			Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl.Cell cell = _plate_setup_control.GetCell(idx);
			if ( cell is Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl.ColorWell)
			{
				Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl.ColorWell cw = (Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl.ColorWell)cell;

			}
		}

		private void btSaveAssaySetup_Click(object sender, EventArgs e)
		{
			try
			{
				if (_plate_setup_control.CurrentCell != -1)
				{
					SaveApplyWellChanges();
					var controller =
						(BaseEntryController)_controller.GetWellSetupController(_plate_setup_control.CurrentCell);
					var setup = controller.WellAnalysisSetup;
					if (string.IsNullOrEmpty(controller.DispensationOrder))
					{
						Sellezo.PyroSmart.Gui.Utils.PyroSmartMessageBox.Show(PyroSmart.Gui.Base.Properties.LocalizedUserMessages.WellNotUsed);
						return;
					}
					var baseWellSetup = _controller.GetAssayEntry(_plate_setup_control.CurrentCell);


					baseWellSetup.Type = controller.GetAssayType();
					LogAssaySetupChanges(baseWellSetup, setup);
					baseWellSetup.DispensationOrder = controller.DispensationOrder;

					baseWellSetup.RemoveAllWellAnalysisSetups();
					if (setup != null)
					{
						baseWellSetup.AddOrReplaceWellAnalysisSetup(setup);
					}
					if (baseWellSetup != null)
					{
						string defaultName = ((BusinessLayer.BusinessObjects.IPyroSmart)baseWellSetup).Name;
						Sellezo.PyroSmart.Gui.Utils.FileDialogs.PyroSmartSaveFileDialog saveFileDialog =
							new Sellezo.PyroSmart.Gui.Utils.FileDialogs.PyroSmartSaveFileDialog();

						saveFileDialog.DefaultExt = ".pyrosetup";
						saveFileDialog.FileName = defaultName;
						saveFileDialog.Title = "Save Assay As";
						saveFileDialog.Filter = "Assay File(*.pyrosetup)|*.pyrosetup";

						if (saveFileDialog.ShowDialog() == DialogResult.OK)
						{
							var p = BusinessLayer.BusinessObjects.PyroSmartBOFactory.Instance();
							p.Save((BusinessLayer.BusinessObjects.IPyroSmartBO)baseWellSetup, saveFileDialog.FileName);
							_controller.NewFileEvent(saveFileDialog.FileName);
							((BusinessLayer.BusinessObjects.IPyroSmartBO)baseWellSetup).Close();
						}
						((BusinessLayer.BusinessObjects.IPyroSmartBO)baseWellSetup).Dispose();
					}
				}
			}
			catch (Sellezo.PyroSmart.Exceptions.FileOperationException fae)
			{
				Sellezo.PyroSmart.Gui.Utils.PyroSmartMessageBox.Show(this, fae.Message,
																	 PyroSmart.Utils.ApplicationInfo.ProductName,
																	 MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			catch (System.IO.IOException ioe)
			{
				Sellezo.PyroSmart.Gui.Utils.PyroSmartMessageBox.Show(this, ioe.Message,
																	 PyroSmart.Utils.ApplicationInfo.ProductName,
																	 MessageBoxButtons.OK, MessageBoxIcon.Error);

			}
			catch (System.NotSupportedException)
			{
				Sellezo.PyroSmart.Gui.Utils.PyroSmartMessageBox.Show(
					this, PyroSmart.Gui.Base.Properties.FormattedMessages.UnableToSaveFile(this._controller.Name),
					PyroSmart.Utils.ApplicationInfo.ProductName,
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			catch (Exception exc)
			{
				Sellezo.PyroSmart.Exceptions.HandledExceptionManager.HandleException("An unexpected error occured when saving assay.", PyroSmart.Utils.ApplicationInfo.ProductName, exc, MessageBoxIcon.Hand);
			}
		}
		protected virtual void LogAssaySetupChanges(BusinessLayer.BusinessObjects.IWellSetup setup, BusinessLayer.BusinessObjects.IWellAnalysisSetup analysisSetup)
		{
			var wellSetup = setup as BusinessLayer.BusinessObjects.IPyroSmartBO;
			if (wellSetup != null)
			{
                wellSetup.AddChangeLogItem("Assay copied from existing run.");
			}
		}

        protected virtual void analysisSetupViewContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
         
        }

        protected virtual void showReferencePeaksToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Refresh();
            }
            catch (Sellezo.PyroSmart.Exceptions.PyroPlotControlException exc)
            {
                Sellezo.PyroSmart.Exceptions.HandledExceptionManager.HandleException(
					"An error occured when showing reference peaks.", PyroSmart.Utils.ApplicationInfo.ProductName, exc, System.Windows.Forms.MessageBoxIcon.Warning, Sellezo.PyroSmart.Exceptions.ErrorDialogButtons.OK);
            }
            catch (Exception exc)
            {
                Sellezo.PyroSmart.Exceptions.HandledExceptionManager.HandleException(
					"An unexpected error occured when showing reference peaks.", PyroSmart.Utils.ApplicationInfo.ProductName, exc, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        protected virtual void copyPyrogramToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
        }

        protected virtual void zoomOutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
        }

		private void btRevertToDefault_Click(object sender, EventArgs e)
		{
			if (entryView != null)
			{
				entryView.RevertToDefaultValue();
			}
		}

		private void UpdateFrameBrowser_Tick(object sender, EventArgs e)
		{
			if (this._plate_setup_control.Cells.Count > 0 && _activeWell >=0)
			{
				this.wellInfo1.DocumentText = _controller.GenerateOverviewInfo(this._activeWell);
			}
			this.UpdateFrameBrowserTimer.Stop();
		}

		public BaseEntryViewInterface EntryView
		{
			get { return entryView; }
			protected set { entryView = value; }
		}

		protected void UpdateToolStripMenuOfPyrogram(BasePyrogramView pyrogram)
		{
			int wellNr = pyrogram.Controller.WellNr;
			var analysisResult = _controller.GetLatestAnalysisResult(wellNr);
			pyrogram.UpdateToolStripMenuAfterAnalysis(analysisResult != null);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				if (HasPlateNavigator())
				{
					_plate_setup_control.OnSelectedCellChanged -= _plateNavigator_OnSelectedCellChanged;
				}
				_controller = null;
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		public virtual void ZoomOutToStart()
		{
		}

		#endregion Methods 

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AnalysisSetupView));
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.splitContainer2 = new System.Windows.Forms.SplitContainer();
			this.splitContainer3 = new System.Windows.Forms.SplitContainer();
			this.lblPlateIdValue = new System.Windows.Forms.Label();
			this.lblPlateId = new System.Windows.Forms.Label();
			this._panelPlateNavigator = new System.Windows.Forms.Panel();
			this._plate_setup_control = new Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl.PlateSetupControl();
			this.wellInfo1 = new Sellezo.PyroSmart.Gui.UserControls.WellInfo();
			this.btRevertToDefault = new System.Windows.Forms.Button();
			this.btSaveAssaySetup = new System.Windows.Forms.Button();
			this.btApply = new System.Windows.Forms.Button();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.UpdateFrameBrowserTimer = new System.Windows.Forms.Timer(this.components);
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.splitContainer2.Panel1.SuspendLayout();
			this.splitContainer2.Panel2.SuspendLayout();
			this.splitContainer2.SuspendLayout();
			this.splitContainer3.Panel1.SuspendLayout();
			this.splitContainer3.Panel2.SuspendLayout();
			this.splitContainer3.SuspendLayout();
			this._panelPlateNavigator.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitContainer1
			// 
			this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.splitContainer1, "splitContainer1");
			this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
			this.helpProvider1.SetShowHelp(this.splitContainer1.Panel1, ((bool)(resources.GetObject("splitContainer1.Panel1.ShowHelp"))));
			// 
			// splitContainer1.Panel2
			// 
			this.helpProvider1.SetShowHelp(this.splitContainer1.Panel2, ((bool)(resources.GetObject("splitContainer1.Panel2.ShowHelp"))));
			this.helpProvider1.SetShowHelp(this.splitContainer1, ((bool)(resources.GetObject("splitContainer1.ShowHelp"))));
			// 
			// splitContainer2
			// 
			resources.ApplyResources(this.splitContainer2, "splitContainer2");
			this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer2.Name = "splitContainer2";
			// 
			// splitContainer2.Panel1
			// 
			this.splitContainer2.Panel1.Controls.Add(this.splitContainer3);
			this.helpProvider1.SetShowHelp(this.splitContainer2.Panel1, ((bool)(resources.GetObject("splitContainer2.Panel1.ShowHelp"))));
			// 
			// splitContainer2.Panel2
			// 
			this.splitContainer2.Panel2.Controls.Add(this.btRevertToDefault);
			this.splitContainer2.Panel2.Controls.Add(this.btSaveAssaySetup);
			this.splitContainer2.Panel2.Controls.Add(this.btApply);
			this.helpProvider1.SetShowHelp(this.splitContainer2.Panel2, ((bool)(resources.GetObject("splitContainer2.Panel2.ShowHelp"))));
			this.helpProvider1.SetShowHelp(this.splitContainer2, ((bool)(resources.GetObject("splitContainer2.ShowHelp"))));
			// 
			// splitContainer3
			// 
			this.splitContainer3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.splitContainer3, "splitContainer3");
			this.splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer3.Name = "splitContainer3";
			// 
			// splitContainer3.Panel1
			// 
			this.splitContainer3.Panel1.Controls.Add(this.lblPlateIdValue);
			this.splitContainer3.Panel1.Controls.Add(this.lblPlateId);
			this.splitContainer3.Panel1.Controls.Add(this._panelPlateNavigator);
			this.splitContainer3.Panel1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.helpProvider1.SetShowHelp(this.splitContainer3.Panel1, ((bool)(resources.GetObject("splitContainer3.Panel1.ShowHelp"))));
			// 
			// splitContainer3.Panel2
			// 
			this.splitContainer3.Panel2.Controls.Add(this.wellInfo1);
			this.helpProvider1.SetShowHelp(this.splitContainer3.Panel2, ((bool)(resources.GetObject("splitContainer3.Panel2.ShowHelp"))));
			this.helpProvider1.SetShowHelp(this.splitContainer3, ((bool)(resources.GetObject("splitContainer3.ShowHelp"))));
			// 
			// lblPlateIdValue
			// 
			resources.ApplyResources(this.lblPlateIdValue, "lblPlateIdValue");
			this.lblPlateIdValue.Name = "lblPlateIdValue";
			this.helpProvider1.SetShowHelp(this.lblPlateIdValue, ((bool)(resources.GetObject("lblPlateIdValue.ShowHelp"))));
			this.lblPlateIdValue.UseMnemonic = false;
			// 
			// lblPlateId
			// 
			resources.ApplyResources(this.lblPlateId, "lblPlateId");
			this.lblPlateId.Name = "lblPlateId";
			this.helpProvider1.SetShowHelp(this.lblPlateId, ((bool)(resources.GetObject("lblPlateId.ShowHelp"))));
			// 
			// _panelPlateNavigator
			// 
			this._panelPlateNavigator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this._panelPlateNavigator.Controls.Add(this._plate_setup_control);
			resources.ApplyResources(this._panelPlateNavigator, "_panelPlateNavigator");
			this._panelPlateNavigator.Name = "_panelPlateNavigator";
			this.helpProvider1.SetShowHelp(this._panelPlateNavigator, ((bool)(resources.GetObject("_panelPlateNavigator.ShowHelp"))));
			// 
			// _plate_setup_control
			// 
			this._plate_setup_control.BackColor = System.Drawing.SystemColors.Control;
			this._plate_setup_control.CellSpacing = 2;
			this._plate_setup_control.ColumnHeaderHeight = 15;
			this._plate_setup_control.Columns = 8;
			resources.ApplyResources(this._plate_setup_control, "_plate_setup_control");
			this._plate_setup_control.DragSelectionMode = false;
			this._plate_setup_control.MultiSelection = true;
			this._plate_setup_control.Name = "_plate_setup_control";
			this._plate_setup_control.RowHeaderWidth = 15;
			this._plate_setup_control.Rows = 3;
			this._plate_setup_control.SelectionWidth = 2;
			this.helpProvider1.SetShowHelp(this._plate_setup_control, ((bool)(resources.GetObject("_plate_setup_control.ShowHelp"))));
			this._plate_setup_control.ViewableColumns = 8;
			this._plate_setup_control.ViewableRows = 3;
			this._plate_setup_control.ZoomViewStartColumn = 0;
			this._plate_setup_control.ZoomViewStartRow = 0;
			// 
			// wellInfo1
			// 
			resources.ApplyResources(this.wellInfo1, "wellInfo1");
			this.wellInfo1.DocumentText = "";
			this.wellInfo1.InfoMessageText = "";
			this.wellInfo1.Name = "wellInfo1";
			this.wellInfo1.TabStop = false;
			this.wellInfo1.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.wellInfo1.TitleText = "";
			this.wellInfo1.WarningInfoText = "";
			// 
			// btRevertToDefault
			// 
			resources.ApplyResources(this.btRevertToDefault, "btRevertToDefault");
			this.btRevertToDefault.Name = "btRevertToDefault";
			this.helpProvider1.SetShowHelp(this.btRevertToDefault, ((bool)(resources.GetObject("btRevertToDefault.ShowHelp"))));
			this.btRevertToDefault.UseVisualStyleBackColor = true;
			this.btRevertToDefault.Click += new System.EventHandler(this.btRevertToDefault_Click);
			// 
			// btSaveAssaySetup
			// 
			resources.ApplyResources(this.btSaveAssaySetup, "btSaveAssaySetup");
			this.btSaveAssaySetup.Name = "btSaveAssaySetup";
			this.helpProvider1.SetShowHelp(this.btSaveAssaySetup, ((bool)(resources.GetObject("btSaveAssaySetup.ShowHelp"))));
			this.btSaveAssaySetup.UseVisualStyleBackColor = true;
			this.btSaveAssaySetup.Click += new System.EventHandler(this.btSaveAssaySetup_Click);
			// 
			// btApply
			// 
			resources.ApplyResources(this.btApply, "btApply");
			this.btApply.Name = "btApply";
			this.helpProvider1.SetShowHelp(this.btApply, ((bool)(resources.GetObject("btApply.ShowHelp"))));
			this.btApply.Click += new System.EventHandler(this.btApply_Click);
			// 
			// helpProvider1
			// 
			resources.ApplyResources(this.helpProvider1, "helpProvider1");
			// 
			// UpdateFrameBrowserTimer
			// 
			this.UpdateFrameBrowserTimer.Interval = 500;
			this.UpdateFrameBrowserTimer.Tick += new System.EventHandler(this.UpdateFrameBrowser_Tick);
			// 
			// AnalysisSetupView
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.splitContainer1);
			this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this, resources.GetString("$this.HelpString"));
			this.Name = "AnalysisSetupView";
			this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.splitContainer2.Panel1.ResumeLayout(false);
			this.splitContainer2.Panel2.ResumeLayout(false);
			this.splitContainer2.Panel2.PerformLayout();
			this.splitContainer2.ResumeLayout(false);
			this.splitContainer3.Panel1.ResumeLayout(false);
			this.splitContainer3.Panel1.PerformLayout();
			this.splitContainer3.Panel2.ResumeLayout(false);
			this.splitContainer3.ResumeLayout(false);
			this._panelPlateNavigator.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
