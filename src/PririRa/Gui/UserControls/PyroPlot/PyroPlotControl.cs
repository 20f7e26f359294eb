/*
 * Draws a dispensation-based plot in a WinForms control, with a title, borders, shaded variable
 * regions, clickable reference-peak diamonds, a zoom stack and a horizontal scroll bar. OnPaint
 * calls Draw, which rebuilds stretches, clears the PlotSurface, gets axes from
 * AddPlotsAndAdjustAxises, adds the reference-peak plots and renders into a DBGraphics buffer that
 * is then copied to the screen. Dragging on an empty area raises SelectionChanged, which the
 * control handles itself by turning the pixel rectangle into a world stretch on the selection
 * plot. Releasing the mouse raises SelectionComplete, which pushes that stretch onto _zoomStack.
 * The top of _zoomStack is the visible x range, and GetAxises and the scroll bar both read it.
 * Several virtual members throw NotImplementedException outside design mode, so a working plot
 * depends on a subclass overriding them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Windows.Forms;
using PririRa;
using PririRa.Exceptions;
using PririRa.Gui.Utils;
using PririRa.Gui.UserControls;
using PririRa.Gui.UserControls.PyroPlot.Properties;
using PririRa.Gui.UserControls.PyroChartControl;
using PririRa.Utils;

namespace PririRa.Gui.UserControls.PyroPlot
{
	/// <summary>
	/// Base plot control: it holds shared plotting, selection, zoom and scroll state, and
	/// subclasses supply data, axes and range checks through the virtual members.
	/// </summary>
	public class PyroPlotControl : UserControl, IPyroPlotControl
	{
		/// <summary>
		/// The container owns toolTip1, which is created against it in InitializeComponent, so
		/// disposing the container disposes the tooltip.
		/// </summary>
		private System.ComponentModel.IContainer components;

		protected System.Windows.Forms.ToolTip toolTip1;
		protected System.Windows.Forms.HScrollBar hScrollBar1;

		/// <summary>
		/// Resolved on first use by AppMainForm. OnLoad and OnDisposed only touch it when it has
		/// already been set.
		/// </summary>
		private System.Windows.Forms.Form _AppMainForm = null;

		/// <summary>
		/// The selectable currently under the pointer. HandleMouseMove compares new hits with it to
		/// decide whether to repaint and re-show the tooltip, and SetDefaultMouseState resets it to
		/// null.
		/// </summary>
		protected ISelectable _selectable = null;
		protected Cursor _defaultCursor = Cursors.Arrow;

		/// <summary>
		/// The side of each reference diamond in pixels. It is also used as the diamonds' upward
		/// offset and, doubled, as the headroom that AdjustAxis adds above the data.
		/// </summary>
		protected int _referenceMarkSize = 8;
		protected Color _referenceMarkColor = Color.Black;

		protected string _referenceMarkToolTipText;
		protected string _uncheckedReferenceMarkToolTipText;

		protected bool _showReferencePeaks;
		protected bool _enableZoom;

		/// <summary>
		/// Each entry is a visible x range in world units and the top entry is the one shown. An
		/// empty stack means the full axis range is shown.
		/// </summary>
		protected Stack<StretchF> _zoomStack = new Stack<StretchF>();

		private int _autoScaleStart = 0;
		private int _autoScaleEnd = 0;

		private bool _enableSelection = false;

		/// <summary>
		/// Holds one point per dispensation. SetReferencePeakPlots requires its count to equal the
		/// lengths of both reference arrays.
		/// </summary>
		protected List<PointF> _peakPositions;
		/// <summary>
		/// Rebuilt on every Draw and also used for hit testing in GetSelectables, so hits always
		/// reflect the last drawn frame.
		/// </summary>
		protected readonly PlotSurface _ps = new PlotSurface();

		/// <summary>
		/// The drag rectangle in pixels, where Rectangle.Empty means no drag. HandleMouseDown sets
		/// its Location and MouseMove sets its Width, while Height stays 0. A press exactly at
		/// (0,0) leaves it Empty, so no drag starts.
		/// </summary>
		Rectangle _selection2 = Rectangle.Empty;
		protected DBGraphics _double_buffer;
		/// <summary>
		/// These four arrays are indexed by dispensation index, the same index that
		/// ReferencePeakPlot.DispensationIndex carries.
		/// </summary>
		protected DispensationRegionType[] _regionTypes = null;
		protected Int32[] _regionIdentities = null;
		/// <summary>
		/// Clicks toggle entries here, but only where the matching _allowedReferencePeaks entry is
		/// true.
		/// </summary>
		protected bool[] _referencePeaks = null;
		protected bool[] _allowedReferencePeaks = null;

		/// <summary>
		/// Rebuilt from the reference arrays on every Draw by SetReferencePeakPlots, then added to
		/// _ps so the diamonds can be drawn and hit-tested.
		/// </summary>
		protected List<ReferencePeakPlot> _referencePeakPlot = new List<ReferencePeakPlot>();

		protected BackgroundPlot _selectionPlot;
		protected BackgroundPlot _variableRegionPlot;
		protected BaseCalledSequencePlot _baseCalledSequencePlot;

		protected DispensationAxis _x_axis;
		protected Axis _y_axis;

		protected Border _border;
		protected Border _focusBorder;

		protected Grid _grid;

		protected string _title = string.Empty;
		protected Alignment _titleAlignment = Alignment.Middle;

		/// <summary>
		/// Recorded on mouse down and reset on mouse up.
		/// </summary>
		protected MouseButtons _pressedMouseButton = MouseButtons.None;
		/// <summary>
		/// Holds the full KeyData including modifiers. MouseMove tests its Control bit to show the
		/// hand cursor.
		/// </summary>
		protected Keys _pressedKey = Keys.None;

		/// <summary>
		/// When true, AdjustAxis keeps the current y maximum, and zoomed axes come from
		/// GetYAxisesFromStretch instead of the data.
		/// </summary>
		protected bool yAxisScaleManually = false;

		protected override void Dispose(bool disposing)
		{
			// Drops every subscriber, including the control's own OnSelectionChanged and
			// OnSelectionComplete handlers added in the constructor. It also disposes the
			// components container and the off-screen buffer.
			if (disposing)
			{
				SelectionComplete = null;
				SelectionChanged = null;
				ReferencePeaksChanged = null;
				ZoomChanged = null;
				ScrollChanged = null;
				YAxisScaleChanged = null;
				XAxisScaleChanged = null;
				
				// Removing a newly created delegate works because delegate equality compares the
				// target and the method.
				this.Load -= new System.EventHandler(this.OnLoad);
				this.LostFocus -= new System.EventHandler(this.OnLostFocus); 

				if (components != null)
				{
					components.Dispose();
				}

				if (_double_buffer != null)
				{
					_double_buffer.Dispose();
					_double_buffer = null;
				}

				_AppMainForm = null;

				_selectable = null;
				_zoomStack = null;

				_peakPositions = null;

				_regionTypes = null;
				_regionIdentities = null;
				_referencePeaks = null;
				_allowedReferencePeaks = null;

				_referencePeakPlot = null;

				_selectionPlot = null;
				_variableRegionPlot = null;
				_baseCalledSequencePlot = null;
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		/// <summary>
		/// An empty plot with its axes, borders and background plots; zoom follows a completed
		/// selection.
		/// </summary>
		public PyroPlotControl()
		{
			// Must run first, because toolTip1, which is configured below, is created inside it.
			InitializeComponent();
			_peakPositions = new List<PointF>();
			_selectionPlot = new BackgroundPlot();
			_variableRegionPlot = new BackgroundPlot();
			_x_axis = new DispensationAxis();
			_y_axis = new Axis();
			_border = new Border();
			_focusBorder = new Border();
			_grid = new Grid();
			_baseCalledSequencePlot = new BaseCalledSequencePlot();
			// The client size can be zero at this point, so each buffer dimension is forced to at
			// least 1.
			_double_buffer = new DBGraphics(Math.Max(1, ClientRectangle.Width), Math.Max(1, ClientRectangle.Height));
			_variableRegionPlot.Color = Color.FromArgb(230, 230, 230);
			_selectionPlot.Color = Color.LightGray;
			_selectionPlot.Transparent = true;
			toolTip1.AutomaticDelay = 1000;
			// The control listens to its own selection events, so a drag updates the selection
			// plot and a completed drag zooms in.
			SelectionChanged += OnSelectionChanged;
			SelectionComplete += OnSelectionComplete;
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.hScrollBar1 = new System.Windows.Forms.HScrollBar();
			this.SuspendLayout();
			// 
			// hScrollBar1
			// 
			this.hScrollBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.hScrollBar1.Location = new System.Drawing.Point(0, 133);
			this.hScrollBar1.Name = "hScrollBar1";
			this.hScrollBar1.Size = new System.Drawing.Size(150, 17);
			this.hScrollBar1.TabIndex = 0;
			this.hScrollBar1.Visible = false;
			this.hScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar1_Scroll);
			// 
			// PyroPlotControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.hScrollBar1);
			this.Name = "PyroPlotControl";
			this.DoubleClick += new System.EventHandler(this.PyroPlotControl_DoubleClick);
			this.MouseLeave += new System.EventHandler(this.PyroPlotControl_MouseLeave);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PyroPlotControl_MouseMove);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PyroPlotControl_MouseDown);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PyroPlotControl_MouseUp);
			this.ResumeLayout(false);
		}
		#endregion

		#region Delegates

		public event selectionDelegate SelectionComplete;
		public event selectionDelegate SelectionChanged;

		public event referencePeaksDelegate ReferencePeaksChanged;

		public event zoomDelegate ZoomChanged;
		public event zoomDelegate ScrollChanged;

		public virtual event axisDelegate YAxisScaleChanged;
		public virtual event axisDelegate XAxisScaleChanged;

		#endregion

		#region Properties

		#region Plot properties

		[Description("Definition of the variable region plot")]
		[Category("Plot")]
		public BackgroundPlot VariableRegionPlot
		{
			get { return _variableRegionPlot; }
			set { _variableRegionPlot = value; }
		}

		[Description("Definition of the selection plot")]
		[Category("Plot")]
		public BackgroundPlot SelectionPlot
		{
			get { return _selectionPlot; }
			set { _selectionPlot = value; }
		}

		[Category("Plot")]
		public BaseCalledSequencePlot BaseCalledSequencePlot
		{
			get { return _baseCalledSequencePlot; }
			set { _baseCalledSequencePlot = value; }
		}

		#region Borders

		[Category("Plot")]
		public Border ChartBorder
		{
			get { return _border; }
			set { _border = value; }
		}

		[Category("Plot")]
		public Border FocusBorder
		{
			get { return _focusBorder; }
			set { _focusBorder = value; }
		}

		#endregion

		#region X/Y-Axis

		[Description("Y-axis")]
		[Category("Axis")]
		public Axis YAxis
		{
			get { return _y_axis; }
			set { _y_axis = value; }
		}

		[Description("X-axis")]
		[Category("Axis")]
		public DispensationAxis XAxis
		{
			get { return _x_axis; }
			set { _x_axis = value; }
		}

		#region Titles

		[Category("Title")]
		[Description("The title string of the control")]
		public string Title
		{
			get { return _title; }
			// Clearing WrappedTitle makes DrawTitle wrap the new text again on the next paint.
			set { _title = value; WrappedTitle = null; if (this.DesignMode) this.Refresh(); }
		}

		/// <summary>
		/// Cached result of WrapTitle. While it is null or empty, DrawTitle rebuilds it.
		/// </summary>
		public string WrappedTitle
		{
			get;
			set;
		}

		[Category("Title")]
		[Description("The position of the title of the control")]
		public Alignment TitleAlignment
		{
			get { return _titleAlignment; }
			set { _titleAlignment = value; }
		}

		#endregion

		#endregion

		#region Mouse behavior

		[Category("Behavior")]
		[Description("Enable selection in the control")]
		public bool EnableSelection
		{
			get { return _enableSelection; }
			set { _enableSelection = value; }
		}

		#endregion

		#region Quality control behavior

		[Browsable(false)]
		public Int32 AutoScaleStart
		{
			get
			{
				return _autoScaleStart;
			}
			set
			{
				_autoScaleStart = value;
			}
		}

		[Browsable(false)]
		public Int32 AutoScaleEnd
		{
			get
			{
				return _autoScaleEnd;
			}
			set
			{
				_autoScaleEnd = value;
			}
		}

		#endregion

		#region Behavior

		[Category("Behavior")]
		[Description("Enable zooming of plot")]
		public bool EnableZoom
		{
			get { return _enableZoom; }
			set { _enableZoom = value; }
		}

		[Category("Behavior")]
		[Description("show reference peaks in plot")]
		public bool ShowReferencePeaks
		{
			get { return _showReferencePeaks; }
			// The base-called sequence plot is kept in step, so both show or hide reference peaks
			// together.
			set { _showReferencePeaks = value; this._baseCalledSequencePlot.ShowReferencePeaks = value; }
		}

		protected Int32 ReferenceMarkSize
		{
			get { return _referenceMarkSize; }
			set { _referenceMarkSize = value; }
		}

		#endregion

		public Color ReferenceMarkColor
		{
			get { return _referenceMarkColor; }
			set { _referenceMarkColor = value; }
		}

		protected Form AppMainForm
		{
			get
			{
				if (this._AppMainForm == null)
				{
					// Gives null when the process's main window handle does not belong to a Form
					// in this process.
					this._AppMainForm = Control.FromHandle(Process.GetCurrentProcess().MainWindowHandle) as Form;
				}
				return this._AppMainForm;
			}
		}

		public bool YAxisScaleManually
		{
			get
			{
				return yAxisScaleManually;
			}
			set
			{
				yAxisScaleManually = value;
			}
		}
		#endregion

		#endregion

		#region Public methods

		/// <summary>
		/// Gets the reagents.
		/// </summary>
		/// <returns></returns>
		public List<char> GetReagents()
		{
			// When there is no x axis, a new empty list is returned instead of null.
			if (_x_axis != null)
			{
				return _x_axis.Reagents;
			}
			else
			{
				return new List<char>();
			}
		}

		/// <summary>
		/// Gets the dispensation order.
		/// </summary>
		/// <returns></returns>
		public string GetDispensationOrder()
		{
			// Concatenates the reagent characters in axis order, so reagents T, A, C give "TAC".
			// With no axis or reagents the result is an empty string.
			StringBuilder builder = new StringBuilder();
			if (_x_axis != null && _x_axis.Reagents != null)
			{
				foreach (char c in _x_axis.Reagents)
				{
					builder.Append(c);
				}
			}
			return builder.ToString();
		}

		/// <summary>
		/// Gets the dispensation moments.
		/// </summary>
		/// <returns></returns>
		public List<float> GetDispensationMoments()
		{
			if (_x_axis != null)
			{
				return _x_axis.DispMoments;
			}
			else
			{
				return new List<float>();
			}
		}

		/// <summary>
		/// Gets the optimal min and max y values from the current data set.
		/// </summary>
		/// <returns></returns>
		public virtual ValuePair<float, float> GetOptimalMinMaxYValues()
		{
			if (!this.DesignMode)
			{
				// Outside the designer a subclass must override this, because the base cannot
				// compute y limits without data.
				throw new System.NotImplementedException("GetOptimalMinMaxYValues");
			}
			return FindMinMaxYValue();
		}

		#region DataMethods

		/// <summary>
		/// Sets the regions.
		/// </summary>
		/// <param name="regionTypes">The region types.</param>
		/// <param name="regionIdentities">The region identities.</param>
		public void SetRegions(DispensationRegionType[] regionTypes, Int32[] regionIdentities)
		{
			// The arrays are stored as given and are used only on the next draw.
			// SetVariableRegionStretches ignores them unless both have the same length.
			this._regionTypes = regionTypes;
			this._regionIdentities = regionIdentities;
		}

		/// <summary>
		/// Sets the allowed reference peaks.
		/// </summary>
		/// <param name="allowedReferencePeaks">The allowed reference peaks.</param>
		public void SetAllowedReferencePeaks(Boolean[] allowedReferencePeaks)
		{
			this._allowedReferencePeaks = allowedReferencePeaks;
		}

		/// <summary>
		/// Sets the reference peaks.
		/// </summary>
		/// <param name="referencePeaks">The reference peaks.</param>
		public void SetReferencePeaks(Boolean[] referencePeaks)
		{
			this._referencePeaks = referencePeaks;
		}

		#endregion DataMethods

		/// <summary>
		/// Redraws the control.
		/// </summary>
		public void ReDraw()
		{
			this.Refresh();
		}

		/// <summary>
		/// Clears this instance.
		/// </summary>
		public virtual void Clear()
		{
			// The axis lists are emptied in place. Nulling the reference arrays makes the next
			// SetReferencePeakPlots remove all diamonds. The zoom stack is left as it is.
			if (this._x_axis.DispMoments != null)
			{
				this._x_axis.DispMoments.Clear();
			}

			if (this._x_axis.Reagents != null)
			{
				this._x_axis.Reagents.Clear();
			}

			if (this._variableRegionPlot.Stretches != null)
			{
				this._variableRegionPlot.Stretches.Clear();
			}

			this._referencePeaks = null;
			this._allowedReferencePeaks = null;
			this._regionTypes = null;
			this._regionIdentities = null;
			this.toolTip1.Hide(this);
		}

		/// <summary>
		/// Copies the control to clip board.
		/// </summary>
		public void CopyToClipboard()
		{
			// Not disposed: mono's clipboard keeps the image itself and reads it when it is pasted.
			Clipboard.SetImage(this.DrawToBitmap(this.ClientRectangle));
		}

		/// <summary>
		/// Gets the image binary.
		/// </summary>
		/// <returns>a binary of the image, stored as a file</returns>
		public MemoryStream GetImageStream(Int32 width, Int32 height)
		{
			// The metafile writes its records into saveToStream. A screen graphics context only
			// supplies the reference device context, set to Document units.
			MemoryStream saveToStream = new MemoryStream();
			Metafile mf = null;

			using (Graphics graphics1 = this.CreateGraphics())
			{
				graphics1.PageUnit = GraphicsUnit.Document;
				IntPtr metaDC = graphics1.GetHdc();
				mf = new Metafile(saveToStream, metaDC, EmfType.EmfOnly);
				graphics1.ReleaseHdc(metaDC);
			}

			using (Graphics graphics = Graphics.FromImage(mf))
			{
				graphics.SmoothingMode = SmoothingMode.AntiAlias;
				// The plot is drawn at the requested width and height, not at the control's size.
				Draw(graphics, new Rectangle(0, 0, width, height));
			}
			return saveToStream;
		}

		#endregion

		#region Protected methods

		protected void ClearSelection()
		{
			// Raising SelectionChanged with Empty makes ChangeSelection clear the selection plot
			// and repaint.
			_selection2 = Rectangle.Empty;
			if (SelectionChanged != null)
			{
				SelectionChanged(_selection2);
			}
		}

		private Rectangle GetDrawingRectangle()
		{
			// While zoomed, the scroll bar takes the bottom strip. For example, a 300x150 client
			// area with a 17 px bar leaves a 300x133 drawing area.
			if (this.hScrollBar1.Visible)
			{
				Rectangle tmp = this.ClientRectangle;
				Rectangle clientRect = new Rectangle(tmp.X, this.ClientRectangle.Y, this.ClientRectangle.Width, this.ClientRectangle.Height - this.hScrollBar1.Height);
				return clientRect;
			}
			return this.ClientRectangle;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			// Runs first so that the scroll bar's visibility, which changes the drawing rectangle,
			// matches the zoom state before drawing.
			UpdateScrollBar();

			_double_buffer.ClearBuffer(this.BackColor);

			Graphics g = e.Graphics;
			_double_buffer.BufferGraphics.SmoothingMode = SmoothingMode.AntiAlias;
			this.Draw(_double_buffer.BufferGraphics, GetDrawingRectangle());

			_double_buffer.Render(g);
		}

		private void OnLoad(object sender, EventArgs e)
		{
			if (this._AppMainForm != null)
			{
				this._AppMainForm.Deactivate += new EventHandler(ApplicationMainFormDeactivate);
			}
		}

		private void OnDisposed(object sender, EventArgs e)
		{
			if (this._AppMainForm != null)
			{
				this._AppMainForm.Deactivate -= new EventHandler(ApplicationMainFormDeactivate);
				this._AppMainForm = null;
			}
		}

		private void ApplicationMainFormDeactivate(object sender, EventArgs e)
		{
			// The main form can deactivate after this control is gone, so the tooltip is only
			// touched while the control is alive.
			if (!this.Disposing && !this.IsDisposed)
			{
				this.toolTip1.Hide(this);
			}
		}

		private void OnLostFocus(object sender, EventArgs e)
		{
			this.toolTip1.Hide(this);
		}

		private void OnSelectionComplete(Rectangle selection)
		{
			this.PerformZoomIn();
		}

		private void OnSelectionChanged(Rectangle selection)
		{
			ChangeSelection(selection);
		}

		/// <summary>
		/// Left empty because OnPaint fills the whole buffer with BackColor, so a separate
		/// background pass is not needed.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs pevent)
		{
		}

		private void PyroPlotControl_MouseDown(object sender, MouseEventArgs e)
		{
			this.HandleMouseDown(sender, e);
		}

		protected virtual void HandleMouseDown(object sender, MouseEventArgs e)
		{
			Cursor.Current = this._defaultCursor;

			this._pressedMouseButton = e.Button;

			// Tagging the context menu with this control lets menu handlers know which plot was
			// right-clicked.
			if (e.Button.Equals(MouseButtons.Right))
			{
				if (sender is PyrogramControl)
				{
					PyrogramControl control = (PyrogramControl)sender;
					if (control.ContextMenuStrip != null)
					{
						control.ContextMenuStrip.Tag = this;
					}
				}
			}

			if (e.Button == MouseButtons.Left)
			{
				// A hit on a selectable, such as a reference diamond, takes priority over starting
				// a drag selection.
				List<ISelectable> selectables = GetSelectables(e.Location);
				if (selectables.Count > 0)
				{
					this.HandleSelectableClick(selectables[0]);
					this.Refresh();
				}
				else
				{
					if (this._enableSelection)
					{
						this._selection2.Location = e.Location;
					}
				}
			}
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			this._pressedKey = e.KeyData;
			base.OnKeyDown(e);
		}

		protected override void OnKeyUp(KeyEventArgs e)
		{
			this._pressedKey = Keys.None;
			base.OnKeyUp(e);
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			this.HandleMouseWheel(e);
		}

		private void PyroPlotControl_MouseLeave(object sender, EventArgs e)
		{
			this.toolTip1.Hide(this);
		}

		private void PyroPlotControl_MouseMove(object sender, MouseEventArgs e)
		{
			List<ISelectable> selectables = this.GetSelectables(e.Location);

			if (e.Button == MouseButtons.Left && this._enableSelection && this._selection2 != Rectangle.Empty)
			{
				// Width is negative when dragging left, and ConvertSelectionPixelToWord orders
				// such ranges.
				this._selection2.Width = e.X - this._selection2.X;
				if (this.SelectionChanged != null)
				{
					this.SelectionChanged(this._selection2);
				}
			}

			if (selectables.Count > 0)
			{
				// The hand cursor is shown only when the plot is unlocked and Control is held.
				if (!Locked && ((this._pressedKey & Keys.Control) == Keys.Control))
				{
					Cursor.Current = Cursors.Hand;
				}

				this.HandleMouseMove(e, selectables);
			}
			else
			{
				this.SetDefaultMouseState();
			}
		}

		protected virtual void HandleMouseMove(MouseEventArgs e, List<ISelectable> selectables)
		{
			// Highlights are drawn straight onto the screen outside the buffer, so a repaint is
			// needed to erase the old one when the pointer leaves it or moves to another
			// selectable.
			if (_selectable != null)
			{
				if (selectables.Count > 0)
				{
					if (!selectables[0].Equals(_selectable))
					{
						this.Refresh();
					}
				}
				else this.Refresh();
			}

			if (selectables.Count > 0)
			{
				// The tooltip is re-shown only when the pointer reaches a different selectable,
				// which avoids flicker while moving over the same one.
				this.HighlightSelection(selectables[0], e.Location, !selectables[0].Equals(_selectable));
				_selectable = selectables[0];
			}
			else
			{
				SetDefaultMouseState();
			}
		}

		protected virtual void SetDefaultMouseState()
		{
			// Acts only when something was highlighted, so moving over empty space does not
			// repaint again and again.
			if (_selectable != null)
			{
				if (toolTip1.Active)
				{
					toolTip1.Hide(this);
				}
				Cursor.Current = _defaultCursor;
				_selectable = null;
				this.Refresh();
			}
		}

		private void PyroPlotControl_MouseUp(object sender, MouseEventArgs e)
		{
			HandleMouseUp(e);
		}

		protected virtual void HandleMouseWheel(MouseEventArgs e)
		{
			// Do nothing in Base.
		}

		protected virtual void HandleMouseUp(MouseEventArgs e)
		{
			this._pressedMouseButton = MouseButtons.None;

			this.toolTip1.Hide(this);

			if (e.Button == MouseButtons.Left)
			{
				if (this._enableSelection && (this._selection2 != Rectangle.Empty))
				{
					// SelectionComplete runs before ClearSelection because PerformZoomIn reads the
					// stretch that ChangeSelection put on the selection plot.
					if (SelectionComplete != null)
					{
						SelectionComplete(_selection2);
					}
					ClearSelection();
				}
			}
		}

		protected virtual List<ISelectable> GetSelectables(Point location)
		{
			if (_ps == null)
			{
				return null;
			}
			return _ps.GetSelectables(location);
		}

		protected virtual void HandleSelectableClick(ISelectable selectable)
		{
			this.CheckIfReferencePeaksHasChanged(selectable);
		}

		/// <summary>
		/// The new value is "not previous and allowed". Checked becomes unchecked, unchecked
		/// becomes checked only if allowed, and a disallowed entry stays false.
		/// ReferencePeaksChanged and SynchronizeReferencePeaks run only when the value really
		/// changed and the plot is not locked.
		/// </summary>
		protected virtual void CheckIfReferencePeaksHasChanged(ISelectable selectable)
		{
			if (!this.Locked)
			{
				bool referencePeaksChanged = false;
				if (selectable is ReferencePeakPlot)
				{
					Boolean previous = false;
					ReferencePeakPlot plot = (ReferencePeakPlot)selectable;
					Int32 index = plot.DispensationIndex;
					if (index < _referencePeaks.Length)
					{
						previous = this._referencePeaks[index];
					}

					this._referencePeaks[index] = !previous && this._allowedReferencePeaks[index];

					referencePeaksChanged = referencePeaksChanged || (this._referencePeaks[index] != previous);
				}
				this.toolTip1.Hide(this);
				if (referencePeaksChanged && ReferencePeaksChanged != null)
				{
					ReferencePeaksChanged(this._referencePeaks);
					this.SynchronizeReferencePeaks();
				}
			}
		}

		protected virtual void SynchronizeReferencePeaks()
		{
			//Do nothing
		}

		/// <summary>
		/// The highlight is drawn on a temporary Graphics straight onto the screen, so the next
		/// Refresh removes it. While locked, tooltips for reference diamonds are suppressed but
		/// other tooltips still show. The edit-height hint is placed 135 px to the left of the
		/// pointer.
		/// </summary>
		protected virtual void HighlightSelection(ISelectable selectable, Point position, bool updateToolTip)
		{
			if (!this.Locked)
			{
				Cursor.Current = selectable.MouseOverCursor;
				Graphics graphics = this.CreateGraphics();
				selectable.DrawHighlighted(graphics);
				graphics.Dispose();
			}
			ReferencePeakPlot plot = selectable as ReferencePeakPlot;
			if (selectable.ToolTipText != String.Empty)
			{
				if (updateToolTip)
				{
					if (!this.Locked || plot == null)
					{
						if (selectable.ToolTipText == LocalizedUserMessages.ClickToEditPeakHeight)
						{
							toolTip1.Show(selectable.ToolTipText, this, new Point(position.X - 135, position.Y + 15));
						}
						else if (selectable.ToolTipText.StartsWith(LocalizedUserMessages.PeakPosition))
						{
							toolTip1.Show(selectable.ToolTipText, this, new Point(position.X + 5, position.Y + 17));
						}
						else
						{
							toolTip1.Show(selectable.ToolTipText, this, new Point(position.X + 5, position.Y + 15));
						}
					}
				}
			}
		}

		protected virtual void PyroPlotControl_DoubleClick(object sender, EventArgs e)
		{
			// A double-click drops every zoom level.
			this.ZoomOutToStart();
		}

		private void hScrollBar1_Scroll(object sender, ScrollEventArgs e)
		{
			this.SetScrollInPlot();
		}

		protected virtual void InvokeReferencePeaksChanged(bool[] referencePeaks)
		{
			if (ReferencePeaksChanged != null)
			{
				ReferencePeaksChanged(referencePeaks);
			}
		}

		public virtual byte[] Save(Rectangle rect)
		{
			// Save, DrawToBitmap, AddPlotsAndAdjustAxises, CheckRange and both FindMinMaxYValue
			// overloads only return placeholders in the designer. At run time they must be
			// overridden.
			if (!this.DesignMode)
			{
				throw new System.NotImplementedException("Save");
			}
			return new byte[0];
		}

		public virtual Bitmap DrawToBitmap(Rectangle rect)
		{
			if (!this.DesignMode)
			{
				throw new System.NotImplementedException("DrawToBitmap");
			}
			return new Bitmap(0, 0);
		}

		protected virtual ValuePair<DispensationAxis, Axis> AddPlotsAndAdjustAxises(Graphics g, Rectangle rect)
		{
			if (!this.DesignMode)
			{
				throw new System.NotImplementedException("AddPlotsAndAdjustAxises");
			}
			return new ValuePair<DispensationAxis, Axis>(new DispensationAxis(), new Axis());
		}

		protected virtual bool CheckRange(StretchF stretch)
		{
			if (!this.DesignMode)
			{
				throw new System.NotImplementedException("CheckRange");
			}
			return false;
		}

		protected virtual ValuePair<float, float> FindMinMaxYValue(StretchF stretch)
		{
			if (!this.DesignMode)
			{
				throw new System.NotImplementedException("FindMinMaxYValue(StretchF stretch)");
			}
			return new ValuePair<float, float>(0f, 0f);
		}

		protected virtual ValuePair<float, float> FindMinMaxYValue()
		{
			if (!this.DesignMode)
			{
				throw new System.NotImplementedException("FindMinMaxYValue()");
			}
			return new ValuePair<float, float>(0f, 0f);
		}

		#endregion

		#region Update methods

		public virtual bool Locked
		{
			get;
			set;
		}

		/// <summary>
		/// The order matters: stretches first, then an empty surface, then the subclass adds its
		/// plots and sets the axes, and only then the reference diamonds are added before
		/// everything is drawn.
		/// </summary>
		protected virtual void Draw(Graphics g, Rectangle rect)
		{
			try
			{
				SetStretches();

				this._ps.ClearAll();

				ValuePair<DispensationAxis, Axis> axises = this.AddPlotsAndAdjustAxises(g, rect);
				if ((axises.Value1 != null) && (axises.Value2 != null))
				{
					this.SetReferencePeakPlots();
					foreach (ShapePlot plot in _referencePeakPlot)
					{
						this._ps.Add(plot);
					}
					this._ps.Draw(g, axises.Value1, axises.Value2);

					DrawTitle(g, rect);

					Rectangle bounds = rect;
					// Shrinking by one pixel keeps the right and bottom border lines inside the
					// drawing area.
					bounds.Width = bounds.Width - 1;
					bounds.Height = bounds.Height - 1;

					if (this.ChartBorder.Visible)
					{
						this.ChartBorder.Draw(g, bounds);
					}
					if (this.FocusBorder.Visible)
					{
						this.FocusBorder.Draw(g, bounds);
					}
				}
			}
			catch (ArgumentException)
			{
				//This happens if the data has not been properly defined AND the plot tries to draw it. We don't want to handle the exception.
			}
		}

		/// <summary>
		/// Shrinks r so it clears the four surrounding rectangles. For example, with
		/// r=(0,20,100,100), left and right rectangles at Y=10 with height 120, top height 15 and
		/// bottom height 5, the top inset is max(10,10,15)=15 and the bottom inset is
		/// max(10,10,5)=10. That gives Y=35 and Height=75, and the horizontal insets work the same
		/// way.
		/// </summary>
		protected static Rectangle AdjustRectangle(Rectangle r, Rectangle left, Rectangle right, Rectangle top, Rectangle bottom)
		{
			Int32 left_side_adjust = Math.Max(Math.Max(r.Y - left.Y, r.Y - right.Y), top.Height);
			Int32 right_side_adjust = Math.Max(Math.Max(left.Height - r.Height - (r.Y - left.Y), right.Height - r.Height - (r.Y - right.Y)), bottom.Height);

			r.Y = r.Y + left_side_adjust;
			r.Height = r.Height - left_side_adjust - right_side_adjust;

			Int32 top_adjust = Math.Max(Math.Max(r.X - top.X, r.X - bottom.X), left.Width);
			Int32 bottom_adjust = Math.Max(Math.Max(top.Width - r.Width - (r.X - top.X), bottom.Width - r.Width - (r.X - bottom.X)), right.Width);

			r.X = r.X + top_adjust;
			r.Width = r.Width - top_adjust - bottom_adjust;

			return r;
		}

		/// <summary>
		/// Gets the cycle time.
		/// </summary>
		/// <param name="dispensationMoments">The dispensation moments.</param>
		/// <returns>The average dispensation time</returns>
		protected static double GetCycleTime(List<float> dispensationMoments)
		{
			// Only the first two moments are used. For example, [1000, 3500, ...] gives 2500. With
			// fewer than two moments it falls back to 60000 in the moments' units.
			double averageCycleTime;
			if (dispensationMoments.Count > 1)
			{
				averageCycleTime = dispensationMoments[1] - dispensationMoments[0];
			}
			else
			{
				averageCycleTime = 60 * 1000;
			}
			return averageCycleTime;
		}

		/// <summary>
		/// Removes the E s from dispensation moments.
		/// </summary>
		/// <param name="axis">The axis.</param>
		/// <returns></returns>
		protected static List<float> RemoveESFromDispensationMoments(DispensationAxis axis)
		{
			// Skips the first two moments when the reagents start with E then S. For example,
			// reagents E,S,A,C with moments [0,1,2,3] give [2,3].
			List<float> list = new List<float>();

			if (axis != null)
			{
				Int32 start = 0;

				if (axis.Reagents != null && axis.Reagents.Count > 1)
				{
					start = ((axis.Reagents[0] == 'E') && (axis.Reagents[1] == 'S')) ? 2 : 0;
				}

				if (axis.DispMoments != null)
				{
					for (Int32 i = start; i < axis.DispMoments.Count; i++)
					{
						list.Add(axis.DispMoments[i]);
					}
				}
			}
			return list;
		}

		/// <summary>
		/// Adjusts the global axis.
		/// </summary>
		/// <param name="rect">The rect.</param>
		/// <param name="xValues">The x values.</param>
		/// <param name="yValues">The y values.</param>
		/// <param name="xAxis">The x axis.</param>
		/// <param name="yAxis">The y axis.</param>
		protected virtual void AdjustAxis(Rectangle rect, List<float> xValues, List<float> yValues, Axis xAxis, Axis yAxis)
		{
			AdjustAxis(rect, xValues, yValues, xAxis, yAxis, this.yAxisScaleManually);
		}

		/// <summary>
		/// The y axis is fitted to the data minimum and to either the data maximum or the current
		/// maximum. With reference peaks shown and no manual scaling, room for 2 ×
		/// _referenceMarkSize pixels (16 px at the default 8) is added on top. The x world range
		/// runs from 0 to the last x value. Each scale event fires only when its range differs from
		/// the values captured on entry.
		/// </summary>
		protected virtual void AdjustAxis(Rectangle rect, List<float> xValues, List<float> yValues, Axis xAxis, Axis yAxis, Boolean yAxisScaled)
		{
			float oldWorldMin = xAxis.MinValue;
			float oldWorldMax = xAxis.MaxValue;
			float oldMinRange = yAxis.MinValue;
			float oldMaxRange = yAxis.MaxValue;

			float min = float.MaxValue;
			float max = float.MinValue;

			if (yValues != null && yValues.Count > 0)
			{
				foreach (float f in yValues)
				{
					if (f < min)
					{
						min = f;
					}
					if (yAxisScaleManually)
					{
						max = yAxis.MaxValue;
					}
					else
					{
						if (f > max)
						{
							max = f;
						}
					}
				}
				// Find the new axis scale
				if (yAxisScaleManually)
				{
					yAxis.RecalculateYAxis(min, max, rect);
				}
				else
				{
					yAxis.RecalculateAxis(min, max, rect);
				}
				// If we show reference marks, we need to make room for these.
				if (_showReferencePeaks && !yAxisScaleManually)
				{
					float offset = yAxis.PixelToWorld(0) - yAxis.PixelToWorld(_referenceMarkSize * 2);
					if (!yAxis.FixedScale && yAxis.MaxValue < yAxis.WorldMax + offset)
					{
						yAxis.MaxValue += offset;
					}
					if (yAxis.FixedScale && yAxis.MaxValue < yAxis.FixedMaxValue + offset)
					{
						yAxis.MaxValue += offset;
					}
				}
			}
			// The axis passed in may be a zoomed copy, so its limits are copied back to the
			// control's own y axis.
			_y_axis.MinValue = yAxis.MinValue;
			_y_axis.MaxValue = yAxis.MaxValue;

			if (this.YAxisScaleChanged != null)
			{
				if (yAxis.MaxValue != oldMaxRange || yAxis.MinValue != oldMinRange)
				{
					YAxisScaleChanged(yAxis);
				}
			}

			xAxis.SetPosition(rect);

			if (xValues != null && xValues.Count > 0)
			{
				xAxis.WorldMax = xValues[xValues.Count - 1];
				xAxis.WorldMin = 0;

				if (!xAxis.FixedScale)
				{
					xAxis.MaxValue = xValues[xValues.Count - 1];
					xAxis.MinValue = 0;
				}
			}

			if (this.XAxisScaleChanged != null)
			{
				if (xAxis.MaxValue != oldWorldMax || xAxis.MinValue != oldWorldMin)
				{
					XAxisScaleChanged(xAxis);
				}
			}
		}

		/// <summary>
		/// Shades each run of equal region identity whose type is Variable or Both, padded by 45%
		/// of a cycle on each side. For example, moments [1000,2000,3000,4000], identities
		/// [1,1,2,2] and types Variable, Variable, other, other give d=450 and one stretch from 550
		/// to 2450.
		/// </summary>
		protected void SetVariableRegionStretches()
		{
			this._variableRegionPlot.Stretches.Clear();

			if (this._y_axis != null && this._x_axis != null && this._regionIdentities != null && this._regionTypes != null && this._regionIdentities.Length == this._regionTypes.Length)
			{
				List<float> list = RemoveESFromDispensationMoments(this._x_axis);

				float start = 0;
				float end = 0;

				double d = GetCycleTime(list) * 0.45;

				// If there are fewer moments than identities, a run that continues past the last
				// moment is never closed and adds no stretch.
				Int32 count = Math.Min(this._regionIdentities.Length, list.Count);
				Int32 current = Int32.MinValue;
				for (Int32 i = 0; i < count; i++)
				{
					if (this._regionIdentities[i] != current)
					{
						if (this._regionTypes[i] == DispensationRegionType.Variable || this._regionTypes[i] == DispensationRegionType.Both)
						{
							current = this._regionIdentities[i];
							start = (float)(list[i] - d);
						}
					}
					if (this._regionTypes[i] == DispensationRegionType.Variable || this._regionTypes[i] == DispensationRegionType.Both)
					{
						if (i == this._regionIdentities.Length - 1 || this._regionIdentities[i + 1] != this._regionIdentities[i])
						{
							end = (float)(list[i] + d);
							this._variableRegionPlot.Stretches.Add(new StretchF(start, end - start));
						}
					}
				}
			}
		}

		/// <summary>
		/// Only allowed peaks get a diamond, and each one carries its dispensation index, which the
		/// click handler uses to index the arrays. Filled diamonds mark checked peaks.
		/// </summary>
		protected virtual void SetReferencePeakPlots()
		{
			if (this._showReferencePeaks && this._allowedReferencePeaks != null && this._referencePeaks != null)
			{
				if (this._peakPositions != null && this._allowedReferencePeaks != null && this._referencePeaks != null)
				{
					// All three collections must describe the same dispensations. Otherwise
					// drawing stops with a PyroPlotControlException.
					if (this._referencePeaks.Length != this._peakPositions.Count || this._allowedReferencePeaks.Length != this._peakPositions.Count)
					{
						throw new PyroPlotControlException(ExceptionMessages.RefPeaksAndPeakLengthDiffers);
					}
					this._referencePeakPlot = new List<ReferencePeakPlot>();
					Int32 count = 0;
					foreach (PointF p in this._peakPositions)
					{
						if (this._allowedReferencePeaks[count])
						{
							ReferencePeakPlot plot = new ReferencePeakPlot(new ShapePlot.Diamond(this._referenceMarkSize), p, count);
							plot.YOffset = -this._referenceMarkSize;
							if (this._referencePeaks[count])
							{
								plot.Filled = true;
								plot.Color = _referenceMarkColor;
								plot.ToolTipText = this._referenceMarkToolTipText;
							}
							else
							{
								plot.Filled = false;
								plot.Color = _referenceMarkColor;
								plot.ToolTipText = this._uncheckedReferenceMarkToolTipText;
							}
							this._referencePeakPlot.Add(plot);
						}
						count++;
					}
				}
			}
			else
			{
				this._referencePeakPlot.Clear();
			}
		}

		/// <summary>
		/// The left and right alignments include both borders' left margins. For example, with
		/// rect.Left 0, width 300, margins 5 and 2 and a 100 px title, Middle gives 7+100=107.
		/// </summary>
		private Int32 GetTitleStartPosoition(Graphics g, Rectangle rect)
		{
			Int32 result;
			SizeF s = g.MeasureString(this._title, this.Font);
			switch (this._titleAlignment)
			{
				case Alignment.Left:
					result = rect.Left + this.ChartBorder.LeftMargin + this.FocusBorder.LeftMargin;
					break;
				case Alignment.Right:
					result = rect.Left + this.ChartBorder.LeftMargin + this.FocusBorder.LeftMargin + Math.Max(0, (Int32)Math.Floor((double)(rect.Width - s.Width)));
					break;
				default:
					result = rect.Left + this.ChartBorder.LeftMargin + this.FocusBorder.LeftMargin + (Int32)Math.Floor((double)(rect.Width - s.Width) * 0.5);
					break;
			}
			return result;
		}

		/// <summary>
		/// A greedy wrap, one character at a time. Each character is measured together with the
		/// current line, and a new line starts when the start x plus that width would pass
		/// rect.Width.
		/// </summary>
		protected void WrapTitle(Graphics g, Rectangle rect)
		{
			if (!String.IsNullOrEmpty(this._title))
			{
				Int32 x = this.GetTitleStartPosoition(g, rect);
				StringBuilder result = new StringBuilder();
				StringBuilder line = new StringBuilder();
				foreach (char c in this.Title)
				{
					SizeF lineSize = g.MeasureString(line.ToString(), this.Font);
					SizeF charSize = lineSize + g.MeasureString(c.ToString(), this.Font);
					if (x + charSize.Width <= rect.Width)
					{
						line.Append(c);
					}
					else
					{
						result.Append(line);
						result.Append(Environment.NewLine);
						line.Clear();
						line.Append(c);
					}
				}
				result.Append(line);
				this.WrappedTitle = result.ToString();
			}
			else
			{
				this.WrappedTitle = string.Empty;
			}
		}

		protected void DrawTitle(Graphics g, Rectangle rect)
		{
			if (!String.IsNullOrEmpty(this._title))
			{
				// Wrapping runs only when no cached WrappedTitle exists. Setting Title clears the
				// cache.
				if (String.IsNullOrEmpty(this.WrappedTitle))
				{
					this.WrapTitle(g, rect);
				}
				Int32 x = this.GetTitleStartPosoition(g, rect);
				g.DrawString(this.WrappedTitle.ToString(), this.Font, new SolidBrush(this.ForeColor), x, rect.Top + this.ChartBorder.TopMargin);
			}
		}

		#endregion

		#region Zoom functionality

		/// <summary>
		/// Zooms the out.
		/// </summary>
		public void ZoomOut()
		{
			// Pops a single level, so the previous zoom becomes visible.
			if (_zoomStack.Count > 0)
			{
				this._zoomStack.Pop();
				this.Refresh();
				this.PostZoomEvent();
			}
		}

		/// <summary>
		/// Zooms the out to start.
		/// </summary>
		public void ZoomOutToStart()
		{
			this.CleanZoomStack();
			this.Refresh();
			this.PostZoomEvent();
		}

		/// <summary>
		/// Cleans the zoom stack.
		/// </summary>
		public void CleanZoomStack()
		{
			// After emptying the stack, the axes are recomputed for the full range, so the XAxis
			// limits read by GetVisibleStretch in PostZoomEvent are current.
			while (this._zoomStack.Count > 0)
			{
				this._zoomStack.Pop();
			}

			Graphics graphics = this.CreateGraphics();
			this.AddPlotsAndAdjustAxises(graphics, GetDrawingRectangle());
		}

		/// <summary>
		/// When the control has been zoomed, return true
		/// </summary>
		/// <returns>Returns true is the the control has been zoomed</returns>
		public bool IsZoomed()
		{
			return this._zoomStack.Count > 0;
		}

		/// <summary>
		/// Posts the zoom event.
		/// </summary>
		public void PostZoomEvent()
		{
			if (ZoomChanged != null)
			{
				ZoomChanged(this, GetVisibleStretch());
			}
		}

		protected void PostScrollEvent()
		{
			if (ScrollChanged != null)
			{
				ScrollChanged(this, GetVisibleStretch());
			}
		}

		private void UpdateScrollBar()
		{
			// The scroll bar is shown only while zoomed, and its range always tracks the visible
			// stretch.
			SetScrollBar(GetVisibleStretch());

			if (_zoomStack.Count > 0)
			{
				this.hScrollBar1.Visible = true;
			}
			else
			{
				this.hScrollBar1.Visible = false;
			}
		}

		/// <summary>
		/// The bar is enabled when the visible range is narrower than the axis. Values are set only
		/// when the stretch lies inside the axis, in whole world units. LargeChange equals the
		/// visible length so the thumb matches it. SmallChange is at least 1000, for example 2000
		/// for a length of 200000.
		/// </summary>
		protected virtual void SetScrollBar(StretchF visibleStretch)
		{
			if (visibleStretch.Start > this.XAxis.MinValue || visibleStretch.End < this.XAxis.MaxValue)
			{
				this.hScrollBar1.Enabled = true;
			}
			else
			{
				this.hScrollBar1.Enabled = false;
			}
			if (visibleStretch.Start >= 0 && visibleStretch.Length > 0)
			{
				if (visibleStretch.Start >= this.XAxis.MinValue && visibleStretch.End <= this.XAxis.MaxValue)
				{
					Int32 largeValue = (Int32)visibleStretch.Length;
					this.hScrollBar1.Minimum = (Int32)this.XAxis.MinValue;
					this.hScrollBar1.Maximum = (Int32)this.XAxis.MaxValue;
					this.hScrollBar1.SmallChange = Math.Max(1000, largeValue / 100);
					this.hScrollBar1.Value = (Int32)visibleStretch.Start;
					this.hScrollBar1.LargeChange = largeValue;
				}
			}
		}

		/// <summary>
		/// The start is clamped to the axis minimum, and the length is shortened so it does not
		/// pass the maximum. For example, with an axis of 0..100000, Value 70000 and LargeChange
		/// 40000, the length is 30000. The result replaces the top zoom level.
		/// </summary>
		protected virtual void SetScrollInPlot()
		{
			float start = this.hScrollBar1.Value >= this.XAxis.MinValue ? this.hScrollBar1.Value : this.XAxis.MinValue;
			float length = start + this.hScrollBar1.LargeChange <= this.XAxis.MaxValue ? this.hScrollBar1.LargeChange : this.XAxis.MaxValue - start;
			StretchF f = new StretchF(start, length);
			this.SetVisibleStretch(f);

			this.Refresh();
			this.PostScrollEvent();
		}

		protected void PerformZoomIn()
		{
			// A zero-length selection, such as a click without a drag, does not zoom, but the
			// selection is cleared either way.
			if ((_selectionPlot.Stretches.Count > 0) && (_selectionPlot.Stretches[0].Length > 0))
			{
				this.ZoomIn(_selectionPlot.Stretches[0]);
			}
			_selectionPlot.Stretches.Clear();
			ClearSelection();
		}

		protected void ChangeSelection(Rectangle selection)
		{
			this._selectionPlot.Stretches.Clear();
			if (selection != Rectangle.Empty)
			{
				// The pixel rectangle is converted against the currently shown axes, so a drag
				// inside a zoomed view zooms further relative to it.
				StretchF f = this.ConvertSelectionPixelToWord(ref selection);
				this._selectionPlot.Stretches.Add(f);
			}
			this.Refresh();
		}

		protected StretchF ConvertSelectionPixelToWord(ref Rectangle selection)
		{
			// Right-to-left drags are reversed and both ends are clamped to the axis range. For
			// example, a drag that maps to 800..300 on a 0..1000 axis gives a stretch starting at
			// 300 with length 500.
			ValuePair<DispensationAxis, Axis> axises = this.GetAxises();
			Single start = axises.Value1.PixelToWorld(selection.X);
			Single end = axises.Value1.PixelToWorld(selection.Right);
			StretchF f;
			if (end < start)
			{
				end = Math.Max(axises.Value1.MinValue, end);
				start = Math.Min(axises.Value1.MaxValue, start);
				f = new StretchF(end, start - end);
			}
			else
			{
				start = Math.Max(axises.Value1.MinValue, start);
				end = Math.Min(axises.Value1.MaxValue, end);
				f = new StretchF(start, end - start);
			}
			return f;
		}

		protected virtual void ZoomIn(StretchF stretch)
		{
			// The subclass's CheckRange decides whether the stretch may become a zoom level.
			if (stretch != null && this.CheckRange(stretch))
			{
				_zoomStack.Push(stretch);
				this.Refresh();
				this.PostZoomEvent();
			}
		}

		protected ValuePair<DispensationAxis, Axis> GetAxises()
		{
			DispensationAxis axis1;
			Axis axis2;

			// While zoomed, new axes are built from the top stretch. Otherwise the control's own
			// axes are used.
			if (_zoomStack.Count > 0)
			{
				ValuePair<DispensationAxis, Axis> axises;

				if (this.yAxisScaleManually)
				{
					axises = this.GetYAxisesFromStretch(_zoomStack.Peek());
				}
				else
				{
					axises = this.GetAxisesFromStretch(_zoomStack.Peek());
				}
				axis1 = axises.Value1;
				axis2 = axises.Value2;
			}
			else
			{
				axis1 = this._x_axis;
				axis2 = this._y_axis;
			}
			return new ValuePair<DispensationAxis, Axis>(axis1, axis2);
		}

		public StretchF GetVisibleStretch()
		{
			if (_zoomStack.Count > 0)
			{
				return _zoomStack.Peek();
			}
			return new StretchF(this.XAxis.MinValue, this.XAxis.MaxValue - this.XAxis.MinValue);
		}

		public void SetVisibleStretch(StretchF visibleStretch)
		{
			// Replaces the top level instead of adding one, so scrolling does not deepen the
			// stack.
			if (this._zoomStack.Count > 0)
			{
				this._zoomStack.Pop();
			}
			if ((visibleStretch.Start != this.XAxis.MinValue) || (visibleStretch.End != this.XAxis.MaxValue - this.XAxis.MinValue))
			{
				this._zoomStack.Push(visibleStretch);
			}
		}

		public void ZoomToStretch(StretchF visibleStretch)
		{
			// Pushes without a range check, refresh or event, and the next paint shows it.
			this._zoomStack.Push(visibleStretch);
		}

		protected ValuePair<DispensationAxis, Axis> GetAxisesFromStretch(StretchF stretch)
		{
			// Both axes are fixed-scale copies. The y limits come from the data inside the
			// stretch.
			DispensationAxis axis = (DispensationAxis)this.XAxis.GetAxis(stretch.Start, stretch.End);
			axis.FixedScale = true;
			ValuePair<float, float> minmax = this.FindMinMaxYValue(stretch);
			Axis result = (Axis)this.YAxis.Clone();
			result.MinValue = minmax.Value1;
			result.MaxValue = minmax.Value2;
			result.FixedMinValue = minmax.Value1;
			result.FixedMaxValue = minmax.Value2;
			result.FixedScale = true;
			return new ValuePair<DispensationAxis, Axis>(axis, result);
		}

		protected ValuePair<DispensationAxis, Axis> GetYAxisesFromStretch(StretchF stretch)
		{
			DispensationAxis axisDisp = (DispensationAxis)this.XAxis.GetAxis(stretch.Start, stretch.End);
			axisDisp.FixedScale = true;
			Axis axisYScaled = (Axis)this.YAxis.Clone();
			// The manual y range is kept. If it is not increasing, both limits collapse to the
			// minimum.
			if (axisYScaled.MinValue < axisYScaled.MaxValue)
			{
				axisYScaled.MinValue = this.YAxis.MinValue;
				axisYScaled.MaxValue = this.YAxis.MaxValue;
				axisYScaled.FixedMinValue = this.YAxis.MinValue;
				axisYScaled.FixedMaxValue = this.YAxis.MaxValue;
			}
			else
			{
				axisYScaled.MinValue = this.YAxis.MinValue;
				axisYScaled.MaxValue = this.YAxis.MinValue;
				axisYScaled.FixedMinValue = this.YAxis.MinValue;
				axisYScaled.FixedMaxValue = this.YAxis.MinValue;
			}
			axisYScaled.FixedScale = true;
			return new ValuePair<DispensationAxis, Axis>(axisDisp, axisYScaled);
		}

		/// <summary>
		/// Hook for subclasses to compute further stretches. The base only sets the variable-region
		/// stretches.
		/// </summary>
		protected virtual void SetStretches()
		{
			this.SetVariableRegionStretches();
		}

		#endregion
	}
}
