/*
 * Wraps one checkbox that starts checked. Its state can be read through Highlight and read or set
 * through HighlightTextCheck, and its label is exposed through HighlightText.
 */
namespace PririRa.Gui.Base.Reports.Report
{
	/// <summary>
	/// Summary description for PyrogramReportHighlightControl.
	/// </summary>
	public class PyrogramReportHighlightControl : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.CheckBox cbHighlightVariableRegions;
		private System.ComponentModel.Container components = null;

		public PyrogramReportHighlightControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Read-only view of the same checked state that HighlightTextCheck also exposes.
		/// </summary>
		public bool Highlight
		{
			get
			{
				return this.cbHighlightVariableRegions.Checked;
			}
		}

		/// <summary>
		/// Replaces the checkbox label. AutoSize is on, so the box resizes to fit the new text.
		/// </summary>
		public string HighlightText
		{
			get
			{
				return this.cbHighlightVariableRegions.Text;
			}
			set

			{
				this.cbHighlightVariableRegions.Text=value;
			}
		
		}	

		public bool HighlightTextCheck
		{
			get
			{
				return this.cbHighlightVariableRegions.Checked;
			}
			set

			{
				// Setting this from code changes the checkbox the user sees.
				this.cbHighlightVariableRegions.Checked = value;
			}
		}
		#region Windows Form Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.cbHighlightVariableRegions = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// cbHighlightVariableRegions
			// 
			this.cbHighlightVariableRegions.AutoSize = true;
			this.cbHighlightVariableRegions.Checked = true;
			this.cbHighlightVariableRegions.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbHighlightVariableRegions.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.cbHighlightVariableRegions.Location = new System.Drawing.Point(5, 6);
			this.cbHighlightVariableRegions.Name = "cbHighlightVariableRegions";
			this.cbHighlightVariableRegions.Size = new System.Drawing.Size(147, 17);
			this.cbHighlightVariableRegions.TabIndex = 0;
			this.cbHighlightVariableRegions.Text = "Highlight variable regions ";
			this.cbHighlightVariableRegions.UseVisualStyleBackColor = true;
			// 
			// PyrogramReportHighlightControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.cbHighlightVariableRegions);
			this.Name = "PyrogramReportHighlightControl";
			this.Size = new System.Drawing.Size(158, 30);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
