using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace PririRa.Gui.Utils
{
	/// <summary>
	/// A LevelBar control.
	/// </summary>
	public partial class LevelBar : IDisposable
	{
		/// <summary>
		/// Indicates what parts of LevelBar are actionable
		/// </summary>
		[Flags]
		private enum UserActions
		{
			/// <summary>
			/// Nothing is actionable
			/// </summary>
			None = 0,

			/// <summary>
			/// right up part is actionable
			/// </summary>
			RightUp = 2,

			/// <summary>
			/// right down part is actionable
			/// </summary>
			RightDown = 4,

			/// <summary>
			/// left up part is actionable
			/// </summary>
			LeftUp = 8,

			/// <summary>
			/// left down part is actionable
			/// </summary>
			LeftDown = 16,
		}

		#region Fields

		int _leftMargin;
		int _rightMargin;
		int _barLeftGap;
		int _barRightGap;
		int _topMargin;
		int _bottomMargin;
		int _upArrowOffset;
		int _downArrowOffset;

		Control _parent;

		Bar _bar;

		//確定済みの枠のサイズ
		Rectangle _clientRect;

		//表示できるかどうかに影響する
		UserActions userActions;

		#endregion Fields

		/// <summary>
		/// 値の変更通知ハンドラ
		/// </summary>
		public delegate void ValueChangedHandler(int low, int high);
		public event ValueChangedHandler ValueChanged;

		#region Constructors

		/// <summary>
		/// A level bar drawn on parent; margins and arrow offsets as in the other version.
		/// </summary>
		public LevelBar(Control parent)
		{
			_leftMargin = 10;
			_rightMargin = 10;
			_barLeftGap = 10;
			_barRightGap = 10;
			_topMargin = 10;
			_bottomMargin = 10;
			_upArrowOffset = -5;
			_downArrowOffset = 5;
			_parent = parent;
			_bar = new Bar(parent);
			_bar.ValueChanged2 += new EventHandler(_bar_ValueChanged);
			_parent.Refresh();
		}

		/// <summary>
		/// Passes the Bar's change on to LevelBar listeners as the current low and high pair. It
		/// must be attached to _bar.ValueChanged2 for drags to be reported.
		/// </summary>
		void _bar_ValueChanged(object sender, EventArgs e)
		{
			if (ValueChanged != null)
			{
				ValueChanged(_bar.GetLow(), _bar.GetHigh());
			}
		}

		#endregion Constructors

		#region Public Methods

		/// <summary>
		/// Draw to specified Graphics Device
		/// </summary>
		/// <param name="g"></param>
		public void Draw(Graphics g)
		{
			_bar.Draw(g);
			DrawLowAndHighText(g);
			DrawUpAndDownArrows(g);
		}

		/// <summary>
		/// 数字を描画する。
		/// </summary>
		/// <param name="g">Graphicsデバイス</param>
		void DrawLowAndHighText(Graphics g)
		{
			// Filling with a transparent brush paints nothing. It does not clear earlier text, so
			// the caller has to erase the background first.
			g.FillRectangle(Brushes.Transparent, hiNumberRect);
			g.FillRectangle(Brushes.Transparent, LowNumberRect);
			// The font size follows the height of the number box: half the box height, in pixels.
			using (Font font = new Font("ＭＳ Ｐゴシック", hiNumberRect.Height / 2f, FontStyle.Bold, GraphicsUnit.Pixel))
			using (StringFormat sf = new StringFormat(StringFormatFlags.NoWrap))
			{
				sf.Alignment = StringAlignment.Center;
				sf.LineAlignment = StringAlignment.Center;
				g.DrawString(this.Low.ToString(), font, Brushes.Black, (RectangleF) this.LowNumberRect, sf);
				g.DrawString(this.High.ToString(), font, Brushes.Black, (RectangleF) this.hiNumberRect, sf);
			}
		}

		/// <summary>
		/// 上下の矢印を描画する。
		/// </summary>
		/// <param name="g">Graphicsデバイス</param>
		void DrawUpAndDownArrows(Graphics g)
		{
			g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
			g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

			// A new Pen, GraphicsPath and Region are created on every paint and never disposed.
			g.DrawPath(new Pen(Brushes.Black), LeftUpTriangle());
			g.DrawPath(new Pen(Brushes.Black), RightDownTriangle());
			g.DrawPath(new Pen(Brushes.Black), RightUpTriangle());
			g.DrawPath(new Pen(Brushes.Black), LeftDownTriangle());

			g.FillRegion(Brushes.Black, new Region(LeftUpTriangle()));
			g.FillRegion(Brushes.Black, new Region(RightDownTriangle()));
			g.FillRegion(Brushes.Black, new Region(RightUpTriangle()));
			g.FillRegion(Brushes.Black, new Region(LeftDownTriangle()));
		}

		GraphicsPath LeftUpTriangle()
		{
			float left, center, right, top, bottom;

			{
				float topY = LowNumberRect.Y + _upArrowOffset;
				float centerX = LowNumberRect.X + (LowNumberRect.Width) / 2f;
				float width = UpDownArrowWidth();
				float height = UpDownArrowHeight();

				// Hovering enlarges the arrow by 5 pixels in each direction and moves its tip 5
				// pixels further out. The matching hit region in LeftUpperEdge keeps the
				// unenlarged size.
				if (((int)this.userActions & (int)UserActions.LeftUp) == (int)UserActions.LeftUp)
				{
					//太くする
					topY -= 5;
					width += 5;
					height += 5;
				}

				left = centerX - width / 2;
				right = centerX + width / 2;
				center = centerX;
				top = topY;
				bottom = topY + height;
			}

			//上矢印
			GraphicsPath path = new GraphicsPath();
			path.StartFigure();
			path.AddLine(left, bottom, center, top); //左下から上
			path.AddLine(center, top, right, bottom); //上から右下
			path.AddLine(right, bottom, left, bottom); //右下から左下
			path.CloseFigure();

			return path;
		}

		GraphicsPath RightDownTriangle()
		{
			float left, center, right, top, bottom;

			{
				float bottomY = hiNumberRect.Y + hiNumberRect.Height + _downArrowOffset;
				float centerX = hiNumberRect.X + (hiNumberRect.Width) / 2f;
				float width = UpDownArrowWidth();
				float height = UpDownArrowHeight();

				if (((int)this.userActions & (int)UserActions.RightDown) == (int)UserActions.RightDown)
				{
					//太くする
					bottomY += 5;
					width += 5;
					height += 5;
				}

				left = centerX - width / 2;
				right = centerX + width / 2;
				center = centerX;
				top = bottomY;
				bottom = bottomY - height;
			}

			//下矢印
			GraphicsPath path = new GraphicsPath();
			path.StartFigure();
			path.AddLine(left, bottom, center, top); //左上から下
			path.AddLine(center, top, right, bottom); //下から右上
			path.AddLine(right, bottom, left, bottom); //右上から左上
			path.CloseFigure();

			return path;
		}

		GraphicsPath RightUpTriangle()
		{
			float left, center, right, top, bottom;

			{
				float topY = hiNumberRect.Y + _upArrowOffset;
				float centerX = hiNumberRect.X + (hiNumberRect.Width) / 2f;
				float width = UpDownArrowWidth();
				float height = UpDownArrowHeight();

				if (((int)this.userActions & (int)UserActions.RightUp) == (int)UserActions.RightUp)
				{
					//太くする
					topY -= 5;
					width += 5;
					height += 5;
				}

				left = centerX - width / 2;
				right = centerX + width / 2;
				center = centerX;
				top = topY;
				bottom = topY + height;
			}

			//上矢印
			GraphicsPath path = new GraphicsPath();
			path.StartFigure();
			path.AddLine(left, bottom, center, top); //左下から上
			path.AddLine(center, top, right, bottom); //上から右下
			path.AddLine(right, bottom, left, bottom); //右下から左下
			path.CloseFigure();

			return path;
		}

		GraphicsPath LeftDownTriangle()
		{
			float left, center, right, top, bottom;

			{
				float bottomY = hiNumberRect.Y + hiNumberRect.Height + _downArrowOffset;
				float centerX = LowNumberRect.X + (LowNumberRect.Width) / 2f;
				float width = UpDownArrowWidth();
				float height = UpDownArrowHeight();

				if (((int)this.userActions & (int)UserActions.LeftDown) == (int)UserActions.LeftDown)
				{
					//太くする
					bottomY += 5;
					width += 5;
					height += 5;
				}

				left = centerX - width / 2;
				right = centerX + width / 2;
				center = centerX;
				top = bottomY;
				bottom = bottomY - height;
			}

			//下矢印
			GraphicsPath path = new GraphicsPath();
			path.StartFigure();
			path.AddLine(left, bottom, center, top); //左上から下
			path.AddLine(center, top, right, bottom); //下から右上
			path.AddLine(right, bottom, left, bottom); //右上から左上
			path.CloseFigure();

			return path;
		}

		#region Edge detection

		Region LeftUpperEdge()
		{
			float left, center, right, top, bottom;
			{
				float topY = LowNumberRect.Y + _upArrowOffset;
				float centerX = LowNumberRect.X + (LowNumberRect.Width) / 2f;
				float width = UpDownArrowWidth();
				float height = UpDownArrowHeight();

				//上矢印
				left = centerX - width / 2;
				right = centerX + width / 2;
				center = centerX;
				top = topY;
				bottom = topY + height;
			}
			GraphicsPath path = new GraphicsPath();
			path.StartFigure();
			path.AddLine(left, bottom, center, top); //左下から上
			path.AddLine(center, top, right, bottom); //上から右下
			path.AddLine(right, bottom, left, bottom); //右下から左下
			path.CloseFigure();
			return new Region(path);
		}

		Region RightLowerEdge()
		{
			float left, center, right, top, bottom;

			{
				float bottomY = hiNumberRect.Y + hiNumberRect.Height + _downArrowOffset;
				float centerX = hiNumberRect.X + (hiNumberRect.Width) / 2f;
				float width = UpDownArrowWidth();
				float height = UpDownArrowHeight();

				//下矢印
				left = centerX - width / 2;
				right = centerX + width / 2;
				center = centerX;
				top = bottomY;
				bottom = bottomY - height;
			}

			GraphicsPath path = new GraphicsPath();
			path.StartFigure();
			path.AddLine(left, bottom, center, top); //左上から下
			path.AddLine(center, top, right, bottom); //下から右上
			path.AddLine(right, bottom, left, bottom); //右上から左上
			path.CloseFigure();
			return new Region(path);
		}

		Region RightUpperEdge()
		{
			float left, center, right, top, bottom;

			{
				float topY = hiNumberRect.Y + _upArrowOffset;
				float centerX = hiNumberRect.X + (hiNumberRect.Width) / 2f;
				float width = UpDownArrowWidth();
				float height = UpDownArrowHeight();

				//上矢印
				left = centerX - width / 2;
				right = centerX + width / 2;
				center = centerX;
				top = topY;
				bottom = topY + height;
			}
			GraphicsPath path = new GraphicsPath();
			path.StartFigure();
			path.AddLine(left, bottom, center, top); //左下から上
			path.AddLine(center, top, right, bottom); //上から右下
			path.AddLine(right, bottom, left, bottom); //右下から左下
			path.CloseFigure();
			return new Region(path);
		}

		Region LeftLowerEdge()
		{
			float left, center, right, top, bottom;

			{
				float bottomY = hiNumberRect.Y + hiNumberRect.Height + _downArrowOffset;
				float centerX = LowNumberRect.X + (LowNumberRect.Width) / 2f;
				float width = UpDownArrowWidth();
				float height = UpDownArrowHeight();

				//下矢印
				left = centerX - width / 2;
				right = centerX + width / 2;
				center = centerX;
				top = bottomY;
				bottom = bottomY - height;
			}

			GraphicsPath path = new GraphicsPath();
			path.StartFigure();
			path.AddLine(left, bottom, center, top); //左上から下
			path.AddLine(center, top, right, bottom); //下から右上
			path.AddLine(right, bottom, left, bottom); //右上から左上
			path.CloseFigure();
			return new Region(path);
		}

		int UpDownArrowWidth()
		{
			// Both arrow sizes come from the width of the low number box: the width is half of it
			// and the height a quarter, rounded to the nearest integer. A box 42 wide gives arrows
			// 21 wide and 11 high.
			return (int) ((LowNumberRect.Width / 2.0) + 0.5);
		}

		int UpDownArrowHeight()
		{
			return (int) ((LowNumberRect.Width / 4.0) + 0.5);
		}

		#endregion Edge detection

		#endregion Public Methods

		#region Properties

		/// <summary>
		/// 現在の下限値
		/// </summary>
		public int Low
		{
			get { return _bar.GetLow(); }
			set { _bar.SetLow(value); }
		}

		/// <summary>
		/// Current high setting of level bar.
		/// </summary>
		public int High
		{
			get { return _bar.GetHigh(); }
			set { _bar.SetHigh(value); }
		}

		/// <summary>
		/// Returns the actual client area of level bar
		/// </summary>
		public Rectangle ClientRect
		{
			get { return _clientRect; }
			set
			{
				_clientRect = value;
				// The bar's bounds are derived from the client rect and are not kept up to date by
				// themselves, so they must be reset every time the rect changes. Margins and gaps
				// should be set before this.
				_bar.SetBounds(this.BarRect);
			}
		}

		#endregion Properties

		#region Private methods

		int GetHeight()
		{
			return _clientRect.Height;
		}

		int GetWidth()
		{
			return _clientRect.Width;
		}

		int GetLeft()
		{
			return _clientRect.Left;
		}

		int GetTop()
		{
			return _clientRect.Top;
		}

		/// <summary>
		/// Gets the draw rectangle of the bar
		/// </summary>
		Rectangle BarRect
		{
			get
			{
				// The bar fills the space between the two number boxes, with _barLeftGap and
				// _barRightGap kept clear at its ends. The width turns negative if the client rect
				// is too narrow for both boxes.
				int new_Left = this.LowNumberRect.Left + this.LowNumberRect.Width + _barLeftGap; //バーの左上のX
				int new_Top = GetTop() + _topMargin; //バーの左上のY
				int new_Width = this.hiNumberRect.Left - _barRightGap - new_Left; //バーの幅
				int new_Height = GetHeight() - _bottomMargin - _topMargin; //バーの高さ

				Rectangle draw_rc = new Rectangle(new_Left, new_Top, new_Width, new_Height);
				return draw_rc;
			}
		}

		/// <summary>
		/// Gets the draw rectangle of the low
		/// </summary>
		Rectangle LowNumberRect
		{
			get
			{
				int numberWidth = NumberWidth();
				int numberHeight = NumberHeight();
				return new Rectangle(GetLeft() + _leftMargin, GetTop() + _topMargin, numberWidth, numberHeight);
			}
		}

		/// <summary>
		/// Gets the draw rectangle of the high
		/// </summary>
		Rectangle hiNumberRect
		{
			get
			{
				int numberWidth = NumberWidth();
				int numberHeight = NumberHeight();
				// Right-aligned: the high box ends _rightMargin in from the right edge of the
				// client rect.
				return new Rectangle(GetLeft() + GetWidth() - numberWidth - _rightMargin, GetTop() + _topMargin, numberWidth, numberHeight);
			}
		}

		int NumberWidth()
		{
			// Each number box is 1.4 times as wide as it is tall. A height of 30 gives a width of
			// 42.
			return Convert.ToInt32(Math.Round((GetHeight() - _topMargin - _bottomMargin) * 1.4, 2));
		}

		int NumberHeight()
		{
			return GetHeight() - _topMargin - _bottomMargin;
		}

		#endregion Private methods

		#region Handling user actions

		/// <summary>
		/// Notifies a mouse moving event
		/// </summary>
		/// <param name="mouseLocation">location of mouse</param>
		/// <param name="mouseButtons">buttons of mouse</param>
		public void MouseMove(Point mouseLocation, MouseButtons mouseButtons)
		{
			_bar.MouseMove(mouseLocation, mouseButtons);

			// Each arrow flag is recomputed on every move, so a flag is set only while the mouse
			// is over that arrow. MouseClick acts on the flags left by the most recent move.
			if (RightUpperEdge().IsVisible(mouseLocation))
			{
				this.userActions |= UserActions.RightUp;
			}
			else
			{
				this.userActions &= ~UserActions.RightUp;
			}
			if (LeftLowerEdge().IsVisible(mouseLocation))
			{
				this.userActions |= UserActions.LeftDown;
			}
			else
			{
				this.userActions &= ~UserActions.LeftDown;
			}
			if (LeftUpperEdge().IsVisible(mouseLocation))
			{
				this.userActions |= UserActions.LeftUp;
			}
			else
			{
				this.userActions &= ~UserActions.LeftUp;
			}
			if (RightLowerEdge().IsVisible(mouseLocation))
			{
				this.userActions |= UserActions.RightDown;
			}
			else
			{
				this.userActions &= ~UserActions.RightDown;
			}
		}

		/// <summary>
		/// Notifies a mouse down event
		/// </summary>
		/// <param name="mouseLocation">location of mouse</param>
		public void MouseDown(Point mouseLocation)
		{
			_bar.MouseDown(mouseLocation);
		}

		/// <summary>
		/// Notifies a mouse up event
		/// </summary>
		/// <param name="mouseLocation">location of mouse</param>
		public void MouseUp(Point mouseLocation)
		{
			_bar.MouseUp(mouseLocation);
		}

		/// <summary>
		/// Notifies a mouse click event
		/// </summary>
		/// <param name="mouseLocation">location of mouse</param>
		public void MouseClick(Point mouseLocation)
		{
			bool clicked = false;
			// Each change is one step. The bounds 0 and 100 are fixed here, separately from the
			// Bar's own range limits. The setters can still refuse a step, for example raising Low
			// above High, yet clicked is set to true anyway.
			if (((int)this.userActions & (int)UserActions.RightUp) == (int)UserActions.RightUp)
			{
				if (_bar.GetHigh() < 100)
				{
					_bar.SetHigh(_bar.GetHigh() + 1);
					clicked = true;
				}
			}
			if (((int)this.userActions & (int)UserActions.RightDown) == (int)UserActions.RightDown)
			{
				if (_bar.GetHigh() > 0)
				{
					_bar.SetHigh(_bar.GetHigh() - 1);
					clicked = true;
				}
			}
			if (((int)this.userActions & (int)UserActions.LeftUp) == (int)UserActions.LeftUp)
			{
				if (_bar.GetLow() < 100)
				{
					_bar.SetLow(_bar.GetLow() + 1);
					clicked = true;
				}
			}
			if (((int)this.userActions & (int)UserActions.LeftDown) == (int)UserActions.LeftDown)
			{
				if (_bar.GetLow() > 0)
				{
					_bar.SetLow(_bar.GetLow() - 1);
					clicked = true;
				}
			}
			// The event is raised here directly because SetLow and SetHigh do not raise
			// ValueChanged2.
			if (clicked && ValueChanged != null)
			{
				ValueChanged(_bar.GetLow(), _bar.GetHigh());
			}
		}

		/// <summary>
		/// Notifies a double click event.
		/// </summary>
		public void MouseDoubleClick()
		{
			bool clicked = false;
			// With no arrow under the mouse, nothing changes and no event is raised.
			if (this.userActions == UserActions.None)
				return;
			if (this.userActions == (UserActions.RightUp & this.userActions))
			{
				_bar.SetHigh(_bar.GetHigh() + 1);
				clicked = true;
			}
			if (this.userActions == (UserActions.RightDown & this.userActions))
			{
				_bar.SetHigh(_bar.GetHigh() - 1);
				clicked = true;
			}
			if (this.userActions == (UserActions.LeftUp & this.userActions))
			{
				_bar.SetLow(_bar.GetLow() + 1);
				clicked = true;
			}
			if (this.userActions == (UserActions.LeftDown & this.userActions))
			{
				_bar.SetLow(_bar.GetLow() - 1);
				clicked = true;
			}
			if (clicked && ValueChanged != null)
			{
				ValueChanged(_bar.GetLow(), _bar.GetHigh());
			}
		}

		#endregion Handling user actions

		#region IDisposable メンバ

		/// <summary>
		/// Free up the unmanaged resources
		/// </summary>
		public void Dispose()
		{
			//Unsubscribe events
			ValueChanged = null;

			if (_bar != null)
			{
				_bar.Dispose();
				// Cleared after disposal, so later calls that reach _bar fail with a null
				// reference.
				_bar = null;
			}
		}

		#endregion IDisposable メンバ

		#region Nested type LevelBar.Bar

		/// <summary>
		/// Show level bar.
		/// </summary>
		internal class Bar : IDisposable
		{
			#region Fields

			Control _parent;
			Rectangle _clientRect;
			Rectangle _draw_rc;
			SolidBrush unmethyl_brush;
			SolidBrush methyl_brush;

			/// <summary>
			/// Starts with the whole range selected, from 0 to 100.
			/// </summary>
			int _low = 0;
			int _high = 100;

			int _rangeMinimum = 0;
			int _rangeMaximum = 100;

			Point prevMousePoint;

			private Mode currentMode;

			#endregion Fields

			/// <summary>
			/// 値の更新イベントハンドラ
			/// </summary>
			public event EventHandler ValueChanged2;

			#region Constructors

			public Bar(Control parent)
			{
				// The brushes are created once and reused on every paint. The low-side and
				// high-side fills use these colours.
				unmethyl_brush = new SolidBrush(PririRa.Utils.Colors.LowMethylation);
				methyl_brush = new SolidBrush(PririRa.Utils.Colors.HighMethylation);
				_parent = parent;
			}

			#endregion Constructors

			#region Properties

			/// <summary>
			/// Gets the client area of this Bar
			/// </summary>
			public Rectangle GetBounds()
			{
				return _clientRect;
			}

			/// <summary>
			/// Sets the client area of this Bar
			/// </summary>
			public void SetBounds(Rectangle value)
			{
				_clientRect = value;
				// The inner drawing area is inset by 2 pixels at the top and left and is 3 pixels
				// smaller in each dimension, leaving room for the frame drawn around GetBounds.
				_draw_rc = new Rectangle(_clientRect.Left + 2, _clientRect.Top + 2, _clientRect.Width - 3, _clientRect.Height - 3);
			}

			/// <summary>
			/// Gets the minimum value available of the range
			/// </summary>
			public int GetMinimum() { return _rangeMinimum; }

			/// <summary>
			/// Sets the minimum value available of the range
			/// </summary>
			public void SetMinimum(int value) { _rangeMinimum = value; }

			/// <summary>
			/// 選択可能範囲の上限値
			/// </summary>
			public int GetMaximum() { return _rangeMaximum; }

			/// <summary>
			/// 選択可能範囲の上限値を設定する
			/// </summary>
			public void SetMaximum(int value) { _rangeMaximum = value; }

			/// <summary>
			/// Gets the low setting of level bar
			/// </summary>
			public int GetLow()
			{
				return _low;
			}

			/// <summary>
			/// Sets the low setting of level bar
			/// </summary>
			public void SetLow(int value)
			{
				// Values below the minimum or above the current High are dropped silently and no
				// exception is raised. Low therefore never passes High.
				if (value >= GetMinimum() && value <= _high)
				{
					_low = value;
				}
			}

			/// <summary>
			/// Gets the high setting of level bar
			/// </summary>
			public int GetHigh()
			{
				return _high;
			}

			/// <summary>
			/// Sets the high setting of level bar
			/// </summary>
			public void SetHigh(int value)
			{
				// Values above the maximum or below the current Low are dropped silently. Callers
				// cannot tell that nothing changed, and a change event may still be raised.
				if (value <= GetMaximum() && value >= _low)
				{
					_high = value;
				}
			}

			int GetSpan()
			{
				return GetMaximum() - GetMinimum();
			}

			#endregion Properties

			#region Public methods

			/// <summary>
			/// Convert pixel to value.
			/// </summary>
			/// <param name="pixel">pixel valud to be converted</param>
			/// <returns>value count in the pixel</returns>
			public int PixelToValue(int pixel)
			{
				// Maps an x coordinate inside _draw_rc to a value measured from the range minimum.
				// Integer division truncates toward zero. With Left 10, Width 201 and span 100,
				// pixel 110 gives (100 * 100) / 200 = 50. Pixels left of the bar give negative
				// values, which SetLow and SetHigh then reject. A Width of 1 divides by zero.
				int ret = ((pixel - _draw_rc.Left) * GetSpan()) / (_draw_rc.Width - 1);
				return ret;
			}

			/// <summary>
			/// Convert value to pixel count.
			/// </summary>
			/// <param name="value">Value to be converted</param>
			/// <returns>Pixel count of the value</returns>
			public int ValueToPixel(int value)
			{
				// Returns the x coordinate for a value, again truncating. With Left 10, Width 201
				// and span 100, value 50 gives 10 + (10050 - 1) / 100 = 110. A span of zero
				// divides by zero.
				int ret = _draw_rc.Left + (value * _draw_rc.Width - 1) / GetSpan();
				return ret;
			}

			/// <summary>
			/// Returns the rect of sellected quantity area
			/// </summary>
			public Rectangle GetSelectionRect()
			{
				int left = ValueToPixel(_low); //左端
				int right = ValueToPixel(_high); //右端
				// Spans the two value positions. When Low equals High the width is zero, and only
				// the edge hit zones can start a drag.
				Rectangle rc = new Rectangle(left, _draw_rc.Top, right - left, _draw_rc.Height - 1);
				return rc;
			}

			/// <summary>
			/// Returns the rect of low area.
			/// </summary>
			Rectangle GetNormalArea()
			{
				int width = ValueToPixel(_low); //左端
				return new Rectangle(_draw_rc.Left, _draw_rc.Top, width - _draw_rc.Left, _draw_rc.Height);
			}

			/// <summary>
			/// Returns the rect of high area.
			/// </summary>
			Rectangle GetMethylArea()
			{
				// Begins one pixel to the right of the high position, so the high-side fill does
				// not cover the selection line.
				int left = ValueToPixel(_high) + 1; //左端
				return new Rectangle(left, _draw_rc.Top, _draw_rc.Right - left, _draw_rc.Height);
			}

			/// <summary>
			/// 描画する
			/// </summary>
			/// <param name="g">描画対象</param>
			public void Draw(Graphics g)
			{
				LevelBarRenderer.DrawLevelBarFrame(g, this.GetBounds());

				//bevel
				g.FillRectangle(unmethyl_brush, GetNormalArea());
				// A light line on the inner side of each fill gives a bevel. The selection is
				// drawn last so it sits on top of both fills.
				g.DrawLine(System.Drawing.Pens.WhiteSmoke, GetNormalArea().Right - 1, GetNormalArea().Top + 1, GetNormalArea().Right - 1, GetNormalArea().Bottom - 2);

				g.FillRectangle(methyl_brush, GetMethylArea());
				g.DrawLine(System.Drawing.Pens.WhiteSmoke, GetMethylArea().Left, GetMethylArea().Top + 1, GetMethylArea().Left, GetMethylArea().Bottom - 2);
				LevelBarRenderer.DrawNormalArea(g, GetSelectionRect());
			}

			/// <summary>
			/// Notifies a mouse moving event.
			/// </summary>
			/// <param name="mouseLocation">location of mouse</param>
			/// <param name="mouseButtons">buttons of mouse</param>
			internal void MouseMove(Point mouseLocation, MouseButtons mouseButtons)
			{
				// Outside the bar the cursor is reset only when no drag is running, so a drag that
				// leaves the bar keeps its cursor.
				if (_clientRect.Contains(mouseLocation))
				{
					UpdateCursor(mouseLocation, mouseButtons);
				}
				else if (mouseButtons != MouseButtons.Left)
				{
					_parent.Cursor = Cursors.Default;
				}

				// Only a plain left button counts as a drag. If another button is also held, the
				// value is not equal to Left, and the mode is reset to Normal.
				if (mouseButtons == MouseButtons.Left)
				{
					switch (currentMode)
					{
						case Mode.LowDrag:
							this.SetLow(PixelToValue(mouseLocation.X));
							RaiseValueChangedEvent();
							break;
						case Mode.HighDrag:
							this.SetHigh(PixelToValue(mouseLocation.X));
							RaiseValueChangedEvent();
							break;
						case Mode.BarDrag:
							// The drag is applied as the change in value since the previous move,
							// not since MouseDown. prevMousePoint must be updated after every
							// move, or the same distance is added repeatedly.
							int deltaValue = PixelToValue(mouseLocation.X) - PixelToValue(prevMousePoint.X);
							// The check is made before either setter runs, so the bar moves as a
							// whole or not at all. Without it one end could stop at its limit
							// while the other moved, changing the width of the selection.
							if (this.GetLow() + deltaValue >= GetMinimum() && this.GetHigh() + deltaValue <= GetMaximum())
							{
								// Both ends shift by the same amount and the range check above has
								// passed, so the fields are updated together and the width of the
								// selection is kept.
								_low += deltaValue;
								_high += deltaValue;
								RaiseValueChangedEvent();
							}
							break;
						case Mode.Normal:
							break;
					}
					// The last point is recorded in every drag mode, so a bar drag always measures
					// from the most recent move.
					prevMousePoint = mouseLocation;
				}
				else
				{
					this.currentMode = Mode.Normal;
				}
			}

			void RaiseValueChangedEvent()
			{
				EventHandler handler = this.ValueChanged2;
				if (handler != null)
				{
					handler(this, EventArgs.Empty);
				}
			}

			void UpdateCursor(Point mouseLocation, MouseButtons mouseButtons)
			{
				// While a drag is running, the cursor is left as it was when the drag began, even
				// when the mouse crosses other zones.
				if (mouseButtons == MouseButtons.Left && currentMode != Mode.Normal)
				{
					return;
				}
				int left = ValueToPixel(_low); //左端
				int right = ValueToPixel(_high); //右端

				// Each end has a grab zone running from 4 pixels outside it to 1 pixel inside it.
				// These are the same tolerances as IsOnLeftEdge and IsOnRightEdge, so the cursor
				// shape matches what MouseDown will start.
				if ((mouseLocation.X >= left - 4 && mouseLocation.X <= left + 1)
					|| (mouseLocation.X >= right - 1 && mouseLocation.X <= right + 4))
				{
					_parent.Cursor = Cursors.VSplit;
				}
				else if (mouseLocation.X >= left && mouseLocation.X <= right && this.GetHigh() - this.GetLow() < 100)
				{
					_parent.Cursor = Cursors.Hand;
				}
				else
				{
					_parent.Cursor = Cursors.Default;
				}
			}

			/// <summary>
			/// Notifies a mouse down event
			/// </summary>
			/// <param name="mouseLocation">location of mouse</param>
			internal void MouseDown(Point mouseLocation)
			{
				Rectangle area = GetBounds();
				if (area.Contains(mouseLocation))
				{
					prevMousePoint = mouseLocation;
					// Edges are tested before the selection body, so a press near an end always
					// resizes instead of moving the bar.
					if (IsOnLeftEdge(mouseLocation))
					{
						this.currentMode = Mode.LowDrag;
					}
					else if (IsOnRightEdge(mouseLocation))
					{
						this.currentMode = Mode.HighDrag;
					}
					else if (GetSelectionRect().Contains(mouseLocation))
					{
						this.currentMode = Mode.BarDrag;
					}
					else
					{
						this.currentMode = Mode.Normal;
					}
				}
				else
				{
					this.currentMode = Mode.Normal;
				}
			}

			/// <summary>
			/// Notifies a mouse up event
			/// </summary>
			/// <param name="mouseLocation">location of mouse</param>
			internal void MouseUp(Point mouseLocation)
			{
				// Releasing the button always ends any drag. The cursor is recalculated as if no
				// button were held, so it reflects the hover state at once.
				this.currentMode = Mode.Normal;
				UpdateCursor(mouseLocation, MouseButtons.None);
			}

			/// <summary>
			/// Indicates a mouse location is on the right line or not
			/// </summary>
			/// <param name="mouseLocation">location of mouse</param>
			/// <returns>true if the mouse is on the right line</returns>
			bool IsOnRightEdge(Point mouseLocation)
			{
				if (mouseLocation.Y >= GetSelectionRect().Top)
				{
					if (mouseLocation.Y <= GetSelectionRect().Bottom)
					{
						if (mouseLocation.X <= (GetSelectionRect().Right + 4))
						{
							if (mouseLocation.X >= (GetSelectionRect().Right - 1))
							{
								return true;
							}
						}
					}
				}
				return false;
			}

			/// <summary>
			/// Indicates a mouse location is on the left line or not
			/// </summary>
			/// <param name="mouseLocation">location of mouse</param>
			/// <returns>true if the mouse is on the left line</returns>
			bool IsOnLeftEdge(Point mouseLocation)
			{
				if (mouseLocation.Y >= GetSelectionRect().Top)
				{
					if (mouseLocation.Y <= GetSelectionRect().Bottom)
					{
						if (mouseLocation.X <= (GetSelectionRect().Left + 1))
						{
							if (mouseLocation.X >= (GetSelectionRect().Left - 4))
							{
								return true;
							}
						}
					}
				}
				return false;
			}

			#endregion Public methods

			#region IDisposable メンバ

			/// <summary>
			/// Only the listeners are released here. The two brushes created in the constructor are
			/// not disposed.
			/// </summary>
			public void Dispose()
			{
				//Unsubscribe events
				this.ValueChanged2 = null;
			}

			#endregion IDisposable メンバ

			private enum Mode
			{
				Normal = 0, //ノーマル
				LowDrag = 1,
				HighDrag = 2,
				BarDrag = 3,
			}
		}

		#endregion Nested type LevelBar.Bar
	}
}
