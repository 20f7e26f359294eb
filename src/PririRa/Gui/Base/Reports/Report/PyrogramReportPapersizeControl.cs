/*
 * Offers a drop-down of paper sizes and turns the chosen name into an iTextSharp page rectangle,
 * turned sideways when landscape is requested. InitializeComponent fills the combo box with four
 * fixed names and selects the first, so PageSize can read the box's Text at any time after
 * construction.
 */
namespace PririRa.Gui.Base.Reports.Report
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;
    using iTextSharp.text;

    public class PyrogramReportPapersizeControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Released in Dispose only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The DropDownList style stops free typing, so Text can only be one of the four listed
        /// names, or empty if nothing is selected.
        /// </summary>
        private ComboBox cbPrinterPapersize;
        System.Windows.Forms.Label label3;

        public PyrogramReportPapersizeControl()
        {
            
            this.InitializeComponent();
        }
        /// <summary>
        /// returns the iTextSharp.text.Rectangle with specified orientation.
        /// Landscape means wider than high, so it returns result.Rotate
        /// </summary>
        /// <param name="Landscape"></param>
        /// <returns></returns>
        public iTextSharp.text.Rectangle PageSize(bool Landscape)
        {
            iTextSharp.text.Rectangle result;
            // The match is on the exact displayed text, so renaming an item in InitializeComponent
            // needs the same change in this switch.
            switch (this.cbPrinterPapersize.Text)
            {
                case "A4":
                    result = iTextSharp.text.PageSize.A4; break;
                case "A3":
                    result = iTextSharp.text.PageSize.A3; break;
                case "Letter":
                    result = iTextSharp.text.PageSize.Letter; break;
                case "Ledger":
                    result = iTextSharp.text.PageSize.Ledger; break;
                // Any other text, including an empty selection, falls back to A4.
                default :
                    result = iTextSharp.text.PageSize.A4; break;
            }
            // Rotate swaps width and height, turning portrait A4 at 595 by 842 points into 842 by
            // 595.
            if (Landscape)
                result = result.Rotate();
            return result;
        }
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

            this.cbPrinterPapersize = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cbPrinterPapersize
            // 
            this.cbPrinterPapersize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPrinterPapersize.Items.AddRange(new object[] {
            "A4",
            "A3",
            "Letter",
            "Ledger"});
            this.cbPrinterPapersize.Location = new System.Drawing.Point(85, 11);
            this.cbPrinterPapersize.Name = "cbPrinterPapersize";
            this.cbPrinterPapersize.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbPrinterPapersize.Size = new System.Drawing.Size(248, 21);
            this.cbPrinterPapersize.TabIndex = 1;
            this.cbPrinterPapersize.SelectedIndex = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label3.Location = new System.Drawing.Point(0, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Papersize:";
            // 
            // UserControl1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbPrinterPapersize);
            this.Name = "UserControl1";
            this.Size = new System.Drawing.Size(346, 42);
            this.ResumeLayout(false);
            this.PerformLayout();
		}
		#endregion

    }
}
