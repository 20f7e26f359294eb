/*
 * Shows a selected well option as an icon plus text, and lets the user pick another one from a
 * popup form. Clicking the right-hand icon opens a MethWellDropDownForm just below the control.
 * When that form raises ChangeWellItem, Frm_ChangeWellItem copies the image, text and option into
 * the control and raises WellOptionChanged. It then unhooks and closes the form. Setting
 * ActiveItem takes the same path, so a change made in code also fires the event.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


using static PririRa.Utils.WellOptions;


using PririRa.Gui.Base;


namespace PririRa.Gui.Meth
{
    /// <summary>
    /// Drop-down control for selecting the well option of a methylation well.
    /// </summary>
    public class MethWellDropDownList : System.Windows.Forms.UserControl
    {
        private System.Windows.Forms.Label DropDownIconLabel;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label WellOptionLabel;
        private System.Windows.Forms.Label CheckIconLabel;
        private System.Windows.Forms.ImageList GlobalImageList;

        protected override void Dispose( bool disposing )
        {
            if ( disposing )
            {
                if (components != null) 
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MethWellDropDownList));
            this.DropDownIconLabel = new System.Windows.Forms.Label();
            this.GlobalImageList = new System.Windows.Forms.ImageList(this.components);
            this.CheckIconLabel = new System.Windows.Forms.Label();
            this.WellOptionLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // DropDownIconLabel
            // 
            this.DropDownIconLabel.BackColor = System.Drawing.Color.Transparent;
            this.DropDownIconLabel.Dock = System.Windows.Forms.DockStyle.Left;
            this.DropDownIconLabel.ImageIndex = 0;
            this.DropDownIconLabel.ImageList = this.GlobalImageList;
            this.DropDownIconLabel.Location = new System.Drawing.Point(0, 0);
            this.DropDownIconLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.DropDownIconLabel.Name = "DropDownIconLabel";
            this.DropDownIconLabel.Size = new System.Drawing.Size(31, 27);
            this.DropDownIconLabel.TabIndex = 0;
            // 
            // GlobalImageList
            // 
            this.GlobalImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("GlobalImageList.ImageStream")));
            this.GlobalImageList.TransparentColor = System.Drawing.Color.Magenta;
            this.GlobalImageList.Images.SetKeyName(0, "");
            this.GlobalImageList.Images.SetKeyName(1, "");
            // 
            // CheckIconLabel
            // 
            this.CheckIconLabel.BackColor = System.Drawing.Color.Transparent;
            this.CheckIconLabel.Dock = System.Windows.Forms.DockStyle.Right;
            this.CheckIconLabel.ImageIndex = 1;
            this.CheckIconLabel.ImageList = this.GlobalImageList;
            this.CheckIconLabel.Location = new System.Drawing.Point(69, 0);
            this.CheckIconLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.CheckIconLabel.Name = "CheckIconLabel";
            this.CheckIconLabel.Size = new System.Drawing.Size(31, 27);
            this.CheckIconLabel.TabIndex = 1;
            this.CheckIconLabel.Click += new System.EventHandler(this.DropDownBox_Click);
            // 
            // WellOptionLabel
            // 
            this.WellOptionLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WellOptionLabel.Location = new System.Drawing.Point(31, 0);
            this.WellOptionLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.WellOptionLabel.Name = "WellOptionLabel";
            this.WellOptionLabel.Size = new System.Drawing.Size(38, 27);
            this.WellOptionLabel.TabIndex = 2;
            this.WellOptionLabel.Text = "label1";
            this.WellOptionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // MethWellDropDownList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.WellOptionLabel);
            this.Controls.Add(this.CheckIconLabel);
            this.Controls.Add(this.DropDownIconLabel);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.MinimumSize = new System.Drawing.Size(100, 25);
            this.Name = "MethWellDropDownList";
            this.Size = new System.Drawing.Size(100, 27);
            this.ResumeLayout(false);

        }
        #endregion


        public event WellOptionEventHandler WellOptionChanged;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public MethWellDropDownList()
            : base()
        {

            InitializeComponent();
        }


        protected MethWellDropDownForm DropDownForm;
        /// <summary>
        /// Holds the last option passed to Frm_ChangeWellItem, and stays at its default until the
        /// first selection.
        /// </summary>
        protected WellParamters option;

        protected void Frm_ChangeWellItem(Image image, string text, WellParamters wellOption)
        {
            WellOptionLabel.Text = text;
            DropDownIconLabel.Image = image;
            option = wellOption;

            // The delegate is null when nobody has subscribed.
            if (WellOptionChanged != null)
            {
                WellOptionChanged(wellOption);
            }


            if (DropDownForm != null)
            {
                // The handler is detached before closing, so the closed form keeps no reference
                // back to this control.
                DropDownForm.ChangeWellItem -= Frm_ChangeWellItem;
                DropDownForm.Close();
            }

        }


        /// <summary>
        /// Only CheckIconLabel's Click is wired to this handler in InitializeComponent.
        /// </summary>
        protected virtual void DropDownBox_Click(object sender, System.EventArgs e)
        {

            if (DropDownForm != null)
            {
                DropDownForm.Close();
                DropDownForm = null;
            }

            // For example, with the control at screen (500,300) and a height of 27, the popup
            // opens at (497,325) with a fixed size of 200x200.
            Rectangle PositionToScreen = this.RectangleToScreen(this.ClientRectangle);

            //mit drops down control assoziieren
            this.DropDownForm = new MethWellDropDownForm(new Point(PositionToScreen.Location.X - 3, PositionToScreen.Location.Y + this.Size.Height - 2), new Size(200, 200));


            this.DropDownForm.ChangeWellItem += new ChangeWellItemEventHandler(Frm_ChangeWellItem);
            this.DropDownForm.Show();

        }





        /// <summary>
        /// Liefert das aktuell gewaehlt Element
        /// </summary>
        public PririRa.Gui.Base.WellDropDownListItem ActiveItem
        {
            // Builds a new item on each call from the current label image, label text and option.
            get { return new PririRa.Gui.Base.WellDropDownListItem(DropDownIconLabel.Image, WellOptionLabel.Text, option); }
            set { Frm_ChangeWellItem(value.Image, value.Text, value.Option); }
        }

        public PririRa.Utils.WellOptions.WellParamters CurrentOption
        {
            get { return this.option; }
        }

        public Label Label1
        {
            get { return WellOptionLabel; }
            // Reassigns only the field used by later updates, while the control collection stays
            // unchanged.
            set { WellOptionLabel = value; }
        }






    }

}
