/*
 * Hosts an AQ histogram chart inside the base histogram view and connects it to a histogram
 * controller. InitializeComponent builds and configures the chart. The constructor then replaces
 * some of its colors and hands the chart to the base class as its plot. A SetController overload
 * has to create the controller before the chart's reference-peak and signal-subtraction edits can
 * be forwarded to its entry controller.
 */
using System.Windows.Forms;

namespace PririRa.Gui.AQ.Histogram
{
	using AQ.UserControls.PyroPlot;
	using Analysis;
	using Base;
	using Gui.UserControls;
	using Interfaces;
	using Utils;
	using PririRa.Utils;

	public class AQHistogramView : BaseHistogramView

	{
		private AQHistogramControl aqHistogramControl;


		public AQHistogramView() : base()
		{
			// Must run first, because it creates aqHistogramControl, which the color assignments
			// below dereference.
			InitializeComponent();

			// Set colors to default
			aqHistogramControl.ReferenceMarkColor = Colors.RalsatraBlue;
			// These shared colors replace the designer's DarkRed and light-grey defaults.
			aqHistogramControl.Histogram.Color = Colors.HistogramColor;
			aqHistogramControl.VariableRegionPlot.Color = Colors.VariablePositionColor;

			// set the base control property
			pyroPlot = aqHistogramControl;
		}

		public override void SetController(int wellNr, AnalysisPolymorphismController analysisController)
		{
			_controller = new AQHistogramController(wellNr, analysisController.GetWellSetupController(wellNr));
			_controller.LoadHistogram(Histogram);

		}

		public override void SetController(IEntryController entryController)
		{
			// When there is no analysis controller, well number 0 is used.
			_controller = new AQHistogramController(0, entryController);
			_controller.LoadHistogram(Histogram);
		}

		public AQHistogramControl AQHistogram
		{
			get
			{
				return PyroPlot as AQHistogramControl;
			}
		}

