using System;
using System.Drawing;
using System.Windows.Forms;
using PririRa.Gui.UserControls.AnalysisParameterControl;

namespace PririRa.Gui.SQA.Entry
{
	/// <summary>
	/// A controller for controlling the parameters of the SQA analysis
	/// </summary>
	public class SQASettingsControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// GroupBox that wraps the parameter controls
		/// </summary>
		private System.Windows.Forms.GroupBox groupBox4;

		/// <summary>
		/// Numeric input for the quality window
		/// </summary>
		protected System.Windows.Forms.NumericUpDown nudControlWindow;
		/// <summary>
		/// Label for the window input "Quality Control Window (Number of Bases)"
		/// </summary>
		private System.Windows.Forms.Label label1;

		/// <summary>
		/// The constructor
		/// </summary>
		public SQASettingsControl()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // TextChanged fires on every keystroke, before the typed text is committed to Value,
            // so listeners hear of edits as they are typed.
            nudControlWindow.TextChanged += new System.EventHandler(this.nudControlWindow_TextChanged);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.nudControlWindow = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudControlWindow)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox4.Controls.Add(this.nudControlWindow);
            this.groupBox4.Controls.Add(this.label1);
            this.groupBox4.Location = new System.Drawing.Point(13, 12);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(347, 43);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Quality";
            // 
            // nudControlWindow
            // 
            this.nudControlWindow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nudControlWindow.BackColor = System.Drawing.Color.White;
            this.nudControlWindow.Location = new System.Drawing.Point(245, 14);
            this.nudControlWindow.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudControlWindow.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudControlWindow.Name = "nudControlWindow";
            this.nudControlWindow.Size = new System.Drawing.Size(77, 20);
            this.nudControlWindow.TabIndex = 1;
            this.nudControlWindow.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(207, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Quality Control Window (Number of Bases)";
            // 
            // SQASettingsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.groupBox4);
            this.Name = "SQASettingsControl";
            this.Size = new System.Drawing.Size(375, 81);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudControlWindow)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion
		#endregion

		/// <summary>
		/// Getter and setter for the quality window
		/// </summary>
		public int QualityControlWindow
		{
			// Value stays within Minimum 1 and Maximum 1000 and has no decimal places, so the
			// conversion always fits an int. The designer default is 20.
			get
			{
				int val = System.Convert.ToInt32(nudControlWindow.Value);

				return val;
			}
			set
			{
				// NumericUpDown throws ArgumentOutOfRangeException for values outside 1 to 1000,
				// so callers must keep to that range.
				nudControlWindow.Value = (decimal)value;
			}
		}

		/// <summary>
		/// Enables or disables the paramater controls
		/// </summary>
		/// <param name="status">True to enable, fales to disable</param>
		public virtual void ParametersEnabled(bool status)
		{
			// Only the direct children are visited. Here that is the group box, and disabling it
			// also disables the numeric input and label inside it.
			foreach (Control c in this.Controls)
			{
				c.Enabled = status;
			}
		}

		/// <summary>
		/// Checks if the NumericUpDowns is valid and updates them
		/// </summary>
		public void UpdatesNumericUpDown()
		{

			// After the user clears the text, Value still holds the last valid number. Writing it
			// back restores the display and raises TextChanged again.
			if (nudControlWindow.Text == "")
			{
                nudControlWindow.Text = nudControlWindow.Value.ToString();
			}
		}

		/// <summary>
		/// Changes event control windows text
		/// </summary>
		private void nudControlWindow_TextChanged(object sender, System.EventArgs e)
		{
            parameterChanged(sender,e);
		}

        public event PririRa.Gui.UserControls.AnalysisParameterControl.BaseAnalysisParameterControl.ValueChangedHandler valueChangedEvent;

        /// <summary>
        /// Does nothing when no one has subscribed. The handler takes no arguments, so sender and e
        /// are not passed on.
        /// </summary>
        protected void parameterChanged(object sender, System.EventArgs e)
        {
            if (valueChangedEvent != null)
            {
                valueChangedEvent();
            }
        }
	}
}
