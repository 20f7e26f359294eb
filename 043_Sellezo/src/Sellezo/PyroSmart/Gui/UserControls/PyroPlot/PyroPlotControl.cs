/*
 * Draws a plot whose x axis is a dispensation axis of time values. Each paint rebuilds the shaded
 * variable-region stretches, gets plots and axes from the virtual AddPlotsAndAdjustAxises, adds
 * diamond marks for reference peaks and renders everything through a PlotSurface into an
 * off-screen buffer. The same PlotSurface then drives hit-testing, so hovering and clicking act on
 * what was last drawn. A left-button drag becomes a pixel rectangle, and SelectionChanged turns it
 * into a world stretch on the selection plot. Releasing the button pushes that stretch onto a zoom
 * stack. The top of the stack sets the visible x range, the zoomed axes and the scroll bar, and a
 * double-click empties the stack.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.Gui.UserControls.PyroChartControl;
using Sellezo.PyroSmart.Gui.Utils;
using Sellezo.PyroSmart.Gui.UserControls.PyroPlot.Properties;
using Sellezo.PyroSmart.Exceptions;

namespace Sellezo.PyroSmart.Gui.UserControls.PyroPlot
{
    #region delegates

#endregion

    public class PyroPlotControl : UserControl, IPyroPlotControl
    {
        #region Events

        /// <summary>
        /// Raised with the pixel rectangle when a left-button drag ends. The constructor subscribes
        /// OnSelectionComplete first, so zooming runs before any later subscriber.
        /// </summary>
        public event selectionDelegate SelectionComplete;
        /// <summary>
        /// Raised with the current pixel rectangle while dragging and when the selection is
        /// cleared. The control's own handler turns it into the selection plot's stretch.
        /// </summary>
        public event selectionDelegate SelectionChanged;
        /// <summary>
        /// Receives the reference-peak flag array after a click has changed one of its entries.
        /// </summary>
        public event referencePeaksDelegate ReferencePeaksChanged;
        /// <summary>
        /// ZoomChanged and ScrollChanged both send the stretch that is visible after the change,
        /// taken from GetVisibleStretch.
        /// </summary>
        public event zoomDelegate ZoomChanged;
        public event zoomDelegate ScrollChanged;
        /// <summary>
        /// Raised from AdjustAxis only when the axis minimum or maximum differs from its value on
        /// entry.
        /// </summary>
        public event axisDelegate YAxisScaleChanged;
        public event axisDelegate XAxisScaleChanged;

        #endregion

        #region Private/protected variables
        
        #region Component members

        private System.ComponentModel.IContainer components;
        protected ToolTip toolTip1;
        protected HScrollBar hScrollBar1;
        /// <summary>
        /// Last selectable item the pointer was over; HandleMouseMove compares against it to decide
        /// when to repaint and when to show a new tool tip.
        /// </summary>
        protected ISelectable _selectable = null;
        protected bool _showReferencePeaks = false;
        protected bool _enableZoom = false;
        private bool _enableSelection = false;
        /// <summary>
        /// Off-screen buffer sized to the drawing rectangle, which excludes the scroll bar when it
        /// is visible; it is recreated on every resize.
        /// </summary>
        protected DBGraphics _double_buffer;
        /// <summary>
        /// Parallel to _regionIdentities by index. Both are read by SetVariableRegionStretches,
        /// which draws nothing unless the two arrays have the same length.
        /// </summary>
        protected DispensationRegionType[] _regionTypes = null;
        protected int[] _regionIdentities = null;
        /// <summary>
        /// One flag per dispensation index. A click toggles an entry in place, and the same array
        /// object is handed to ReferencePeaksChanged.
        /// </summary>
        protected bool[] _referencePeaks = null;
        /// <summary>
        /// Marks which dispensation indices may carry a reference mark at all; entries that are
        /// false get no diamond and cannot be switched on.
        /// </summary>
        protected bool[] _allowedReferencePeaks = null;
        protected Alignment _titleAlignment;
        protected Cursor _defaultCursor = Cursors.Default;

        protected MouseButtons _pressedMouseButton = MouseButtons.None;
        protected Keys _pressedKey = Keys.None;
        /// <summary>
        /// Size in pixels of the diamond mark. It also sets how far the mark is lifted above its
        /// peak and how much headroom AdjustAxis adds at the top of the y axis, which is twice this
        /// size.
        /// </summary>
        protected int _referenceMarkSize = 6;
        protected Color _referenceMarkColor = Colors.SellezoBlue;
        protected string _referenceMarkToolTipText = LocalizedUserMessages.ClickToDeselectReferencePeak;
        protected string _uncheckedReferenceMarkToolTipText = LocalizedUserMessages.ClickToSelectReferencePeak;

        /// <summary>
        /// The top of the stack is the visible x range; an empty stack means the full, unzoomed
        /// axis is shown. ZoomIn pushes, ZoomOut pops, and scrolling replaces the top.
        /// </summary>
        protected Stack<StretchF> _zoomStack = new Stack<StretchF>();
        /// <summary>
        /// The defaults cover the whole int range; in this class the two indices are only read and
        /// written through AutoScaleStart and AutoScaleEnd.
        /// </summary>
        private int _autoScaleStartIdx = int.MinValue; 
        private int _autoScaleEndIdx = int.MaxValue;
        /// <summary>
        /// Peak locations, one per dispensation. SetReferencePeakPlots needs this count to equal
        /// the lengths of both reference arrays.
        /// </summary>
        protected List<PointF> _peakPositions = new List<PointF>();
        /// <summary>
        /// Rebuilt at the start of every Draw, so it always holds the plots of the most recent
        /// frame, which GetSelectables hit-tests against.
        /// </summary>
        protected PlotSurface _ps = new PlotSurface();
        /// <summary>
        /// Drag rectangle in client pixels. Rectangle.Empty means no drag is active, and only X and
        /// Width change while dragging.
        /// </summary>
        private Rectangle _selection = Rectangle.Empty;
        protected List<ReferencePeakPlot> _referencePeakPlot = new List<ReferencePeakPlot>();
        protected BackgroundPlot _selectionPlot = new BackgroundPlot();
        protected BackgroundPlot _variableRegionPlot = new BackgroundPlot();
        protected DispensationAxis _x_axis = new DispensationAxis();
        protected Axis _y_axis = new Axis();
        protected Border _border = new Border();
        protected Border _focusBorder = new Border();
        protected Grid _grid = new Grid();
        protected string _title = "";

        #endregion

        #endregion
        
        #region Constructor

        public PyroPlotControl()
        {
            // Must run first: GetDrawingRectangle reads hScrollBar1 and the lines below configure
            // toolTip1, both of which are created here.
            InitializeComponent();
            _double_buffer = new DBGraphics();
            _double_buffer.CreateDoubleBuffer(GetDrawingRectangle().Width, GetDrawingRectangle().Height);
            Resize += PyrogramControl_Resize;
            _grid.GridColor = ForeColor;
            _grid.GridType = Grid.Type.Solid;
            _variableRegionPlot.Color = Color.FromArgb(230,230,230);
            _selectionPlot.Color = Color.LightGray;
            _selectionPlot.Transparent = true;
            toolTip1.AutomaticDelay = 1000;
            // The control handles its own selection events, so both events always have at least
            // one subscriber and the null checks before raising them pass.
            SelectionChanged += OnSelectionChanged;
            SelectionComplete += OnSelectionComplete;
        }
        
        #endregion

        #region Destructor

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    // These unsubscriptions and the buffer disposal sit inside the components
                    // check; InitializeComponent always assigns components, so they run on every
                    // disposing call.
                    SelectionChanged -= OnSelectionChanged;
                    SelectionComplete -= OnSelectionComplete;
                    components.Dispose();
                    if (_double_buffer != null)
                    {
                        _double_buffer.Dispose();
                        _double_buffer = null;
                    }
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Public properties

        #region Plot properties

        [DescriptionAttribute("Definition of the variable region plot"), Category("Plot")]
        public BackgroundPlot VariableRegionPlot { get { return _variableRegionPlot; } set { _variableRegionPlot = value; } }

        [DescriptionAttribute("Definition of the selection plot"), Category("Plot")]
        public BackgroundPlot SelectionPlot { get { return _selectionPlot; } set { _selectionPlot = value; } }

        [Category("Plot")]
        public Border ChartBorder { get { return _border; } set { _border = value; } }

        [Category("Plot")]
        public Border FocusBorder { get { return _focusBorder; } set { _focusBorder = value; } }

        #endregion

        #region Axis properties

        [DescriptionAttribute("Y-axis"), Category("Axis")]
        public Axis YAxis { get { return _y_axis; } set { _y_axis = value; } }

        [DescriptionAttribute("X-axis"), Category("Axis")]
        public DispensationAxis XAxis { get { return _x_axis; } set { _x_axis = value; } }

        #endregion

        #region Title properties

        /// <summary>
        /// Setting the title repaints only in the designer; at run time the caller has to call
        /// ReDraw or Refresh before the new title shows.
        /// </summary>
        [DescriptionAttribute("The title string of the control"), Category("Title")]
        public string Title
        {
            get { return _title; }
            set
            {
                _title = value;
                if (DesignMode)
                {
                    Refresh();
                }
            }
        }

        [DescriptionAttribute("The position of the title of the control"), Category("Title")]
        public Alignment TitleAlignment { get { return _titleAlignment; } set { _titleAlignment = value; } }

        #endregion

        #region Behavior properties

        [DescriptionAttribute("Enable selection in the control"), Category("Behavior")]
        public bool EnableSelection { get { return _enableSelection; } set { _enableSelection = value; } }

        [Browsable(false)]
        public int AutoScaleStart { get { return _autoScaleStartIdx; } set { _autoScaleStartIdx = value; } }

        [Browsable(false)]
        public int AutoScaleEnd { get { return _autoScaleEndIdx; } set { _autoScaleEndIdx = value; } }

        [DescriptionAttribute("Enable zooming of plot"), Category("Behavior")]
        public bool EnableZoom { get { return _enableZoom; } set { _enableZoom = value; } }

        [DescriptionAttribute("show reference peaks in plot"), Category("Behavior")]
        public bool ShowReferencePeaks
        {
            get { return _showReferencePeaks; }
            set { _showReferencePeaks = value; }
        }

        #endregion

        #region Other properties

        protected int ReferenceMarkSize 
        {
            get { return _referenceMarkSize; }
            set { _referenceMarkSize = value; }
        }

        public Color ReferenceMarkColor
        {
            get { return _referenceMarkColor; }
            set { _referenceMarkColor = value; }
        }

        #endregion

        #endregion

        #region Public methods

        public List<char> GetReagents()
        {
            if (_x_axis != null)
            {
                return _x_axis.Reagents;
            }
            return new List<char>();
        }

        /// <summary>
        /// Joins the reagent characters in axis order, for example reagents E, S, A, C give "ESAC".
        /// With no axis or no reagents it returns an empty string.
        /// </summary>
        public string GetDispensationOrder()
        {
            StringBuilder stb = new StringBuilder();
            if (_x_axis != null && _x_axis.Reagents != null)
            {
                foreach (char reagent in _x_axis.Reagents)
                {
                    stb.Append(reagent);
                }
            }

            return stb.ToString();
        }

        public List<float> GetDispensationMoments()
        {
            if (_x_axis != null)
            {
                return _x_axis.DispMoments;
            }
            return new List<float>();
        }

        /// <summary>
        /// Both arrays are kept by reference and are only read at the next Draw, so the caller must
        /// keep them unchanged and of equal length until then.
        /// </summary>
        public void SetRegions(DispensationRegionType[] regionTypes, int[] regionIdentities)
        {
            _regionTypes = regionTypes;
            _regionIdentities = regionIdentities;
        }

        public void SetAllowedReferencePeaks(bool[] allowedReferencePeaks)
        {
            _allowedReferencePeaks = allowedReferencePeaks;
        }

        public void SetReferencePeaks(bool[] referencePeaks)
        {
            _referencePeaks = referencePeaks;
        }

        public void ReDraw()
        {
            Refresh();
        }

        /// <summary>
        /// Empties the axis lists in place and drops the region and reference arrays. The zoom
        /// stack, the peak positions and the current selection are left unchanged, and nothing is
        /// repainted here.
        /// </summary>
        public virtual void Clear()
        {
            if (_x_axis.DispMoments != null)
            {
                _x_axis.DispMoments.Clear();
            }
            if (_x_axis.Reagents != null)
            {
                _x_axis.Reagents.Clear();
            }
            if (_variableRegionPlot.Stretches != null)
            {
                _variableRegionPlot.Stretches.Clear();
            }
            _referencePeaks = null;
            _allowedReferencePeaks = null;             
            _regionTypes = null;
            _regionIdentities = null;
        }
        #region Copy to clipboard methods

        /// <summary>
        /// The metafile records against the screen's device context. The handle is released and the
        /// Graphics disposed before Graphics.FromImage opens the metafile for drawing, and the full
        /// client rectangle is drawn into it before it is placed on the clipboard.
        /// </summary>
        public void CopyToClipboard()
        {
            Graphics g = CreateGraphics();
            g.PageUnit = GraphicsUnit.Document;

            IntPtr hdc = g.GetHdc();
            MemoryStream memStream = new MemoryStream();
            Metafile mf = new Metafile(memStream, hdc, EmfType.EmfOnly);
            g.ReleaseHdc(hdc);
            g.Dispose();

            g = Graphics.FromImage(mf);
            Draw(g, ClientRectangle);                                    
            g.Dispose();

            ClipboardMetafileHelper.PutEnhMetafileOnClipboard(Handle, mf);
        }

        /// <summary>
        /// Uses the same metafile recording as CopyToClipboard but draws at the requested size. It
        /// returns the MemoryStream that backs the EMF instead of using the clipboard.
        /// </summary>
        public System.IO.MemoryStream GetImageStream(int width, int height)
        {
            Graphics g = CreateGraphics();
            g.PageUnit = GraphicsUnit.Document;

            IntPtr hdc = g.GetHdc();
            MemoryStream memStream = new MemoryStream();
            Metafile mf = new Metafile(memStream, hdc, EmfType.EmfOnly);
            g.ReleaseHdc(hdc);
            g.Dispose();

            g = Graphics.FromImage(mf);
            Draw(g, new Rectangle(0, 0, width, height));
            g.Dispose();
            return memStream;
        }
        #endregion

        #endregion

        #region Protected methods

        /// <summary>
        /// Resets the drag rectangle and raises SelectionChanged with it, so the selection plot is
        /// rebuilt through OnSelectionChanged.
        /// </summary>
        protected void ClearSelection()
        {
            _selection = Rectangle.Empty;
            if (SelectionChanged != null)
            {
                SelectionChanged(_selection);
            }
        }

        #endregion

        #region Private methods

        #region Initialization methods

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.hScrollBar1 = new System.Windows.Forms.HScrollBar();
            this.SuspendLayout();
            this.hScrollBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.hScrollBar1.Location = new System.Drawing.Point(0, 133);
            this.hScrollBar1.Name = "hScrollBar1";
            this.hScrollBar1.Size = new System.Drawing.Size(150, 17);
            this.hScrollBar1.TabIndex = 0;
            this.hScrollBar1.Visible = false;
            this.hScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar1_Scroll);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.hScrollBar1);
            this.Name = "PyroPlotControl";          
            this.DoubleClick += new System.EventHandler(this.PyroPlotControl_DoubleClick);          
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PyroPlotControl_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PyroPlotControl_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PyroPlotControl_MouseUp);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// When the scroll bar is shown, it is docked at the bottom and its height is taken off the
        /// client area. For example, a 150 by 150 client with a 17-pixel bar gives 150 by 133.
        /// </summary>
        private Rectangle GetDrawingRectangle()
        {
            if (hScrollBar1.Visible)
            {
                Rectangle client = ClientRectangle;
                return new Rectangle(client.X, client.Y, client.Width, client.Height - hScrollBar1.Height);
            }
            return ClientRectangle;
        }

        #region Event handlers

        /// <summary>
        /// A finished drag becomes a zoom into the stretch currently held by the selection plot.
        /// </summary>
        private void OnSelectionComplete(Rectangle selection)
        {
            PerformZoomIn();
        }

        private void OnSelectionChanged(Rectangle selection)
        {
            ChangeSelection(selection);
        }
        
        /// <summary>
        /// Left empty on purpose so the default background erase does not run; OnPaint clears the
        /// buffer with BackColor and renders the whole area, which avoids flicker.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Runs before GetDrawingRectangle so the scroll bar's visibility for this frame is
            // settled before the drawing height is worked out.
            UpdateScrollBar();
            _double_buffer.ClearBuffer(BackColor);
            Graphics g = e.Graphics;
            Rectangle rect = GetDrawingRectangle();            
            {
                Draw(_double_buffer.g, rect);                
                _double_buffer.Render(g);
            }
        }

        private void PyroPlotControl_MouseUp(object sender, MouseEventArgs e)
        {
            HandleMouseUp(e);
        }

        /// <summary>
        /// A left release with selection enabled and an active drag first raises SelectionComplete,
        /// which zooms, and then clears the drag. Any other release only resets the pressed button
        /// and hides the tool tip.
        /// </summary>
        protected virtual void HandleMouseUp(MouseEventArgs e)
        {
            _pressedMouseButton = MouseButtons.None;
            toolTip1.Hide(this);
            if (e.Button == MouseButtons.Left && _enableSelection)
            {
                if (_selection != Rectangle.Empty)
                {
                    if (SelectionComplete != null)
                    {
                        SelectionComplete(_selection);
                    }
                    ClearSelection();
                }
            }
        }

        protected virtual List<ISelectable> GetSelectables(Point location)
        {
            return _ps.GetSelectables(location);
        }

        protected virtual void HandleSelectableClick(ISelectable selectable)
        {
            CheckIfReferencePeaksHasChanged(selectable);
        }

        /// <summary>
        /// Toggles the clicked mark: the new value is !wasChecked &amp;&amp; allowed. For example,
        /// a checked peak becomes unchecked; an unchecked peak becomes checked only if it is
        /// allowed, otherwise it stays false and no event is raised. A locked control ignores the
        /// click entirely.
        /// </summary>
        protected virtual void CheckIfReferencePeaksHasChanged(ISelectable selectable)
        {
            if (!Locked)
            {
                bool changed = false;
                ReferencePeakPlot peakPlot = selectable as ReferencePeakPlot;
                if (peakPlot != null)
                {
                    bool wasChecked = false;
                    int index = peakPlot.DispensationIndex;
                    if (index < _referencePeaks.Length)
                    {
                        wasChecked = _referencePeaks[index];
                    }
                    // Indexed by the plot's dispensation index, which SetReferencePeakPlots set
                    // from the position in _peakPositions.
                    _referencePeaks[index] = !wasChecked && _allowedReferencePeaks[index];
                    changed = _referencePeaks[index] != wasChecked;
                }
                toolTip1.Hide(this);
                if (changed && ReferencePeaksChanged != null)
                {
                    ReferencePeaksChanged(_referencePeaks);
                }
            }
        }

        /// <summary>
        /// Draws the highlight straight onto the screen rather than into the buffer, so the next
        /// Refresh erases it. HandleMouseMove relies on this when the pointer leaves an item. The
        /// tool tip sits 5 pixels right of and 15 pixels above the pointer.
        /// </summary>
        protected virtual void HighlightSelection(ISelectable selectable, Point position, bool updateToolTip)
        {
            if (!Locked)
            {
                Cursor.Current = selectable.MouseOverCursor;
                Graphics g = CreateGraphics();
                selectable.DrawHighlighted(g);
                g.Dispose();
            }
            ReferencePeakPlot peakPlot = selectable as ReferencePeakPlot;
            if (selectable.ToolTipText != string.Empty && updateToolTip)
            {
                // Locked plots show no tool tip for reference peaks.
                if (!Locked || peakPlot == null)
                {
                    toolTip1.InitialDelay = 1000;
                    toolTip1.Show(selectable.ToolTipText, this, new Point(position.X + 5, position.Y - 15));
                }
            }
        }

        #region Handle Mouse Down

        private void PyroPlotControl_MouseDown(object sender, MouseEventArgs e)
        {
            HandleMouseDown(sender, e);            
        }

        /// <summary>
        /// Right-clicking on a PyrogramControl tags its context menu with this control. A left
        /// click goes to the first selectable under the pointer; only when there is none does it
        /// start a drag, and then only if selection is enabled.
        /// </summary>
        protected virtual void HandleMouseDown(object sender, MouseEventArgs e)
        {
            Cursor.Current = _defaultCursor;
            _pressedMouseButton = e.Button;
            if ((e.Button == MouseButtons.Right) && (sender is PyrogramControl))
            {
                PyrogramControl pyro = (PyrogramControl) sender;
                if (pyro.ContextMenuStrip != null)
                {
                    pyro.ContextMenuStrip.Tag = this;
                }
            }
            if (e.Button == MouseButtons.Left)
            {
                List<ISelectable> selected = GetSelectables(e.Location);                
                if (selected.Count > 0)
                {
                    HandleSelectableClick(selected[0]);
                    Refresh();
                }
                else
                {
                    if (_enableSelection)
                    {
                        // Only the start point is set here; the width is filled in by
                        // HandleMouseMove while the button is held.
                        _selection.Location = e.Location;
                    }
                }
            }
        }

        #endregion

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Stores the whole key combination including modifiers, and OnKeyUp resets it to None
            // whatever key is released.
            _pressedKey = e.KeyData;
            base.OnKeyDown(e);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            _pressedKey = Keys.None;            
            base.OnKeyUp(e);
        }
        
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            HandleMouseWheel(e);
        }

        /// <summary>
        /// Empty in this class, so the mouse wheel has no effect unless a derived class overrides
        /// this.
        /// </summary>
        protected virtual void HandleMouseWheel(MouseEventArgs e)
        {
        }

        private void PyroPlotControl_MouseMove(object sender, MouseEventArgs e)
        {
            HandleMouseMove(e);
        }

        /// <summary>
        /// Repaints when the pointer leaves the last highlighted item or moves to a different one,
        /// which wipes the on-screen highlight. The tool tip is refreshed only when the hovered
        /// item changes. While the left button is held during a drag, the rectangle's width follows
        /// the pointer and can become negative when dragging to the left.
        /// </summary>
        protected virtual void HandleMouseMove(MouseEventArgs e)
        {
            List<ISelectable> selected = GetSelectables(e.Location);            
            if (_selectable != null)
            {
                // Makes sure the none selected plots are redrawn.
                if (selected.Count > 0)
                {
                    if (!selected[0].Equals(_selectable))
                    {
                        Refresh();
                    }
                }
                else
                {
                    Refresh();
                }
            }
            if (selected.Count > 0)
            {
                HighlightSelection(selected[0], e.Location, !selected[0].Equals(_selectable));
                _selectable = selected[0];
            }
            else
            {
                SetDefaultMouseState();
            }

            if (e.Button == MouseButtons.Left && _enableSelection)
            {
                if (_selection != Rectangle.Empty)
                {
                    _selection.Width = e.X - _selection.X;                  
                    if (SelectionChanged != null)
                    {
                        SelectionChanged(_selection);
                    }
                }
            }
        }

        /// <summary>
        /// Called whenever nothing is under the pointer. It resets the cursor, hides the tool tip
        /// and forgets the last hovered item, so moving back onto an item highlights it again.
        /// </summary>
        protected virtual void SetDefaultMouseState()
        {
            Cursor.Current = _defaultCursor;
            toolTip1.Hide(this);
            _selectable = null;
        }

        #region Zoom

        private void PyroPlotControl_DoubleClick(object sender, EventArgs e)
        {
            ZoomOutToStart();
        }

        #endregion

        #region Scroll Bar

        private void hScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {
            SetScrollInPlot();
        }

        #endregion

        #endregion

        protected virtual void InvokeReferencePeaksChanged(bool[] referencePeaks)
        {
            if (ReferencePeaksChanged != null)
            {
                ReferencePeaksChanged(referencePeaks);
            }
        }

        #region SaveAsImage methods

        /// <summary>
        /// In the designer this returns an empty array; in every other mode this version throws.
        /// </summary>
        public virtual byte[] Save(Rectangle rect)
        {            
            if (DesignMode)
            {
                return new byte[0];
            }
            throw new Sellezo.PyroSmart.Exceptions.NotImplementedException("Save functionallity is not implemeted in pyro plot.");
        }

        public virtual Bitmap DrawToBitmap(Rectangle rect)
        {
            if (DesignMode)
            {
                return new Bitmap(0,0);
            }
            throw new Sellezo.PyroSmart.Exceptions.NotImplementedException("DrawToBitmap functionallity is not implemeted in pyro plot.");
        }

        #endregion
        
        /// <summary>
        /// Draw and CleanZoomStack both call this to get the plots and axes. In the designer it
        /// returns a default axis pair so drawing can go on; in every other mode this version
        /// throws.
        /// </summary>
        protected virtual ValuePair<DispensationAxis, Axis> AddPlotsAndAdjustAxises(Graphics g, Rectangle rect)
        {
            if (DesignMode)
            {
                return new ValuePair<DispensationAxis, Axis>(new DispensationAxis(),new Axis());
            }
            throw new Sellezo.PyroSmart.Exceptions.NotImplementedException("AddPlotsAndAdjustAxises functionallity is not implemeted in pyro plot.");
        }

        protected virtual bool CheckRange(StretchF stretch)
        {
            if (DesignMode)
            {
                return false;
            }
            throw new Sellezo.PyroSmart.Exceptions.NotImplementedException("CheckRange functionallity is not implemeted in pyro plot.");
        }

        protected virtual ValuePair<float, float> FindMinMaxYValue(StretchF stretch)
        {
            if (DesignMode)
            {
                return new ValuePair<float, float>(0,0);
            }
            throw new Sellezo.PyroSmart.Exceptions.NotImplementedException("FindMinMaxYValue functionallity is not implemeted in pyro plot.");
        }

        protected virtual ValuePair<float, float> FindMinMaxYValue()
        {
            if (DesignMode)
            {
                return new ValuePair<float, float>(0, 0);
            }
            throw new Sellezo.PyroSmart.Exceptions.NotImplementedException("FindMinMaxYValue functionallity is not implemeted in pyro plot.");
        }

        /// <summary>
        /// When true, clicks do not toggle reference peaks, hovering does not highlight or change
        /// the cursor, and reference-peak tool tips are not shown.
        /// </summary>
        public virtual bool Locked { get; set; }
  
        #region Private methods
        
        /// <summary>
        /// The buffer must match the new size before repainting, because Draw renders into the
        /// whole drawing rectangle.
        /// </summary>
        private void PyrogramControl_Resize(object sender, EventArgs e)
        {                        
            _double_buffer.CreateDoubleBuffer(GetDrawingRectangle().Width, GetDrawingRectangle().Height);
            Refresh();
        }

        /// <summary>
        /// Converts the pixel rectangle into world units on the current axes and makes it the
        /// selection plot's only stretch, so at most one shaded selection is ever shown.
        /// </summary>
        protected void ChangeSelection(Rectangle selection)
        {
            StretchF selected = ConvertSelectionPixelToWord(ref selection);
            _selectionPlot.Stretches.Clear();
            _selectionPlot.Stretches.Add(selected);
            Refresh();
        }

        /// <summary>
        /// Uses the zoomed axes when zoomed, so pixels map into the visible range. A leftward drag
        /// has Right &lt; X; the two ends are then swapped so the stretch keeps a positive length.
        /// Both ends are clamped to the axis minimum and maximum. For example, pixel ends that map
        /// to 4000 and 3000 give StretchF(3000, 1000). The ref rectangle is not modified.
        /// </summary>
        protected StretchF ConvertSelectionPixelToWord(ref Rectangle selection)
        {
            ValuePair<DispensationAxis, Axis> axises = GetAxises();            
            float left = axises.Value1.PixelToWorld(selection.X);            
            float right = axises.Value1.PixelToWorld(selection.Right);
            StretchF selected;
            if (right < left)
            {
                right = Math.Max(axises.Value1.MinValue, right);
                left = Math.Min(axises.Value1.MaxValue, left);
                selected = new StretchF(right, left - right);
            }
            else
            {
                left = Math.Max(axises.Value1.MinValue, left);
                right = Math.Min(axises.Value1.MaxValue, right);
                selected = new StretchF(left, right - left);
            }            
            return selected;
        }

        protected virtual void Draw(Graphics g, Rectangle rect)
        {
            // A new surface each frame drops the plots of the previous frame, so plots added by
            // AddPlotsAndAdjustAxises do not pile up.
            _ps = new PlotSurface();
            SetStretches();
            ValuePair<DispensationAxis,Axis> axisPair = AddPlotsAndAdjustAxises(g, rect);

            if (axisPair.Value1 != null && axisPair.Value2 != null)               
            {
                // The marks are added after the data plots so they are drawn on top and are found
                // among the selectables.
                SetReferencePeakPlots();                
                foreach (ShapePlot rpp in _referencePeakPlot)
                {
                    _ps.Add(rpp);
                }
                _ps.Draw(g, axisPair.Value1, axisPair.Value2);
                DrawTitle(g, rect);
                
                {
                    Rectangle internalRectangle = rect;
                    {  // Drawing the border for the chart.
                        // The border is one pixel smaller so its right and bottom edges fall
                        // inside the drawing area instead of just outside it.
                        internalRectangle.Width -=1;
                        internalRectangle.Height -= 1;
                        if (ChartBorder.Visible)
                        {
                            ChartBorder.Draw(g, internalRectangle);
                        }
                        if(FocusBorder.Visible)
                        {
                            FocusBorder.Draw(g, internalRectangle);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shrinks r until it clears the four labels or margins around it. For example,
        /// r=(50,40,300,200) with left=(0,30,50,220), right=(350,40,40,200), top=(50,0,300,30) and
        /// bottom=(50,240,300,20) gives top 30, bottom 20, left 50 and right 40, and returns
        /// (100,70,210,150).
        /// </summary>
        protected static Rectangle AdjustRectangle(Rectangle r, Rectangle left, Rectangle right, Rectangle top, Rectangle bottom)
        {
            int deltaTop = Math.Max(r.Y - left.Y, r.Y - right.Y);
            deltaTop = Math.Max(deltaTop, top.Height);
            int deltaBottom = Math.Max(left.Height - r.Height - (r.Y - left.Y), right.Height - r.Height - (r.Y - right.Y));
            deltaBottom = Math.Max(deltaBottom, bottom.Height);
            r.Y += deltaTop;
            r.Height -= (deltaTop + deltaBottom);
            int deltaLeft = Math.Max(r.X - top.X, r.X - bottom.X);
            deltaLeft = Math.Max(deltaLeft, left.Width);
            int deltaRight = Math.Max(top.Width - r.Width - (r.X - top.X), bottom.Width - r.Width - (r.X - bottom.X));
            deltaRight = Math.Max(deltaRight, right.Width);
            r.X += deltaLeft;
            r.Width -= (deltaLeft + deltaRight);
            return r;
        }

        /// <summary>
        /// Takes the gap between the first two moments as the cycle time, assuming they are evenly
        /// spaced. Fewer than two moments fall back to 60000, the unit being the same as the
        /// moments. For example, moments 0 and 1000 give 1000.
        /// </summary>
        protected static double GetCycleTime(List<float> dispensationMoments)
        {
            double cycleTime;
            if (dispensationMoments.Count > 1)
            {
                cycleTime = dispensationMoments[1] - dispensationMoments[0];
            }
            else
            {
                cycleTime = 60000.0f; // 1 minute
            }
            return cycleTime;
        }

        /// <summary>
        /// When symulating a 96-well, the dispensationmoments should not include
        /// the hidden reagents.
        /// </summary>
        /// <param name="axis"></param>
        /// <returns></returns>
        protected static List<float> RemoveESFromDispensationMoments(DispensationAxis axis)
        {
            List<float> points = new List<float>();
            if (axis != null)
            {
                int start = 0;
                if (axis.Reagents != null && axis.Reagents.Count > 1)
                {
                    // Starts to count from the third reagent if it's an 96-well.
                    start = axis.Reagents[0] == 'E' && axis.Reagents[1] == 'S' ? 2 : 0;
                }
                if (axis.DispMoments != null)
                {
                    for (int i = start; i < axis.DispMoments.Count; i++)
                    {
                        points.Add(axis.DispMoments[i]);
                    }
                }
            }

            return points;
        }

        #region Reference peak methods

        /// <summary>
        /// The title starts after the left margins of both borders. Right alignment adds the whole
        /// free width and the default centred case adds half of it; for example, a 400-pixel rect
        /// and a 100-pixel title start 150 pixels further right. The top is offset only by the
        /// chart border's top margin.
        /// </summary>
        protected void DrawTitle(Graphics g, Rectangle rect)
        {
            if (!string.IsNullOrEmpty(_title))
            {
                SizeF stringSize = g.MeasureString(_title, Font);
                int textStart;
                switch (_titleAlignment)
                {
                    case Alignment.left:
                        textStart = rect.Left + ChartBorder.LeftMargin + FocusBorder.LeftMargin;
                        break;
                    case Alignment.right:
                        textStart = rect.Left + ChartBorder.LeftMargin + FocusBorder.LeftMargin +
                                    (int)Math.Floor((float)(rect.Width - stringSize.Width));
                        break;
                    default:
                        textStart = rect.Left + ChartBorder.LeftMargin + FocusBorder.LeftMargin +
                                    (int)Math.Floor((rect.Width - stringSize.Width) * 0.5);
                        break;
                }
                g.DrawString(Title, Font, new SolidBrush(ForeColor), textStart,
                             rect.Top + ChartBorder.TopMargin);
            }
        }

        #endregion

        #region Zoom

        /// <summary>
        /// Goes back one zoom level; with an empty stack nothing is repainted and no event is
        /// raised.
        /// </summary>
        public void ZoomOut()
        {
            if (_zoomStack.Count > 0)
            {
                _zoomStack.Pop();
                Refresh();
                PostZoomEvent();
            }
        }

        public void ZoomOutToStart()
        {
            CleanZoomStack();
            Refresh();
            PostZoomEvent();
        }

        /// <summary>
        /// After emptying the stack, AddPlotsAndAdjustAxises is called with a fresh Graphics so the
        /// base axes are recalculated before the next paint.
        /// </summary>
        public void CleanZoomStack()
        {
            while (_zoomStack.Count > 0)
            {
                _zoomStack.Pop();    
            }
            
            Graphics g = CreateGraphics();
            AddPlotsAndAdjustAxises(g, GetDrawingRectangle());
        }
        
        public bool IsZoomed()
        {
            return _zoomStack.Count > 0;
        }

        protected void PostZoomEvent()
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

        /// <summary>
        /// The scroll bar is shown only while zoomed. Because it is run from OnPaint, its
        /// visibility follows the zoom stack on every paint.
        /// </summary>
        private void UpdateScrollBar()
        {
            SetScrollBar(GetVisibleStretch());            
            if (_zoomStack.Count > 0)
            {
                hScrollBar1.Visible = true;
            }
            else
            {
                hScrollBar1.Visible = false;
            }
        }

        protected virtual void SetScrollBar(StretchF visibleStretch)
        {
            // The bar is enabled only when the visible stretch is narrower than the full axis on
            // at least one side.
            if (visibleStretch.Start > XAxis.MinValue || visibleStretch.End < XAxis.MaxValue)
            {
                hScrollBar1.Enabled = true;
            }
            else
            {
                hScrollBar1.Enabled = false;                
            }
            // The range is updated only for a stretch with a non-negative start and positive
            // length that lies inside the axis. LargeChange equals the visible length, so the
            // thumb spans the visible part. SmallChange is a hundredth of it but at least 1000;
            // for example, 200000 gives 2000 and 50000 gives 1000.
            if (visibleStretch.Start >= 0 && visibleStretch.Length > 0 && visibleStretch.Start >= XAxis.MinValue && visibleStretch.End <= XAxis.MaxValue)
            {
                int ls = (int)visibleStretch.Length;

                hScrollBar1.Minimum = (int)XAxis.MinValue;
                hScrollBar1.Maximum = (int)XAxis.MaxValue;
                hScrollBar1.SmallChange = Math.Max(1000, ls / 100);
                hScrollBar1.Value = (int)visibleStretch.Start;
                hScrollBar1.LargeChange = ls;
            }
        }

        /// <summary>
        /// Builds the new visible stretch from the bar. The start is never below the axis minimum,
        /// and the length is cut so the end never passes the maximum. For example, with max 100000,
        /// LargeChange 20000 and Value 85000 the length becomes 15000. The top of the zoom stack is
        /// replaced, not pushed, so scrolling does not add zoom levels.
        /// </summary>
        protected virtual void SetScrollInPlot()
        {
            float start = hScrollBar1.Value >= XAxis.MinValue ? hScrollBar1.Value : XAxis.MinValue;            
            float length = (start + hScrollBar1.LargeChange <= XAxis.MaxValue) ? hScrollBar1.LargeChange : XAxis.MaxValue - start;
            StretchF stretch = new StretchF(start, length);
            
            SetVisibleStretch(stretch);
            Refresh();
            PostScrollEvent();
        }

        /// <summary>
        /// Zooms only to a selection of non-zero length, so a click without a drag does nothing.
        /// The selection is cleared in both cases.
        /// </summary>
        protected void PerformZoomIn()
        {
            if (_selectionPlot.Stretches.Count > 0 && _selectionPlot.Stretches[0].Length > 0)
            {
                ZoomIn(_selectionPlot.Stretches[0]);
            }
            _selectionPlot.Stretches.Clear();
            ClearSelection();
        }

        /// <summary>
        /// Ignores null stretches and those CheckRange rejects; otherwise the stretch becomes the
        /// new top of the stack, the plot repaints and listeners are told.
        /// </summary>
        protected virtual void ZoomIn(StretchF stretch)
        {
            if (stretch != null && CheckRange(stretch))
            {
                _zoomStack.Push(stretch);
                Refresh();
                PostZoomEvent();
            }
        }
        #endregion

        /// <summary>
        /// Unzoomed, this returns the control's own axis objects. Zoomed, it returns new axes built
        /// from the top stretch, so changes to them do not reach XAxis or YAxis.
        /// </summary>
        protected ValuePair<DispensationAxis, Axis> GetAxises()
        {
            DispensationAxis xAxis;
            Axis yAxis;
            if (_zoomStack.Count > 0)
            {
                ValuePair<DispensationAxis,Axis> pair = GetAxisesFromStretch(_zoomStack.Peek());
                xAxis = pair.Value1;
                yAxis = pair.Value2;
            }
            else
            {
                xAxis = _x_axis;
                yAxis = _y_axis;
            }
            return new ValuePair<DispensationAxis,Axis>(xAxis, yAxis);
        }

        #region Reference peaks

        /// <summary>
        /// Rebuilds the marks from scratch whenever marks are shown and both flag arrays are set,
        /// and throws when their lengths differ from the peak count. Only allowed peaks get a
        /// diamond. A checked peak is filled and an unchecked one is an outline, both in the same
        /// color, and each keeps its dispensation index for click handling.
        /// </summary>
        protected virtual void SetReferencePeakPlots()
        {
            //Check if referencemarks exists, otherwise insert them in the location of a peak.
            if (_showReferencePeaks && _allowedReferencePeaks != null && _referencePeaks != null)
            {
                if (_peakPositions != null && _allowedReferencePeaks != null && _referencePeaks != null)
                {
                    if (_referencePeaks.Length != _peakPositions.Count || _allowedReferencePeaks.Length != _peakPositions.Count)
                    {
                        throw new PyroPlotControlException(ExceptionMessages.RefPeaksAndPeakLengthDiffers);
                    }

                    _referencePeakPlot = new List<ReferencePeakPlot>();
                    int i = 0; // Used to get the corresponding checkbox.
                    foreach (PointF peakPos in _peakPositions)
                    {
                        if (_allowedReferencePeaks[i])
                        {
                            ReferencePeakPlot pkp = new ReferencePeakPlot(new ShapePlot.Diamond(_referenceMarkSize),
                                                                          peakPos, i);
                            // Makes sure the reference peak is positioned on top of the hole not in the middle.
                            pkp.YOffset = -_referenceMarkSize;
                            if (_referencePeaks[i])
                            {
                                pkp.Filled = true;
                                pkp.Color = _referenceMarkColor;
                                pkp.ToolTipText = _referenceMarkToolTipText;
                            }
                            else
                            {
                                pkp.Filled = false;
                                pkp.Color = _referenceMarkColor;
                                pkp.ToolTipText = _uncheckedReferenceMarkToolTipText;
                            }

                            _referencePeakPlot.Add(pkp);
                        }
                        i++;
                    }
                }
            }
            else
            {
                _referencePeakPlot.Clear();
            }
        }

        #endregion

        /// <summary>
        /// Looks at the y values only when some are given. maxWorld ends as the smallest value and
        /// minWorld as the largest, and they are passed to RecalculateAxis in that order; for
        /// example, {3, -1, 7} gives -1 and 7. The x axis takes its maximum from the last x value,
        /// so xValues must be in ascending order, and its minimum is always 0.
        /// </summary>
        protected virtual void AdjustAxis(Rectangle rect, List<float> xValues, List<float> yValues, Axis xAxis, Axis yAxis)
        {
            float xMin = xAxis.MinValue;
            float xMax = xAxis.MaxValue;
            float yMin = yAxis.MinValue;
            float yMax = yAxis.MaxValue;
            
            float maxWorld = float.MaxValue;
            float minWorld = float.MinValue;

            // Calculates the new scale for the y-Axis only, 
            // - and only if yPoints were added.
            if (yValues != null)
            {
                if (yValues.Count > 0)
                {
                    foreach (float yValue in yValues)
                    {
                        float value = yValue;
                        if (value < maxWorld)
                            maxWorld = value;

                        if (value > minWorld)
                            minWorld = value;
                    }

                    yAxis.RecalculateAxis(maxWorld, minWorld, rect);

                    // Checks if reference peaks are shown.
                    // If they are the upper border of the plot must be increased to make
                    // room for the reference peaks.
                    if (_showReferencePeaks)
                    {
                        float offset_peak = 0;
                        // The world-unit height of twice the mark size in pixels, which is 12
                        // pixels by default. It is added to the top of the axis so the diamonds
                        // above the highest peak stay inside the plot.
                        offset_peak = yAxis.PixelToWorld(0) - yAxis.PixelToWorld(_referenceMarkSize * 2);

                        if ((!yAxis.FixedScale) && (yAxis.MaxValue < yAxis.WorldMax + offset_peak))
                        {
                            yAxis.MaxValue += offset_peak;
                        }
                        if ((yAxis.FixedScale) && (yAxis.MaxValue < yAxis.FixedMaxValue + offset_peak))
                        {
                            yAxis.MaxValue += offset_peak;
                        }
                    }
                }
            }

            if (YAxisScaleChanged != null)
            {                
                // The values are compared with those captured on entry, so listeners hear only
                // about an actual change of range.
                if (yAxis.MaxValue != yMax || yAxis.MinValue != yMin)
                {
                    YAxisScaleChanged(yAxis);
                }
            }

            // Calculates the new scale for the x-Axis
            maxWorld = 0.0f;
            minWorld = 0.0f;

            xAxis.SetPosition(rect);

            if (xValues != null && xValues.Count > 0)            
            {
                // WorldMax and WorldMin are always updated, but MaxValue and MinValue only when
                // the axis is not on a fixed scale.
                xAxis.WorldMax = xValues[xValues.Count - 1];
                xAxis.WorldMin = 0;
                if (!xAxis.FixedScale)
                {
                    xAxis.MaxValue = xValues[xValues.Count - 1];
                    xAxis.MinValue = 0;
                }
            }            

            if (XAxisScaleChanged != null)
            {
                if (xAxis.MaxValue != xMax || xAxis.MinValue != xMin)
                {
                    XAxisScaleChanged(xAxis);
                }
            }
        }

        protected void SetPyretInvisibleAreaStretches()
        {
            if (_y_axis != null && _x_axis != null)
            {                
                List<float> points = RemoveESFromDispensationMoments(_x_axis);
                double cycleTimeMsec = GetCycleTime(points);
                
                double timeToRegion = 2000.0;
                double timeInRegion = 19000.0;

                int counter = points.Count;
                if (counter > 0)
                {
                    double start = points[counter - 1];
                    double end = points[counter - 1];
                }                
                for (int i = 0; i < (counter - 1); i++)            
                {
                    double start = points[i];
                    double end = points[i + 1];            
                }      
            }
        }
        
        /// <summary>
        /// Shades one stretch for each run of equal region identities whose type is Variable or
        /// EquilibriumCalibration, padded by 45% of a cycle on both sides. Example: moments 0,
        /// 1000, 2000, 3000, 4000 with cycle 1000 give a pad of 450. Identities 1, 1, 2, 2, 3 with
        /// types Var, Var, other, other, Var give stretches (-450, 1900) and (3550, 900). Starts
        /// are not clamped at zero.
        /// </summary>
        protected void SetVariableRegionStretches()
        {
            _variableRegionPlot.Stretches.Clear();
            if (_y_axis != null && _x_axis != null &&
                _regionIdentities != null && _regionTypes != null &&
                _regionIdentities.Length == _regionTypes.Length)
            {
                // When symulating a 96-well, the points shouldn't include .               
                List<float> points = RemoveESFromDispensationMoments(_x_axis);
                float startValue = 0;
                float endValue = 0;                
                double cycleTimeMsec = GetCycleTime(points) * 0.45;

                // Only indices that have both an identity and a moment are looked at, so extra
                // entries in either list are ignored.
                int count = Math.Min(_regionIdentities.Length, points.Count);
                int prevRegionID = int.MinValue;
                for (int i = 0; i < count; i++)
                {
                    if (_regionIdentities[i] != prevRegionID)
                    {
                        if (_regionTypes[i] == DispensationRegionType.Variable || _regionTypes[i] == DispensationRegionType.EquilibriumCalibration)
                        {
                            prevRegionID = _regionIdentities[i];
                            startValue = (float)(points[i] - cycleTimeMsec);
                        }
                    }

                    if (_regionTypes[i] == DispensationRegionType.Variable || _regionTypes[i] == DispensationRegionType.EquilibriumCalibration)
                    {
                        // A run ends at the last identity or where the next identity differs; the
                        // stretch reaches from the run's start to this moment plus the pad.
                        if (i == _regionIdentities.Length - 1 || _regionIdentities[i + 1] != _regionIdentities[i])
                        {
                            endValue = (float)(points[i] + cycleTimeMsec);
                            _variableRegionPlot.Stretches.Add(new StretchF(startValue, endValue - startValue));
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Called at the start of every Draw; a derived class can override it to build other
        /// stretches.
        /// </summary>
        protected virtual void SetStretches()
        {
            SetVariableRegionStretches();
        }
        
        /// <summary>
        /// The x axis is cut to the stretch and fixed. The y axis is a clone of YAxis fixed to the
        /// minimum and maximum found inside the stretch, so a zoom rescales y to the visible data
        /// without changing YAxis.
        /// </summary>
        protected ValuePair<DispensationAxis, Axis> GetAxisesFromStretch(StretchF stretch)
        {
            DispensationAxis da = (DispensationAxis)XAxis.GetAxis(stretch.Start, stretch.End);
            da.FixedScale = true;
            ValuePair<float, float> yMinMax = FindMinMaxYValue(stretch);
            Axis axis = (Axis)YAxis.Clone();
            axis.MinValue = yMinMax.Value1;
            axis.MaxValue = yMinMax.Value2;
            axis.FixedMinValue = yMinMax.Value1;
            axis.FixedMaxValue = yMinMax.Value2;
            axis.FixedScale = true;
            return new ValuePair<DispensationAxis,Axis>(da, axis);
        }

        /// <summary>
        /// Returns the top of the zoom stack, or the full axis range when not zoomed. For example,
        /// an axis from 0 to 120000 gives StretchF(0, 120000).
        /// </summary>
        public StretchF GetVisibleStretch()
        {
            if (_zoomStack.Count > 0)
            {
                return _zoomStack.Peek();
            }

            return new StretchF(
                XAxis.MinValue,
                XAxis.MaxValue - XAxis.MinValue);
        }

        /// <summary>
        /// Replaces the current zoom level, or pushes the first level when unzoomed. Unlike ZoomIn,
        /// it does not repaint or raise an event.
        /// </summary>
        public void SetVisibleStretch(StretchF visibleStretch)
        {
            if (_zoomStack.Count > 0)
            {
                _zoomStack.Pop();
            }
            _zoomStack.Push(visibleStretch);
        }

        /// <summary>
        /// Pushes with no range check, no repaint and no event; the caller has to refresh the
        /// control itself.
        /// </summary>
        public void ZoomToStretch(StretchF visibleStretch)
        {
            _zoomStack.Push(visibleStretch);
        }
        #endregion

        #endregion
    }
}
