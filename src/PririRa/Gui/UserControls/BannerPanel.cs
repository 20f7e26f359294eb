/*
 * Implements a WinForms panel that paints a top-to-bottom gradient between two colors and draws
 * one line of heading text, left-aligned and vertically centered. Setting either color or the text
 * calls Refresh, so the panel repaints at once. Resizing also repaints, because the gradient is
 * built from the current client rectangle. Both constructors call InitializeComponent, which wires
 * the Paint and Resize handlers.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace PririRa.Gui.UserControls
{
    public class BannerPanel : Panel
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        private Color m_light_shade;
        private Color m_dark_shade;
        private string m_text;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BannerPanel));
            this.SuspendLayout();
            // 
            // this
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Font = null;
            this.Resize += new EventHandler(BannerPanel_Resize);
            this.Paint += new PaintEventHandler(BannerPanel_Paint);
            this.ResumeLayout(false);
        }

        public BannerPanel()
        {
            InitializeComponent();
        }

        public BannerPanel(IContainer container)
        {
            // The panel is added to the supplied container before setup, so the container's
            // disposal also disposes this panel.
            container.Add(this);
            InitializeComponent();
        }

        public Color LightShadeColor
        {
            get
            {
                return m_light_shade;
            }
            set
            {
                m_light_shade = value;
                this.Refresh();
            }
        }

        public Color DarkShadeColor
        {
            get
            {
                return m_dark_shade;
            }
            set
            {
                m_dark_shade = value;
                this.Refresh();
            }
        }

        public string HeadingText
        {
            get
            {
                return m_text;
            }
            set
            {
                m_text = value;
                this.Refresh();
            }
        }

        void BannerPanel_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            SolidBrush headingBrush = new SolidBrush(this.ForeColor);
            // An angle of 90 degrees runs the gradient downward, with the light shade at the top
            // edge and the dark shade at the bottom.
            Brush bgBrush = new LinearGradientBrush(this.ClientRectangle, this.LightShadeColor, this.DarkShadeColor, 90.0f, false);
            g.FillRectangle(bgBrush, this.ClientRectangle);
            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Near;
            // The integer offset centers the text vertically: a client height of 40 and a
            // FontHeight of 16 give Top + 12.
            g.DrawString(m_text, this.Font, headingBrush,
                (float)this.ClientRectangle.Left, (float)(this.ClientRectangle.Top + ((this.ClientRectangle.Height - this.FontHeight) / 2)), stringFormat);
        }

        void BannerPanel_Resize(object sender, EventArgs e)
        {
            // A full repaint rebuilds the gradient for the new client size.
            this.Refresh();
        }
    }
}
