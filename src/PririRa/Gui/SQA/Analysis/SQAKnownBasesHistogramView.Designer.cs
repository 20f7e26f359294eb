namespace PririRa.Gui.SQA.Analysis
{
    partial class SQAKnownBasesHistogramView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            PririRa.Gui.UserControls.PyroChartControl.Border chartBorder = new PririRa.Gui.UserControls.PyroChartControl.Border();
            PririRa.Gui.UserControls.PyroChartControl.Border focusBorder = new PririRa.Gui.UserControls.PyroChartControl.Border();
            PririRa.Gui.UserControls.PyroChartControl.RangeHistogramPlot rangeHistogramPlot = new PririRa.Gui.UserControls.PyroChartControl.RangeHistogramPlot();
            PririRa.Gui.UserControls.PyroChartControl.BackgroundPlot selectionPlot = new PririRa.Gui.UserControls.PyroChartControl.BackgroundPlot();
            PririRa.Gui.UserControls.PyroChartControl.BackgroundPlot variableRegionPlot = new PririRa.Gui.UserControls.PyroChartControl.BackgroundPlot();
            PririRa.Gui.UserControls.PyroChartControl.DispensationAxis dispensationAxis = new PririRa.Gui.UserControls.PyroChartControl.DispensationAxis();
            PririRa.Gui.UserControls.PyroChartControl.Axis yAxis = new PririRa.Gui.UserControls.PyroChartControl.Axis();
            this.sqaKnownBasesHistogramControl = new PririRa.Gui.SQA.UserControls.PyroPlot.SQAKnownBasesHistogramControl();
            this.SuspendLayout();
            // 
            // sqaKnownBasesHistogramControl
            // 
            this.sqaKnownBasesHistogramControl.AutoScaleEnd = int.MaxValue;
            this.sqaKnownBasesHistogramControl.AutoScaleStart = int.MinValue;
            chartBorder.BorderColor = System.Drawing.Color.Empty;
            chartBorder.BottomMargin = 0;
            chartBorder.FillBorder = false;
            chartBorder.LeftMargin = 0;
            chartBorder.RightMargin = 0;
            chartBorder.TopMargin = 0;
            chartBorder.Visible = false;
            this.sqaKnownBasesHistogramControl.ChartBorder = chartBorder;
            this.sqaKnownBasesHistogramControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sqaKnownBasesHistogramControl.EnableModifyHistogram = false;
            this.sqaKnownBasesHistogramControl.EnableSelection = false;
            this.sqaKnownBasesHistogramControl.EnableZoom = true;
            focusBorder.BorderColor = System.Drawing.Color.Empty;
            focusBorder.BottomMargin = 0;
            focusBorder.FillBorder = false;
            focusBorder.LeftMargin = 0;
            focusBorder.RightMargin = 0;
            focusBorder.TopMargin = 0;
            focusBorder.Visible = false;
            this.sqaKnownBasesHistogramControl.FocusBorder = focusBorder;
            rangeHistogramPlot.BarAlignment = PririRa.Gui.UserControls.PyroChartControl.Alignment.Center;
            rangeHistogramPlot.CapColor = System.Drawing.Color.Black;
            rangeHistogramPlot.Color = System.Drawing.Color.Blue;
            rangeHistogramPlot.EnableSelectableDispensations = true;
            rangeHistogramPlot.Filled = true;
            rangeHistogramPlot.RangeColor = System.Drawing.Color.Black;
            rangeHistogramPlot.RangleIndicatorHeight = 5;
            rangeHistogramPlot.RangleIndicatorWidth = 10;
            rangeHistogramPlot.SelectableDispensations = null;
            rangeHistogramPlot.Width = 0F;
            this.sqaKnownBasesHistogramControl.Histogram = rangeHistogramPlot;
            this.sqaKnownBasesHistogramControl.Location = new System.Drawing.Point(0, 0);
            this.sqaKnownBasesHistogramControl.Name = "sqaHistogramControl";
            this.sqaKnownBasesHistogramControl.ReferenceMarkColor = System.Drawing.Color.FromArgb(0, 48, 113);
            selectionPlot.Color = System.Drawing.Color.LightGray;
            selectionPlot.Transparent = true;
            this.sqaKnownBasesHistogramControl.SelectionPlot = selectionPlot;
            this.sqaKnownBasesHistogramControl.ShowReferencePeaks = false;
            this.sqaKnownBasesHistogramControl.Size = new System.Drawing.Size(239, 127);
            this.sqaKnownBasesHistogramControl.TabIndex = 0;
            this.sqaKnownBasesHistogramControl.Title = "";
            this.sqaKnownBasesHistogramControl.TitleAlignment = PririRa.Gui.UserControls.PyroChartControl.Alignment.Left;
            variableRegionPlot.Color = System.Drawing.Color.FromArgb(230, 230, 230);
            variableRegionPlot.Transparent = false;
            this.sqaKnownBasesHistogramControl.VariableRegionPlot = variableRegionPlot;
            dispensationAxis.AxisColor = System.Drawing.Color.Black;
            dispensationAxis.AxisFont = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dispensationAxis.BeginMargin = 0;
            dispensationAxis.DispensationCountInterval = 5;
            dispensationAxis.DispMoments = null;
            dispensationAxis.EnableSelectableDispensations = true;
            dispensationAxis.EndMargin = 0;
            dispensationAxis.FixedMaxValue = 0F;
            dispensationAxis.FixedMinValue = 0F;
            dispensationAxis.FixedScale = false;
            dispensationAxis.FontColor = System.Drawing.Color.Black;
            dispensationAxis.MaxValue = 0F;
            dispensationAxis.MinValue = 0F;
            dispensationAxis.Orientation = PririRa.Gui.UserControls.PyroChartControl.Axis.AxisType.Bottom;
            dispensationAxis.Reagents = null;
            dispensationAxis.ScaleOffSet = 0F;
            dispensationAxis.SelectableDispensations = null;
            dispensationAxis.ShowDispensationNumber = true;
            dispensationAxis.TickSize = 1F;
            dispensationAxis.WorldMax = 0F;
            dispensationAxis.WorldMin = 0F;
            this.sqaKnownBasesHistogramControl.XAxis = dispensationAxis;
            yAxis.AxisColor = System.Drawing.Color.Black;
            yAxis.AxisFont = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            yAxis.BeginMargin = 0;
            yAxis.EndMargin = 0;
            yAxis.FixedMaxValue = 0F;
            yAxis.FixedMinValue = 0F;
            yAxis.FixedScale = false;
            yAxis.FontColor = System.Drawing.Color.Black;
            yAxis.MaxValue = 0F;
            yAxis.MinValue = 0F;
            yAxis.Orientation = PririRa.Gui.UserControls.PyroChartControl.Axis.AxisType.Left;
            yAxis.ScaleOffSet = 0F;
            yAxis.TickSize = 0F;
            yAxis.WorldMax = 0F;
            yAxis.WorldMin = 0F;
            this.sqaKnownBasesHistogramControl.YAxis = yAxis;
            // 
            // SQAKnownBasesHistogramView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.sqaKnownBasesHistogramControl);
            this.Name = "RefPeaksHistogram";
            this.Size = new System.Drawing.Size(239, 127);
            this.ResumeLayout(false);
        }

        #endregion

        private PririRa.Gui.SQA.UserControls.PyroPlot.SQAKnownBasesHistogramControl sqaKnownBasesHistogramControl;
    }
}
