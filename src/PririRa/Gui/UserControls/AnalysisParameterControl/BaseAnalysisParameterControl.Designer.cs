namespace PririRa.Gui.UserControls.AnalysisParameterControl
{
	partial class BaseAnalysisParameterControl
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseAnalysisParameterControl));
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.numericUpDownRLUCutOffFailed = new PririRa.Gui.Utils.PyroSmartNumericUpDown();
			this.label6 = new System.Windows.Forms.Label();
			this.numericUpDownRLUCutOffCheck = new PririRa.Gui.Utils.PyroSmartNumericUpDown();
			this.labelRequiredSignalToNoiseValueForPeaks = new System.Windows.Forms.Label();
			this.groupBoxParameters = new System.Windows.Forms.GroupBox();
			this.numericUpDownAPeakReductionFactor = new PririRa.Gui.Utils.PyroSmartNumericUpDown();
			this.labelApeakReductionFactor = new System.Windows.Forms.Label();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.trackBarCpgSumDeviation = new System.Windows.Forms.TrackBar();
			this.trackBarCpGPatternStringency = new System.Windows.Forms.TrackBar();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarCpgSumDeviation)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarCpGPatternStringency)).BeginInit();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownRLUCutOffFailed)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownRLUCutOffCheck)).BeginInit();
			this.groupBoxParameters.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownAPeakReductionFactor)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox3
			// 
			resources.ApplyResources(this.groupBox3, "groupBox3");
			this.groupBox3.BackColor = System.Drawing.Color.WhiteSmoke;
			this.groupBox3.Controls.Add(this.numericUpDownRLUCutOffFailed);
			this.groupBox3.Controls.Add(this.label6);
			this.groupBox3.Controls.Add(this.numericUpDownRLUCutOffCheck);
			this.groupBox3.Controls.Add(this.labelRequiredSignalToNoiseValueForPeaks);
			this.helpProvider1.SetHelpKeyword(this.groupBox3, resources.GetString("groupBox3.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.groupBox3, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("groupBox3.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.groupBox3, resources.GetString("groupBox3.HelpString"));
			this.groupBox3.Name = "groupBox3";
			this.helpProvider1.SetShowHelp(this.groupBox3, ((bool)(resources.GetObject("groupBox3.ShowHelp"))));
			this.groupBox3.TabStop = false;
			// 
			// numericUpDownRLUCutOffFailed
			// 
			this.numericUpDownRLUCutOffFailed.BackColor = System.Drawing.Color.White;
			this.helpProvider1.SetHelpKeyword(this.numericUpDownRLUCutOffFailed, resources.GetString("numericUpDownRLUCutOffFailed.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.numericUpDownRLUCutOffFailed, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("numericUpDownRLUCutOffFailed.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.numericUpDownRLUCutOffFailed, resources.GetString("numericUpDownRLUCutOffFailed.HelpString"));
			resources.ApplyResources(this.numericUpDownRLUCutOffFailed, "numericUpDownRLUCutOffFailed");
			this.numericUpDownRLUCutOffFailed.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			this.numericUpDownRLUCutOffFailed.Name = "numericUpDownRLUCutOffFailed";
			this.helpProvider1.SetShowHelp(this.numericUpDownRLUCutOffFailed, ((bool)(resources.GetObject("numericUpDownRLUCutOffFailed.ShowHelp"))));
			this.numericUpDownRLUCutOffFailed.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
			this.numericUpDownRLUCutOffFailed.TextChanged += new System.EventHandler(this.numericUpDownRLUCutOffFailed_TextChanged);
			this.numericUpDownRLUCutOffFailed.ValueChanged += new System.EventHandler(this.numericUpDownRLUCutOffFailed_ValueChanged);
			this.numericUpDownRLUCutOffFailed.Leave += new System.EventHandler(this.numericUpDownRLUCutOffFailed_Leave);
			// 
			// label6
			// 
			this.label6.BackColor = System.Drawing.Color.WhiteSmoke;
			this.helpProvider1.SetHelpKeyword(this.label6, resources.GetString("label6.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.label6, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("label6.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.label6, resources.GetString("label6.HelpString"));
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			this.helpProvider1.SetShowHelp(this.label6, ((bool)(resources.GetObject("label6.ShowHelp"))));
			// 
			// numericUpDownRLUCutOffCheck
			// 
			this.numericUpDownRLUCutOffCheck.BackColor = System.Drawing.Color.White;
			this.helpProvider1.SetHelpKeyword(this.numericUpDownRLUCutOffCheck, resources.GetString("numericUpDownRLUCutOffCheck.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.numericUpDownRLUCutOffCheck, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("numericUpDownRLUCutOffCheck.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.numericUpDownRLUCutOffCheck, resources.GetString("numericUpDownRLUCutOffCheck.HelpString"));
			resources.ApplyResources(this.numericUpDownRLUCutOffCheck, "numericUpDownRLUCutOffCheck");
			this.numericUpDownRLUCutOffCheck.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			this.numericUpDownRLUCutOffCheck.Minimum = new decimal(new int[] {
            15,
            0,
            0,
            0});
			this.numericUpDownRLUCutOffCheck.Name = "numericUpDownRLUCutOffCheck";
			this.helpProvider1.SetShowHelp(this.numericUpDownRLUCutOffCheck, ((bool)(resources.GetObject("numericUpDownRLUCutOffCheck.ShowHelp"))));
			this.numericUpDownRLUCutOffCheck.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
			this.numericUpDownRLUCutOffCheck.TextChanged += new System.EventHandler(this.numericUpDownRLUCutOffCheck_TextChanged);
			this.numericUpDownRLUCutOffCheck.ValueChanged += new System.EventHandler(this.numericUpDownRLUCutOffCheck_ValueChanged);
			this.numericUpDownRLUCutOffCheck.Leave += new System.EventHandler(this.numericUpDownRLUCutOffCheck_Leave);
			// 
			// labelRequiredSignalToNoiseValueForPeaks
			// 
			this.labelRequiredSignalToNoiseValueForPeaks.BackColor = System.Drawing.Color.WhiteSmoke;
			this.helpProvider1.SetHelpKeyword(this.labelRequiredSignalToNoiseValueForPeaks, resources.GetString("labelRequiredSignalToNoiseValueForPeaks.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.labelRequiredSignalToNoiseValueForPeaks, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("labelRequiredSignalToNoiseValueForPeaks.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.labelRequiredSignalToNoiseValueForPeaks, resources.GetString("labelRequiredSignalToNoiseValueForPeaks.HelpString"));
			resources.ApplyResources(this.labelRequiredSignalToNoiseValueForPeaks, "labelRequiredSignalToNoiseValueForPeaks");
			this.labelRequiredSignalToNoiseValueForPeaks.Name = "labelRequiredSignalToNoiseValueForPeaks";
			this.helpProvider1.SetShowHelp(this.labelRequiredSignalToNoiseValueForPeaks, ((bool)(resources.GetObject("labelRequiredSignalToNoiseValueForPeaks.ShowHelp"))));
			// 
			// groupBoxParameters
			// 
			resources.ApplyResources(this.groupBoxParameters, "groupBoxParameters");
			this.groupBoxParameters.BackColor = System.Drawing.Color.WhiteSmoke;
			this.groupBoxParameters.Controls.Add(this.numericUpDownAPeakReductionFactor);
			this.groupBoxParameters.Controls.Add(this.labelApeakReductionFactor);
			this.helpProvider1.SetHelpKeyword(this.groupBoxParameters, resources.GetString("groupBoxParameters.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.groupBoxParameters, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("groupBoxParameters.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.groupBoxParameters, resources.GetString("groupBoxParameters.HelpString"));
			this.groupBoxParameters.Name = "groupBoxParameters";
			this.helpProvider1.SetShowHelp(this.groupBoxParameters, ((bool)(resources.GetObject("groupBoxParameters.ShowHelp"))));
			this.groupBoxParameters.TabStop = false;
			// 
			// numericUpDownAPeakReductionFactor
			// 
			this.numericUpDownAPeakReductionFactor.BackColor = System.Drawing.Color.White;
			this.numericUpDownAPeakReductionFactor.DecimalPlaces = 2;
			this.helpProvider1.SetHelpKeyword(this.numericUpDownAPeakReductionFactor, resources.GetString("numericUpDownAPeakReductionFactor.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.numericUpDownAPeakReductionFactor, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("numericUpDownAPeakReductionFactor.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.numericUpDownAPeakReductionFactor, resources.GetString("numericUpDownAPeakReductionFactor.HelpString"));
			this.numericUpDownAPeakReductionFactor.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
			resources.ApplyResources(this.numericUpDownAPeakReductionFactor, "numericUpDownAPeakReductionFactor");
			this.numericUpDownAPeakReductionFactor.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDownAPeakReductionFactor.Minimum = new decimal(new int[] {
            7,
            0,
            0,
            65536});
			this.numericUpDownAPeakReductionFactor.Name = "numericUpDownAPeakReductionFactor";
			this.helpProvider1.SetShowHelp(this.numericUpDownAPeakReductionFactor, ((bool)(resources.GetObject("numericUpDownAPeakReductionFactor.ShowHelp"))));
			this.numericUpDownAPeakReductionFactor.Value = new decimal(new int[] {
            86,
            0,
            0,
            131072});
			this.numericUpDownAPeakReductionFactor.TextChanged += new System.EventHandler(this.numericUpDownAPeakReductionFactor_TextChanged);
			this.numericUpDownAPeakReductionFactor.ValueChanged += new System.EventHandler(this.numericUpDownAPeakReductionFactor_ValueChanged);
			this.numericUpDownAPeakReductionFactor.Leave += new System.EventHandler(this.numericUpDownAPeakReductionFactor_Leave);
			// 
			// labelApeakReductionFactor
			// 
			this.labelApeakReductionFactor.BackColor = System.Drawing.Color.WhiteSmoke;
			this.helpProvider1.SetHelpKeyword(this.labelApeakReductionFactor, resources.GetString("labelApeakReductionFactor.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.labelApeakReductionFactor, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("labelApeakReductionFactor.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.labelApeakReductionFactor, resources.GetString("labelApeakReductionFactor.HelpString"));
			resources.ApplyResources(this.labelApeakReductionFactor, "labelApeakReductionFactor");
			this.labelApeakReductionFactor.Name = "labelApeakReductionFactor";
			this.helpProvider1.SetShowHelp(this.labelApeakReductionFactor, ((bool)(resources.GetObject("labelApeakReductionFactor.ShowHelp"))));
			// 
			// groupBox1 (CpG stringency; shown by no screen of this version, SQA moves and hides it)
			// 
			this.groupBox1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.groupBox1.Controls.Add(this.trackBarCpgSumDeviation);
			this.groupBox1.Controls.Add(this.trackBarCpGPatternStringency);
			this.groupBox1.Location = new System.Drawing.Point(8, 222);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(284, 90);
			this.groupBox1.TabStop = false;
			this.groupBox1.Visible = false;
			// 
			// trackBarCpgSumDeviation
			// 
			this.trackBarCpgSumDeviation.BackColor = System.Drawing.Color.WhiteSmoke;
			this.trackBarCpgSumDeviation.LargeChange = 1;
			this.trackBarCpgSumDeviation.Location = new System.Drawing.Point(8, 16);
			this.trackBarCpgSumDeviation.Maximum = 2;
			this.trackBarCpgSumDeviation.Name = "trackBarCpgSumDeviation";
			this.trackBarCpgSumDeviation.Size = new System.Drawing.Size(268, 32);
			this.trackBarCpgSumDeviation.TickStyle = System.Windows.Forms.TickStyle.None;
			this.trackBarCpgSumDeviation.Value = 1;
			this.trackBarCpgSumDeviation.Scroll += new System.EventHandler(this.trackBarCpgSumDeviation_Scroll);
			// 
			// trackBarCpGPatternStringency
			// 
			this.trackBarCpGPatternStringency.BackColor = System.Drawing.Color.WhiteSmoke;
			this.trackBarCpGPatternStringency.LargeChange = 1;
			this.trackBarCpGPatternStringency.Location = new System.Drawing.Point(8, 52);
			this.trackBarCpGPatternStringency.Maximum = 2;
			this.trackBarCpGPatternStringency.Name = "trackBarCpGPatternStringency";
			this.trackBarCpGPatternStringency.Size = new System.Drawing.Size(268, 32);
			this.trackBarCpGPatternStringency.TickStyle = System.Windows.Forms.TickStyle.None;
			this.trackBarCpGPatternStringency.Value = 1;
			this.trackBarCpGPatternStringency.Scroll += new System.EventHandler(this.trackBarCpGPatternStringency_Scroll);
			// 
			// BaseAnalysisParameterControl
			// 
			resources.ApplyResources(this.helpProvider1, "helpProvider1");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.Controls.Add(this.groupBoxParameters);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox1);
			this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this, resources.GetString("$this.HelpString"));
			this.MinimumSize = new System.Drawing.Size(375, 283);
			this.Name = "BaseAnalysisParameterControl";
			this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			resources.ApplyResources(this, "$this");
			this.groupBox3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownRLUCutOffFailed)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownRLUCutOffCheck)).EndInit();
			this.groupBoxParameters.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownAPeakReductionFactor)).EndInit();
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.trackBarCpgSumDeviation)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarCpGPatternStringency)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		protected System.Windows.Forms.GroupBox groupBox3;
		protected Utils.PyroSmartNumericUpDown numericUpDownRLUCutOffFailed;
		protected System.Windows.Forms.Label label6;
		protected Utils.PyroSmartNumericUpDown numericUpDownRLUCutOffCheck;
		protected System.Windows.Forms.Label labelRequiredSignalToNoiseValueForPeaks;
		protected System.Windows.Forms.GroupBox groupBoxParameters;
		protected Utils.PyroSmartNumericUpDown numericUpDownAPeakReductionFactor;
		protected System.Windows.Forms.Label labelApeakReductionFactor;
		private System.Windows.Forms.HelpProvider helpProvider1;
		protected System.Windows.Forms.GroupBox groupBox1;
		protected System.Windows.Forms.TrackBar trackBarCpgSumDeviation;
		protected System.Windows.Forms.TrackBar trackBarCpGPatternStringency;


	}
}
