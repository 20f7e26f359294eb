namespace PririRa.Gui.Base.Reports
{
	partial class StatisticsReportControl
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.GroupBox grpWells;
		private System.Windows.Forms.RadioButton rbSelectedWells;
		private System.Windows.Forms.RadioButton rbAllWells;
		private System.Windows.Forms.GroupBox grpEntry;
		private System.Windows.Forms.RadioButton rbEntryAndSampleId;
		private System.Windows.Forms.RadioButton rbEntryOnly;
		private System.Windows.Forms.GroupBox grpQualities;
		private System.Windows.Forms.CheckBox chkQFailed;
		private System.Windows.Forms.CheckBox chkQCheck;
		private System.Windows.Forms.CheckBox chkQPassed;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StatisticsReportControl));
			this.grpWells = new System.Windows.Forms.GroupBox();
			this.rbSelectedWells = new System.Windows.Forms.RadioButton();
			this.rbAllWells = new System.Windows.Forms.RadioButton();
			this.grpEntry = new System.Windows.Forms.GroupBox();
			this.rbEntryAndSampleId = new System.Windows.Forms.RadioButton();
			this.rbEntryOnly = new System.Windows.Forms.RadioButton();
			this.grpQualities = new System.Windows.Forms.GroupBox();
			this.chkQFailed = new System.Windows.Forms.CheckBox();
			this.chkQCheck = new System.Windows.Forms.CheckBox();
			this.chkQPassed = new System.Windows.Forms.CheckBox();
			this.grpWells.SuspendLayout();
			this.grpEntry.SuspendLayout();
			this.grpQualities.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpWells
			// 
			resources.ApplyResources(this.grpWells, "grpWells");
			this.grpWells.Controls.Add(this.rbSelectedWells);
			this.grpWells.Controls.Add(this.rbAllWells);
			this.grpWells.Name = "grpWells";
			this.grpWells.TabStop = false;
			// 
			// rbSelectedWells
			// 
			resources.ApplyResources(this.rbSelectedWells, "rbSelectedWells");
			this.rbSelectedWells.Name = "rbSelectedWells";
			this.rbSelectedWells.UseVisualStyleBackColor = true;
			this.rbSelectedWells.Click += new System.EventHandler(this.rbSelectedWells_Click);
			// 
			// rbAllWells
			// 
			resources.ApplyResources(this.rbAllWells, "rbAllWells");
			this.rbAllWells.Checked = true;
			this.rbAllWells.Name = "rbAllWells";
			this.rbAllWells.TabStop = true;
			this.rbAllWells.UseVisualStyleBackColor = true;
			this.rbAllWells.Click += new System.EventHandler(this.rbAllWells_Click);
			// 
			// grpEntry
			// 
			resources.ApplyResources(this.grpEntry, "grpEntry");
			this.grpEntry.Controls.Add(this.rbEntryAndSampleId);
			this.grpEntry.Controls.Add(this.rbEntryOnly);
			this.grpEntry.Name = "grpEntry";
			this.grpEntry.TabStop = false;
			// 
			// rbEntryAndSampleId
			// 
			resources.ApplyResources(this.rbEntryAndSampleId, "rbEntryAndSampleId");
			this.rbEntryAndSampleId.Name = "rbEntryAndSampleId";
			this.rbEntryAndSampleId.UseVisualStyleBackColor = true;
			this.rbEntryAndSampleId.Click += new System.EventHandler(this.rbEntryAndSampleId_Click);
			// 
			// rbEntryOnly
			// 
			resources.ApplyResources(this.rbEntryOnly, "rbEntryOnly");
			this.rbEntryOnly.Checked = true;
			this.rbEntryOnly.Name = "rbEntryOnly";
			this.rbEntryOnly.TabStop = true;
			this.rbEntryOnly.UseVisualStyleBackColor = true;
			this.rbEntryOnly.Click += new System.EventHandler(this.rbEntryOnly_Click);
			// 
			// grpQualities
			// 
			resources.ApplyResources(this.grpQualities, "grpQualities");
			this.grpQualities.Controls.Add(this.chkQFailed);
			this.grpQualities.Controls.Add(this.chkQCheck);
			this.grpQualities.Controls.Add(this.chkQPassed);
			this.grpQualities.Name = "grpQualities";
			this.grpQualities.TabStop = false;
			// 
			// chkQFailed
			// 
			resources.ApplyResources(this.chkQFailed, "chkQFailed");
			this.chkQFailed.Name = "chkQFailed";
			this.chkQFailed.UseVisualStyleBackColor = true;
			// 
			// chkQCheck
			// 
			resources.ApplyResources(this.chkQCheck, "chkQCheck");
			this.chkQCheck.Name = "chkQCheck";
			this.chkQCheck.UseVisualStyleBackColor = true;
			// 
			// chkQPassed
			// 
			resources.ApplyResources(this.chkQPassed, "chkQPassed");
			this.chkQPassed.Checked = true;
			this.chkQPassed.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkQPassed.Name = "chkQPassed";
			this.chkQPassed.UseVisualStyleBackColor = true;
			// 
			// StatisticsReportControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.grpQualities);
			this.Controls.Add(this.grpEntry);
			this.Controls.Add(this.grpWells);
			this.Name = "StatisticsReportControl";
			this.grpWells.ResumeLayout(false);
			this.grpWells.PerformLayout();
			this.grpEntry.ResumeLayout(false);
			this.grpEntry.PerformLayout();
			this.grpQualities.ResumeLayout(false);
			this.grpQualities.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
