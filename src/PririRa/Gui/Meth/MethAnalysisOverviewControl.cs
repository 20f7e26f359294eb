/*
 * Shows a methylation run as a plate of wells, an upper pyrogram for the current well
 * (cpgPyrogram_view1) and a lower area (pyroViewListContainer1) that holds either a histogram or
 * pyrograms of the selected wells. InitializePlateController and UpdateCellStatus read well data
 * from _controller and set what each plate cell shows, including mean methylation, quality bars
 * and warning icons. The remaining handlers keep the Y axis, zoom and scroll of the upper and
 * lower plots in step while the Linked toggle is on. During each sync they detach the handlers
 * that would echo the change back, then reattach them. Unsubscribe is called before ReSubscribe so
 * each handler stays attached only once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;

using PririRa.BusinessLayer;
using PririRa.BusinessLayer.Analysis.Meth.Meth_1_0;
using PririRa.Exceptions;
using PririRa.Gui.Base;
using PririRa.Gui.Meth.AnalysisGui.PlateControl;
using PririRa.Gui.Meth.Histogram;
using PririRa.Gui.Meth.Pyrogram;
using PririRa.Gui.Meth.Properties;
using PririRa.Gui.UserControls.PlateSetupControl;
using PririRa.Gui.UserControls.PyroPlot;
using PririRa.Gui.Utils.CustomGUIEventArgs;
using PririRa.Interfaces;
using PririRa.Utils;
using static PririRa.Utils.WellOptions;

using BaseResources = PririRa.Gui.Base.Properties.Resources;
using MethylationAnalysis = PririRa.BusinessLayer.Analysis.Meth.Meth_1_0.Analysis;

namespace PririRa.Gui.Meth
{
	/// <summary>
	/// Methylation analysis GUI.
	/// </summary>
	public partial class MethAnalysisOverviewControl : BaseAnalysisOverView
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="MethAnalysisOverviewControl"/> class, with a specific controller, plate setup control
		/// and run document object.  
		/// This constructor is called from the Visual Studio Designer, do not change it.
		/// </summary>
		/// <param name="control">A plate setup control is assigned to the plate setup control attribute, <see cref="PyroMark.Gui.UserControls.PlateSetupControl.PlateSetupControl"/>.</param>
		/// <param name="controller">A controller objekt is assigned to the controller attribute, <see cref="BaseAnalysisController"/>.</param>
		/// <param name="document">A run document object is assigned to the run document attribute.</param>
		[SuppressMessage("Microsoft.Control", "CA1823:AvoidUnusedPrivateFields", Justification = MagicStrings.ControlLibarayFalsePositiveMessage),
		 SuppressMessage("Microsoft.Control", "CA2213:DisposableFieldsShouldBeDisposed", Justification = MagicStrings.ControlLibarayFalsePositiveMessage)]
		public MethAnalysisOverviewControl()
		{
			// This call is required by the Windows Forms Designer.
			InitializeComponent();	

			// The plate cells are read as AnalyzedMethWell throughout this overview.
			_plate_setup_control.SetCellType(new AnalyzedMethWell());
		}
        /// <summary>
        /// Returns null when the controller is not a MethAnalysisController, so callers that need
        /// methylation values must check for null first.
        /// </summary>
        /// <summary>
        /// Necessary for making manual updates to GUI.
        /// </summary>
        private delegate void refresh();

        private MethAnalysisController MethAnalysisController
        {
            get
            {
                // The cast runs on every read, so the result follows whatever _controller holds at
                // that moment.
                return this._controller as MethAnalysisController;
            }
        }
		#endregion

	    #region Event Handlers

		private void PyrogramContextMenuOpening(object sender, CancelEventArgs e)
		{
            // Refreshes the context-menu items of the pyrogram whose menu is opening; a sender
            // that is not a MethPyrogramView reaches the update as null.
            this.UpdateToolStripMenuOfPyrogram(sender as MethPyrogramView);
			
		}

		private void CheckIfApplyChanges(object sender, ApplyChangesEventArg e)
		{
			// Offers Yes, No and Cancel, so the user can abandon the pending action instead of
			// only accepting or discarding the changes.
			MessageBoxButtons buttons = MessageBoxButtons.YesNoCancel;
			this.HandleApplyChanges(e, buttons);
		}

		#endregion

		#region Window Designer generated code

		// Required method for Designer support - do not modify
		// the contents of this method with the code editor.
		[SuppressMessage("ExtensibilityRules", "GeneralExtensibility-Standard:DeleteTodo", Justification = MagicStrings.IgnoreDesignerCode),
         SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = MagicStrings.IgnoreDesignerCode),
		 SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = MagicStrings.IgnoreDesignerCode),
		 SuppressMessage("Microsoft.Maintainability", "CA1501:AvoidExcessiveInheritance", Justification = MagicStrings.IgnoreDesignerCode),
		 SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = MagicStrings.IgnoreDesignerCode)] 
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MethAnalysisOverviewControl));
            this.methAnalysisButtons1 = new MethAnalysisButtons();

            this.cpgPyrogram_view1 = new MethPyrogramView();

			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
			this.splitContainer2.Panel1.SuspendLayout();
			this.splitContainer2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
			this.splitContainer3.Panel1.SuspendLayout();
			this.splitContainer3.Panel2.SuspendLayout();
			this.splitContainer3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).BeginInit();
			this.splitContainer4.Panel1.SuspendLayout();
			this.splitContainer4.Panel2.SuspendLayout();
			this.splitContainer4.SuspendLayout();
			this.SuspendLayout();
			// 
			// pyroViewListContainer1
			// 
			this.helpProvider1.SetHelpKeyword(this.pyroViewListContainer1, resources.GetString("pyroViewListContainer1.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.pyroViewListContainer1, ((System.Windows.Forms.HelpNavigator) (resources.GetObject("pyroViewListContainer1.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.pyroViewListContainer1, resources.GetString("pyroViewListContainer1.HelpString"));
			this.helpProvider1.SetShowHelp(this.pyroViewListContainer1, ((bool) (resources.GetObject("pyroViewListContainer1.ShowHelp"))));
			// 
			// splitContainer1
			//
			this.helpProvider1.SetHelpKeyword(this.splitContainer1, resources.GetString("splitContainer1.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.splitContainer1, ((System.Windows.Forms.HelpNavigator) (resources.GetObject("splitContainer1.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.splitContainer1, resources.GetString("splitContainer1.HelpString"));
			// 
			// splitContainer1.Panel1
			// 
			this.helpProvider1.SetHelpKeyword(this.splitContainer1.Panel1, resources.GetString("splitContainer1.Panel1.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.splitContainer1.Panel1, ((System.Windows.Forms.HelpNavigator) (resources.GetObject("splitContainer1.Panel1.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.splitContainer1.Panel1, resources.GetString("splitContainer1.Panel1.HelpString"));
			this.helpProvider1.SetShowHelp(this.splitContainer1.Panel1, ((bool) (resources.GetObject("splitContainer1.Panel1.ShowHelp"))));
			// 
			// splitContainer1.Panel2
			// 
			this.helpProvider1.SetHelpKeyword(this.splitContainer1.Panel2, resources.GetString("splitContainer1.Panel2.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.splitContainer1.Panel2, ((System.Windows.Forms.HelpNavigator) (resources.GetObject("splitContainer1.Panel2.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.splitContainer1.Panel2, resources.GetString("splitContainer1.Panel2.HelpString"));
			this.helpProvider1.SetShowHelp(this.splitContainer1.Panel2, ((bool) (resources.GetObject("splitContainer1.Panel2.ShowHelp"))));
			this.helpProvider1.SetShowHelp(this.splitContainer1, ((bool) (resources.GetObject("splitContainer1.ShowHelp"))));
			// 
			// splitContainer2
			//
			this.helpProvider1.SetHelpKeyword(this.splitContainer2, resources.GetString("splitContainer2.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.splitContainer2, ((System.Windows.Forms.HelpNavigator) (resources.GetObject("splitContainer2.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.splitContainer2, resources.GetString("splitContainer2.HelpString"));
			// 
			// splitContainer2.Panel1
			//
			this.splitContainer2.Panel1.Controls.Add(this.methAnalysisButtons1);
			this.helpProvider1.SetHelpKeyword(this.splitContainer2.Panel1, resources.GetString("splitContainer2.Panel1.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.splitContainer2.Panel1, ((System.Windows.Forms.HelpNavigator) (resources.GetObject("splitContainer2.Panel1.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.splitContainer2.Panel1, resources.GetString("splitContainer2.Panel1.HelpString"));
			this.helpProvider1.SetShowHelp(this.splitContainer2.Panel1, ((bool) (resources.GetObject("splitContainer2.Panel1.ShowHelp"))));
			// 
			// splitContainer2.Panel2
			// 
			this.helpProvider1.SetHelpKeyword(this.splitContainer2.Panel2, resources.GetString("splitContainer2.Panel2.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.splitContainer2.Panel2, ((System.Windows.Forms.HelpNavigator) (resources.GetObject("splitContainer2.Panel2.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.splitContainer2.Panel2, resources.GetString("splitContainer2.Panel2.HelpString"));
			this.helpProvider1.SetShowHelp(this.splitContainer2.Panel2, ((bool) (resources.GetObject("splitContainer2.Panel2.ShowHelp"))));
			this.helpProvider1.SetShowHelp(this.splitContainer2, ((bool) (resources.GetObject("splitContainer2.ShowHelp"))));

			resources.ApplyResources(this.splitContainer2, "splitContainer2");

			// 
			// splitContainer3
			//
			this.helpProvider1.SetHelpKeyword(this.splitContainer3, resources.GetString("splitContainer3.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.splitContainer3, ((System.Windows.Forms.HelpNavigator) (resources.GetObject("splitContainer3.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.splitContainer3, resources.GetString("splitContainer3.HelpString"));
			// 
			// splitContainer3.Panel1
			// 
			this.helpProvider1.SetHelpKeyword(this.splitContainer3.Panel1, resources.GetString("splitContainer3.Panel1.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.splitContainer3.Panel1, ((System.Windows.Forms.HelpNavigator) (resources.GetObject("splitContainer3.Panel1.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.splitContainer3.Panel1, resources.GetString("splitContainer3.Panel1.HelpString"));
			this.helpProvider1.SetShowHelp(this.splitContainer3.Panel1, ((bool) (resources.GetObject("splitContainer3.Panel1.ShowHelp"))));
			// 
			// splitContainer3.Panel2
			// 
			this.helpProvider1.SetHelpKeyword(this.splitContainer3.Panel2, resources.GetString("splitContainer3.Panel2.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.splitContainer3.Panel2, ((System.Windows.Forms.HelpNavigator) (resources.GetObject("splitContainer3.Panel2.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.splitContainer3.Panel2, resources.GetString("splitContainer3.Panel2.HelpString"));
			this.helpProvider1.SetShowHelp(this.splitContainer3.Panel2, ((bool) (resources.GetObject("splitContainer3.Panel2.ShowHelp"))));
			this.helpProvider1.SetShowHelp(this.splitContainer3, ((bool) (resources.GetObject("splitContainer3.ShowHelp"))));
			// 
			// splitContainer4
			//
			this.helpProvider1.SetHelpKeyword(this.splitContainer4, resources.GetString("splitContainer4.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.splitContainer4, ((System.Windows.Forms.HelpNavigator) (resources.GetObject("splitContainer4.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.splitContainer4, resources.GetString("splitContainer4.HelpString"));
			this.splitContainer4.Panel1.Controls.Add(this.cpgPyrogram_view1);
			this.helpProvider1.SetHelpKeyword(this.splitContainer4.Panel1, resources.GetString("splitContainer4.Panel1.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.splitContainer4.Panel1, ((System.Windows.Forms.HelpNavigator) (resources.GetObject("splitContainer4.Panel1.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.splitContainer4.Panel1, resources.GetString("splitContainer4.Panel1.HelpString"));
			this.helpProvider1.SetShowHelp(this.splitContainer4.Panel1, ((bool) (resources.GetObject("splitContainer4.Panel1.ShowHelp"))));
			// 
			// splitContainer4.Panel2
			//
			this.helpProvider1.SetHelpKeyword(this.splitContainer4.Panel2, resources.GetString("splitContainer4.Panel2.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.splitContainer4.Panel2, ((System.Windows.Forms.HelpNavigator) (resources.GetObject("splitContainer4.Panel2.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.splitContainer4.Panel2, resources.GetString("splitContainer4.Panel2.HelpString"));
			this.helpProvider1.SetShowHelp(this.splitContainer4.Panel2, ((bool) (resources.GetObject("splitContainer4.Panel2.ShowHelp"))));
			this.helpProvider1.SetShowHelp(this.splitContainer4, ((bool) (resources.GetObject("splitContainer4.ShowHelp"))));
			
            this.helpProvider1.SetHelpKeyword(this.wellInfo1, resources.GetString("wellInfo1.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.wellInfo1, ((System.Windows.Forms.HelpNavigator) (resources.GetObject("wellInfo1.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.wellInfo1, resources.GetString("wellInfo1.HelpString"));
			this.helpProvider1.SetShowHelp(this.wellInfo1, ((bool) (resources.GetObject("wellInfo1.ShowHelp"))));
			//
			// plateSetupControl1
			//
			this.helpProvider1.SetHelpKeyword(this._plate_setup_control, resources.GetString("plateSetupControl1.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this._plate_setup_control, ((System.Windows.Forms.HelpNavigator) (resources.GetObject("plateSetupControl1.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this._plate_setup_control, resources.GetString("plateSetupControl1.HelpString"));
			this.helpProvider1.SetShowHelp(this._plate_setup_control, ((bool) (resources.GetObject("plateSetupControl1.ShowHelp"))));
			// 
			// imageListViewOptions
			//
			this.imageListViewOptions.ImageStream = ((System.Windows.Forms.ImageListStreamer) (resources.GetObject("imageListViewOptions.ImageStream")));
			this.imageListViewOptions.Images.SetKeyName(0, "");
			this.imageListViewOptions.Images.SetKeyName(1, "");
			this.imageListViewOptions.Images.SetKeyName(2, "");
			this.imageListViewOptions.Images.SetKeyName(3, "");
			this.imageListViewOptions.Images.SetKeyName(4, "");
			this.imageListViewOptions.Images.SetKeyName(5, "");
			this.imageListViewOptions.Images.SetKeyName(6, "");
			this.imageListViewOptions.Images.SetKeyName(7, "");
			this.imageListViewOptions.Images.SetKeyName(8, "");
			this.imageListViewOptions.Images.SetKeyName(9, "");
			this.imageListViewOptions.Images.SetKeyName(10, "");
			this.imageListViewOptions.Images.SetKeyName(11, "");
			this.imageListViewOptions.Images.SetKeyName(12, "imageListViewOptions.Images12.Image1");
			this.imageListViewOptions.Images.SetKeyName(13, "imageListViewOptions.Images13.Image1");
			// 
			// ButtonImageList
			//
            this.ButtonImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ButtonImageList.ImageStream")));
			this.ButtonImageList.Images.SetKeyName(0, "ButtonImageList.Images0.Image1");
			this.ButtonImageList.Images.SetKeyName(1, "ButtonImageList.Images1.Image1");
			// 
			// methAnalysisButtons1
			//
		    resources.ApplyResources(this.methAnalysisButtons1, "methAnalysisButtons1");
            this.methAnalysisButtons1.Name = "methAnalysisButtons1";
			this.helpProvider1.SetShowHelp(this.methAnalysisButtons1, ((bool) (resources.GetObject("methAnalysisButtons1.ShowHelp"))));
			// 
			// cpgPyrogram_view1
			//
			resources.ApplyResources(this.cpgPyrogram_view1, "cpgPyrogram_view1");
            this.cpgPyrogram_view1.BackColor = System.Drawing.SystemColors.Window;
		    this.helpProvider1.SetHelpKeyword(this.cpgPyrogram_view1, resources.GetString("cpgPyrogram_view1.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.cpgPyrogram_view1, ((System.Windows.Forms.HelpNavigator) (resources.GetObject("cpgPyrogram_view1.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.cpgPyrogram_view1, resources.GetString("cpgPyrogram_view1.HelpString"));
			this.cpgPyrogram_view1.Linked = false;
			this.cpgPyrogram_view1.LinkEnabled = true;
			this.cpgPyrogram_view1.LinkVisible = true;
			this.cpgPyrogram_view1.LinkVisibleAndEnabled = true;
            this.cpgPyrogram_view1.Name = "cpgPyrogram_view1";
            this.cpgPyrogram_view1.S2A = string.Empty;
            this.helpProvider1.SetShowHelp(this.cpgPyrogram_view1, ((bool) (resources.GetObject("cpgPyrogram_view1.ShowHelp"))));
			this.cpgPyrogram_view1.TabStop = false;
			this.cpgPyrogram_view1.Well = string.Empty;
			this.cpgPyrogram_view1.YAxisScalingVisibleAndEnabled = false;
			this.cpgPyrogram_view1.ZoomOutMenuItemEnable = true;
			this.cpgPyrogram_view1.OnAnalysisQualityChanged += _cpgPyrogram_view__OnAnalysisQualityChanged;
            
			// 
			// MethAnalysisOverviewControl
			// 
			resources.ApplyResources(this, "$this");
			this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator) (resources.GetObject("$this.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this, resources.GetString("$this.HelpString"));
			this.Name = "MethAnalysisOverviewControl";
			this.helpProvider1.SetShowHelp(this, ((bool) (resources.GetObject("$this.ShowHelp"))));
			
			this.Controls.SetChildIndex(this.splitContainer1, 0);
            
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			this.splitContainer2.Panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
			this.splitContainer2.ResumeLayout(false);
			this.splitContainer3.Panel1.ResumeLayout(false);
			this.splitContainer3.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
			this.splitContainer3.ResumeLayout(false);
			this.splitContainer4.Panel1.ResumeLayout(false);
			this.splitContainer4.Panel1.PerformLayout();
			this.splitContainer4.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).EndInit();
			this.splitContainer4.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		#region BaseAnalysisOverView overriden methods

		/// <summary>
		/// Initializes the plate controller, all wells are set according to the 
		/// analysis setup.
		/// </summary>
		protected override void InitializePlateController()
		{
			// First pass resets every cell to a blank, neutral look, so wells that appear in none
			// of the lists below keep no content from earlier use.
			foreach (ICell c in _plate_setup_control.Cells)
			{
				c.BackColor = System.Drawing.SystemColors.Control;
				AnalyzedMethWell w = (AnalyzedMethWell)c;
				w.ShowEntry = false;
				w.ShowNote = false;
                w.ShowSample = false;
				w.ShowMethylation = false;
				w.ShowMetylationBar = false;
				w.ShowQualityBar = false;
			}

			// Second pass covers wells in use: their entry is shown on the default well colour and
			// each cell is enabled, which later lets HandleOpenSelection accept it.
			int[] exceptions = _controller.GetUsedWells();

			foreach (int wellnr in exceptions)
			{
				ICell cell = _plate_setup_control.GetCell(wellnr);
				if (cell is AnalyzedWell)
				{
					AnalyzedMethWell c = (AnalyzedMethWell)cell;
					c.ShowEntry = true;
					c.ShowNote = false;
					c.ShowSample = false;
					c.ShowMethylation = false;
					c.ShowMetylationBar = false;
					c.ShowQualityBar = false;
					c.BackColor = Colors.DefaultWellColor;
				}

				string entry = _controller.GetEntryID(wellnr);
				string sample = _controller.GetSampleID(wellnr);
				string note = _controller.GetWellNote(wellnr);
				// Zero and the two nulls leave the methylation and quality data empty at this
				// stage; only the third pass fills them through UpdateCellStatus.
				SetWellContents(wellnr, entry, sample, note, 0, null, null);	

				cell.Enabled = true;
			}

			// Color the cells according to what is set.
			exceptions = _controller.GetActiveWellsWithAnalysisSetup();
			// Third pass covers wells with an analysis setup. It repeats the display flags and
			// contents without changing the colour, so a well from the previous pass keeps its
			// default colour.
			foreach (int wellnr in exceptions)
			{
				ICell cell = _plate_setup_control.GetCell(wellnr);
				if (cell is AnalyzedWell)
				{					
					AnalyzedMethWell c = (AnalyzedMethWell)cell;
					c.ShowEntry = true;
					c.ShowNote = false;
					c.ShowSample = false;
					c.ShowMethylation = false;
					c.ShowMetylationBar = false;
					c.ShowQualityBar = false;
				}

				string entry = _controller.GetEntryID(wellnr);
				string sample = _controller.GetSampleID(wellnr);
				string note = _controller.GetWellNote(wellnr);
				SetWellContents(wellnr, entry, sample, note, 0, null, null);

				cell.Enabled = true;
			}

			// Color the cells according to analysis
			exceptions = _controller.GetActiveWellsWithAnalysisResult();
			// Last pass covers wells with an analysis result. It runs after the others, so its
			// quality-bar setting wins for any well that appears in several lists.
			foreach (int wellnr in exceptions)
			{
				ICell cell = _plate_setup_control.GetCell(wellnr);
				if (cell is AnalyzedWell)
				{
					AnalyzedMethWell c = (AnalyzedMethWell)cell;
					c.ShowEntry = true;
					c.ShowNote = false;	
					c.ShowSample = false;	
					c.ShowMethylation = false;
					c.ShowMetylationBar = false;
					c.ShowQualityBar = true;
				}

				string entry = _controller.GetEntryID(wellnr);
				string sample = _controller.GetSampleID(wellnr);
				string note = _controller.GetWellNote(wellnr);
				SetWellContents(wellnr, entry, sample, note, 0, null, null);

				cell.Enabled = true;

				// Fills in the methylation value, bar colours and icons from the latest result for
				// this well.
				UpdateCellStatus(wellnr);
			}

            // Applies the current choice in each of the three dropdowns to all cells, so a rebuilt
            // plate keeps the options the user picked.
            wellDropDownListCell3_WellOptionChanged(methAnalysisButtons1.MethWellOptions1.wellDropDownListCell3.CurrentOption);
            wellDropDownListCell2_WellOptionChanged(methAnalysisButtons1.MethWellOptions1.wellDropDownListCell2.CurrentOption);
            wellDropDownListCell1_WellOptionChanged(methAnalysisButtons1.MethWellOptions1.wellDropDownListCell1.CurrentOption);
		}
        
		/// <summary>
		/// Set cell quality and methylation values for a well that have an analysis result.
		/// </summary>
		/// <param name="well_nr">
		/// The well number.
		/// </param>
		public override void UpdateCellStatus(int well_nr)
		{
			// Well numbers at or above the run's well count are ignored, as is any controller that
			// is not a MethAnalysisController, since the quality and mean values below come from
			// that type.
			if (well_nr < _controller.RunDocument.NrWells && MethAnalysisController != null)
			{
                // The cast is applied to the latest result as returned. A null result still gets
                // its quality set, but it skips the methylation block at the null check below.
                var methylationWellAnalysisResult = (IMethylationWellAnalysisResult)_controller.GetLatestAnalysisResult(well_nr);

				// This is the highest polymorphism count, which sets how many bar fields every
				// cell reserves, so bars line up across wells.
				int no_cpgs = _controller.MaxNrPolymorphisms();

				Quality q = MethAnalysisController.GetAnalysisQuality(methylationWellAnalysisResult);
				SetWellQuality(well_nr, q);

                Well aw = _plate_setup_control.GetCell(well_nr) as Well;

				if (aw == null)
				{
					return;
				}

				// Icons are cleared first so repeated calls do not pile up duplicate lock, info or
				// warning images.
				aw.ClearImages();

				if (_controller.GetWellSetupController(well_nr).Locked)
				{
					aw.AddImage(BaseResources.Locked, "");
				}

                if (aw is AnalyzedWell && methylationWellAnalysisResult != null)
                {
                    AnalyzedMethWell c = (AnalyzedMethWell)aw;

                    c.Methylation = string.Empty;
                    
                    // Collects the dispensation indexes of the CpN polymorphisms and passes them
                    // with the result to get any info text; an empty message adds no icon.
                    int[] t = methylationWellAnalysisResult.GetIndexesForCpNpolymorphismsInDispensation();
                    string m = this._controller.GetInfoMessages(t, methylationWellAnalysisResult);

                    if (!string.IsNullOrEmpty(m))
                    {
                        c.AddImage(BaseResources.Information12x12, m);
                    }
                    
                    // Picks one warning icon. Edited plus changed setup gives both messages on two
                    // lines, either one alone gives its own message, and neither gives no warning.
                    if (methylationWellAnalysisResult.IsEdited() && MethylationAnalysis.HasTheWellAnalysisSetupChanged(this._controller.RunDocument, well_nr, false))
                    {
                        c.AddImage(BaseResources.Warning12x12,
                            BaseResources.QualityChanged + Environment.NewLine +
                            BaseResources.AssayParametersEdited);
                    }
                    else if (methylationWellAnalysisResult.IsEdited())
                    {
                        c.AddImage(BaseResources.Warning12x12, BaseResources.QualityChanged);
                    }
                    else if (MethylationAnalysis.HasTheWellAnalysisSetupChanged(this._controller.RunDocument, well_nr, false))
                    {
                        c.AddImage(BaseResources.Warning12x12, BaseResources.AssayParametersEdited);
                    }

                    // The mean, per-polymorphism quality colours, methylation levels and edited
                    // flag all come from the same result, so the text and bars describe one
                    // analysis.
                    c.Methylation = MethAnalysisController.GetMeanValue(methylationWellAnalysisResult, true);
                    c.QualityColors = methylationWellAnalysisResult.GetQualityiesForAllDispensatedPolymorphisms();
                    c.MetylationColors = methylationWellAnalysisResult.GetMethylationLevels();
                    c.Edited = methylationWellAnalysisResult.IsEdited();
                    c.GradientBackground = true;
                    c.SetMaxNrBarFields(no_cpgs);
                }
			}
		}

		/// <summary>
		/// Check if the analyssi setup has changed since the analysis has bee performed
		/// </summary>
		/// <param name="wellNr">The well number</param>
		/// <returns>True if the setup has changed, false otherwise</returns>
		public override bool HasTheWellAnalysisSetupChanged(int wellNr)
        {
            // Passes false as the third argument, the same value UpdateCellStatus uses, so the
            // well icon and this check reach the same answer.
            return MethylationAnalysis.HasTheWellAnalysisSetupChanged(this._controller.RunDocument, wellNr, false);
		}
		
		#endregion

		#region GUI event handlers

		private void btAnalyzeSelected_Click(object sender, EventArgs e)
		{
            try
            {
                // Shows a wait cursor during the analysis. Any exception is reported to the user
                // instead of being thrown, and the finally block always restores the cursor.
                Cursor = Cursors.WaitCursor;
                HandleAnalyzeSelected();
            }
            catch (Exception exception)
            {
                HandledExceptionManager.HandleException(ExceptionMessages.ErrorWhenAnalyzingWell, ApplicationInfo.ProductName, exception, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
		}

		/// <summary>
		/// Analyze the selected wells.
		/// </summary>
		/// <returns>True if the setup parameters has changed.</returns>
		protected override bool HandleAnalyzeSelected()
		{
            // The flag tells the analysis to use the methylation assay type. Its result is handed
            // back to the caller unchanged.
            bool changed = this._controller.AnalyzeSelected(AssayTypeFlag.MethylationAssay);
            
            // After a new analysis, the context menus of the upper view and of any pyrogram in the
            // lower area are refreshed, so their items match the new results.
            UpdateToolStripMenuOfPyrogram((BasePyrogramView)_pyrogramView);

            var p = ((PyroPlotViewDecorator)pyroViewListContainer1).ViewComponent as BasePyrogramView;

            if (p != null)
            {
                UpdateToolStripMenuOfPyrogram(p);
            }

			return changed;
		}

		private void cpGPyrogramView1_buttonUpDownButtonScaleOptMaxPressedEvent(object sender)
		{
			// The scale-to-max button on the upper view fits both plots to a shared maximum.
			ScaleOptMaxYValue();
		}

		/// <summary>
		/// Turns on manual Y scaling for both plots and copies the larger range onto the other
		/// plot. Example: lower max 200 and upper max 150 gives the upper plot 200 and the lower
		/// plot's minimum; on a tie, the lower range is kept.
		/// </summary>
		private void AdaptYAxisScaleOfPyrograms()
		{
			pyroViewListContainer1.PyroPlot.YAxisScaleManually = true;
			cpgPyrogram_view1.Pyrogram.YAxisScaleManually = true;			

			if (pyroViewListContainer1.PyroPlot.YAxis.MaxValue >= cpgPyrogram_view1.Pyrogram.YAxis.MaxValue)
			{
			    cpgPyrogram_view1.Pyrogram.YAxis.MaxValue = pyroViewListContainer1.PyroPlot.YAxis.MaxValue;
				cpgPyrogram_view1.Pyrogram.YAxis.MinValue = pyroViewListContainer1.PyroPlot.YAxis.MinValue;
			}
			else
			{
				pyroViewListContainer1.PyroPlot.YAxis.MaxValue = cpgPyrogram_view1.Pyrogram.YAxis.MaxValue;
				pyroViewListContainer1.PyroPlot.YAxis.MinValue = cpgPyrogram_view1.Pyrogram.YAxis.MinValue;
			}
		}

		/// <summary>
		/// Turning the link on aligns both Y axes right away. Turning it off returns both plots to
		/// automatic scaling, and both are then redrawn.
		/// </summary>
		private void cpGPyrogramView1_linkButtonCheckChangedEvent(object sender)
		{
			if (cpgPyrogram_view1.Linked)
			{
				AdaptYAxisScaleOfPyrograms();
			}
			else
			{
				cpgPyrogram_view1.Pyrogram.YAxisScaleManually = false;
				pyroViewListContainer1.PyroPlot.YAxisScaleManually = false;
			}

			cpgPyrogram_view1.Refresh();
			pyroViewListContainer1.PyroPlot.Refresh();
		}

		/// <summary>
		/// Copies the new range from the event into the lower plot and switches it to manual
		/// scaling, so automatic scaling does not override the values.
		/// </summary>
		private void cpGPyrogramView1_ScaleOfYAxisChangedEvent(object sender, YAxisEventArgs e)
		{
			pyroViewListContainer1.PyroPlot.YAxisScaleManually = true;
			pyroViewListContainer1.PyroPlot.YAxis.MaxValue = e.YAxisMaxValue;
			pyroViewListContainer1.PyroPlot.YAxis.MinValue = e.YAxisMinValue;

			// The redraw goes through Control.Invoke, so it runs on the thread that owns this
			// control's handle.
			Invoke(new refresh(() =>
			{
				pyroViewListContainer1.PyroPlot.Refresh();
			}));
		}

		/// <summary>
		/// Prepares application for a new selected well on the plate gui.
		/// </summary>
		/// <param name="cell_number">The cell number</param>
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId = "0", Justification = MagicStrings.ControlLibarayFalsePositiveMessage)]
		protected virtual void PlateSetupControl_OnSelectedCellChanged(int cell_number)
		{
            // Reselecting the active cell does nothing. Otherwise, if the plots are not linked or
            // the link is hidden, manual Y scaling on the upper view is dropped so the new well
            // scales to its own data.
            if (active_cell != cell_number)
            {
                if (!cpgPyrogram_view1.Linked || !cpgPyrogram_view1.LinkVisible)
                {
                    if (cpgPyrogram_view1.Pyrogram.YAxisScaleManually)
                    {
                        cpgPyrogram_view1.Pyrogram.YAxisScaleManually = false;
                    }
                }                
                UpdateControls(cell_number);
            }            
		}

		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId = "1", Justification = MagicStrings.ControlLibarayFalsePositiveMessage)]
		protected override void openSelectionToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The link control is made available before the selected wells open in the lower area,
			// so HandleOpenSelection can use the Linked state.
			cpgPyrogram_view1.LinkVisibleAndEnabled = true;
			HandleOpenSelection();
		}

		private void ScaleOptMaxYValue()
		{
            // Takes the optimal range of each plot and gives both the larger maximum. Example:
            // upper 120 and lower 150 sets both maxima to 150; the minima are not changed.
            var values = cpgPyrogram_view1.Pyrogram.GetOptimalMinMaxYValues();
			var valuesUpper = pyroViewListContainer1.PyroPlot.GetOptimalMinMaxYValues();

			cpgPyrogram_view1.Pyrogram.YAxisScaleManually = true;
			pyroViewListContainer1.PyroPlot.YAxisScaleManually = true;

			if (values.Value2 > valuesUpper.Value2)
			{
				cpgPyrogram_view1.Pyrogram.YAxis.MaxValue = values.Value2;
				pyroViewListContainer1.PyroPlot.YAxis.MaxValue = values.Value2;
			}
			else
			{
				cpgPyrogram_view1.Pyrogram.YAxis.MaxValue = valuesUpper.Value2;
				pyroViewListContainer1.PyroPlot.YAxis.MaxValue = valuesUpper.Value2;
			}

			cpgPyrogram_view1.Pyrogram.Refresh();
			pyroViewListContainer1.PyroPlot.Refresh();
		}

		/// <summary>
		/// Only while linked, copies the upper maximum to the lower plot when the sender is a
		/// pyrogram view; the minimum is not copied.
		/// </summary>
		private void upperPyrogram_YAxisValueSetEvent(object sender)
		{
			if (cpgPyrogram_view1.Linked)
			{
				var rv = sender as BasePyrogramView;

				if (rv != null)
				{					
					pyroViewListContainer1.PyroPlot.YAxis.MaxValue = cpgPyrogram_view1.Pyrogram.YAxis.MaxValue;					
					pyroViewListContainer1.Refresh();
				}
			}
		}

		private void upperPyrogram_YAxisValueResetEvent(object sender)
		{
		   // Reset while linked fits both plots together to the shared optimal maximum; unlinked,
		   // only the upper view goes back to automatic scaling.
		   if (cpgPyrogram_view1.Linked)
			{
				ScaleOptMaxYValue();
			}
		   else
		   {
		       cpgPyrogram_view1.Pyrogram.YAxisScaleManually = false;
			   cpgPyrogram_view1.Refresh();
		   }
		}

		/// <summary>
		/// Mirror of the upper handler: while linked, the lower maximum is copied onto the upper
		/// view.
		/// </summary>
		private void lowerPyrogram_YAxisValueSetEvent(object sender)
		{
			if (cpgPyrogram_view1.Linked)
			{
                var rv = sender as BasePyrogramView;

				if (rv != null)
				{
					cpgPyrogram_view1.Pyrogram.YAxis.MaxValue = pyroViewListContainer1.PyroPlot.YAxis.MaxValue;
					cpgPyrogram_view1.Refresh();
				}
			}
		}

		private void lowerPyrogram_YAxisValueResetEvent(object sender)
		{
			// Reset while linked refits both plots; unlinked, only the lower plot goes back to
			// automatic scaling.
			if (cpgPyrogram_view1.Linked)
			{
				ScaleOptMaxYValue();
			}
			else
			{
				pyroViewListContainer1.PyroPlot.YAxisScaleManually = false;
				pyroViewListContainer1.PyroPlot.Refresh();
			}
		}

		#endregion

		#region BaseAnalysisOverView overriden methods

		/// <summary>
		/// Draws the pyrogram for the selected well
		/// </summary>
		/// <param name="cell_number">The cell number</param>
		protected override void DrawPyrogram(int cell_number)
		{
			// A negative cell number means no cell is selected and leaves the view as it is;
			// otherwise the old curve is cleared before the new well is bound and drawn.
			if (cell_number >= 0)
			{
                cpgPyrogram_view1.MethPyrogram.Clear();
				cpgPyrogram_view1.SetController(cell_number, _controller);
				cpgPyrogram_view1.Redraw();
			}
		}

		/// <summary>
		/// Sync the upper and the lower pyrogram/histogram object via there usercontrol objects
		/// </summary>
		/// <param name="upperPyrogram">
		/// The upper pyrogram.
		/// </param>
		/// <param name="lowerPlot">
		/// The lower plot.
		/// </param>
		/// <param name="linkPyrogram">
		/// The link Pyrogram.
		/// </param>
		/// <param name="linkHistogram">
		/// The link Histogram.
		/// </param>
		protected void SetUpperZoomLevel(BasePyrogramView upperPyrogram, BasePyroPlotView lowerPlot, bool linkPyrogram, bool linkHistogram)
		{
			// Makes the upper view follow the lower plot. Which branch runs depends on whether the
			// lower plot is currently a pyrogram or a histogram.
			MethPyrogramView lpyrogram = lowerPlot as MethPyrogramView;

			if (linkPyrogram && upperPyrogram != null && lpyrogram != null)
			{
				// The upper view's scroll handler would sync the lower plot again, so it is
				// detached during the sync and redraw and reattached afterwards to avoid an event
				// loop.
				upperPyrogram.Pyrogram.ScrollChanged -= _pyrogram_view_ScrollChanged;
                PyrogramHistogramHelper.SyncPyrogramZoomLevels(lpyrogram, upperPyrogram);
				upperPyrogram.Redraw();
				upperPyrogram.Pyrogram.ScrollChanged += _pyrogram_view_ScrollChanged;
			}

			MethHistogramView lhist = lowerPlot as MethHistogramView;

			if (linkHistogram && upperPyrogram != null && lhist != null)
			{
				// For a histogram, both the zoom and scroll handlers are detached, because the
				// sync can change either one.
				upperPyrogram.Pyrogram.ScrollChanged -= _pyrogram_view_ScrollChanged;
				upperPyrogram.Pyrogram.ZoomChanged -= _pyrogram_view_ZoomChanged;
				// False here and true in SetLowerZoomLevel are the only difference between the two
				// histogram sync calls in this class.
				PyrogramHistogramHelper.SyncHistogramPyrogramZoomLevels(upperPyrogram, lhist, false, this.pyroViewListContainer1);
				upperPyrogram.Pyrogram.ZoomChanged += _pyrogram_view_ZoomChanged;
				upperPyrogram.Pyrogram.ScrollChanged += _pyrogram_view_ScrollChanged;
			}
		}

		/// <summary>
		/// Sync the upper and the lower pyrogram/histogram object via there usercontrol objects
		/// </summary>
		/// <param name="upperPyrogram">
		/// The upper pyrogram.
		/// </param>
		/// <param name="lowerPlot">
		/// The lower plot.
		/// </param>
		/// <param name="linkPyrogram">
		/// The link Pyrogram.
		/// </param>
		/// <param name="linkHistogram">
		/// The link Histogram.
		/// </param>
		protected void SetLowerZoomLevel(BasePyrogramView upperPyrogram, BasePyroPlotView lowerPlot, bool linkPyrogram, bool linkHistogram)
		{
		    // Makes the lower plot follow the upper view, which is the reverse of
		    // SetUpperZoomLevel.
		    MethPyrogramView lpyrogram = lowerPlot as MethPyrogramView;

			if (linkPyrogram && upperPyrogram != null && lpyrogram != null)
			{
			    // The lower pyrogram's scroll handler calls SetUpperZoomLevel, so it is detached
			    // while the lower plot is synced and redrawn, which stops the change bouncing
			    // back.
			    lpyrogram.Pyrogram.ScrollChanged -= _cpgPyrogram_view_ScrollChanged;
                PyrogramHistogramHelper.SyncPyrogramZoomLevels(upperPyrogram, lpyrogram);
                RedrawLowerPlot();
                lpyrogram.Pyrogram.ScrollChanged += _cpgPyrogram_view_ScrollChanged;
			}

		    MethHistogramView lhist = lowerPlot as MethHistogramView;

		    if (linkHistogram && upperPyrogram != null && lhist != null)
		    {
		        // The handlers on the lower histogram are detached for the same reason, then
		        // reattached after the sync.
		        lhist.Histogram.ScrollChanged -= _cpgPyrogram_view_ScrollChanged;
		        lhist.Histogram.ZoomChanged -= _cpgPyrogram_view_ScrollChanged;
                PyrogramHistogramHelper.SyncHistogramPyrogramZoomLevels(upperPyrogram, lhist, true, this.pyroViewListContainer1);
		        lhist.Histogram.ZoomChanged += _cpgPyrogram_view_ScrollChanged;
		        lhist.Histogram.ScrollChanged += _cpgPyrogram_view_ScrollChanged;
		    }
		}

		/// <summary>
		/// Sets the pyro view list container from a given pyroViewListContainerMode.
		/// </summary>
		/// <param name="pyroViewListContainerMode">The pyro view list container mode</param>
		protected override void SetPyroViewListContainer(PyroViewListContainerMode pyroViewListContainerMode)
		{
            switch (pyroViewListContainerMode)
            {
                // The histogram is set up as read-only, with selection and zoom left on, so the
                // user can inspect it but not change it.
                case PyroViewListContainerMode.OpenHistogram:
				var histogram = new MethHistogramView();
                    histogram.ReferencePeaksEnabled = false;
				histogram.Histogram.EnableModifyHistogram = false;
				histogram.Histogram.EnableSelection = true;
				histogram.Histogram.EnableZoom = true;
                SetPyroView(histogram);
				return;
                case PyroViewListContainerMode.OpenPyrogram:
				// The new lower pyrogram is wired for quality, zoom, scroll and context-menu
				// events. Its own link and Y-scaling controls are hidden because the upper view's
				// controls drive the linking.
				MethPyrogramView pgram = new MethPyrogramView();
				pgram.OnAnalysisQualityChanged += _cpgPyrogram_view__OnAnalysisQualityChanged;
				pgram.MethPyrogram.ZoomChanged += _cpgPyrogram_view_ZoomChanged;
				pgram.MethPyrogram.ScrollChanged += _cpgPyrogram_view_ScrollChanged;
				pgram.ContextMenuOpening += PyrogramContextMenuOpening;
				pgram.LinkVisibleAndEnabled = false;
				pgram.YAxisScalingVisibleAndEnabled = false;
                    SetPyroView(pgram);
				return;
			}
            // Any other mode puts an empty base plot view into the lower area.
            SetPyroView(new BasePyroPlotView());
        }

		/// <summary>
		/// Overrides the base class method for closing the lower view.
		/// </summary>
		protected override void HandleCloseLowerView()
		{
			// Handlers are detached while the old lower view is still installed, so they are
			// removed from that view before it is replaced.
			UnsubscribeYScalingEventHandlers();

			if (pyroViewListContainer1.PyroPlot != null)
			{
				cpgPyrogram_view1.LinkVisibleAndEnabled = false;
			}

			// With no lower pyrogram to share a scale, the upper view returns to automatic
			// scaling.
			cpgPyrogram_view1.YAxisScalingVisibleAndEnabled = false;
			cpgPyrogram_view1.Pyrogram.YAxisScaleManually = false;
			cpgPyrogram_view1.Refresh();
			// A closed lower view is replaced by the histogram of the active cell, and the
			// histogram is then synced to the upper view's zoom.
			SetPyroViewListContainer(PyroViewListContainerMode.OpenHistogram);

			UpdateLowerHistogram(active_cell);
		}

		/// <summary>
		/// Base class method override for handling open selection of pyrograms.
		/// </summary>
		protected override void HandleOpenSelection()
		{
			// The lower area is replaced first, so the handlers below attach to the new pyrogram
			// view.
			SetPyroViewListContainer(PyroViewListContainerMode.OpenPyrogram);

			List<ICell> s = _plate_setup_control.GetSelectedCells();
			
			// Filter out possible empty cells.
			List<ICell> s2 = new List<ICell>();
			// Only enabled cells are kept, and InitializePlateController enables only wells that
			// have data. If every selected cell is disabled, no pyrogram view is shown.
			foreach (ICell c in s)
			{
				if (c.Enabled)
				{
					s2.Add(c);
				}
			}
			if (s2.Count > 0)
			{
				// Sorting gives the lower list a fixed well order whatever order the cells were
				// selected in.
				s2.Sort(new CellOrderComparer());
				pyroViewListContainer1.ShowPyroView(analysisController, s2, 0);
				// Unsubscribing before resubscribing keeps each handler attached exactly once,
				// even when the selection is opened again.
				UnsubscribeYScalingEventHandlers();
				ReSubscribeYScalingEventHandlers();
			}

			// When linked, Y scaling on the upper view is switched on together with manual mode,
			// then both plots take the shared range.
			if (cpgPyrogram_view1.Linked)
			{
				if (!cpgPyrogram_view1.YAxisScalingVisibleAndEnabled)
				{
					cpgPyrogram_view1.YAxisScalingVisibleAndEnabled = true;
					cpgPyrogram_view1.Pyrogram.YAxisScaleManually = true;
				}

				AdaptYAxisScaleOfPyrograms();

				cpgPyrogram_view1.Refresh();
				pyroViewListContainer1.Refresh();
			}

			pyroPlotViewDecorator1.Refresh();
		}

		#endregion

		#region Required by base

		/// <summary>
		/// A euent handler, handle pyrogram and scrolling and zoom events
		/// </summary>
		/// <param name="obj">The object that raised the event.</param>
		/// <param name="visibleStretch">StretchF object containing zoom and scroll information.</param>
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId = "0", Justification = MagicStrings.ControlLibarayFalsePositiveMessage)]
		protected virtual void _pyrogram_view_ZoomChanged(object obj, System.Drawing.StretchF visibleStretch)
		{
			// Zoom on the upper view is passed on to the lower plot, with pyrogram linking
			// following the Linked toggle.
			var plot = ((PyroPlotViewDecorator)pyroViewListContainer1).ViewComponent as BasePyroPlotView;
			SetLowerZoomLevel(cpgPyrogram_view1, plot, cpgPyrogram_view1.Linked, true);
		}

		/// <summary>
		/// A wheel move event handler, handle pyrogram zoom events
		/// </summary>
		/// <param name="obj">The pyrogram object that raised the event.</param>
		/// <param name="visibleStretch">A Stretch object containing the zoom value.</param>
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId = "0", Justification = MagicStrings.ControlLibarayFalsePositiveMessage)]
		protected virtual void _pyrogram_view_ScrollChanged(object obj, System.Drawing.StretchF visibleStretch)
		{
			// Scroll on the upper view is handled the same way as zoom: the lower plot follows.
			var plot = ((PyroPlotViewDecorator)pyroViewListContainer1).ViewComponent as BasePyroPlotView;
			SetLowerZoomLevel(cpgPyrogram_view1, plot, cpgPyrogram_view1.Linked, true);
		}

		/// <summary>
		/// A wheel move event handler, handle pyrogram zoom events
		/// </summary>
		/// <param name="obj">The pyrogram object that raised the event.</param>
		/// <param name="visibleStretch">A Stretch object containing the zoom value.</param>
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId = "0", Justification = MagicStrings.ControlLibarayFalsePositiveMessage)]
		protected virtual void _cpgPyrogram_view_ScrollChanged(object obj, System.Drawing.StretchF visibleStretch)
		{
			// Subscribed on the lower pyrogram, so a scroll there makes the upper view follow.
			var plot = ((PyroPlotViewDecorator)pyroViewListContainer1).ViewComponent as BasePyroPlotView;
			SetUpperZoomLevel(cpgPyrogram_view1, plot, cpgPyrogram_view1.Linked, true);
		}

		/// <summary>
		/// A zoom event handler, handle pyrogram zoom events
		/// </summary>
		/// <param name="obj">The pyrogram object that raised the event.</param>
		/// <param name="visibleStretch">A Stretch object containing the zoom value.</param>
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId = "0", Justification = MagicStrings.ControlLibarayFalsePositiveMessage)]
		protected virtual void _cpgPyrogram_view_ZoomChanged(object obj, System.Drawing.StretchF visibleStretch)
		{
			// Zoom on the lower pyrogram also makes the upper view follow.
			var plot = ((PyroPlotViewDecorator)pyroViewListContainer1).ViewComponent as BasePyroPlotView;
			SetUpperZoomLevel(cpgPyrogram_view1, plot, cpgPyrogram_view1.Linked, true);
		}

		private void _cpgPyrogram_view__OnAnalysisQualityChanged()
		{
            // -1 means there is no current cell, so there is nothing to reload.
            var cell_number = _plate_setup_control.CurrentCell;
            if (cell_number == -1)
            {
                return;
            }

            // Marks the run as changed, then updates the warning panel, the upper pyrogram and the
            // cell's icons and bars from the new quality.
            _controller.Dirty = true;
            this.UpdateWarningPanel(cell_number, this.HasTheWellAnalysisSetupChanged(cell_number));
            cpgPyrogram_view1.SetController(cell_number, _controller);
            cpgPyrogram_view1.Redraw();
			UpdateCellStatus(_plate_setup_control.CurrentCell);

			MethPyrogramView pyrogram = ((((PyroPlotViewDecorator)pyroViewListContainer1).ViewComponent as MethPyrogramView));


            if (pyrogram != null)
            {
                // If the upper plot is pyrogram redraw.
                if (pyrogram.Controller.WellNr == _currentWellNr)
                {
                    pyrogram.Controller.ReloadAnalysisResults(pyrogram.Pyrogram);
                    GetLowerPlot().ReDraw();
                }
            }

		    // Redraws the plate so the updated cell shows at once.
		    _plate_setup_control.Refresh();
		}

		/// <summary>
		/// Removes every handler that ReSubscribeYScalingEventHandlers adds. Removing a handler
		/// that is not attached does nothing, so this is safe to call first.
		/// </summary>
		private void UnsubscribeYScalingEventHandlers()
		{
			cpgPyrogram_view1.YAxisValueSetEvent -= upperPyrogram_YAxisValueSetEvent;
			cpgPyrogram_view1.YAxisValueResetEvent -= upperPyrogram_YAxisValueResetEvent;
			cpgPyrogram_view1.YAxisScaleChangedEvent -= cpGPyrogramView1_ScaleOfYAxisChangedEvent;
			cpgPyrogram_view1.ContextMenuOpening -= PyrogramContextMenuOpening;
			cpgPyrogram_view1.LinkButtonCheckChangedEvent -= cpGPyrogramView1_linkButtonCheckChangedEvent;
			cpgPyrogram_view1.ButtonUpDownButtonScaleOptMaxPressedEvent -= cpGPyrogramView1_buttonUpDownButtonScaleOptMaxPressedEvent;
			cpgPyrogram_view1.CheckIfParamertersChangedEvent -= CheckIfSetupParametersChanged;
			cpgPyrogram_view1.OnAnalysisQualityChanged -= _cpgPyrogram_view__OnAnalysisQualityChanged;
			cpgPyrogram_view1.Pyrogram.ZoomChanged -= _pyrogram_view_ZoomChanged;
			cpgPyrogram_view1.Pyrogram.ScrollChanged -= _pyrogram_view_ScrollChanged;
			// Only a pyrogram in the lower area carries these handlers; a histogram or empty view
			// is skipped.
			BasePyrogramView pyrogram = ((PyroPlotViewDecorator)pyroViewListContainer1).ViewComponent as BasePyrogramView;
			if (pyrogram != null)
			{
				pyrogram.YAxisValueSetEvent -= lowerPyrogram_YAxisValueSetEvent;
				pyrogram.YAxisValueResetEvent -= lowerPyrogram_YAxisValueResetEvent;
				pyrogram.ContextMenuOpening -= PyrogramContextMenuOpening;
			}
		}

		private void ReSubscribeYScalingEventHandlers()
		{
			// The lower view is read before wiring, and it must be the same view that the next
			// Unsubscribe call will find.
			var pyrogram = ((PyroPlotViewDecorator)pyroViewListContainer1).ViewComponent as BasePyrogramView;

			cpgPyrogram_view1.YAxisValueSetEvent += upperPyrogram_YAxisValueSetEvent;
			cpgPyrogram_view1.YAxisValueResetEvent += upperPyrogram_YAxisValueResetEvent;
			cpgPyrogram_view1.YAxisScaleChangedEvent += cpGPyrogramView1_ScaleOfYAxisChangedEvent;
			cpgPyrogram_view1.ContextMenuOpening += PyrogramContextMenuOpening;
			cpgPyrogram_view1.LinkButtonCheckChangedEvent += cpGPyrogramView1_linkButtonCheckChangedEvent;
			cpgPyrogram_view1.ButtonUpDownButtonScaleOptMaxPressedEvent += cpGPyrogramView1_buttonUpDownButtonScaleOptMaxPressedEvent;
			cpgPyrogram_view1.CheckIfParamertersChangedEvent += CheckIfSetupParametersChanged;
			cpgPyrogram_view1.OnAnalysisQualityChanged += _cpgPyrogram_view__OnAnalysisQualityChanged;
			cpgPyrogram_view1.Pyrogram.ZoomChanged += _pyrogram_view_ZoomChanged;
			cpgPyrogram_view1.Pyrogram.ScrollChanged += _pyrogram_view_ScrollChanged;

			if (pyrogram != null)
			{
				pyrogram.YAxisValueSetEvent += lowerPyrogram_YAxisValueSetEvent;
				pyrogram.YAxisValueResetEvent += lowerPyrogram_YAxisValueResetEvent;
				pyrogram.ContextMenuOpening += PyrogramContextMenuOpening;
			}
		}

		/// <summary>
		/// If a pyrogram is upper plot, scale it accordingly to the internal grid value options
		/// </summary>
		/// <param name="cell_number">The cell number</param>
		protected override void UpdateLowerPyrogram(int cell_number)
		{
			// Applies only when the lower area holds a pyrogram. It zooms that pyrogram back to
			// its start and, while linked, copies the upper view's maximum onto it.
			if (pyroViewListContainer1 != null && ((PyroPlotViewDecorator)pyroViewListContainer1).ViewComponent is BasePyrogramView)
			{
				pyroViewListContainer1.PyroPlot.ZoomOutToStart();
				if (cpgPyrogram_view1.Linked)
				{
					pyroViewListContainer1.PyroPlot.YAxis.MaxValue = cpgPyrogram_view1.Pyrogram.YAxis.MaxValue;
				}				
			}
		}

		/// <summary>
		/// If a histogram is lower plot, scale it accordingly to the internal grid value options
		/// </summary>
		/// <param name="cell_number">The cell number</param>
		protected override void UpdateLowerHistogram(int cell_number)
		{
			// After the base class updates the histogram, it is synced to the upper view's current
			// zoom and scroll.
			base.UpdateLowerHistogram(cell_number);
			var plot = ((PyroPlotViewDecorator)pyroViewListContainer1).ViewComponent as BasePyroPlotView;
			SetLowerZoomLevel(cpgPyrogram_view1, plot, cpgPyrogram_view1.Linked, true);
		}

		/// <summary>
		/// Update all objects that is bound to the analysis controller.
		/// </summary>
		public override void UpdateView()
		{
			// Both plots drop manual scaling first, so a refreshed analysis starts with automatic
			// ranges.
			cpgPyrogram_view1.Pyrogram.YAxisScaleManually = false;

			var pyro = ((PyroPlotViewDecorator)pyroViewListContainer1).ViewComponent as BasePyrogramView;
			if (pyro != null)
			{
				pyro.Pyrogram.YAxisScaleManually = false;
			}

			// Registers this control as the controller's view before its contents are refreshed.
			analysisController.View = this;
			UpdateAnalysisColorsAndMethylation();
			// -1 means no active cell, so the well-specific controls are left unchanged.
			if (_plate_setup_control.ActiveCell != -1)
			{
				UpdateControls(_plate_setup_control.ActiveCell);
			}

			pyroViewListContainer1.UpdateView();

			// Once both views are updated, a visible and active link makes them share the optimal
			// maximum again.
			if (cpgPyrogram_view1.LinkVisibleAndEnabled && cpgPyrogram_view1.Linked)
			{
				ScaleOptMaxYValue();
			}
		}

		/// <summary>
		/// Subscribe/unsubscribe from events when the upper pyrogram/histogram is going to be changed
		/// </summary>
		/// <param name="cell_number">The cell number</param>
		protected override void HandleOnSelectedCellChangingInPyroList(int cell_number)
		{            
			// Before the lower list switches cell, the lower plot is synced to the upper view's
			// zoom.
			var plot = ((PyroPlotViewDecorator)pyroViewListContainer1).ViewComponent as BasePyroPlotView;
			SetLowerZoomLevel(cpgPyrogram_view1, plot, cpgPyrogram_view1.Linked, true);
			// The lock flags of the upper view and its plot are both taken from the well setup of
			// the new cell.
			cpgPyrogram_view1.Locked = _controller.GetWellSetupController(cell_number).Locked;
			cpgPyrogram_view1.PyroPlot.Locked = _controller.GetWellSetupController(cell_number).Locked;
		}

		/// <summary>
		/// Clean-up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// The two fields are set to null after disposal, so a second Dispose call skips them;
			// everything else is left to the base class.
			if (disposing)
			{
				if (cpgPyrogram_view1 != null)
				{
					cpgPyrogram_view1.Dispose();
					cpgPyrogram_view1 = null;
				}
				
				if (methAnalysisButtons1 != null)
				{
					methAnalysisButtons1.Dispose();
					methAnalysisButtons1 = null;
				}
			}

			base.Dispose(disposing);
		}
        #endregion
        #region GUI controls

		/// <summary>
		/// An analysis pyrogram object.
		/// </summary>
        private MethPyrogramView cpgPyrogram_view1;
        
        /// <summary>
        /// Methylation analysis buttons.
        /// </summary>
        private MethAnalysisButtons methAnalysisButtons1;
		

        /// <summary>
        /// Sets the third display field of every analyzed cell to the chosen option, then redraws
        /// the plate; other cells are left as they are.
        /// </summary>
        private void wellDropDownListCell3_WellOptionChanged(WellParamters wellOption)
        {
            try
            {
                List<ICell> cell = _plate_setup_control.Cells;
                foreach (ICell c in cell)
                {
                    if (c is AnalyzedWell)
                    {
                        AnalyzedWell aw = (AnalyzedWell)c;
                        aw.OptionThirdCell = wellOption;
                    }
                }

                _plate_setup_control.Refresh();
            }
            catch (Exception ex)
            {
                // Any failure while changing the option is reported to the user instead of being
                // thrown.
                HandledExceptionManager.HandleException(ExceptionMessages.ErrorWhenHidingNote, ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same as the third-field handler, but for the second display field.
        /// </summary>
        private void wellDropDownListCell2_WellOptionChanged(WellParamters wellOption)
        {
            try
            {
                List<ICell> cell = _plate_setup_control.Cells;
                foreach (ICell c in cell)
                {
                    if (c is AnalyzedWell)
                    {
                        AnalyzedWell aw = (AnalyzedWell)c;
                        aw.OptionSecondCell = wellOption;
                    }
                }

                _plate_setup_control.Refresh();
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException(ExceptionMessages.ErrorWhenHidingNote, ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same again for the first display field; InitializePlateController calls all three
        /// handlers to apply the current choices.
        /// </summary>
        private void wellDropDownListCell1_WellOptionChanged(WellParamters wellOption)
        {
            try
            {
                List<ICell> cell = _plate_setup_control.Cells;
                foreach (ICell c in cell)
                {
                    if (c is AnalyzedWell)
                    {
                        AnalyzedWell aw = (AnalyzedWell)c;
                        aw.OptionFirstCell = wellOption;
                    }
                }

                _plate_setup_control.Refresh();
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException(ExceptionMessages.ErrorWhenHidingNote, ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
        }

        #endregion
    }
}
