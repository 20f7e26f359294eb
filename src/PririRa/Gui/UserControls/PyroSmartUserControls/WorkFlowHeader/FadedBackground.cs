/*
 * Paints a control filled with a near-horizontal gradient from StartColor to EndColor, with
 * optional text centred on top. Each paint clears a DBGraphics buffer, lets the virtual Draw fill
 * it, and hands the screen graphics to its Render. The buffer is recreated at client size in the
 * constructor and on every resize.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using PririRa.Gui.Utils;

namespace PririRa.Gui.UserControls.PyroSmartUserControls.WorkFlowHeader
{
    public partial class FadedBackground : UserControl
    {
        #region Attributes

        /// <summary>
        /// Starts at 1×1 and is replaced in the constructor and on each resize.
        /// </summary>
        protected PririRa.Gui.Utils.DBGraphics _double_buffer = new DBGraphics(1, 1);
        private string text;
        private Color StartColor= Color.White;
        private Color EndColor = PririRa.Utils.Colors.SellezoBlue;

        #endregion
        #region Properties

        /// <summary>
        /// Write-only; these setters do not repaint, so a new colour or text appears at the next
        /// paint.
        /// </summary>
        public Color BackGroundColorStart
        {
            set{StartColor= value;}
        }

        public Color BackGroundColorEnd
        {
            set{EndColor = value;}
        }

        public string TypeText
        {
            set{text = value;}
        }

        #endregion

        #region Methods

        public FadedBackground()
        {
            InitializeComponent();

            // Math.Max keeps the buffer at least 1×1 when the client area has zero width or
            // height.
            _double_buffer = new DBGraphics(Math.Max(1, ClientRectangle.Width), Math.Max(1, ClientRectangle.Height));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Any exception raised while painting is shown in a message box instead of propagating
            // out of OnPaint.
            try
            {
                _double_buffer.ClearBuffer(BackColor);
                Graphics g = e.Graphics;
                _double_buffer.BufferGraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                Draw(_double_buffer.BufferGraphics, ClientRectangle);
                _double_buffer.Render(g);
            }
            catch (Exception ex)
            {
                PyroSmartMessageBox.Show(this, ex.Message);
            }
        }

        /// <summary>
        /// Protected virtual so that a derived control can replace the drawing; it receives the
        /// buffer graphics and the client rectangle.
        /// </summary>
        protected virtual void Draw(Graphics g, Rectangle rect)
        {
            GraphicsPath	path =		new GraphicsPath();
            path.AddLine(rect.Left,rect.Top,rect.Right,rect.Top);
            path.AddLine(rect.Right,rect.Top,rect.Right,rect.Bottom);
            path.AddLine(rect.Right,rect.Bottom,rect.Left,rect.Bottom);
            path.AddLine(rect.Left,rect.Bottom,rect.Left,rect.Top);
            path.CloseFigure();
                            
            // An angle of 1 degree makes the gradient run left to right with only a slight tilt.
            LinearGradientBrush		backGroundBrush =		new LinearGradientBrush(rect,StartColor,EndColor,1f);	
                
            g.FillPath(backGroundBrush,path);

            // Text is drawn only when it is set and non-empty. It is centred both ways in the
            // whole rectangle, trimmed at a word boundary when it does not fit, and drawn in the
            // control's Font and ForeColor.
            if (text!= null && text!= "")
            {
                StringFormat stringformat = new StringFormat();
                stringformat.Alignment = StringAlignment.Center;
                stringformat.LineAlignment = StringAlignment.Center;
                stringformat.Trimming = StringTrimming.Word;


                RectangleF layoutRectangle = new RectangleF(rect.X,rect.Y,rect.Width,rect.Height);
                g.DrawString(text,this.Font,new SolidBrush(ForeColor),layoutRectangle,stringformat);
            }
        }


        private void FadedBackground_Resize(object sender, EventArgs e)
        {
            // Discards the old buffer for one matching the new client size (at least 1×1) and
            // repaints at once.
            _double_buffer = new DBGraphics(Math.Max(1, ClientRectangle.Width), Math.Max(1, ClientRectangle.Height));

            Refresh();
        }

        #endregion
    }
}
