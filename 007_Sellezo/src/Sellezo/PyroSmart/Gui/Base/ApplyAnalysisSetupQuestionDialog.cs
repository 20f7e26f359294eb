/*
 * Asks whether an analysis setup change should go to the selected wells only or to all matching
 * wells, and shows a read-only preview of the plate. The constructor builds the preview from the
 * caller's plate control. Wells in the matching list, plus the given well, are painted white, each
 * cell takes the enabled state of its source cell, and the source selection is copied over. The
 * buttons close the dialog with Yes for "To Selected", No for "To All", or Cancel. The caller can
 * then read Selection, which comes from the preview plate.
 */
#region Namespace Inclusions
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Sellezo.PyroSmart.Gui.Utils;
using Sellezo.PyroSmart.DataLayer.RunObjects.PyroSmartDO_1_1;
using Sellezo.PyroSmart.DataLayer.GUIObjects.CacheID;
using Sellezo.PyroSmart.Analysis;
using Sellezo.PyroSmart.Gui.Base.UserControls.Analysis;
using Sellezo.PyroSmart.Analysis_AQ;
using Sellezo.PyroSmart.Exceptions;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl;
#endregion

namespace Sellezo.PyroSmart.Gui.Base
{
    /// <summary>
    /// A Yes/No/Cancel, Ok/Cancel questionaire.
    /// </summary>
    public class ApplyAnalysisSetupQuestionDialog : PyroSmartForm
    {
        #region Class and Instance Fields
        private IContainer components;
        private TextBox textBox1;
        private Button btnToThisOnly;
        private Button btnToAll;
        private Button btnCancel;
        /// <summary>
        /// The preview plate; the designer disables it, so the user cannot change the copied
        /// selection.
        /// </summary>
        protected PlateSetupControl plateSetupControl1;
        #endregion
        #region Override Methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Nothing in InitializeComponent assigns components, so this null check decides
                // whether there is anything to dispose.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion
        #region Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ApplyAnalysisSetupQuestionDialog));
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.btnToThisOnly = new System.Windows.Forms.Button();
            this.btnToAll = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.plateSetupControl1 = new Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl.PlateSetupControl();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.textBox1.Location = new System.Drawing.Point(18, 120);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.ShortcutsEnabled = false;
            this.textBox1.Size = new System.Drawing.Size(227, 35);
            this.textBox1.TabIndex = 1;
            this.textBox1.TabStop = false;
            this.textBox1.Text = "Changes can be applied to wells with the same assay name and dispensation order.";
            // 
            // btnToThisOnly
            // 
            this.btnToThisOnly.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnToThisOnly.AutoSize = true;
            this.btnToThisOnly.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btnToThisOnly.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnToThisOnly.Location = new System.Drawing.Point(12, 151);
            this.btnToThisOnly.Name = "btnToThisOnly";
            this.btnToThisOnly.Size = new System.Drawing.Size(79, 23);
            this.btnToThisOnly.TabIndex = 2;
            this.btnToThisOnly.Text = "To &Selected ";
            this.btnToThisOnly.UseVisualStyleBackColor = true;
            // 
            // btnToAll
            // 
            this.btnToAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnToAll.DialogResult = System.Windows.Forms.DialogResult.No;
            this.btnToAll.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnToAll.Location = new System.Drawing.Point(97, 151);
            this.btnToAll.Name = "btnToAll";
            this.btnToAll.Size = new System.Drawing.Size(75, 23);
            this.btnToAll.TabIndex = 3;
            this.btnToAll.Text = "To &All ";
            this.btnToAll.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancel.Location = new System.Drawing.Point(178, 151);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "&Cancel ";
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
            this.ClientSize = new System.Drawing.Size(269, 178);
            this.Controls.Add(this.plateSetupControl1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnToAll);
            this.Controls.Add(this.btnToThisOnly);
            this.Controls.Add(this.textBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(275, 210);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(275, 210);
            this.Name = "ApplyAnalysisSetupQuestionDialog";
            this.RightToLeftLayout = true;
            this.ShowInTaskbar = false;
            this.Text = "Apply Analysis Setup ";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        #region Constructors

        /// <summary>
        /// The constructor used to add a new Analysis Setup.
        /// </summary>
        /// <param name="matchingWells">A list of wells with same assay and dispentation order.</param>
        /// <param name="well">The well number.</param>
        /// <param name="analysisSetupPlate">The original wells</param>
        public ApplyAnalysisSetupQuestionDialog(List<int> matchingWells, int well, PlateSetupControl analysisSetupPlate)
        {
            this.InitializeComponent();
            // Must run before the loop, which casts every cell with "as ColorWell"; any other cell
            // type would give null and fail on CellNumber.
            this.plateSetupControl1.SetCellType(new ColorWell());
            for (int i = 0; i < this.plateSetupControl1.Cells.Count; i++)
            {
                ColorWell colorWell = this.plateSetupControl1.Cells[i] as ColorWell;
                // Preview cells whose number lies beyond the source plate's cell count get null
                // here and keep their default look and state.
                Cell aswell = analysisSetupPlate.Cells.Count > colorWell.CellNumber ? analysisSetupPlate.Cells[colorWell.CellNumber] : null;
                if (aswell != null)
                {
                    // The well being edited is painted white even when it is absent from
                    // matchingWells.
                    if (matchingWells.Contains(colorWell.CellNumber) || well == colorWell.CellNumber)
                    {
                        colorWell.BackColor = Color.White;
                    }
                    // Each cell copies the source cell's enabled state, so wells disabled on the
                    // source plate also show as disabled in the preview.
                    colorWell.Enabled = aswell.Enabled;
                }
            }
            // selection preview
            this.plateSetupControl1.CopySelection(analysisSetupPlate);
            // Runs after CopySelection so the active-cell setting is applied to the preview that
            // already holds the copied selection.
            this.plateSetupControl1.SetActiveCell(-1);
            this.plateSetupControl1.Refresh();
        }
        #endregion
        #region Public Methods

        /// <summary>
        /// Gets the selected cells.
        /// </summary>
        /// <returns>The selected cells.</returns>
        public List<Cell> Selection
        {
            get
            {
                // Since the preview is disabled, this is the selection copied from the source
                // plate in the constructor.
                return this.plateSetupControl1.GetSelectedCells();
            }
        }
        #endregion        
    }
}
