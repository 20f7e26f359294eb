/*
 * A NumericUpDown that filters typed characters. Its KeyPress handler lets through digits, control
 * keys such as Backspace and the current culture's decimal separator, and marks every other key as
 * handled so it never reaches the text.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Globalization;

namespace PririRa.Gui.Utils
{
	/// <summary>
	/// Summary description for PyroSmartNumericUpDown.
	/// </summary>
	public class PyroSmartNumericUpDown : NumericUpDown
	{
		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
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

		void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(OnKeyPress);
		}

		public PyroSmartNumericUpDown() : base()
		{
			InitializeComponent();
		}

        static void OnKeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(Char.IsDigit(e.KeyChar)) && !(Char.IsControl(e.KeyChar)))
            {
                // The key is compared as a string against the culture's separator, so a
                // multi-character separator can never match and is blocked. A minus sign or group
                // separator is rejected too.
                if (NumberFormatInfo.CurrentInfo.NumberDecimalSeparator != e.KeyChar.ToString())
                {
                    e.Handled = true;
                }
            }
        }
     }
}