		private void InitializeComponent()
		{

			PririRa.Gui.UserControls.PyroChartControl.Border border1 = new PririRa.Gui.UserControls.PyroChartControl.Border();
			PririRa.Gui.UserControls.PyroChartControl.Border border2 = new PririRa.Gui.UserControls.PyroChartControl.Border();
			PririRa.Gui.UserControls.PyroChartControl.RangeHistogramPlot rangeHistogramPlot1 = new PririRa.Gui.UserControls.PyroChartControl.RangeHistogramPlot();
			PririRa.Gui.UserControls.PyroChartControl.BackgroundPlot backgroundPlot1 = new PririRa.Gui.UserControls.PyroChartControl.BackgroundPlot();
			PririRa.Gui.UserControls.PyroChartControl.BackgroundPlot backgroundPlot2 = new PririRa.Gui.UserControls.PyroChartControl.BackgroundPlot();
			PririRa.Gui.UserControls.PyroChartControl.DispensationAxis dispensationAxis1 = new PririRa.Gui.UserControls.PyroChartControl.DispensationAxis();
			PririRa.Gui.UserControls.PyroChartControl.Axis axis1 = new PririRa.Gui.UserControls.PyroChartControl.Axis();

			this.aqHistogramControl = new PririRa.Gui.AQ.UserControls.PyroPlot.AQHistogramControl();
			this.SuspendLayout();

			this.aqHistogramControl.AutoScaleEnd = 2147483647;
			this.aqHistogramControl.AutoScaleStart = -2147483648;
			this.aqHistogramControl.BackColor = System.Drawing.Color.White;

			border1.BorderColor = System.Drawing.Color.Empty;
			border1.BottomMargin = 0;
			border1.FillBorder = false;
			border1.LeftMargin = 5;
			border1.RightMargin = 5;
			border1.TopMargin = 0;
			border1.Visible = false;
			this.aqHistogramControl.ChartBorder = border1;
			this.aqHistogramControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.aqHistogramControl.EnableModifyHistogram = true;
			this.aqHistogramControl.EnableSelection = true;
			this.aqHistogramControl.EnableZoom = true;

			border2.BorderColor = System.Drawing.Color.Empty;
			border2.BottomMargin = 0;
			border2.FillBorder = false;
			border2.LeftMargin = 0;
			border2.RightMargin = 0;
			border2.TopMargin = 0;
			border2.Visible = false;
			this.aqHistogramControl.FocusBorder = border2;

			rangeHistogramPlot1.BarAlignment = PririRa.Gui.UserControls.PyroChartControl.Alignment.Center;
			rangeHistogramPlot1.CapColor = System.Drawing.Color.Black;
			rangeHistogramPlot1.Color = System.Drawing.Color.DarkRed;
			rangeHistogramPlot1.EnableSelectableDispensations = false;
			rangeHistogramPlot1.Filled = true;
			rangeHistogramPlot1.RangeColor = System.Drawing.Color.DarkGray;
			rangeHistogramPlot1.RangleIndicatorHeight = 5;
			rangeHistogramPlot1.RangleIndicatorWidth = 10;
			rangeHistogramPlot1.SelectableDispensations = null;
			rangeHistogramPlot1.Width = 0F;
			this.aqHistogramControl.Histogram = rangeHistogramPlot1;
			this.aqHistogramControl.Location = new System.Drawing.Point(0, 0);
			this.aqHistogramControl.Name = "histogramControl";
			this.aqHistogramControl.ReferenceMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(48)))), ((int)(((byte)(113)))));
			backgroundPlot1.Color = System.Drawing.Color.LightGray;
			backgroundPlot1.Transparent = true;
			this.aqHistogramControl.SelectionPlot = backgroundPlot1;
			this.aqHistogramControl.ShowReferencePeaks = false;
			this.aqHistogramControl.Size = new System.Drawing.Size(457, 146);
			this.aqHistogramControl.TabIndex = 0;
			this.aqHistogramControl.TabStop = false;
			this.aqHistogramControl.Title = "";
			this.aqHistogramControl.TitleAlignment = PririRa.Gui.UserControls.PyroChartControl.Alignment.Near;
			backgroundPlot2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
			backgroundPlot2.Transparent = false;
			this.aqHistogramControl.VariableRegionPlot = backgroundPlot2;

			dispensationAxis1.AxisColor = System.Drawing.Color.Black;
			dispensationAxis1.AxisFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
			dispensationAxis1.Orientation = PririRa.Gui.UserControls.PyroChartControl.Axis.AxisType.bottom;
			dispensationAxis1.Reagents = null;
			dispensationAxis1.ScaleOffSet = 0F;
			dispensationAxis1.SelectableDispensations = null;
			dispensationAxis1.ShowDispensationNumber = true;
			dispensationAxis1.TickSize = 0F;
			dispensationAxis1.WorldMax = 0F;
			dispensationAxis1.WorldMin = 0F;
			this.aqHistogramControl.XAxis = dispensationAxis1;


			axis1.AxisColor = System.Drawing.Color.Black;
			axis1.AxisFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			axis1.BeginMargin = 0;
			axis1.EndMargin = 0;
			axis1.FixedMaxValue = 0F;
			axis1.FixedMinValue = 0F;
			axis1.FixedScale = false;
			axis1.FontColor = System.Drawing.Color.Black;
			axis1.MaxValue = 0F;
			axis1.MinValue = 0F;
			axis1.Orientation = PririRa.Gui.UserControls.PyroChartControl.Axis.AxisType.left;
			axis1.ScaleOffSet = 0F;
			axis1.TickSize = 0F;
			axis1.WorldMax = 0F;
			axis1.WorldMin = 0F;
			this.aqHistogramControl.YAxis = axis1;

			this.aqHistogramControl.NonSpecificSignalSubstractionChanged += new PririRa.Gui.UserControls.PyroPlot.SignalSubstractionDelegate(histogramControl_NonSpecificSignalSubstractionChanged);
			this.aqHistogramControl.ReferencePeaksChanged += new PririRa.Gui.UserControls.PyroPlot.referencePeaksDelegate(histogramControl1_ReferencePeaksChanged);
			this.aqHistogramControl.ZoomChanged += new PririRa.Gui.UserControls.PyroPlot.zoomDelegate(aqHistogramControl1_ZoomChanged);
			
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.aqHistogramControl);
			this.Name = "HistogramView";
			this.ResumeLayout(false);

		}

		protected void histogramControl1_ReferencePeaksChanged(bool[] referencePeaks)
		{
			_controller.EntryController.ReferencePeaks = referencePeaks;
		}

		protected void histogramControl_NonSpecificSignalSubstractionChanged(float[] nonSpecificSignalSubstraction)
		{
			// The chart reports float values, but the entry controller stores decimals.
			_controller.EntryController.NonSpecificSignalSubtraction = ConvertArray.ToDecimalArray(nonSpecificSignalSubstraction);
		}

		private void aqHistogramControl1_ZoomChanged(object obj, System.Drawing.StretchF visibleStretch)
		{
			if (AQHistogram.IsZoomed())
			{
				zoomOutToolStripMenuItem.Enabled = true;
			}
			else
			{
				zoomOutToolStripMenuItem.Enabled = false;
			}
		}

	}
}
