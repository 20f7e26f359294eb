/*
 * Shows a fixed-size dialog with a disabled 12-by-8 plate grid, a read-only question and Yes, No
 * and Cancel buttons whose DialogResult values become the dialog's result when clicked. Callers of
 * the base class read the grid's selected cells through Selection.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PririRa.Gui.UserControls.PlateSetupControl;

using PririRa.Interfaces;

namespace PririRa.Gui.Base
{
	/// <summary>
	/// Summary description for ApplyAnalysisSetupQuestionDialog.
	/// </summary>
	public class ApplyAnalysisSetupQuestionDialogQ96 : ApplyAnalysisSetupQuestionDialogBase
	{
		#region Member Variables
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// The grid is disabled and display-only here, but it allows multiple selection, and
		/// Selection reads its cells back.
		/// </summary>
		private PlateSetupControl plateSetupControl;
		private System.Windows.Forms.TextBox message;
		private System.Windows.Forms.Button buttonYes;
		private System.Windows.Forms.Button buttonNo;
		private System.Windows.Forms.Button buttonCancel;
        #endregion Member Variables

        #region Public Interface
        /// <summary>
        /// Each read asks the grid again, so the result reflects its selection at the moment of the
        /// call rather than a stored copy.
        /// </summary>
        public override List<ICell> Selection
        {
			get
            {
				return plateSetupControl.GetSelectedCells();
			}
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on an explicit Dispose, not on a finalizer pass.
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			{
				System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ApplyAnalysisSetupQuestionDialogQ96));
				this.plateSetupControl = new PlateSetupControl();
				this.message = new System.Windows.Forms.TextBox();
				this.buttonYes = new System.Windows.Forms.Button();
				this.buttonNo = new System.Windows.Forms.Button();
				this.buttonCancel = new System.Windows.Forms.Button();
				this.SuspendLayout();
				// 
				// plateSetupControl
				// 
				this.plateSetupControl.BackColor = System.Drawing.SystemColors.Control;
				this.plateSetupControl.CellSpacing = 2;
				this.plateSetupControl.ColumnHeaderHeight = 15;
				this.plateSetupControl.Columns = 12;
				this.plateSetupControl.DragSelectionMode = false;
				this.plateSetupControl.Enabled = false;
				this.plateSetupControl.Location = new System.Drawing.Point(8, 13);
				this.plateSetupControl.MultiSelection = true;
				this.plateSetupControl.Name = "plateSetupControl";
				this.plateSetupControl.RowHeaderWidth = 15;
				this.plateSetupControl.Rows = 8;
				this.plateSetupControl.SelectionWidth = 2;
				this.plateSetupControl.Size = new System.Drawing.Size(385, 250);
				this.plateSetupControl.TabIndex = 0;
				this.plateSetupControl.TabStop = false;
				this.plateSetupControl.ViewableColumns = 12;
				this.plateSetupControl.ViewableRows = 8;
				this.plateSetupControl.ZoomViewStartColumn = 0;
				this.plateSetupControl.ZoomViewStartRow = 0;
				// 
				// message
				// 
				this.message.BorderStyle = System.Windows.Forms.BorderStyle.None;
				this.message.Location = new System.Drawing.Point(93, 279);
				this.message.Multiline = true;
				this.message.Name = "message";
				this.message.ReadOnly = true;
				this.message.Size = new System.Drawing.Size(224, 35);
				this.message.TabIndex = 0;
				this.message.TabStop = false;
				this.message.Text = "Do you want to apply the settings to the selected wells?";
				// 
				// buttonYes
				// 
				this.buttonYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
				this.buttonYes.Location = new System.Drawing.Point(86, 320);
				this.buttonYes.Name = "buttonYes";
				this.buttonYes.Size = new System.Drawing.Size(75, 23);
				this.buttonYes.TabIndex = 1;
				this.buttonYes.Text = "&Yes";
				this.buttonYes.UseVisualStyleBackColor = true;
				// 
				// buttonNo
				// 
				this.buttonNo.DialogResult = System.Windows.Forms.DialogResult.No;
				this.buttonNo.Location = new System.Drawing.Point(167, 320);
				this.buttonNo.Name = "buttonNo";
				this.buttonNo.Size = new System.Drawing.Size(75, 23);
				this.buttonNo.TabIndex = 2;
				this.buttonNo.Text = "&No";
				this.buttonNo.UseVisualStyleBackColor = true;
				// 
				// buttonCancel
				// 
				this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
				this.buttonCancel.Location = new System.Drawing.Point(248, 320);
				this.buttonCancel.Name = "buttonCancel";
				this.buttonCancel.Size = new System.Drawing.Size(75, 23);
				this.buttonCancel.TabIndex = 3;
				this.buttonCancel.Text = "&Cancel";
				this.buttonCancel.UseVisualStyleBackColor = true;
				// 
				// ApplyAnalysisSetupQuestionDialog
				// 
				this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
				this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
				this.ClientSize = new System.Drawing.Size(405, 350);
				this.Controls.Add(this.plateSetupControl);
				this.Controls.Add(this.buttonCancel);
				this.Controls.Add(this.buttonNo);
				this.Controls.Add(this.buttonYes);
				this.Controls.Add(this.message);
				this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
				this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
				this.Name = "ApplyAnalysisSetupQuestionDialog";
				this.Text = "PyroGold Seed";
				this.ResumeLayout(false);
				this.PerformLayout();

			}
		}
		#endregion
    }
}
