/*
 * A compact picker that shows an icon and text for a well display option. Clicking the arrow opens
 * a SQAWellDropDownForm just below the control; picking an item there calls Frm_ChangeWellItem,
 * which updates the label, icon and stored option, raises WellOptionChanged, then detaches from
 * and closes the popup. Setting ActiveItem follows the same path, so a programmatic change also
 * raises the event.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PririRa.Gui.Base;
using static PririRa.Utils.WellOptions;

namespace PririRa.Gui.SQA
{
    public partial class SQAWellDropDownList : UserControl
    {
        protected SQAWellDropDownForm Frm;
        protected WellParamters option;
        /// <summary>
        /// Raised with the newly chosen option each time an item is applied, including through
        /// ActiveItem.
        /// </summary>
        public event WellOptionEventHandler WellOptionChanged;

        public SQAWellDropDownList()
        {
            InitializeComponent();
        }

        protected void Frm_ChangeWellItem(Image image, string text, WellParamters wellOption)
        {
            label1.Text = text;
            pictureBox.Image = image;
            option = wellOption;
            if (WellOptionChanged != null)
                WellOptionChanged(wellOption);
            if (Frm != null)
            {
                // The handler is detached before closing so a closed popup cannot call back into
                // this control.
                Frm.ChangeWellItem -= new ChangeWellItemEventHandler(Frm_ChangeWellItem);
                Frm.Close();
            }
        }

        protected virtual void DropDownBox_Click(object sender, EventArgs e)
        {
            // Any popup that is still open is closed first, so at most one exists at a time.
            if (Frm != null)
            {
                Frm.Close();
                Frm = null;
            }
            Rectangle parent = this.RectangleToScreen(this.ClientRectangle);
            // The popup opens directly under the control in screen coordinates, shifted 6 px left
            // and overlapping it by 5 px.
            Frm = new SQAWellDropDownForm(new Point(parent.Location.X - 6, parent.Location.Y + this.Size.Height - 5), new Size(200, 200));
            Frm.ChangeWellItem += new ChangeWellItemEventHandler(Frm_ChangeWellItem);
            Frm.Show();
        }

        public PririRa.Gui.Base.WellDropDownListItem ActiveItem
        {
            get
            {
                // A new item is built from the current display each time it is read, so changing
                // the returned object has no effect here.
                return new PririRa.Gui.Base.WellDropDownListItem(pictureBox.Image, label1.Text, option);
            }
            set
            {
                Frm_ChangeWellItem(value.Image, value.Text, value.Option);
            }
        }

        public WellParamters CurrentOption
        {
            get
            {
                return option;
            }
        }

    }
}
