/*
 * Draws a horizontal range selector onto a host control and turns mouse input into changes of a
 * low and a high value. The nested Bar keeps both values inside a world range, maps them to
 * pixels, paints the low, normal and high segments, and lets the user drag either edge or the
 * whole band. LevelBar places the bar between two text boxes showing the values, with clickable up
 * and down triangles above and below each box. The host must set ClientRect before drawing and
 * must forward Draw, MouseMove, MouseDown, MouseUp and click calls. MouseMove has to run before a
 * click, because it records which triangle is under the pointer. Drags and arrow clicks both
 * report through ValueChanged with the current low and high.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Sellezo.PyroSmart.Utils;
namespace Sellezo.PyroSmart.Gui.Utils
{
    public class LevelBar
    {
        /// <summary>
        /// One bit per arrow triangle. MouseMove sets a bit while the pointer is inside that
        /// triangle and clears it otherwise, and the click handlers read the combination. None,
        /// with no bits set, means no arrow is hovered.
        /// </summary>
        [Flags]
        private enum UserActions
        {
            None = 0,
            RightUp = 2,
            RightDown = 4,
            LeftUp = 8,
            LeftDown = 16,
        }

        /// <summary>
        /// Receives the current low and high after a drag step or an arrow click has tried to
        /// change them.
        /// </summary>
        public delegate void ValueChangedHandler(int low, int high);
        public event ValueChangedHandler ValueChanged;
        Control _parent;
        Bar _bar;

        /// <summary>
        /// Pixel gaps. The margins separate the client rectangle's edges from the text boxes, the
        /// text-bar distances separate each text box from the bar, and the top and bottom margins
        /// inset everything vertically.
        /// </summary>
        private int _leftMargin = 10;
        private int _rightMargin = 10;
        private int _leftTextBarDistance = 10;
        private int _rightTextBarDistance = 10;
        private int _topMargin = 10;
        private int _bottomMargin = 10;
        /// <summary>
        /// Up-arrow peaks sit 5 px above the top of a text box, and down-arrow peaks sit 5 px below
        /// its bottom.
        /// </summary>
        private int _upArrowTopOffset = -5;
        private int _downArrowTopOffset = 5;

        private SolidBrush lowBrush							= new SolidBrush(Colors.LowMethylation);
		private SolidBrush highBrush						= new SolidBrush(Colors.HighMethylation);
		private SolidBrush expectedBrush					= new SolidBrush(Colors.NormalMethylation);
        /// <summary>
        /// Hover state of the four arrows, refreshed on every MouseMove and read by MouseClick and
        /// MouseDoubleClick.
        /// </summary>
        private UserActions _userAction;

        /// <summary>
        /// The client rectangle starts empty, so ClientRect must be assigned before Draw produces a
        /// usable layout. The bar's own change event is relayed as ValueChanged.
        /// </summary>
        public LevelBar(Control parent)
        {
            _parent = parent;
            _bar = new Bar(parent);
            _bar.ValueChanged += new EventHandler(_bar_ValueChanged);
            _parent.Refresh();
        }

        private void _bar_ValueChanged(object sender, EventArgs e)
        {
            if (ValueChanged != null)
            {
                ValueChanged(_bar.Low,_bar.High);
            }
        }

        /// <summary>
        /// All geometry is recomputed from ClientRect on each call, and the text and arrows are
        /// painted after the bar.
        /// </summary>
        public void Draw(Graphics g)
        {
            _bar.Draw(g);
            DrawLowAndHighText(g);
            DrawUpAndDownArrows(g);
        }

        private void DrawLowAndHighText(Graphics g)
        {
            g.FillRectangle(System.Drawing.Brushes.Transparent, RightTextArea);
            g.FillRectangle(System.Drawing.Brushes.Transparent, LeftTextArea);
            // The font height is half the text box height in pixels, for example 10 px for a 20 px
            // box.
            Font font = new Font("Verdana", ((float)RightTextArea.Height / 2), FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            StringFormat f = new StringFormat(StringFormatFlags.NoWrap);
            f.Alignment = StringAlignment.Center;
            f.LineAlignment = StringAlignment.Center;
            g.DrawString(this._bar.Low.ToString(), font, Brushes.Black, LeftTextArea, f);
            g.DrawString(this._bar.High.ToString(), font, Brushes.Black, RightTextArea, f);
        }

        private void DrawUpAndDownArrows(Graphics g)
        {
            Region rightUp = RightUp();
            Region rightDown = RightDown();
            Region leftUp = LeftUp();
            Region leftDown = LeftDown();
            g.FillRegion(System.Drawing.Brushes.Black, rightUp);
            g.FillRegion(System.Drawing.Brushes.Black, rightDown);
            g.FillRegion(System.Drawing.Brushes.Black, leftUp);
            g.FillRegion(System.Drawing.Brushes.Black, leftDown);
        }

        /// <summary>
        /// Builds the up triangle above the right value. The peak is centred on the box 5 px above
        /// its top, and the base lies heightOfArrow below the peak. With ClientRect (0,0,300,40)
        /// the box is (262,10,28,20), which gives a peak at (276,5), width 14 and height 7, so the
        /// base runs along y 12 from x 269 to 283.
        /// </summary>
        private Region RightUp()
        {
            GraphicsPath path = new GraphicsPath();
            path.FillMode = System.Drawing.Drawing2D.FillMode.Winding;
            path.StartFigure();
            int y = this.RightTextArea.Top + this._upArrowTopOffset;
            int x = Convert.ToInt32(Math.Round((Decimal)this.RightTextArea.X + ((Decimal)this.RightTextArea.Width / new Decimal(2))));
            int widthOfArrow = this.UpDownArrowWidth();
            int heightOfArrow = this.UpDownArrowHeight();
            // While hovered, the triangle is moved 5 px further out and made 5 px wider and
            // taller.
            if ((UserActions.RightUp == (_userAction & UserActions.RightUp)))
			{
				// adjust size
				y	-= 5;
				widthOfArrow = widthOfArrow + 5;
				heightOfArrow  = heightOfArrow + 5;
			}
            Point peak = new Point(x, y);
            Point left = new Point(Convert.ToInt32(Math.Round(x - (Decimal)widthOfArrow / new Decimal(2))), (y + heightOfArrow));
            Point right = new Point(Convert.ToInt32(Math.Round(x + (Decimal)widthOfArrow / new Decimal(2))), (y + heightOfArrow));
            path.AddPolygon(new Point[] { peak, left, right });
            path.CloseFigure();
            return new Region(path);
        }

        /// <summary>
        /// Mirror of RightUp: the peak points down, 5 px below the box bottom, and the base lies
        /// heightOfArrow above it.
        /// </summary>
        private Region RightDown()
        {
            GraphicsPath path = new GraphicsPath();
            path.FillMode = System.Drawing.Drawing2D.FillMode.Winding;
            path.StartFigure();
            int y = this.RightTextArea.Y + this.RightTextArea.Height + this._downArrowTopOffset;
            int x = Convert.ToInt32(Math.Round((Decimal)this.RightTextArea.X + ((Decimal)this.RightTextArea.Width / new Decimal(2))));
            int widthOfArrow = this.UpDownArrowWidth();
            int heightOfArrow = this.UpDownArrowHeight();
            if ((UserActions.RightDown == (_userAction & UserActions.RightDown)))
			{
				// adjust size
				y	+= 5;
				widthOfArrow = widthOfArrow + 5;
				heightOfArrow  = heightOfArrow + 5;
			}
            Point peak = new Point(x, y);
            Point left = new Point(Convert.ToInt32(Math.Round(x - (Decimal)widthOfArrow / new Decimal(2))), (y - heightOfArrow));
            Point right = new Point(Convert.ToInt32(Math.Round(x + (Decimal)widthOfArrow / new Decimal(2))), (y - heightOfArrow));
            path.AddPolygon(new Point[] { peak, left, right });
            path.CloseFigure();
            return new Region(path);
        }

        private Region LeftUp()
        {
            GraphicsPath path = new GraphicsPath();
            path.FillMode = System.Drawing.Drawing2D.FillMode.Winding;
            path.StartFigure();
            // The vertical position is taken from RightTextArea, which shares its Top and Height
            // with LeftTextArea, so the left and right arrows line up.
            int y = this.RightTextArea.Y + this._upArrowTopOffset;
            int x = Convert.ToInt32(Math.Round((Decimal)this.LeftTextArea.X + ((Decimal)this.LeftTextArea.Width / new Decimal(2))));
            int widthOfArrow = this.UpDownArrowWidth();
            int heightOfArrow = this.UpDownArrowHeight();
            if ((UserActions.LeftUp == (_userAction & UserActions.LeftUp)))
			{
				// adjust size
				y	-= 5;
				widthOfArrow = widthOfArrow + 5;
				heightOfArrow  = heightOfArrow + 5;
			}
            Point peak = new Point(x, y);
            Point left = new Point(Convert.ToInt32(Math.Round(x - (Decimal)widthOfArrow / new Decimal(2))), (y + heightOfArrow));
            Point right = new Point(Convert.ToInt32(Math.Round(x + (Decimal)widthOfArrow / new Decimal(2))), (y + heightOfArrow));
            path.AddPolygon(new Point[] { peak, left, right });
            path.CloseFigure();
            return new Region(path);
        }

        /// <summary>
        /// Down triangle under the left value, with the same geometry as RightDown but centred on
        /// the left box.
        /// </summary>
        private Region LeftDown()
        {
            GraphicsPath path = new GraphicsPath();
            path.FillMode = System.Drawing.Drawing2D.FillMode.Winding;
            path.StartFigure();
            int y = this.RightTextArea.Y + this.RightTextArea.Height + this._downArrowTopOffset;
            int x = Convert.ToInt32(Math.Round((Decimal)this.LeftTextArea.X + ((Decimal)this.LeftTextArea.Width / new Decimal(2))));
            int widthOfArrow = this.UpDownArrowWidth();
            int heightOfArrow = this.UpDownArrowHeight();
            if ((UserActions.LeftDown == (_userAction & UserActions.LeftDown)))
			{
				// adjust size
				y	+= 5;
				widthOfArrow = widthOfArrow + 5;
				heightOfArrow  = heightOfArrow + 5;
			}
            Point peak = new Point(x, y);
            Point left = new Point(Convert.ToInt32(Math.Round(x - (Decimal)widthOfArrow / new Decimal(2))), (y - heightOfArrow));
            Point right = new Point(Convert.ToInt32(Math.Round(x + (Decimal)widthOfArrow / new Decimal(2))), (y - heightOfArrow));
            path.AddPolygon(new Point[] { peak, left, right });
            path.CloseFigure();
            return new Region(path);
        }

        /// <summary>
        /// Half the text box width. Math.Round on a Decimal rounds halves to even, so a width of 27
        /// gives 14 and a width of 25 gives 12.
        /// </summary>
        private int UpDownArrowWidth()
        {
            return Convert.ToInt32(Math.Round(((Decimal)this.TextAreaWidth / new Decimal(2)), 0));
        }

        /// <summary>
        /// A quarter of the text box width, for example 7 for a 28 px box.
        /// </summary>
        private int UpDownArrowHeight()
        {
            return Convert.ToInt32(Math.Round(((Decimal)this.RightTextArea.Width / new Decimal(4)), 0));
        }

        private void DrawLowNormalHighAreas(Graphics g)
        {
            this._bar.ClientRect = this.BarOuterBorder;
            this._bar.Draw(g);
        }

        /// <summary>
        /// Reads and writes go straight to the bar, so its range checks apply and out-of-range
        /// assignments are silently ignored. Assigning here raises no ValueChanged.
        /// </summary>
        public int Low
        {
            get { return _bar.Low; }
            set { _bar.Low = value; }
        }

        public int High
        {
            get { return _bar.High; }
            set { _bar.High = value; }
        }

        private System.Drawing.Rectangle _rectangle				= new System.Drawing.Rectangle(0,0,0,0);

        /// <summary>
        /// Setting the rectangle also pushes the derived BarOuterBorder into the bar, whose inner
        /// rectangle is recalculated only when its own ClientRect is set.
        /// </summary>
        public System.Drawing.Rectangle ClientRect 
        {
            get 
            {
                return _rectangle;
            }
            set
            {
                _rectangle				= value;
                this._bar.ClientRect = this.BarOuterBorder;
            }
        }		

        private int Height
        {
            get
            {
                return _rectangle.Height;
            }
        }

        private int Width
        {
            get
            {
                return _rectangle.Width;
            }
        }

        private int Left
        {
            get
            {
                return _rectangle.Left;
            }
        }

        private int Top
        {
            get
            {
                return _rectangle.Top;
            }
        }



        /// <summary>
        /// The space between the two text boxes, less the text-bar gaps. For ClientRect
        /// (0,0,300,40): x = 10+28+10 = 48, y = 10, width = 262-10-48 = 204, height = 40-20 = 20.
        /// </summary>
        private System.Drawing.Rectangle BarOuterBorder
        {
            get
            {
                int x =  this.LeftTextArea.Left + this.LeftTextArea.Width + this._leftTextBarDistance;
                int y = this.Top + this._topMargin;
                int width = this.RightTextArea.Left - this._rightTextBarDistance - (this.LeftTextArea.Left + this.LeftTextArea.Width + this._leftTextBarDistance);
                int height = this.Height - this._bottomMargin - this._topMargin;

				return new System.Drawing.Rectangle(x,y,width,height);
            }
        }

        /// <summary>
        /// The left box sits at the left and top margins and measures TextAreaWidth by
        /// TextAreaHeight, for example (10,10,28,20) for a 300x40 client rectangle.
        /// </summary>
        private System.Drawing.Rectangle LeftTextArea
        {
            get
            {
                return new System.Drawing.Rectangle(this.Left + this._leftMargin,this.Top + this._topMargin,this.TextAreaWidth, this.TextAreaHeight);
            }
        }

        private System.Drawing.Rectangle RightTextArea
        {
            get
            {
				// The right box ends at the right margin: for a 300 px wide rectangle its left is
				// 300-28-10 = 262.
				return new System.Drawing.Rectangle(this.Left + this.Width - this.TextAreaWidth - this._rightMargin,this.Top + this._topMargin,this.TextAreaWidth, this.TextAreaHeight);
            }
        }

        /// <summary>
        /// Client height minus the top and bottom margins. It reaches zero or less for heights of
        /// 20 px or below, which collapses the layout.
        /// </summary>
        private int TextAreaHeight
        {
            get
            {
                return this.Height - this._topMargin - this._bottomMargin;
            }
        }

        /// <summary>
        /// The width is 1.4 times the inner height. A height of 40 gives 20*1.4 = 28, and a height
        /// of 33 gives 13*1.4 = 18.2, rounded to 18.
        /// </summary>
        private int TextAreaWidth
        {
            get
            {
                return Convert.ToInt32(Math.Round(((((double)this.Height) - (double)this._topMargin) - (double)this._bottomMargin) * 1.4, 2));
            }
        }

        /// <summary>
        /// The bar handles dragging and the cursor first. Each arrow bit is then set or cleared by
        /// hit-testing the current triangle, which is the enlarged one if the bit was already set.
        /// So the pointer stays hovered until it leaves the bigger shape.
        /// </summary>
        public void MouseMove(System.Drawing.Point mouseLocation, MouseButtons mouseButtons)
        {
        	_bar.MouseMove(mouseLocation, mouseButtons);
            
			if (this.RightUp().IsVisible(mouseLocation))
			{
				this._userAction = this._userAction | UserActions.RightUp;
			}
			else
			{
				this._userAction = this._userAction & (~UserActions.RightUp);
			}
			if (this.RightDown().IsVisible(mouseLocation))
			{
				this._userAction = this._userAction | UserActions.RightDown;
			}
			else
			{
				this._userAction = this._userAction & (~UserActions.RightDown);
			}
			if (this.LeftUp().IsVisible(mouseLocation))
			{
				this._userAction = this._userAction | UserActions.LeftUp;
			}
			else
			{
				this._userAction = this._userAction & (~UserActions.LeftUp);
			}
			if (this.LeftDown().IsVisible(mouseLocation))
			{
				this._userAction = this._userAction | UserActions.LeftDown;
			}
			else
			{
				this._userAction = this._userAction & (~UserActions.LeftDown);
			}
        }

        /// <summary>
        /// Holds low and high inside WorldMin..WorldMax (0 to 100 unless changed) and maps them to
        /// pixels inside its inner rectangle. It paints the three coloured segments and turns mouse
        /// presses and moves into drags of either edge or of the whole band.
        /// </summary>
        internal class Bar
        {
            public event EventHandler ValueChanged;
            Control _parent;
            int _world_min;
            int _low;
            Rectangle _clientRect					= new Rectangle();
            Rectangle _inner_rect					= new Rectangle();
            /// <summary>
            /// Drag state chosen in MouseDown from where the press lands, and consumed by MouseMove
            /// while the left button stays down.
            /// </summary>
            enum Mode { Normal, LowDrag, HighDrag, BarDrag };
            Mode _mode;
            SolidBrush lowBrush						= new SolidBrush(Colors.LowMethylation);
	        SolidBrush highBrush					= new SolidBrush(Colors.HighMethylation);
            int _world_max							= 100;
            int _high								= 100;
            /// <summary>
            /// Last pointer position seen during a press, used by BarDrag to turn pointer movement
            /// into a value delta.
            /// </summary>
            Point _previous_mouse_point				= new Point();


            public Bar(Control parent)
            {
                _parent = parent;
            }

            public Rectangle ClientRect 
            {
                get { return _clientRect; }
                set
                {
                    _clientRect = value;
                    // The inner area is inset 2 px at the left and top and 1 px at the right and
                    // bottom, so (48,10,204,20) becomes (50,12,201,17). All pixel mapping uses
                    // this inner area.
                    _inner_rect = new Rectangle(_clientRect.Left + 2, _clientRect.Top + 2, _clientRect.Width - 3, _clientRect.Height - 3);
                }
            }

            /// <summary>
            /// Changing either bound does not revalidate the existing Low and High.
            /// </summary>
            public int WorldMin 
            {
                get { return _world_min; }
                set { _world_min = value; }
            }

            public int WorldMax 
            {
                get { return _world_max; }
                set { _world_max = value; }
            }

            /// <summary>
            /// Out-of-range values are dropped rather than clamped. Low must stay between WorldMin
            /// and the current High, so a drag past the left end leaves Low at its last accepted
            /// value.
            /// </summary>
            public int Low 
            {
                get { return _low; }
                set 
                {
                    if (value >= this.WorldMin && value <= _high)
                    {
                        _low = value;
                    }            
                }
            }

            /// <summary>
            /// High must stay between the current Low and WorldMax; any other value is ignored.
            /// </summary>
            public int High 
            {
                get { return _high; }
                set 
                {
                    if (value <= this.WorldMax && value >= _low)
                    {
                        _high = value;
                    }        
                }
            }

            int MinToMaxDist
            {
                get { return WorldMax - WorldMin; }
            }

            /// <summary>
            /// Inverse of ValueToPixel, using integer division. With an inner left of 50 and width
            /// 201, pixel 150 gives 100*100/200 = 50, and pixel 40 gives -5, which the Low setter
            /// rejects. An inner width of 1 (a ClientRect width of 4) divides by zero.
            /// </summary>
            public int PixelToValue(int pixel)
            {
                int value = ((pixel - this._inner_rect.Left) * this.MinToMaxDist) / (this._inner_rect.Width - 1);
                return value;
            }

            /// <summary>
            /// Scales the value by inner width over MinToMaxDist, measured from the inner left edge
            /// and truncated. With left 50, width 201 and range 100: value 0 maps to 50, value 50
            /// maps to 50 + 10049/100 = 150, and value 100 maps to 250. A MinToMaxDist of zero
            /// throws.
            /// </summary>
            public int ValueToPixel(int value)
            {
                int pixel = this._inner_rect.Left + ((value * this._inner_rect.Width) - 1) / this.MinToMaxDist;
                return pixel;
            }

            /// <summary>
            /// The band between the low and high pixels, one pixel shorter than the inner area. It
            /// is also used to hit-test the edges and to start a bar drag.
            /// </summary>
            public Rectangle NormalArea
            {
                get
                {
                    int left = this.ValueToPixel(this.Low);
                    int right = this.ValueToPixel(this.High);
                    Rectangle area = new Rectangle(left,this._inner_rect.Top, right - left, this._inner_rect.Height - 1);
                    return area;
                }
            }

            /// <summary>
            /// The low segment runs from the inner left edge to the low pixel. The high segment
            /// starts one pixel right of the high pixel and ends at the inner right edge.
            /// </summary>
            Rectangle LowArea
            {
                get
                {
                    int pixel2 = this.ValueToPixel(this.Low);
                    return new Rectangle(this._inner_rect.Left,this._inner_rect.Top, pixel2 - this._inner_rect.Left, this._inner_rect.Height);
                }
            }

            Rectangle HighArea
            {
                get
                {
                    int left = this.ValueToPixel(this.High)+1;
                    return new Rectangle(left,this._inner_rect.Top, this._inner_rect.Right - left, this._inner_rect.Height);
                }
            }

            /// <summary>
            /// Draws the frame first, then the low and high fills, each with a light separator line
            /// at its inner edge, and the normal band last.
            /// </summary>
            public void Draw(Graphics g)
            {
                LevelBarRenderer.DrawLevelBarFrame(g, ClientRect);
                g.FillRectangle(this.lowBrush, this.LowArea);
                g.DrawLine(System.Drawing.Pens.WhiteSmoke, this.LowArea.Right - 1, this.LowArea.Top + 1, this.LowArea.Right - 1, this.LowArea.Bottom - 2);
                g.FillRectangle(this.highBrush, this.HighArea);
                g.DrawLine(System.Drawing.Pens.WhiteSmoke, this.HighArea.Left,this.HighArea.Top + 1, this.HighArea.Left, this.HighArea.Bottom - 2);
            
                LevelBarRenderer.DrawNormalArea(g, NormalArea); 
            }
            
            /// <summary>
            /// The cursor is updated only inside the rectangle. Outside it, the cursor is reset
            /// unless a left-button drag is in progress, so a drag can continue beyond the control.
            /// </summary>
            internal void MouseMove(System.Drawing.Point mouseLocation, MouseButtons mouseButtons)
            {
                if (ClientRect.Contains(mouseLocation)) //if our control contains the mouse cursor
                {
                    UpdateCursor(mouseLocation, mouseButtons); //update the cursor depending on the position (low, high, norm)
                }
                else if (mouseButtons != MouseButtons.Left)
                {
                    _parent.Cursor = Cursors.Default; //cursor outside our control and not moving something, make the cursor normal
                }

                // Any move without the left button ends a drag, so the mode is reset even if this
                // bar never received a MouseUp.
                if (mouseButtons == MouseButtons.Left)
                {
                    switch (_mode)
                    {
                        case Mode.LowDrag:
                            this.Low = this.PixelToValue(mouseLocation.X);
                            RaiseValueChangedEvent();
                            break;
                        case Mode.HighDrag:
                            this.High = this.PixelToValue(mouseLocation.X);
                            RaiseValueChangedEvent();
                            break;
                        case Mode.BarDrag:
                            // Delta in value units between the two pointer positions, each
                            // truncated separately. The band moves only if both ends stay within
                            // the world range. The fields are written directly because setting Low
                            // or High one at a time could be refused by the other's check.
                            int distance = PixelToValue(mouseLocation.X) - PixelToValue(_previous_mouse_point.X);
                            //bar can be moved as a whole within boundaries
                            if (Low + distance >= WorldMin && High + distance <= WorldMax)
                            {  
                                _low = _low + distance;
                                _high = _high + distance;
                                RaiseValueChangedEvent();
                            }
                            break;
                        case Mode.Normal:
                            break;
                    }
                    // The reference point advances even when a band move was refused, so the
                    // refused movement is not carried into the next step.
                    _previous_mouse_point = mouseLocation;
                }
                else
                {
                    _mode = Mode.Normal;
                }
            }

            void RaiseValueChangedEvent()
            {
                if (ValueChanged != null)
                {    
                    ValueChanged(this, EventArgs.Empty);
                }
            }

            void UpdateCursor(Point mouseLocation, 	MouseButtons mouseButtons)
            {
                // During an active drag the cursor is left as it is.
                if (mouseButtons == MouseButtons.Left && _mode != Mode.Normal)
                {
                    return;
                }

                int leftEdgeX = ValueToPixel(this.Low);
                int rightEdgeX = ValueToPixel(this.High);
                // The edge zones span 4 px outside to 1 px inside each end, matching IsOnLeftEdge
                // and IsOnRightEdge. The hand cursor inside the band appears only when High - Low
                // is under 100.
                if ((mouseLocation.X >= leftEdgeX - 4 && mouseLocation.X <= leftEdgeX + 1) || (mouseLocation.X >= rightEdgeX - 1 && mouseLocation.X <= rightEdgeX + 4))
                {
                    this._parent.Cursor = Cursors.VSplit;
                }
                else if (mouseLocation.X >= leftEdgeX && mouseLocation.X <= rightEdgeX && (this.High - this.Low) < 100)
                {
                    this._parent.Cursor = Cursors.Hand;
                }
                else
                {
                    this._parent.Cursor = Cursors.Default;
                }
            }


			/// <summary>
			/// Edges are tested before the band, and the left edge first. So when Low equals High,
			/// a press there starts a LowDrag, and dragging right then changes nothing because the
			/// Low setter refuses values above High.
			/// </summary>
			internal void MouseDown(System.Drawing.Point mouseLocation)
			{
				Rectangle r = ClientRect;
                if (r.Contains(mouseLocation))
                {
                    _previous_mouse_point = mouseLocation;
                    if (IsOnLeftEdge(mouseLocation))
                    {
                        _mode = Mode.LowDrag;
                    }
                    else if (IsOnRightEdge(mouseLocation))
                    {
                        _mode = Mode.HighDrag; 
                    }
                    else if (NormalArea.Contains(mouseLocation))
                    {
                        _mode = Mode.BarDrag; 
                    }
                    else  
                    {
                        _mode = Mode.Normal;
                    }
                }
                else
                {
                    _mode = Mode.Normal;
                }  
			}

			/// <summary>
			/// Ends any drag and refreshes the cursor as if no button were pressed.
			/// </summary>
			internal void MouseUp(System.Drawing.Point mouseLocation)
			{
				this._mode = Mode.Normal;
                UpdateCursor(mouseLocation, MouseButtons.None);
			}

            /// <summary>
            /// True within the band's height, from 1 px left to 4 px right of its right edge.
            /// </summary>
            private bool IsOnRightEdge(Point mouseLocation)
            {
                // We allow a little six pixel zone on the right side for grabbing for good UI:
                // |x|
                if (mouseLocation.Y >= NormalArea.Top)
                {        
                    if (mouseLocation.Y <= NormalArea.Bottom)
                    {    
                        if (mouseLocation.X <= NormalArea.Right + 4)
                        {
                            if (mouseLocation.X >= NormalArea.Right - 1)
                            {
                                return true;
                            }
                        }
                    }
                }
                return false;
            }

            /// <summary>
            /// True within the band's height, from 4 px left to 1 px right of its left edge.
            /// </summary>
            private bool IsOnLeftEdge(Point mouseLocation)
            {
                // We allow a little six pixel zone on the left side for grabbing for good UI:
                // |x|
                if (mouseLocation.Y >= NormalArea.Top)
                {        
                    if (mouseLocation.Y <= NormalArea.Bottom)
                    {    
                        if (mouseLocation.X <= NormalArea.Left + 1)
                        {
                            if (mouseLocation.X >= NormalArea.Left - 4)
                            {
                                return true;
                            }
                        }
                    }
                }
                return false;
            }
        }
            
		/// <summary>
		/// Forwards the press to the bar, which picks the drag mode; arrow hover is not consulted
		/// here.
		/// </summary>
		public void MouseDown(System.Drawing.Point mouseLocation)
		{
			_bar.MouseDown(mouseLocation);
		}

		public void MouseUp(System.Drawing.Point mouseLocation)
		{
			_bar.MouseUp(mouseLocation);
		}

		/// <summary>
		/// Each hovered arrow moves its value by 1, guarded by fixed limits of 0 and 100 on top of
		/// the setters' own checks. The event is raised whenever a step was attempted, even if a
		/// setter refused it. For example, LeftUp with Low equal to High fires with unchanged
		/// values.
		/// </summary>
		public void MouseClick(System.Drawing.Point mouseLocation)
		{
			bool raiseEvent = false;
			if (UserActions.RightUp == (UserActions.RightUp & this._userAction) && this._bar.High < 100)
			{
				this._bar.High = this._bar.High + 1;
				raiseEvent = true;
			}
			if (UserActions.RightDown == (UserActions.RightDown & this._userAction) && this._bar.High > 0)
			{
				this._bar.High = this._bar.High - 1;
				raiseEvent = true;
			}
			if (UserActions.LeftUp == (UserActions.LeftUp & this._userAction) && this._bar.Low < 100)
			{
				this._bar.Low = this._bar.Low + 1;
				raiseEvent = true;
			}
			if (UserActions.LeftDown == (UserActions.LeftDown & this._userAction) && this._bar.Low > 0)
			{
				this._bar.Low = this._bar.Low - 1;
				raiseEvent = true;
			}
			if (raiseEvent && this.ValueChanged != null)
			{
				this.ValueChanged(this._bar.Low,this._bar.High);
			}
		}

		/// <summary>
		/// Acts only when exactly one arrow is hovered, because value == (flag &amp; value) holds
		/// for a nonzero value only when it equals that single flag. Unlike MouseClick, there are
		/// no fixed 0 and 100 guards; only the bar's setters limit the step.
		/// </summary>
		public void MouseDoubleClick() 
		{
			bool raiseEvent = false;
			if (this._userAction == UserActions.None)
			{
				return;
			}
			if ((int)this._userAction == (int)(UserActions.RightUp & this._userAction))
			{
				this._bar.High = this._bar.High + 1;
				raiseEvent = true;
			}
			if ((int)this._userAction == (int)(UserActions.RightDown & this._userAction))
			{
				this._bar.High = this._bar.High - 1;
				raiseEvent = true;
			}
			if ((int)this._userAction == (int)(UserActions.LeftUp & this._userAction))
			{
				this._bar.Low = this._bar.Low + 1;
				raiseEvent = true;
			}
			if ((int)this._userAction == (int)(UserActions.LeftDown & this._userAction))
			{
				this._bar.Low = this._bar.Low - 1;
				raiseEvent = true;
			}
			if (raiseEvent && this.ValueChanged != null)
			{
				this.ValueChanged(this._bar.Low,this._bar.High);
			}
		}
	}
}
