#region flang Includes
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using PririRa.Gui.Utils;
using PririRa.Interfaces;
using PririRa.Utils;
#endregion

namespace PririRa.Gui.Run
{
	/// <summary>
	/// Child form that hosts the run view for a run document.
	/// </summary>
	public class RunChildForm : PyroSmartForm, IChildForm
	{
		#region Private Variables
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private RunView runView1;
		/// <summary>
		/// Controller linked to this view
		/// </summary>
		private RunController _controller;
		private System.Windows.Forms.Panel panel1;
		private PririRa.Gui.UserControls.PyroSmartUserControls.WorkFlowHeader.ChildFormHeader pyroWorkFlowHeader1;
		#endregion
	
		#region Constructors
		/// <summary>
		/// Initializes the form and hands the controller and its desired run
		/// conditions to the run view.
		/// </summary>
		public RunChildForm(RunController controller)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// The controller is kept for the whole life of the form, because FileName and the
			// closing logic read its Document later.
			_controller = controller;

			// The view receives the controller before any desired value is set, so those values
			// apply to a view that already knows its controller.
			this.runView1.SetController(controller);

			// Initialize the values in the RunView for block temperature, mixer speed, and pressure from the initialized values in controller
			this.runView1.SetDesiredBlockTemp(_controller.BlockTemperature);
			// Each target value is passed together with its allowed deviation, so the view holds
			// both halves of every tolerance band before the run starts.
			this.runView1.SetDesiredBlockTempDeviation(_controller.BlockTemperatureDiff);
			this.runView1.SetDesiredMixerSpeed(_controller.MixerSpeed);
			this.runView1.SetDesiredMixerSpeedDeviation(_controller.MixerSpeedDiff);
			this.runView1.SetDesiredPressure(_controller.ReagentPrimingPressure);
			this.runView1.SetDesiredPressureDevation(_controller.ReagentPrimingPressureDiff);
			pyroWorkFlowHeader1.pyroWorkFlowHeader1.ActiveElement = 2;
		}
		#endregion
     
		#region Protected and Private Methods
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RunChildForm));
			this.panel1 = new System.Windows.Forms.Panel();
			this.pyroWorkFlowHeader1 = new PririRa.Gui.UserControls.PyroSmartUserControls.WorkFlowHeader.ChildFormHeader();
			this.runView1 = new PririRa.Gui.Run.RunView();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.pyroWorkFlowHeader1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(813, 30);
			this.panel1.TabIndex = 1;
			// 
			// pyroWorkFlowHeader1
			// 
			this.pyroWorkFlowHeader1.Dock = System.Windows.Forms.DockStyle.Top;
			this.pyroWorkFlowHeader1.Location = new System.Drawing.Point(0, 0);
			this.pyroWorkFlowHeader1.Name = "pyroWorkFlowHeader1";
			this.pyroWorkFlowHeader1.Size = new System.Drawing.Size(813, 30);
			this.pyroWorkFlowHeader1.TabIndex = 0;
			// 
			// runView1
			// 
			this.runView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.runView1.Location = new System.Drawing.Point(0, 36);
			this.runView1.Name = "runView1";
			this.runView1.Size = new System.Drawing.Size(813, 433);
			this.runView1.TabIndex = 0;
			// 
			// RunChildForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(813, 469);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.runView1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(450, 34);
			this.Name = "RunChildForm";
			this.ShowInTaskbar = false;
			this.Text = "RunhildForm";
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion

		/// <summary>
		/// The run view hosted by this form.
		/// </summary>
		public RunView RunView
		{
			get { return runView1; }
		}

		#region Interface IChildForm
        public bool Save()
        {
            throw new Exception("The method or operation is not implemented.");
        }
        public bool SaveAs()
        {
            throw new Exception("The method or operation is not implemented.");
        }
        public bool Dirty
        {
            get { return false; }
        }
        public event EventHandler OnDirtyChanged;        
        public string FileName
        {
            // The value is read through the controller on every call, so it is valid only until
            // closing disposes the controller and its document.
            get { return _controller.Document.Source; }
        }
        public string ChildType
        {
            get { return "RunChildForm"; }
        }
        public System.Windows.Forms.ToolStrip ToolStrip
        {
            get { return null; }
        }
        public MenuStrip MenuStrip
        {
            get { return null; }
        }
  
		#endregion

		#region Event generating methods
		/// <summary>
		/// Prevents closing while a run is in progress; otherwise closes and disposes
		/// the document and the controller.
		/// </summary>
		/// <param name="e">Cancel event arguments.</param>
		protected override void OnClosing( System.ComponentModel.CancelEventArgs e )
		{
			// While the view reports a run in progress, the close is cancelled and the method
			// returns at once, so neither the document nor the controller is disposed under a live
			// run.
			if( this.runView1.Running )
			{
				e.Cancel = true;
				MessageBox.Show( this, 
					string.Empty,
					ApplicationInfo.ProductName, 
					MessageBoxButtons.OK,
					MessageBoxIcon.Stop);
				return;
			}
			// The controller and its document may be missing, so each is checked before it is
			// released.
			if( _controller != null )
			{
				if(_controller.Document != null)
				{
					// The document is closed before it is disposed, and both happen before the
					// controller that owns the reference is disposed.
					_controller.Document.Close();
					_controller.Document.Dispose();
				}
				_controller.Dispose();
			}
			// Base closing runs only after the resources are released, and only on the path that
			// was not cancelled.
			base.OnClosing(e);
		}

		/// <summary>
		/// Disposes the form once the close sequence has finished.
		/// </summary>
		/// <param name="e">Form closed event arguments.</param>
		protected override void OnFormClosed( FormClosedEventArgs e )
		{
			base.OnFormClosed(e);
			base.Dispose();
		}
		#endregion

		#region IChildForm Members

		public void StartRun(IChildForm sender)
		{
				runView1.StartRun(sender);

		}

		/// <summary>
		/// Lets the run view restore the run from its backup file
		/// </summary>
		public void RestoreBackup()
		{
               this.runView1.RestoreBackup();
		}
		#endregion

	}
}
