/*
 * Base WinForms control for an analysis overview: designer code nests split containers that hold a
 * lower plot area, a well-info panel and a note display. The constructor wires note edits through
 * to the controller's AnalysisNote, fits the note splitter, asks for histogram mode and starts a
 * 500 ms timer. SetPyroView swaps the control in the lower panel, wrapping pyrogram views in a
 * close-button decorator; closing that view returns to histogram mode. Most hooks are virtual:
 * here they either do nothing or throw NotImplementedException. Handlers that read _controller
 * need analysisController set first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using PririRa.BusinessLayer;
using PririRa.BusinessLayer.Analysis.SQA.SQA_1_0;
using PririRa.Utils;
using PririRa.Gui.UserControls.PlateSetupControl;
using PririRa.Gui.UserControls.PyroPlot;
using PririRa.Gui.Base.Properties;
using PririRa.Gui.UserControls;
using PririRa.Exceptions;

using PririRa.Analysis;

namespace PririRa.Gui.Base
{
	public class NewBaseAnalysisOverView : BaseAnalysisOverViewInterface
	{
		// Keep this here so it can be disposed properly!
		protected AnalysisPolymorphismController _controller;
		protected PyroViewListContainer pyroViewListContainer1;
		private System.ComponentModel.IContainer components;
		protected System.Windows.Forms.SplitContainer splitContainer1;
		protected System.Windows.Forms.SplitContainer splitContainer2;
		protected System.Windows.Forms.SplitContainer splitContainer3;
		protected System.Windows.Forms.SplitContainer splitContainer4;
		protected System.Windows.Forms.HelpProvider helpProvider1;
		protected System.Windows.Forms.ToolTip toolTip1;
		protected PyroPlotViewDecorator pyroPlotViewDecorator1;
		protected InformationDisplay informationDisplay;
		protected System.Windows.Forms.ImageList imageListViewOptions;
		protected System.Windows.Forms.ImageList ButtonImageList;
        protected System.Windows.Forms.Timer UpdateFrameBrowser;
        protected System.Windows.Forms.SplitContainer splitContainer5;
        protected PririRa.Gui.UserControls.WellInfo wellInfo1;

		/// <summary>
		/// Stays -1 until active_cell is set; it is passed unchanged to histogram refreshes and
		/// view-mode switches.
		/// </summary>
		protected int _currentWellNr = -1;

		public NewBaseAnalysisOverView()
		{
			
			// This call is required by the Windows Form Designer.
			InitializeComponent();

            // The handler writes into _controller, so the controller has to be assigned before the
            // user can edit the note.
            informationDisplay.NoteChanged +=new InformationDisplay.noteChangedDelegete(informationDisplay_NoteChanged);

            SetInfoSplitterDistance();

            // This virtual call in the constructor runs a subclass override before that subclass's
            // own constructor body has run.
            SetPyroViewListContainer(PyroViewListContainerMode.Histogram);

            UpdateFrameBrowser.Start();
		}

		#region Handle data/executions

        /// <summary>
        /// Always reads as null and ignores assignments, so callers must cope with a null list.
        /// </summary>
        public override List<int> selected_cells
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public override int active_cell
        {
            get
            {
                return _currentWellNr;
            }

            set
            {
                _currentWellNr = value;
            }
        }

        public override AnalysisPolymorphismController analysisController
        {
            get
            {
                return _controller;
            }

            set
            {
                _controller = value;
            }
        } 
		#endregion

        private PyroViewListContainer InitializePyroViewListContainer()
        {
            PyroViewListContainer container = new PyroViewListContainer();
            container.OnSelectedCellChanged += new PyroViewListContainer.selectedCellChangedDelegate(pyroViewListContainer_OnSelectedCellChanged);
            container.OnSelectedCellChanging += new PyroViewListContainer.selectedCellChangedDelegate(pyroViewListContainer_OnSelectedCellChanging);
            return container;
        }

        private CloseDecoratedPyroPlotView InitializePyroViewListContainerWithCloseButton(ComponentInterface pyroViewListContainer)
        {
            CloseDecoratedPyroPlotView closeDecoratedPyroPlotView = new CloseDecoratedPyroPlotView();
            closeDecoratedPyroPlotView.SetViewComponent(pyroViewListContainer);
            closeDecoratedPyroPlotView.ClosedViewComponent += new CloseDecoratedPyroPlotView.onCloseViewComponentDelegate(closeDecoratedPyroPlotView_ClosedViewComponent);

            return closeDecoratedPyroPlotView;
        }

		protected virtual void HandleCloseLowerView()
		{
            SetPyroViewListContainer(PyroViewListContainerMode.Histogram);

            UpdateLowerHistogram(_currentWellNr);
		}

        #region lower plot

        /// <summary>
        /// Returns null when the container has no view component. The cast throws if the plot is
        /// not a PyroPlotControl.
        /// </summary>
        public PyroPlotControl GetLowerPlot()
        {
            if(pyroViewListContainer1.ViewComponent != null)
            { 
                return (PyroPlotControl)pyroViewListContainer1.ViewComponent.PyroPlot;
            }

            return null;
        }

		protected void RedrawLowerPlot()
		{
            if (pyroViewListContainer1.ViewComponent != null)
            { 
                pyroViewListContainer1.ViewComponent.Redraw();
            }
		}

        /// <summary>
        /// Only a pyrogram view is affected: it zooms back to its start range. Any other view is
        /// left untouched.
        /// </summary>
        protected virtual void UpdateLowerPyrogram(int cell_number)
        {
            if ((pyroViewListContainer1 != null) && (pyroViewListContainer1.ViewComponent is BasePyrogramView))
            {
                pyroViewListContainer1.PyroPlot.ZoomOutToStart();
            }
        }

		/// <summary>
		/// Only a histogram view is reloaded for the given cell, using the current controller.
		/// </summary>
		protected virtual void UpdateLowerHistogram(int cell_number)
		{
            if ((pyroViewListContainer1 != null) && (pyroViewListContainer1.ViewComponent is BaseHistogramView))
            {
                pyroViewListContainer1.ShowPyroView(_controller, cell_number);
            }
		}

        protected virtual void SetPyroView(BasePyroPlotView view)
        {
            // Each call builds a new container and subscribes new handlers for cell changes.
            pyroViewListContainer1 = InitializePyroViewListContainer();
            pyroViewListContainer1.SetViewComponent(view);

            PyroPlotViewDecorator pyroPlotViewDecorator = null;

            // Use a close button when viewing a Pyrogram!
            if (view is BasePyrogramView)
            {
                // The close decorator wraps the container. Its close event leads to
                // HandleCloseLowerView, which returns to histogram mode.
                pyroPlotViewDecorator = InitializePyroViewListContainerWithCloseButton(pyroViewListContainer1);
            }
            else
            { 
                pyroPlotViewDecorator = pyroViewListContainer1;
            }
            // Replace the panel!
            if (this.pyroPlotViewDecorator1 != null) 
            {
                splitContainer4.Panel2.Controls.Remove(pyroPlotViewDecorator1);
                pyroPlotViewDecorator1.Dispose();
            }
            if (pyroPlotViewDecorator != null)
            {
                this.pyroPlotViewDecorator1 = pyroPlotViewDecorator;
                splitContainer4.Panel2.Controls.Add(pyroPlotViewDecorator1);

                pyroPlotViewDecorator1.Dock = DockStyle.Fill;
                pyroPlotViewDecorator1.Refresh();
            }
        }
        #endregion

		#region Various event handling stuff
        protected void SetInfoSplitterDistance()
        {
            try
            {
                // Reserves the display's height plus 10 pixels at the bottom. With a height of 438
                // and a display of 150, the distance is 438 - 150 - 10 = 278. The setter throws
                // when the value falls outside its allowed range, for example while the control is
                // still small; the catch leaves the old distance in place.
                splitContainer5.SplitterDistance = splitContainer5.Height - informationDisplay.Height - 10;
            }
            catch
            {
            }
        }
        
        /// <summary>
        /// The base version always throws, so a subclass that calls it must override it.
        /// </summary>
        protected virtual bool HasTheWellAnalysisSetupChanged(int wellNr)
		{
            throw new System.NotImplementedException();
		}

        protected void UpdateWarningPanel(int wellNr, bool setupChanged)
        {
            // Cleared first, so a well with no latest result shows no warning left over from an
            // earlier well.
            wellInfo1.WarningInfoText = "";

            // The cast throws if the controller's latest result for this well is not an
            // SQAWellAnalysisResult.
            SQAWellAnalysisResult analysisResult = (SQAWellAnalysisResult)_controller.GetLatestAnalysisResult(wellNr);

            if (analysisResult != null)
            {
                StringBuilder reason = new StringBuilder();

                if (setupChanged)
                {
                    reason.Append("- " + Resources.AssayParametersEdited);
                }

                // A newline is only added between entries. With a changed setup and changed
                // quality the text is two lines, each starting with "- ", and with no trailing
                // newline.
                if (analysisResult.IsQualityChanged())
                {
                    if (reason.Length > 0)
                    {
                        reason.Append(Environment.NewLine);
                    }
                    reason.Append("- " + Resources.QualityChanged);
                }

                if (analysisResult.IsBaseCalledSeqChanged())
                {
                    if (reason.Length > 0)
                    {
                        reason.Append(Environment.NewLine);
                    }
                    reason.Append("- " + Resources.BaseCalledSequnceChanged);
                }

                wellInfo1.WarningInfoText = reason.ToString();
            }

            if (wellInfo1.WarningInfoText.Length > 0)
            {
                wellInfo1.Refresh();
            }
            else
            {
                wellInfo1.Refresh();
            }
        }

        #endregion

        #region AnalysisActionsInterface Members

        /// <summary>
        /// Always reports that a plate navigator exists. SetPlateNavigator below ignores the
        /// control it is given.
        /// </summary>
        public override bool HasPlateNavigator()
        {
            return true;
        }

        public override void SetPlateNavigator(PlateSetupControl ctrl)
        {
        }

        #endregion

        #region PyroViewListContainerInterface implementation

        /// <summary>
        /// Does nothing in the base class, so pyroViewListContainer1 stays null until an override
        /// assigns it. GetLowerPlot, RedrawLowerPlot and HandlePyroViewListModeChanged read it
        /// without a null check.
        /// </summary>
        protected virtual void SetPyroViewListContainer(PyroViewListContainerMode pyroViewListContainerMode)
        {
        }
        #endregion

        protected virtual void HandleOnSelectedCellChangedInPyroList(int cell_number)
        {  
        }

        protected virtual void HandleOnSelectedCellChangingInPyroList(int cell_number)
        {
        }

        #region Event handling

        protected virtual void analysisOverviewContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        #endregion

        /// <summary>
        /// Order matters: the container is rebuilt first, then loaded for the current well with the
        /// third argument true, then refreshed and its view updated.
        /// </summary>
        protected virtual void HandlePyroViewListModeChanged(PyroViewListContainerMode pyroViewListContainerMode)
        {
            SetPyroViewListContainer(pyroViewListContainerMode);
            pyroViewListContainer1.ShowPyroView(_controller, _currentWellNr, true);
            pyroViewListContainer1.Refresh();
            pyroViewListContainer1.UpdateView();
        }

        /// <summary>
        /// The private handlers only forward to virtual hooks, so subclasses can change the
        /// behavior without rewiring events.
        /// </summary>
        private void pyroViewListContainer_OnSelectedCellChanged(int cell_number)
        {
            HandleOnSelectedCellChangedInPyroList(cell_number);
        }

        private void pyroViewListContainer_OnSelectedCellChanging(int cell_number)
        {
            HandleOnSelectedCellChangingInPyroList(cell_number);
        }

        private void closeDecoratedPyroPlotView_ClosedViewComponent()
        {
            HandleCloseLowerView();
        }

        /// <summary>
        /// Copies the display's current Note property rather than the note argument.
        /// </summary>
        protected virtual void informationDisplay_NoteChanged(string note)
        {
            _controller.AnalysisNote = informationDisplay.Note;
        }

        private void informationDisplay_Resize(object sender, EventArgs e)
        {
            SetInfoSplitterDistance();
        }

        /// <summary>
        /// Throws unless a subclass overrides it, as does HandleAnalyzeSelected.
        /// </summary>
        protected virtual bool HandleAnalyzeAll()
        {
            throw new System.NotImplementedException("Should be inhertied by child.");

        }

        protected virtual bool HandleAnalyzeSelected()
        {
            throw new System.NotImplementedException("Should be inhertied by child.");
        }

        /// <summary>
        /// Raised every 500 ms once the constructor starts the timer. It does nothing in the base
        /// class.
        /// </summary>
        protected virtual void UpdateFrameBrowser_Tick(object sender, System.EventArgs e)
        {
        } 

        #region Finalize stuff
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Only releases resources on an explicit dispose. components owns the image lists, the
            // tooltip and the timer, so disposing it also disposes the timer. The controller is
            // only dereferenced here, not disposed.
            if( disposing && components != null )
            {
                _controller = null;

				components.Dispose();
            }
            base.Dispose( disposing );
        }	
		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewBaseAnalysisOverView));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.pyroPlotViewDecorator1 = new PyroPlotViewDecorator();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.splitContainer5 = new System.Windows.Forms.SplitContainer();
            this.wellInfo1 = new PririRa.Gui.UserControls.WellInfo();
            this.informationDisplay = new InformationDisplay();
            this.ButtonImageList = new System.Windows.Forms.ImageList(this.components);
            this.imageListViewOptions = new System.Windows.Forms.ImageList(this.components);
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.UpdateFrameBrowser = new System.Windows.Forms.Timer(this.components);
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.splitContainer5.Panel1.SuspendLayout();
            this.splitContainer5.Panel2.SuspendLayout();
            this.splitContainer5.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer3);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(750, 550);
            this.splitContainer1.SplitterDistance = 529;
            this.splitContainer1.TabIndex = 0;
            this.splitContainer1.TabStop = false;
            // 
            // splitContainer3
            // 
            this.splitContainer3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.splitContainer4);
            this.splitContainer3.Size = new System.Drawing.Size(529, 550);
            this.splitContainer3.SplitterDistance = 168;
            this.splitContainer3.TabIndex = 0;
            this.splitContainer3.TabStop = false;
            // 
            // splitContainer4
            // 
            this.splitContainer4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.Location = new System.Drawing.Point(0, 0);
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.helpProvider1.SetShowHelp(this.splitContainer4.Panel1, false);
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.Controls.Add(this.pyroPlotViewDecorator1);
            this.helpProvider1.SetShowHelp(this.splitContainer4.Panel2, false);
            this.helpProvider1.SetShowHelp(this.splitContainer4, false);
            this.splitContainer4.Size = new System.Drawing.Size(529, 378);
            this.splitContainer4.SplitterDistance = 200;
            this.splitContainer4.TabIndex = 0;
            this.splitContainer4.TabStop = false;
            // 
            // pyroPlotViewDecorator1
            // 
            this.pyroPlotViewDecorator1.BackColor = System.Drawing.SystemColors.Window;
            this.pyroPlotViewDecorator1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pyroPlotViewDecorator1.Location = new System.Drawing.Point(0, 0);
            this.pyroPlotViewDecorator1.Name = "pyroPlotViewDecorator1";
            this.helpProvider1.SetShowHelp(this.pyroPlotViewDecorator1, false);
            this.pyroPlotViewDecorator1.Size = new System.Drawing.Size(525, 170);
            this.pyroPlotViewDecorator1.TabIndex = 0;
            this.pyroPlotViewDecorator1.TabStop = false;
            this.pyroPlotViewDecorator1.ViewComponent = null;
            // 
            // splitContainer2
            // 
            this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.helpProvider1.SetShowHelp(this.splitContainer2.Panel1, false);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer5);
            this.helpProvider1.SetShowHelp(this.splitContainer2.Panel2, false);
            this.helpProvider1.SetShowHelp(this.splitContainer2, false);
            this.splitContainer2.Size = new System.Drawing.Size(217, 550);
            this.splitContainer2.SplitterDistance = 104;
            this.splitContainer2.TabIndex = 0;
            this.splitContainer2.TabStop = false;
            // 
            // splitContainer5
            // 
            this.splitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer5.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer5.IsSplitterFixed = true;
            this.splitContainer5.Location = new System.Drawing.Point(0, 0);
            this.splitContainer5.Name = "splitContainer5";
            this.splitContainer5.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer5.Panel1
            // 
            this.splitContainer5.Panel1.Controls.Add(this.wellInfo1);
            this.helpProvider1.SetShowHelp(this.splitContainer5.Panel1, false);
            // 
            // splitContainer5.Panel2
            // 
            this.splitContainer5.Panel2.Controls.Add(this.informationDisplay);
            this.helpProvider1.SetShowHelp(this.splitContainer5.Panel2, false);
            this.helpProvider1.SetShowHelp(this.splitContainer5, false);
            this.splitContainer5.Size = new System.Drawing.Size(213, 438);
            this.splitContainer5.SplitterDistance = 220;
            this.splitContainer5.TabIndex = 1;
            this.splitContainer5.TabStop = false;
            // 
            // wellInfo1
            // 
            this.wellInfo1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wellInfo1.DocumentText = "";
            this.wellInfo1.Location = new System.Drawing.Point(0, 0);
            this.wellInfo1.Name = "wellInfo1";
            this.wellInfo1.Size = new System.Drawing.Size(213, 220);
            this.wellInfo1.TabIndex = 0;
            this.wellInfo1.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.wellInfo1.TitleText = "";
            this.wellInfo1.WarningInfoText = "";
            // 
            // informationDisplay
            // 
            this.informationDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.informationDisplay.Location = new System.Drawing.Point(0, 0);
            this.informationDisplay.MaximumSize = new System.Drawing.Size(10000000, 150);
            this.informationDisplay.Name = "informationDisplay";
            this.informationDisplay.Note = "";
            this.informationDisplay.ReadOnlyNote = "";
            this.helpProvider1.SetShowHelp(this.informationDisplay, false);
            this.informationDisplay.Size = new System.Drawing.Size(213, 150);
            this.informationDisplay.TabIndex = 0;
            this.informationDisplay.Resize += new System.EventHandler(this.informationDisplay_Resize);
            // 
            // ButtonImageList
            // 
            this.ButtonImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ButtonImageList.ImageStream")));
            this.ButtonImageList.TransparentColor = System.Drawing.Color.Magenta;
            this.ButtonImageList.Images.SetKeyName(0, "Analyze.bmp");
            this.ButtonImageList.Images.SetKeyName(1, "Analyze2.bmp");
            // 
            // imageListViewOptions
            // 
            this.imageListViewOptions.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListViewOptions.ImageStream")));
            this.imageListViewOptions.TransparentColor = System.Drawing.Color.Magenta;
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
            this.imageListViewOptions.Images.SetKeyName(12, "Analyze_All.bmp");
            this.imageListViewOptions.Images.SetKeyName(13, "Analyze_selected.bmp");
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = "PyroMark_Q24_Software_Help.chm";
            // 
            // UpdateFrameBrowser
            // 
            this.UpdateFrameBrowser.Interval = 500;
            this.UpdateFrameBrowser.Tick += new System.EventHandler(this.UpdateFrameBrowser_Tick);
            // 
            // NewBaseAnalysisOverView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.helpProvider1.SetHelpKeyword(this, "1004");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.TopicId);
            this.helpProvider1.SetHelpString(this, "PyroMark Q24");
            this.Name = "NewBaseAnalysisOverView";
            this.helpProvider1.SetShowHelp(this, false);
            this.Size = new System.Drawing.Size(750, 550);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            this.splitContainer4.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer5.Panel1.ResumeLayout(false);
            this.splitContainer5.Panel2.ResumeLayout(false);
            this.splitContainer5.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion		
			
    }
}
