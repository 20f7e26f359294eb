/*
 * Asks whether the current analysis setup should apply to the whole plate or only to the
 * selection, closing with Yes for Selection, No for Plate and Cancel for Cancel. The constructor
 * fills a disabled preview plate with colour wells. It paints the matching wells and the source
 * well white and copies each well's enabled state from the source plate. It then copies that
 * plate's selection, which the Selection property reads back.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PririRa.Interfaces;

namespace PririRa.Gui.Base
{
	/// <summary>
	/// Summary description for ApplyAnalysisSetupQuestionDialog.
	/// </summary>
	public class ApplyAnalysisSetupQuestionDialog : ApplyAnalysisSetupQuestionDialogBase
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox m_textBoxQuestion;
		private System.Windows.Forms.Button btnSelection;
		private System.Windows.Forms.Button btnPlate;
		private System.Windows.Forms.Button btnCancel;
		protected PririRa.Gui.UserControls.PlateSetupControl.PlateSetupControl plateSetupControl1;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ApplyAnalysisSetupQuestionDialog));
			this.m_textBoxQuestion = new System.Windows.Forms.TextBox();
			this.btnSelection = new System.Windows.Forms.Button();
			this.btnPlate = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.plateSetupControl1 = new PririRa.Gui.UserControls.PlateSetupControl.PlateSetupControl();
			this.SuspendLayout();
			// 
			// m_textBoxQuestion
			// 
			this.m_textBoxQuestion.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.m_textBoxQuestion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.m_textBoxQuestion.Location = new System.Drawing.Point(18, 120);
			this.m_textBoxQuestion.Multiline = true;
			this.m_textBoxQuestion.Name = "m_textBoxQuestion";
			this.m_textBoxQuestion.ReadOnly = true;
			this.m_textBoxQuestion.ShortcutsEnabled = false;
			this.m_textBoxQuestion.Size = new System.Drawing.Size(227, 35);
			this.m_textBoxQuestion.TabIndex = 1;
			this.m_textBoxQuestion.TabStop = false;
			this.m_textBoxQuestion.Text = "Do you wish to apply the current analysis setup to the whole plate or only on the" +
    " selection?";
			// 
			// btnSelection
			// 
			this.btnSelection.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.btnSelection.AutoSize = true;
			this.btnSelection.DialogResult = System.Windows.Forms.DialogResult.Yes;
			this.btnSelection.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnSelection.Location = new Point(12, 151);
			this.btnSelection.Name = "btnSelection";
			this.btnSelection.Size = new System.Drawing.Size(79, 23);
			this.btnSelection.TabIndex = 2;
			this.btnSelection.Text = "Selection";
			this.btnSelection.UseVisualStyleBackColor = true;
			// 
			// btnPlate
			// 
			this.btnPlate.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.btnPlate.DialogResult = System.Windows.Forms.DialogResult.No;
			this.btnPlate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnPlate.Location = new Point(97, 151);
			this.btnPlate.Name = "btnPlate";
			this.btnPlate.Size = new System.Drawing.Size(75, 23);
			this.btnPlate.TabIndex = 3;
			this.btnPlate.Text = "Plate";
			this.btnPlate.UseVisualStyleBackColor = true;
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnCancel.Location = new Point(178, 151);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// plateSetupControl1
			// 
			this.plateSetupControl1.BackColor = System.Drawing.SystemColors.Control;
			this.plateSetupControl1.CellSpacing = 2;
			this.plateSetupControl1.ColumnHeaderHeight = 15;
			this.plateSetupControl1.Columns = 8;
			this.plateSetupControl1.DragSelectionMode = false;
			this.plateSetupControl1.Enabled = false;
			this.plateSetupControl1.Location = new System.Drawing.Point(12, 12);
			this.plateSetupControl1.MultiSelection = true;
			this.plateSetupControl1.Name = "plateSetupControl1";
			this.plateSetupControl1.RowHeaderWidth = 15;
			this.plateSetupControl1.Rows = 3;
			this.plateSetupControl1.SelectionWidth = 2;
			this.plateSetupControl1.Size = new System.Drawing.Size(244, 102);
			this.plateSetupControl1.TabIndex = 0;
			this.plateSetupControl1.TabStop = false;
			this.plateSetupControl1.ViewableColumns = 8;
			this.plateSetupControl1.ViewableRows = 3;
			this.plateSetupControl1.ZoomViewStartColumn = 0;
			this.plateSetupControl1.ZoomViewStartRow = 0;
			// 
			// ApplyAnalysisSetupQuestionDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(269, 182);
			this.Controls.Add(this.plateSetupControl1);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnPlate);
			this.Controls.Add(this.btnSelection);
			this.Controls.Add(this.m_textBoxQuestion);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(275, 210);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(275, 210);
			this.Name = "ApplyAnalysisSetupQuestionDialog";
			this.RightToLeftLayout = true;
			this.ShowInTaskbar = false;
			this.Text = "Apply Analysis Setup";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
		
		/// <summary>
		/// Shows the plate with the wells of the same assay and dispensation order (and the well the
		/// setup comes from) in white, and the source plate's selection.
		/// </summary>
		public ApplyAnalysisSetupQuestionDialog(List<int> matchingWells, int well, PririRa.Gui.UserControls.PlateSetupControl.PlateSetupControl analysisSetupPlate)
		{
			this.InitializeComponent();
			this.plateSetupControl1.SetCellType(new PririRa.Gui.UserControls.PlateSetupControl.ColorWell());
			for (int i = 0; i < this.plateSetupControl1.Cells.Count; i++)
			{
				ICell colorWell = this.plateSetupControl1.Cells[i];
				// A source plate with no cell at this well's CellNumber gives null, so that
				// preview well keeps its default colour and enabled state.
				ICell aswell = analysisSetupPlate.Cells.Count > colorWell.CellNumber ? analysisSetupPlate.Cells[colorWell.CellNumber] : null;
				if (aswell != null)
				{
					// The source well is painted white even when it is not in matchingWells, so a
					// well list that leaves it out still shows it.
					if (matchingWells.Contains(colorWell.CellNumber) || well == colorWell.CellNumber)
					{
						colorWell.BackColor = Color.White;
					}
					colorWell.Enabled = aswell.Enabled;
				}
			}
			// Runs after the loop, so the copied selection lands on wells that are already
			// coloured and enabled; the preview control is created disabled, so this copy is what
			// Selection later returns.
			this.plateSetupControl1.CopySelection(analysisSetupPlate);
			this.plateSetupControl1.SetActiveCell(-1);
			this.plateSetupControl1.Refresh();
		}

		/// <summary>
		/// Bodge for Analysis steps - should really be replaced by proper abstractions!
		/// </summary>
		public override List<ICell> Selection
		{
			// Reads the preview plate, whose selection came from the source plate in the
			// constructor.
			get { return plateSetupControl1.GetSelectedCells (); }
		}
	}
}
