using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using PririRa.Gui.UserControls.PyroChartControl;
using PririRa.Gui.UserControls.PyroPlot;

namespace PririRa.Gui.SQA.Pyrogram
{
    partial class SQAPyrogramView
    {

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SQAPyrogramView));
            BaseCalledSequencePlot baseCalledSequencePlot = new BaseCalledSequencePlot();
            Border border = new Border();
            Border border2 = new Border();
            HistogramPlot histogramPlot = new HistogramPlot();
            PyrogramPlot pyrogramPlot = new PyrogramPlot();
            BackgroundPlot backgroundPlot = new BackgroundPlot();
            BackgroundPlot backgroundPlot2 = new BackgroundPlot();
            DispensationAxis dispensationAxis = new DispensationAxis();
            Axis axis = new Axis();
            this.pyrogram = new PririRa.Gui.SQA.UserControls.PyroPlot.SQAPyrogramControl();
            this.showBasecalledSequenceMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.Images.SetKeyName(0, "refresh.bmp");
            // 
            // imageListChains
            // 
            this.imageListChains.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListChains.ImageStream")));
            this.imageListChains.Images.SetKeyName(0, "Mark_faded_cmsl.gif");
            this.imageListChains.Images.SetKeyName(1, "Mark_faded_cmsr.gif");
            this.imageListChains.Images.SetKeyName(2, "Mark_faded_red.gif");
            this.imageListChains.Images.SetKeyName(3, "Mark_faded_red_mutation.gif");
            this.imageListChains.Images.SetKeyName(4, "Mark_faded_red_cont_mutation.gif");
            this.imageListChains.Images.SetKeyName(5, "Move_faded_dark_green.gif");
            // 
            // pyrogram
            // 
            this.pyrogram.AutoScaleEnd = 2147483647;
            this.pyrogram.AutoScaleStart = -2147483648;
            this.pyrogram.BackColor = System.Drawing.Color.White;
            baseCalledSequencePlot.BackGroundColor = System.Drawing.Color.Beige;
            baseCalledSequencePlot.DispMoments = null;
            baseCalledSequencePlot.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Bold);
            baseCalledSequencePlot.LabelTextPosition = LabelPosition.Down;
            baseCalledSequencePlot.PeakClassification = null;
            baseCalledSequencePlot.Reagents = null;
            baseCalledSequencePlot.TextColor = System.Drawing.Color.Black;
            this.pyrogram.BaseCalledSequencePlot = baseCalledSequencePlot;
            border.BorderColor = System.Drawing.Color.Empty;
            border.BottomMargin = 0;
            border.FillBorder = false;
            border.LeftMargin = 0;
            border.RightMargin = 0;
            border.TopMargin = 0;
            border.Visible = false;
            this.pyrogram.ChartBorder = border;
            this.pyrogram.Dock = DockStyle.Fill;
            this.pyrogram.EnableSelection = true;
            this.pyrogram.EnableZoom = true;
            border2.BorderColor = System.Drawing.Color.Empty;
            border2.BottomMargin = 0;
            border2.FillBorder = false;
            border2.LeftMargin = 0;
            border2.RightMargin = 0;
            border2.TopMargin = 0;
            border2.Visible = false;
            this.pyrogram.FocusBorder = border2;
            histogramPlot.BarAlignment = Alignment.Center;
            histogramPlot.CapColor = System.Drawing.Color.Black;
            histogramPlot.Color = System.Drawing.Color.Black;
            histogramPlot.EnableSelectableDispensations = false;
            histogramPlot.Filled = true;
            histogramPlot.HatchStyle = HatchStyle.Horizontal;
            histogramPlot.SelectableDispensations = null;
            histogramPlot.Transparent = false;
            histogramPlot.Width = 12000F;
            this.pyrogram.Histogram = histogramPlot;
            this.pyrogram.HistogramWidth = 15000F;
            this.pyrogram.Location = new System.Drawing.Point(0, 21);
            this.pyrogram.LowerArea = false;
            this.pyrogram.Name = "pyrogramControl";
            pyrogramPlot.Color = System.Drawing.Color.Black;
            this.pyrogram.Pyrogram = pyrogramPlot;
            this.pyrogram.ReferenceMarkColor = System.Drawing.Color.FromArgb(0, 48, 113);
            this.pyrogram.ResultContextMenu = null;
            this.pyrogram.ResultFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            backgroundPlot.Color = System.Drawing.Color.LightGray;
            backgroundPlot.HatchStyle = HatchStyle.Percent50;
            backgroundPlot.Transparent = true;
            this.pyrogram.SelectionPlot = backgroundPlot;
            this.pyrogram.ShowBasecalledSequence = false;
            this.pyrogram.ShowHistograms = false;
            this.pyrogram.ShowPeakLevels = false;
            this.pyrogram.ShowReferencePeaks = false;
            this.pyrogram.Size = new System.Drawing.Size(395, 110);
            this.pyrogram.TabIndex = 11;
            this.pyrogram.TabStop = false;
            this.pyrogram.Title = "";
            this.pyrogram.TitleAlignment = Alignment.Left;
            backgroundPlot2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            backgroundPlot2.HatchStyle = HatchStyle.Percent50;
            backgroundPlot2.Transparent = false;
            this.pyrogram.VariableRegionPlot = backgroundPlot2;
            dispensationAxis.AxisColor = System.Drawing.Color.Black;
            dispensationAxis.AxisFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dispensationAxis.BeginMargin = 0;
            dispensationAxis.DispensationCountInterval = 5;
            dispensationAxis.DispMoments = null;
            dispensationAxis.EnableSelectableDispensations = false;
            dispensationAxis.EndMargin = 0;
            dispensationAxis.FixedMaxValue = 0F;
            dispensationAxis.FixedMinValue = 0F;
            dispensationAxis.FixedScale = false;
            dispensationAxis.FontColor = System.Drawing.Color.Black;
            dispensationAxis.MaxValue = 0F;
            dispensationAxis.MinValue = 0F;
            dispensationAxis.Orientation = Axis.AxisType.Bottom;
            dispensationAxis.Reagents = null;
            dispensationAxis.ScaleOffSet = 0F;
            dispensationAxis.SelectableDispensations = null;
            dispensationAxis.ShowDispensationNumber = true;
            dispensationAxis.TickSize = 0F;
            dispensationAxis.WorldMax = 0F;
            dispensationAxis.WorldMin = 0F;
            this.pyrogram.XAxis = dispensationAxis;
            axis.AxisColor = System.Drawing.Color.Black;
            axis.AxisFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            axis.BeginMargin = 0;
            axis.EndMargin = 0;
            axis.FixedMaxValue = 0F;
            axis.FixedMinValue = 0F;
            axis.FixedScale = false;
            axis.FontColor = System.Drawing.Color.Black;
            axis.MaxValue = 0F;
            axis.MinValue = 0F;
            axis.Orientation = Axis.AxisType.Left;
            axis.ScaleOffSet = 0F;
            axis.TickSize = 0F;
            axis.WorldMax = 0F;
            axis.WorldMin = 0F;
            this.pyrogram.YAxis = axis;
            this.pyrogram.YAxisScaleManually = false;
            this.pyrogram.ZoomChanged += new zoomDelegate(this.sqaPyrogramControl1_ZoomChanged);
            // 
            // showBasecalledSequenceMenuItem
            // 
            this.showBasecalledSequenceMenuItem.CheckOnClick = true;
            this.showBasecalledSequenceMenuItem.Name = "showBasecaledSequenceMenuItem";
            this.showBasecalledSequenceMenuItem.Size = new System.Drawing.Size(215, 22);
            this.showBasecalledSequenceMenuItem.Text = "Show &Basecalled Sequence";
            this.showBasecalledSequenceMenuItem.Visible = false;
            this.showBasecalledSequenceMenuItem.Click += new System.EventHandler(this.showBasecalledSequenceToolStripMenuItem_Click);
            // 
            // SQAPyrogramView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.pyrogram);
            this.LinkVisible = true;
            this.LinkVisibleAndEnabled = true;
            this.Name = "SQAPyrogramView";
            this.YAxisScalingVisibleAndEnabled = true;
            this.Controls.SetChildIndex(this.pyrogram, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
