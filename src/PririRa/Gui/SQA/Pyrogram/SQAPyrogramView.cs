/*
 * Hosts an SQAPyrogramControl inside a BasePyrogramView, adds menu items for peak levels and the
 * basecalled sequence, and passes base markings between the pyrogram and other views. Marks coming
 * from the control go through BaseMarkedInPyrogram. That method adjusts the indices with the peak
 * classification, re-raises them through BaseMarkedInPyrogramEvent and draws them. Marks coming
 * from elsewhere go through BaseMarkedInBaseSeqOrHistogram and are only drawn. SetController must
 * run first, because both marking paths do nothing without an SQAPyrogramController that has an
 * analysis result. _currentClassification is shared state: SetController and incoming marks set
 * it, and UpdateAnalysisStatus(false) clears it.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using PririRa.BusinessLayer.Analysis.SQA.SQA_1_0;
using PririRa.Exceptions;
using PririRa.Gui.Base;
using PririRa.Gui.SQA.UserControls.PyroPlot;
using PririRa.Gui.UserControls.PyroChartControl;
using PririRa.Gui.UserControls.PyroPlot;
using PririRa.Utils;
using System.Collections.Generic;
using System.ComponentModel;

namespace PririRa.Gui.SQA.Pyrogram
{
    public partial class SQAPyrogramView : BasePyrogramView
    {
        /// <summary>
        /// Raised by OnBaseMarkedInPyrogram with a copy of the marked indices taken before the +2
        /// drawing offset; Dispose drops all subscribers.
        /// </summary>
        public event markingEventHandler BaseMarkedInPyrogramEvent;

        /// <summary>
        /// Peak classification used to adjust marked indices and label the basecalled sequence
        /// plot; when null, BaseMarkedInPyrogram falls back to the analysis result's current
        /// classification.
        /// </summary>
        private int[] _currentClassification = null;


        protected ToolStripMenuItem showPeakLevelsMenuItem;
        private SQAPyrogramControl pyrogram;
        private IContainer components;
        private ToolStripMenuItem showBasecalledSequenceMenuItem;

        public SQAPyrogramView()
        {
            InitializeComponent();
            // Built in code and appended next to the designer's basecalled sequence item; both
            // stay hidden until UpdateToolStripMenuAfterAnalysis(true) shows them.
            showPeakLevelsMenuItem = new ToolStripMenuItem(Properties.Resources.ShowPeakLevels) { CheckOnClick = true, Visible = false };
            showPeakLevelsMenuItem.Click += showPeakLevelsToolStripMenuItem_Click;
            contextMenuStripPyrogram.Items.AddRange(new ToolStripItem[] { showPeakLevelsMenuItem, showBasecalledSequenceMenuItem });
            showReferencePeaksToolStripMenuItem.Text = Properties.Resources.ShowKnownBases;
            showHistogramToolStripMenuItem.Visible = false;
            // The base class works through pyroPlot, so aliasing it to this control lets inherited
            // menu and zoom code drive the SQA control.
            pyroPlot = pyrogram;
            pyrogram.BaseMarkedInPyrogramEvent += BaseMarkedInPyrogram;
        }

        private void showPeakLevelsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // With CheckOnClick, Checked is already toggled when Click fires, so it holds the
                // new state here.
                pyrogram.ShowPeakLevels = showPeakLevelsMenuItem.Checked;
                Refresh();
            }
            catch (Exception exception)
            {
                HandledExceptionManager.HandleException("Failed when setting show peak levels in Pyrogram to ", ApplicationInfo.ProductName, exception, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Draws marks made in the base-called sequence or histogram without touching the indices,
        /// unlike BaseMarkedInPyrogram, which remaps them and adds 2. A supplied
        /// NewClassificationArr replaces the stored classification so later pyrogram marks use it.
        /// An empty list clears the marks and refreshes immediately.
        /// </summary>
        public void BaseMarkedInBaseSeqOrHistogram(Object sender, BaseMarkedEventArgs e)
        {
            try
            {
                SQAPyrogramController controller = this._controller as SQAPyrogramController;
                if (controller != null)
                    if (controller.SQAWellAnalysisResult != null)
                    {
                        if (e.MarkedBasesList.Count > 0)
                        {
                            if (e.NewClassificationArr != null)
                                _currentClassification = e.NewClassificationArr;
                            List<PyrogramPlot> markedBasesintensityPlots;

                            controller.createListOfMarkedBasesPlots(e.MarkedBasesList, out markedBasesintensityPlots);

                            pyrogram.SetMarkedIntensities(markedBasesintensityPlots);
                            pyrogram.SetMarkedBaseIndexsPlot(e.MarkedBasesList);

                        }
                        else //clear the plot
                        {
                            pyrogram.ClearMarkedBaseArr();
                            pyrogram.Refresh();
                        }
                    }
            }
            catch (Exception exception)
            {
                HandledExceptionManager.HandleException("Failed when highliting a base on pyrogram, base index = ", ApplicationInfo.ProductName, exception, MessageBoxIcon.Hand);
            }
        }

        public void BaseMarkedInPyrogram(Object sender, BaseMarkedEventArgs e)
        {
            try
            {
                SQAPyrogramController controller = this._controller as SQAPyrogramController;
                if (controller != null && controller.SQAWellAnalysisResult != null && e.MarkedBasesList.Count > 0)
                {
                    // The stored classification wins, so a classification pushed in from another
                    // view is respected over the result's own.
                    int[] peakClassification = _currentClassification ?? controller.SQAWellAnalysisResult.GetCurrentClassification();

                    // MarkKey.Zero keeps the indices as clicked; any other key remaps them in
                    // place, and ShiftRight passes warning as true.
                    if (e.MarkedKey != MarkKey.Zero)
                    {
 
                        bool warning = false;
                        if (e.MarkedKey == MarkKey.ShiftRight)
                            warning = true;

                        AnalysisUtils.UpdateMarkedIndex(e.MarkedBasesList, peakClassification, warning);
                    }
                    List <PyrogramPlot> markedBasesintensityPlots;
                    controller.createListOfMarkedBasesPlots(e.MarkedBasesList, out markedBasesintensityPlots);
                    
                    // Fired before the +2 shift below, so listeners receive indices in the same
                    // numbering the control reported.
                    this.OnBaseMarkedInPyrogram(e.MarkedBasesList); //fire event

                    // UpdateMarkedIndex can empty the list; discarding the plots then clears any
                    // drawn intensities.
                    if (e.MarkedBasesList.Count == 0)
                        markedBasesintensityPlots.Clear();

                    pyrogram.SetMarkedIntensities(markedBasesintensityPlots);

                    // The control expects indices offset by 2, for example a marked base 5 is
                    // stored as 7; this shifts the caller's list in place.
                    for (int i = 0; i < e.MarkedBasesList.Count; i++)
                    {
                        e.MarkedBasesList[i] = e.MarkedBasesList[i] + 2;
                    }
                    pyrogram.SetMarkedBaseIndexsPlot(e.MarkedBasesList);
                }
                else //clear the plot
                {
                    pyrogram.ClearMarkedBaseArr();
                }
            }
            catch (Exception exception)
            {
                HandledExceptionManager.HandleException("Failed when highliting a base on pyrogram, base index = ", ApplicationInfo.ProductName, exception, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Copies the indices into new event args so the caller's later in-place shift does not
        /// reach subscribers.
        /// </summary>
        private void OnBaseMarkedInPyrogram(List<int> markedBasesList)
        {
            BaseMarkedEventArgs e = new BaseMarkedEventArgs();
            for (int i=0;i<markedBasesList.Count;i++)
            { 
                e.MarkedBasesList.Add(markedBasesList[i]);
            }

            markingEventHandler handler = this.BaseMarkedInPyrogramEvent;
            if (handler != null)
            {
                 handler(this, e);
            }
       
        }

        /// <summary>
        /// Creates a fresh controller per well and clears marks from the previous well before
        /// re-reading the classification.
        /// </summary>
        public override void SetController(int wellNr, AnalysisPolymorphismController analysisController)
        {
            _controller = new SQAPyrogramController(wellNr, analysisController);
            this._controller.LoadPyrogram(this);
            pyrogram.ClearMarkedBaseArr();
            
            SQAPyrogramController sqaController = this._controller as SQAPyrogramController;
            // If the new well has no analysis result, no classification is kept from the previous
            // well.
            _currentClassification = null;
            // A well without an analysis result leaves the classification null rather than keeping
            // the previous well's.
            if (sqaController.SQAWellAnalysisResult != null)
                _currentClassification = sqaController.SQAWellAnalysisResult.GetCurrentClassification();     

            SetKnownBasesMenu(sqaController);
        }

        /// <summary>
        /// Enables the known-bases menu only if KnownDisps holds an entry other than -1; for
        /// example {-1, -1, 3} enables it, while a null setup, a null array or all -1 entries
        /// disables it.
        /// </summary>
        private void SetKnownBasesMenu(SQAPyrogramController sqaController)
        {
            bool basesExist = false;

            if (sqaController.SQAWellAnalysisSetup != null)
            {
                int[] knownDisps = ((ISQAWellAnalysisSetupParameters)(sqaController.SQAWellAnalysisSetup)).KnownDisps;
                if (knownDisps != null)
                {


                    foreach (int disp in knownDisps)
                    {
                        if (disp != -1)
                        {
                            basesExist = true;
                            break;
                        }
                    }
                }
            }
            if (basesExist)
            {
                this.showReferencePeaksToolStripMenuItem.Enabled = true;
            }

            else
            {
                this.showReferencePeaksToolStripMenuItem.Enabled = false;
            }
        }

        public void ClearMarkedBaseArr()
        {
            this.pyrogram.ClearMarkedBaseArr();
        }

        private void sqaPyrogramControl1_ZoomChanged(object obj, System.Drawing.StretchF visibleStretch)
        {
            // Zoom out is meaningful only while zoomed, so its enabled state follows IsZoomed
            // after every zoom change.
            if (this.pyrogram.IsZoomed())
            {
                this.zoomOutToolStripMenuItem.Enabled = true;
            }
            else
            {
                this.zoomOutToolStripMenuItem.Enabled = false;
            }
        }

        /// <summary>
        /// When analyzed, the basecalled sequence follows its menu check; otherwise the items are
        /// hidden and the sequence is forced off.
        /// </summary>
        public override void UpdateToolStripMenuAfterAnalysis(bool analyzed)
        {
            base.UpdateToolStripMenuAfterAnalysis(analyzed);
            if (analyzed)
            {
                this.showPeakLevelsMenuItem.Visible = true;
                this.showBasecalledSequenceMenuItem.Visible = true;
                pyrogram.ShowBasecalledSequence = showBasecalledSequenceMenuItem.Checked;
            }

            else
            {
                this.showPeakLevelsMenuItem.Visible = false;
                this.showBasecalledSequenceMenuItem.Visible = false;
                pyrogram.ShowBasecalledSequence = false;
            }
			
            // Peak levels follow the checked state even when the item is hidden, so a previous
            // check persists across re-analysis.
            pyrogram.ShowPeakLevels = showPeakLevelsMenuItem.Checked;
            pyroPlot.BaseCalledSequencePlot.PeakClassification = _currentClassification;
        }

        private void showBasecalledSequenceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pyrogram.ShowBasecalledSequence = showBasecalledSequenceMenuItem.Checked;
            Refresh();
        }

        /// <summary>
        /// Unanalyzed results discard the stored classification so stale labels are not drawn.
        /// </summary>
        public void UpdateAnalysisStatus(bool analyzed)
        {
            if (analyzed)
            {
                pyroPlot.BaseCalledSequencePlot.PeakClassification = _currentClassification;
            }
            else
            {
                _currentClassification = null;
                pyroPlot.BaseCalledSequencePlot.PeakClassification = null;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
              
                // Clearing the event releases references to subscribers before the components are
                // disposed.
                this.BaseMarkedInPyrogramEvent = null;
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
