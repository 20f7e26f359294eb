using System.Drawing;

namespace PririRa.Gui.Meth.Histogram
{
    partial class MethHistogramView
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Die verwendeten Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelцscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                OnDispOrderChanged = null;

                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode fьr die Designerunterstьtzung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geдndert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MethHistogramView));
            this.components = new System.ComponentModel.Container();
            PririRa.Gui.UserControls.PyroChartControl.BaseCalledSequencePlot baseCalledSequencePlot1 = new PririRa.Gui.UserControls.PyroChartControl.BaseCalledSequencePlot();
            PririRa.Gui.UserControls.PyroChartControl.BackgroundPlot backgroundPlot1 = new PririRa.Gui.UserControls.PyroChartControl.BackgroundPlot();
            PririRa.Gui.UserControls.PyroChartControl.Border border1 = new PririRa.Gui.UserControls.PyroChartControl.Border();
            PririRa.Gui.UserControls.PyroChartControl.Border border2 = new PririRa.Gui.UserControls.PyroChartControl.Border();
            PririRa.Gui.UserControls.PyroChartControl.RangeHistogramPlot rangeHistogramPlot1 = new PririRa.Gui.UserControls.PyroChartControl.RangeHistogramPlot();
            PririRa.Gui.UserControls.PyroChartControl.BackgroundPlot backgroundPlot2 = new PririRa.Gui.UserControls.PyroChartControl.BackgroundPlot();
            PririRa.Gui.UserControls.PyroChartControl.BackgroundPlot backgroundPlot3 = new PririRa.Gui.UserControls.PyroChartControl.BackgroundPlot();
            PririRa.Gui.UserControls.PyroChartControl.DispensationAxis dispensationAxis1 = new PririRa.Gui.UserControls.PyroChartControl.DispensationAxis();
            PririRa.Gui.UserControls.PyroChartControl.Axis axis1 = new PririRa.Gui.UserControls.PyroChartControl.Axis();
            this.MethHistogramControl = new PririRa.Gui.Meth.UserControls.PyroPlot.MethHistogramControl();
            this.bisulfiteRegionContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miRemoveBisulfiteControl = new System.Windows.Forms.ToolStripMenuItem();
            this.potentialBisulfiteRegionContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miAddPotentialBisulfiteControl = new System.Windows.Forms.ToolStripMenuItem();
            this.nonBisulfiteRegionContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miAddBisulfiteControl = new System.Windows.Forms.ToolStripMenuItem();
            this.enzymeRegionContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miRemovePotentialBisulfiteControl = new System.Windows.Forms.ToolStripMenuItem();
            this.bisulfiteRegionContextMenu.SuspendLayout();
            this.potentialBisulfiteRegionContextMenu.SuspendLayout();
            this.nonBisulfiteRegionContextMenu.SuspendLayout();
            this.enzymeRegionContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // MethHistogramControl
            // 
            this.MethHistogramControl.AutoScaleEnd = 2147483647;
            this.MethHistogramControl.AutoScaleStart = -2147483648;
            this.MethHistogramControl.BackColor = System.Drawing.Color.White;
            baseCalledSequencePlot1.BackGroundColor = System.Drawing.Color.Beige;
            baseCalledSequencePlot1.DispMoments = null;
            baseCalledSequencePlot1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Bold);
            baseCalledSequencePlot1.LabelTextPosition = PririRa.Gui.UserControls.PyroChartControl.LabelPosition.Top;
            baseCalledSequencePlot1.PeakClassification = null;
            baseCalledSequencePlot1.Reagents = null;
            baseCalledSequencePlot1.TextColor = System.Drawing.Color.Black;
            this.MethHistogramControl.BaseCalledSequencePlot = baseCalledSequencePlot1;
            this.MethHistogramControl.BisulfiteControlContextMenu = this.bisulfiteRegionContextMenu;
            this.MethHistogramControl.BisulfiteControlToolTipText = "Remove bisulfite conversion efficiency control";
            this.MethHistogramControl.BisulfiteMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            backgroundPlot1.Color = System.Drawing.Color.Beige;
            backgroundPlot1.HatchStyle = System.Drawing.Drawing2D.HatchStyle.Percent50;
            backgroundPlot1.Transparent = false;
            this.MethHistogramControl.BisulfiteRegionPlot = backgroundPlot1;
            border1.BorderColor = System.Drawing.Color.Empty;
            border1.BottomMargin = 0;
            border1.FillBorder = false;
            border1.LeftMargin = 5;
            border1.RightMargin = 5;
            border1.TopMargin = 0;
            border1.Visible = false;
            this.MethHistogramControl.ChartBorder = border1;
            resources.ApplyResources(this.MethHistogramControl, "MethHistogramControl");
            this.MethHistogramControl.EnableModifyHistogram = true;
            this.MethHistogramControl.EnableSelection = true;
            this.MethHistogramControl.EnableZoom = true;
            border2.BorderColor = System.Drawing.Color.Empty;
            border2.BottomMargin = 0;
            border2.FillBorder = false;
            border2.LeftMargin = 0;
            border2.RightMargin = 0;
            border2.TopMargin = 0;
            border2.Visible = false;
            this.MethHistogramControl.FocusBorder = border2;
            rangeHistogramPlot1.BarAlignment = PririRa.Gui.UserControls.PyroChartControl.Alignment.Center;
            rangeHistogramPlot1.CapColor = System.Drawing.Color.Black;
            rangeHistogramPlot1.Color = System.Drawing.Color.DarkRed;
            rangeHistogramPlot1.EnableSelectableDispensations = true;
            rangeHistogramPlot1.Filled = true;
            rangeHistogramPlot1.HatchStyle = System.Drawing.Drawing2D.HatchStyle.Horizontal;
            rangeHistogramPlot1.RangeColor = System.Drawing.Color.DarkGray;
            rangeHistogramPlot1.RangleIndicatorHeight = 5;
            rangeHistogramPlot1.RangleIndicatorWidth = 10;
            rangeHistogramPlot1.SelectableDispensations = null;
            rangeHistogramPlot1.Transparent = false;
            rangeHistogramPlot1.Width = 0F;
            this.MethHistogramControl.Histogram = rangeHistogramPlot1;
            this.MethHistogramControl.Name = "MethHistogramControl";
            this.MethHistogramControl.PossibleBisulfiteControlContextMenu = this.potentialBisulfiteRegionContextMenu;
            this.MethHistogramControl.PossibleBisulfiteControlToolTipText = "Add bisulfite conversion efficiency control";
            this.MethHistogramControl.ReferenceMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(48)))), ((int)(((byte)(113)))));
            backgroundPlot2.Color = System.Drawing.Color.LightGray;
            backgroundPlot2.HatchStyle = System.Drawing.Drawing2D.HatchStyle.Percent50;
            backgroundPlot2.Transparent = true;
            this.MethHistogramControl.SelectionPlot = backgroundPlot2;
            this.MethHistogramControl.ShowReferencePeaks = false;
            this.MethHistogramControl.TabStop = false;
            this.MethHistogramControl.Title = "";
            this.MethHistogramControl.TitleAlignment = PririRa.Gui.UserControls.PyroChartControl.Alignment.Left;
            backgroundPlot3.Color = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            backgroundPlot3.HatchStyle = System.Drawing.Drawing2D.HatchStyle.Percent50;
            backgroundPlot3.Transparent = false;
            this.MethHistogramControl.VariableRegionPlot = backgroundPlot3;
            dispensationAxis1.AxisColor = System.Drawing.Color.Black;
            dispensationAxis1.AxisFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dispensationAxis1.BeginMargin = 0;
            dispensationAxis1.DispensationCountInterval = 5;
            dispensationAxis1.DispMoments = null;
            dispensationAxis1.EnableSelectableDispensations = false;
            dispensationAxis1.EndMargin = 0;
            dispensationAxis1.FixedMaxValue = 0F;
            dispensationAxis1.FixedMinValue = 0F;
            dispensationAxis1.FixedScale = false;
            dispensationAxis1.FontColor = System.Drawing.Color.Black;
            dispensationAxis1.MaxValue = 0F;
            dispensationAxis1.MinValue = 0F;
            dispensationAxis1.Orientation = PririRa.Gui.UserControls.PyroChartControl.Axis.AxisType.X_Axis;
            dispensationAxis1.Reagents = null;
            dispensationAxis1.ScaleOffSet = 0F;
            dispensationAxis1.SelectableDispensations = null;
            dispensationAxis1.ShowDispensationNumber = true;
            dispensationAxis1.TickSize = 0F;
            dispensationAxis1.WorldMax = 0F;
            dispensationAxis1.WorldMin = 0F;
            this.MethHistogramControl.XAxis = dispensationAxis1;
            axis1.AxisColor = System.Drawing.Color.Black;
            axis1.AxisFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            axis1.BeginMargin = 0;
            axis1.EndMargin = 0;
            axis1.FixedMaxValue = 0F;
            axis1.FixedMinValue = 0F;
            axis1.FixedScale = false;
            axis1.FontColor = System.Drawing.Color.Black;
            axis1.MaxValue = 0F;
            axis1.MinValue = 0F;
            axis1.Orientation = PririRa.Gui.UserControls.PyroChartControl.Axis.AxisType.Y_Axis;
            axis1.ScaleOffSet = 0F;
            axis1.TickSize = 0F;
            axis1.WorldMax = 0F;
            axis1.WorldMin = 0F;
            this.MethHistogramControl.YAxis = axis1;
            this.MethHistogramControl.YAxisScaleManually = false;
            this.MethHistogramControl.BisulfitePeaksChanged += new PririRa.Gui.UserControls.PyroPlot.referencePeaksDelegate(this.histogramControl1_BisulfitePeaksChanged);
            this.MethHistogramControl.NonSpecificSignalSubstractionChanged += new PririRa.Gui.UserControls.PyroPlot.SignalSubstractionDelegate(this.histogramControl_NonSpecificSignalSubstractionChanged);
            this.MethHistogramControl.ReferencePeaksChanged += new PririRa.Gui.UserControls.PyroPlot.referencePeaksDelegate(this.histogramControl1_ReferencePeaksChanged);
            this.MethHistogramControl.ZoomChanged += new PririRa.Gui.UserControls.PyroPlot.zoomDelegate(this.cpGHistogramControl1_ZoomChanged);
            // 
            // bisulfiteRegionContextMenu
            // 
            this.bisulfiteRegionContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miRemoveBisulfiteControl});
            this.bisulfiteRegionContextMenu.Name = "bisulfiteRegionContextMenu";
            resources.ApplyResources(this.bisulfiteRegionContextMenu, "bisulfiteRegionContextMenu");
            // 
            // miRemoveBisulfiteControl
            // 
            this.miRemoveBisulfiteControl.Name = "miRemoveBisulfiteControl";
            resources.ApplyResources(this.miRemoveBisulfiteControl, "miRemoveBisulfiteControl");
            // 
            // potentialBisulfiteRegionContextMenu
            // 
            this.potentialBisulfiteRegionContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miAddPotentialBisulfiteControl});
            this.potentialBisulfiteRegionContextMenu.Name = "potentialBisulfiteRegionContextMenu";
            resources.ApplyResources(this.potentialBisulfiteRegionContextMenu, "potentialBisulfiteRegionContextMenu");
            // 
            // miAddPotentialBisulfiteControl
            // 
            this.miAddPotentialBisulfiteControl.Name = "miAddPotentialBisulfiteControl";
            resources.ApplyResources(this.miAddPotentialBisulfiteControl, "miAddPotentialBisulfiteControl");
            // 
            // nonBisulfiteRegionContextMenu
            // 
            this.nonBisulfiteRegionContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miAddBisulfiteControl});
            this.nonBisulfiteRegionContextMenu.Name = "nonBisulfiteRegionContextMenu";
            resources.ApplyResources(this.nonBisulfiteRegionContextMenu, "nonBisulfiteRegionContextMenu");
            // 
            // miAddBisulfiteControl
            // 
            this.miAddBisulfiteControl.Name = "miAddBisulfiteControl";
            resources.ApplyResources(this.miAddBisulfiteControl, "miAddBisulfiteControl");
            // 
            // enzymeRegionContextMenu
            // 
            this.enzymeRegionContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miRemovePotentialBisulfiteControl});
            this.enzymeRegionContextMenu.Name = "enzymeRegionContextMenu";
            resources.ApplyResources(this.enzymeRegionContextMenu, "enzymeRegionContextMenu");
            // 
            // miRemovePotentialBisulfiteControl
            // 
            this.miRemovePotentialBisulfiteControl.Name = "miRemovePotentialBisulfiteControl";
            resources.ApplyResources(this.miRemovePotentialBisulfiteControl, "miRemovePotentialBisulfiteControl");
            // 
            // MethHistogramView
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.MethHistogramControl);
            this.Name = "MethHistogramView";
            this.bisulfiteRegionContextMenu.ResumeLayout(false);
            this.potentialBisulfiteRegionContextMenu.ResumeLayout(false);
            this.nonBisulfiteRegionContextMenu.ResumeLayout(false);
            this.enzymeRegionContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        void AddBisulfiteControlAtDispensation(int dispIdx, 
            bool caretAfterInsert)
        {
            if (dispIdx >= 0)
            {
                var methController = _controller.EntryController as MethEntryController;
                if (methController != null)
                {
                    if (dispIdx < methController.BisulfiteTreatmentControls.Length)
                    {
                        var bisulfiteTreatmentControls =
                            (bool[])methController.BisulfiteTreatmentControls.Clone();
                        bisulfiteTreatmentControls[dispIdx] = true;
                        methController.BisulfiteTreatmentControls =
                            bisulfiteTreatmentControls;
                    }
                                       
                    if (OnDispOrderChanged != null)
                    {
                        OnDispOrderChanged(_controller.EntryController.DispensationOrder);
                    }
                }
            }
        }

        void RemoveBisulfiteControlAtDispensation(int dispIdx)
        {
            if (dispIdx >= 0)
            {
                var methController =
                    _controller.EntryController as MethEntryController;

                if (methController != null)
                {
                    if (dispIdx < methController.BisulfiteTreatmentControls.Length)
                    {
                        var bisulfiteTreatmentControls = methController.BisulfiteTreatmentControls;
                        bisulfiteTreatmentControls[dispIdx] = false;
                        methController.BisulfiteTreatmentControls = bisulfiteTreatmentControls;
                    }                    

                    if (OnDispOrderChanged != null)
                    {
                        OnDispOrderChanged(_controller.EntryController.DispensationOrder);
                    }
                }
            }
        }

        private void AddBisulfiteControlEventHandler(int dispIdx)
        {
            AddBisulfiteControlAtDispensation(dispIdx, false);    
        }

        private void RemoveBisulfiteControlEventHandler(int dispIdx)
        {
            RemoveBisulfiteControlAtDispensation(dispIdx);
        }

        private global::System.Windows.Forms.ContextMenuStrip bisulfiteRegionContextMenu;
        private global::System.Windows.Forms.ToolStripMenuItem miRemoveBisulfiteControl;
        private global::System.Windows.Forms.ContextMenuStrip potentialBisulfiteRegionContextMenu;
        private global::System.Windows.Forms.ToolStripMenuItem miAddPotentialBisulfiteControl;
        private global::System.Windows.Forms.ContextMenuStrip nonBisulfiteRegionContextMenu;
        private global::System.Windows.Forms.ToolStripMenuItem miAddBisulfiteControl;
        private global::System.Windows.Forms.ContextMenuStrip enzymeRegionContextMenu;
        private global::System.Windows.Forms.ToolStripMenuItem miRemovePotentialBisulfiteControl;
        protected UserControls.PyroPlot.MethHistogramControl MethHistogramControl;

        private void cpGHistogramControl1_ZoomChanged(object obj, StretchF visibleStretch)
        {
            if (MethHistogram.IsZoomed())
            {
                zoomOutToolStripMenuItem.Enabled = true;
            }
            else
            {
                zoomOutToolStripMenuItem.Enabled = false;
            }
        }

        #endregion
    }
}
