/*
 * Draws a nucleotide sequence as text under a three-part quality bar (passed, check, failed), and
 * lets the user select bases, drag the two bar borders, and insert, delete or increase bases.
 * Every base lives in a NucleotideList entry with a letter, a dispensation index, an original flag
 * and a deleted flag. The three quality counts are list positions, deleted entries included, while
 * the public GoodBases, CheckedBases and FailedBases convert to and from counts of non-deleted
 * bases. OnPaint lays out the text with per-letter measured widths and rebuilds the hit-test
 * regions the mouse handlers rely on, so hit-testing works only after a paint with a non-empty
 * list. Selections and border moves are widened with MarkUpToFullPeak so that neighbours sharing
 * one dispensation index are never split, and changes go out through
 * BaseMarkedInBaseCalledSeqEvent and BasesChangedEvent.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using Sellezo.PyroSmart.Gui.Utils;
using Sellezo.PyroSmart.Gui.SQA.UserControls.PyroPlot;
using Sellezo.PyroSmart.Utils;


namespace Sellezo.PyroSmart.Gui.SQA.Analysis.BaseCalledSequencePanel
{
    public partial class BaseCalledSequencePanel : UserControl
    {

        #region Private attributes

		/// <summary>
		/// Number of non-deleted bases drawn in black from the start of the text;
		/// CalcCurrentQualityWindow turns it into a count of list positions. Defaults to 10.
		/// </summary>
		int qualityWindow = 10;

		/// <summary>
		/// Backing list for every displayed base; position i here matches character i of
		/// BaseCalledSequence and is the index used for width lookups, selection and quality
		/// counts.
		/// </summary>
		private NucleotideList _nuclotideList = new NucleotideList();

        /// <summary>
        /// Mouse-down point inside the text row, used as the anchor when a drag or a release turns
        /// into a selection.
        /// </summary>
        private PointF _startPoint = new PointF();
        /// <summary>
        /// Inclusive list positions of the selection; -1 means nothing is selected, and
        /// OnBaseMarked raises nothing unless both ends are set.
        /// </summary>
        private int _stopMarkIndex = -1;
        private int _startMarkIndex = -1;

        /// <summary>
        /// Per-letter drawing widths filled once by setCharWidths; upper-case entries serve
        /// original bases, lower-case entries serve added ones.
        /// </summary>
        private CharSizes _charWidths = new CharSizes();
        /// <summary>
        /// Which bar border the mouse is over or dragging. It is set on hover while the button is
        /// up and kept while the button is held, so MouseUp knows which border to move.
        /// </summary>
        private ChangeQualityRegions _changeQualityRegions = ChangeQualityRegions.nothing;

        /// <summary>
        /// List positions, deleted entries included, in the passed, check and failed parts of the
        /// bar, laid out left to right in that order; border moves recompute one count from the
        /// other two so their sum stays at the list count.
        /// </summary>
        private int _currentgoodBases;
        private int _currentCheckedBases;
        private int _currentFailedBases;

        /// <summary>
        /// Hit-test areas rebuilt on every paint: the text row, the whole bar stretched up to the
        /// top edge, and a 4-pixel strip over each border. They stay null until the first paint
        /// with a non-empty list.
        /// </summary>
        private Region _textRegion;
        private Region _qualityBarRegion;
        private Region _GoodCheckedBorderRegion;
        private Region _CheckedFailedBorderRegion;
        /// <summary>
        /// X where the text row starts, set in OnPaint; SetMarkedStartAndStopIndex measures mouse
        /// positions from it.
        /// </summary>
        private float _textStart;

        /// <summary>
        /// True between MouseDown and MouseUp or MouseLeave; drag selection needs it, and border
        /// hover detection is frozen while it is set.
        /// </summary>
        private bool _mouseIsDown = false;
        /// <summary>
        /// Used both for measuring in setCharWidths and for drawing the letters, so measured widths
        /// match the drawn glyphs.
        /// </summary>
        private Font _newFont;
        protected DBGraphics _double_buffer;

		#endregion

        #region Events

        /// <summary>
        /// Raised with the dispensation index of each selected position whenever a selection is
        /// made or changed and both ends are set.
        /// </summary>
        public event markingEventHandler BaseMarkedInBaseCalledSeqEvent;
        /// <summary>
        /// Raised after bases are inserted, deleted or increased and after a bar border is moved.
        /// </summary>
        public event System.EventHandler BasesChangedEvent;

        #endregion

		#region Public properties

        /// <summary>
        /// Sum of the widths of all positions, i.e. the full text row width in pixels.
        /// </summary>
        public float TextWidth
        {
            get { return CalculateTextWidth(0, _nuclotideList.Count); }
        }

        /// <summary>
        /// Current classification array from the list; it is attached to every BaseMarked event.
        /// </summary>
        public int[] Classification
        {
            get { return _nuclotideList.CurrentClassification(); }
        }

        /// <summary>
        /// Dispensation order string; a nucleotide's DispIndex indexes into it, as the insert menus
        /// and IncreaseBase do.
        /// </summary>
        public string DispOrder { get; set; }

        public int StartMarkIndex
        {
            get { return _startMarkIndex; }
            set { _startMarkIndex = value; }
        }

        public int StopMarkIndex
        {
            get { return _stopMarkIndex; }
            set { _stopMarkIndex = value; }
        }

        /// <summary>
        /// Setting the window immediately recomputes CurrentQualityWindow from the current list, so
        /// it takes effect only when set after CreateListOfNucleotids; with an empty list the
        /// result is 0.
        /// </summary>
        public int QualityWindow
        {
            get
            {
                return qualityWindow;
            }
            set 
            {
                qualityWindow = value;

                //Calc the number of current quality window in nucl seq. Includes deleted bases
                CurrentQualityWindow = CalcCurrentQualityWindow();


            }
        }

        private int _currentQualityWindow;
        /// <summary>
        /// Number of list positions, deleted ones included, holding the first QualityWindow
        /// non-deleted bases; OnPaint draws characters before it in black and the rest in gray.
        /// </summary>
        public int CurrentQualityWindow
        {
            get { return _currentQualityWindow; }
            set { _currentQualityWindow = value; }
        }

        /// <summary>
        /// When true, right-click does not open the edit menu, and bar borders can neither be armed
        /// on hover nor moved.
        /// </summary>
        public bool Locked { get; set; }

        /// <summary>
        /// Letters of the list in order; its indices are the list positions used by the selection
        /// and the quality counts.
        /// </summary>
        public string BaseCalledSequence
        {
            get { return _nuclotideList.GetBaseCalledSequence(); }
        }

        private int CurrentGoodBases
        {
            get { return _currentgoodBases; }
            set { _currentgoodBases = value; }
        }

        /// <summary>
        /// Reading counts only non-deleted bases in the passed part. Writing takes such a real
        /// count and stores the matching number of list positions, extended so one dispensation is
        /// not split.
        /// </summary>
        public int GoodBases
        {
            get { return CalculateGoodBases(); }
            set { CurrentGoodBases = CalculateCurrentGoodBases(value); }
        }

        private int CurrentCheckedBases
        {
            get { return _currentCheckedBases; }
            set { _currentCheckedBases = value; }
        }

        /// <summary>
        /// The setter starts counting at CurrentGoodBases, so GoodBases must be assigned first.
        /// </summary>
        public int CheckedBases
        {
            get { return CalculateCheckedBases(); }
            set { CurrentCheckedBases = CalculateCurrentCheckedBases(value); }
        }

        private int CurrentFailedBases
        {
            get { return _currentFailedBases; }
            set { _currentFailedBases = value; }
        }

        /// <summary>
        /// The setter ignores value and stores the positions left over after the passed and check
        /// parts, so assign it after GoodBases and CheckedBases.
        /// </summary>
        public int FailedBases
        {
            get { return CalculateFailedBases(); }
            set { CurrentFailedBases = CalculateCurrentFailedBases(); }
        }

		#endregion

        #region Ctor

        public BaseCalledSequencePanel()
        {
            InitializeComponent();
            // The font must exist before setCharWidths measures with it.
            _newFont = new System.Drawing.Font("Courier", 10f, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            setCharWidths();

			// The control paints everything itself in OnPaint, including clearing the background,
			// and is double buffered.
			this.SetStyle(
			System.Windows.Forms.ControlStyles.UserPaint |
			System.Windows.Forms.ControlStyles.Opaque |
			System.Windows.Forms.ControlStyles.AllPaintingInWmPaint |
			System.Windows.Forms.ControlStyles.DoubleBuffer,true);
        }

        #endregion

        # region private functions

        /// <summary>
        /// Measures each letter once with the drawing font and trims every width by errFactor plus
        /// a letter-specific offset so letters sit closer together; the height gets 10 extra
        /// pixels.
        /// </summary>
        private void setCharWidths()
        {
            float errFactor = -1.5f;
            Graphics g = CreateGraphics();

            //characters in sequence
            _charWidths._upperA = g.MeasureString("A", _newFont).Width + errFactor;
            _charWidths._lowerA = g.MeasureString("a", _newFont).Width + errFactor - 0.7f;

            _charWidths._upperC = g.MeasureString("C", _newFont).Width + errFactor - 1.5f;
            _charWidths._lowerC = g.MeasureString("c", _newFont).Width + errFactor;

            _charWidths._upperG = g.MeasureString("G", _newFont).Width + errFactor - 2;
            _charWidths._lowerG = g.MeasureString("g", _newFont).Width + errFactor;

            _charWidths._upperT = g.MeasureString("T", _newFont).Width + errFactor;
            _charWidths._lowerT = g.MeasureString("t", _newFont).Width + errFactor;
            _charWidths._deleted = g.MeasureString("-", _newFont).Width + errFactor;
            _charWidths._height = g.MeasureString("A", _newFont).Height + 10f;

        }

                
        /// <summary>
        /// Sums widths for positions startIndex up to but not including length, so the second
        /// argument acts as an exclusive end index, not a count. Example: (2, 5) adds the widths of
        /// positions 2, 3 and 4.
        /// </summary>
        private float CalculateTextWidth(int startIndex, int length)
        {
            float width = 0f;
            for (int index = startIndex; index < length; index++)
                width += GetCharSizeWidth(index);

            return width;
        }

        /// <summary>
        /// Maps an x offset from the text start to the last position before the base boundary
        /// nearest to it. It finds the first position whose right edge lies beyond xPos, then steps
        /// back one if xPos is nearer that position's left edge. Example with every width 8: xPos
        /// 10 hits position 1 (edges 8 and 16), is 2 from the left and 6 from the right, so 0 is
        /// returned; xPos 14 returns 1. Returns 0 when xPos is at or past the total width.
        /// </summary>
        private int GetBaseCalledSeqIndexFromPosition(float xPos)
        {
            int bcsIndex = 0;


            for (int index = 0; index < _nuclotideList.Count; index++)
            {
                if (xPos < CalculateTextWidth(0, (index + 1)))
                {
                    float markDistanceToBaseRight = System.Math.Abs(xPos - CalculateTextWidth(0, (index + 1)));
                    float markDistanceToBaseLeft = System.Math.Abs(xPos - CalculateTextWidth(0, (index)));

                    // The index != 0 test keeps the result from dropping to -1 when xPos falls
                    // inside the first character.
                    if (markDistanceToBaseRight > markDistanceToBaseLeft && index != 0)
                        bcsIndex = index - 1;
                    else
                        bcsIndex = index;

                    break;
                }
                
            }
            return bcsIndex;

        }

        /// <summary>
        /// Width of one position: original bases are looked up in upper case and added bases in
        /// lower case, since the two cases were measured with separate offsets. A '-' takes the
        /// lower-case T width, and any other letter gets 0 and so takes no space.
        /// </summary>
        private float GetCharSizeWidth(int index)
        {           
            float width = 0;
           
            string _base;
            if (_nuclotideList.GetNucleotide(index).Orginal)
                _base = _nuclotideList.GetNucleotide(index).Letter.ToUpper();
            else
                _base = _nuclotideList.GetNucleotide(index).Letter.ToLower();

            switch (_base)
            {
                case "A":
                    width = _charWidths._upperA;
                    break;
                case "a":
                    width = _charWidths._lowerA;
                    break;
                case "C":
                    width = _charWidths._upperC;
                    break;
                case "c":
                    width = _charWidths._lowerC;
                    break;
                case "G":
                    width = _charWidths._upperG;
                    break;
                case "g":
                    width = _charWidths._lowerG;
                    break;
                case "T":
                    width = _charWidths._upperT;
                    break;
                case "t":
                    width = _charWidths._lowerT;
                    break;
                case "-":
                    width = _charWidths._lowerT;
                    break;
                default:
                    width = 0;
                    break;
            }

            return width;
        }

        private float GetCharSizeHeight( )
        {
            return _charWidths._height;
        }
                
        #endregion
               
		#region Public methods

        /// <summary>
        /// Rebuilds the list from the current and original sequences and classifications and stores
        /// the dispensation order. It leaves the selection, quality counts and CurrentQualityWindow
        /// as they are; callers set those through the public properties.
        /// </summary>
        public void CreateListOfNucleotids(string dispOrder, string currentBaseCalledSequence, string orginalBaseCalledSequence, int[] currentClassification, int[] orginalClassification)
        {
            _nuclotideList.CreateList(dispOrder, currentBaseCalledSequence, orginalBaseCalledSequence, currentClassification, orginalClassification);
            DispOrder = dispOrder;

        }
        
        /// <summary>
        /// Clears the selection without repainting or raising BaseMarked.
        /// </summary>
        public void ClearSelection()
        {
            _startMarkIndex = -1;
            _stopMarkIndex = -1;
        }

        #endregion

        #region Protected methods

        /// <summary>
        /// Lays out and draws the bar and the text, and rebuilds every hit-test region the mouse
        /// handlers use. With an empty list nothing is drawn and the regions keep their previous
        /// values. Any exception is shown in a message box instead of propagating.
        /// </summary>
        protected override void OnPaint( PaintEventArgs e )
        {
            try
            {
                if (_nuclotideList.Count > 0)
                {
                    int rectHeight = 10;
                    Graphics g = e.Graphics;
                    g.Clear(SystemColors.Control);

                    float textAreaWidth = TextWidth;
                    // On each paint the control resizes itself to the text width plus 10 pixels
                    // and a fixed height of 35.
                    this.Size = new Size(Convert.ToInt32(textAreaWidth) + 10, 35);

                    int goodBasesWidth = 0;
                    int checkedBasesWidth = 0;
                    int failedBasesWidth = 0;

                    int xStart = 2 + ClientRectangle.X;
                    int yStart = ClientRectangle.Y + 3;

                    // Each bar part is as wide as the characters it covers, so every border lines
                    // up with a base boundary in the text; the passed part gets 2 extra pixels.
                    goodBasesWidth = Convert.ToInt32(CalculateTextWidth(0, CurrentGoodBases)) + 2;
                    checkedBasesWidth = Convert.ToInt32(CalculateTextWidth(CurrentGoodBases, CurrentGoodBases + CurrentCheckedBases));
                    failedBasesWidth = Convert.ToInt32(CalculateTextWidth(CurrentGoodBases + CurrentCheckedBases, CurrentGoodBases + CurrentCheckedBases + CurrentFailedBases));


                    //rectangle to border region 
                    int move = 4;
                    
                    // Border hit strips are move (4) pixels wide, centred on the x where one part
                    // ends and the next begins. Example: xStart 2 and a passed width of 40 give a
                    // strip from x 40 to 44.
                    SetGoodCheckedBorderRegion(xStart + goodBasesWidth - move / 2, yStart, move, rectHeight);
                    SetCheckedFailedBorderRegion(xStart + goodBasesWidth + checkedBasesWidth - move / 2, yStart, move, rectHeight);

                    //rectangle for bar
                    Rectangle qualityBarGoodBases = new Rectangle(xStart, yStart, goodBasesWidth, rectHeight);
                    // The three parts are placed end to end starting at xStart.
                    Rectangle qualityBarCheckedBases = new Rectangle(qualityBarGoodBases.X + qualityBarGoodBases.Width, yStart, checkedBasesWidth, rectHeight);
                    Rectangle qualityBarFailedBases = new Rectangle(qualityBarGoodBases.X + qualityBarGoodBases.Width + qualityBarCheckedBases.Width, yStart, failedBasesWidth, rectHeight);

                    // rectangle for frame
                    Rectangle frameRect = new Rectangle(xStart, yStart -1, Convert.ToInt32(textAreaWidth) + 3, rectHeight + 3);
                    // qrect is both the outline of the whole bar and the base of the quality-bar
                    // hit region.
                    Rectangle qrect = new Rectangle( 1 + xStart, yStart, Convert.ToInt32(textAreaWidth) + 1, rectHeight + 1);

                    SetQualityRegion(qrect);

                    //frame must be overwritten
                    FillRoundedRect(g, frameRect, Color.FromArgb(0, 60, 116), SystemColors.Control, 2);

                    // The passed and failed parts are filled only when wider than 2 pixels. The
                    // check part is always filled, and at width 0 LinearFillRoundedRect widens it
                    // to 1.
                    if (qualityBarGoodBases.Width > 2)
                        LinearFillRoundedRect(g, qualityBarGoodBases, Colors.PassedColor, Color.FromArgb(48, 119, 252));

                    LinearFillRoundedRect(g, qualityBarCheckedBases, Colors.CheckColor, Color.FromArgb(249, 243, 30));

                    if (qualityBarFailedBases.Width > 2)
                        LinearFillRoundedRect(g, qualityBarFailedBases, Colors.FailedColor, Color.FromArgb(231, 48, 48));

                    // Outlines the whole bar in the background colour with 2-pixel chamfered
                    // corners.
                    DrawRoundedRect(g, qrect, SystemColors.Control, 2);


                    //draw bc seq
                    _textStart = xStart;
                    float xLoc = Convert.ToSingle(xStart + 1);
                    float yLoc = Convert.ToSingle(ClientRectangle.Y + 20);

                    // The text hit region follows the row being drawn, padded 3 pixels above and
                    // below by SetTextRegion.
                    SetTextRegion(Convert.ToInt32(xLoc), Convert.ToInt32(yLoc), Convert.ToInt32(textAreaWidth), Convert.ToInt32(GetCharSizeHeight()));

                    int index = 0;
                    Color _color;
                    // Walks the sequence string and the list in step: character i uses list
                    // position i for its width and for the selection and window tests.
                    foreach (char _base in BaseCalledSequence)
                    {
                        // Positions before CurrentQualityWindow are black and later ones gray; a
                        // selected position overrides either with white on a blue box as wide as
                        // the character.
                        if (index < CurrentQualityWindow)
                            _color = Color.Black;
                        else
                            _color =Color.Gray;

                        if (index >= _startMarkIndex && index <= _stopMarkIndex)
                        {
                            g.FillRectangle(new SolidBrush(Color.Blue), xLoc + 1, yLoc - 2, GetCharSizeWidth(index), GetCharSizeHeight());
                            _color = Color.White;
                            g.DrawString(_base.ToString(), _newFont, new SolidBrush(_color), xLoc, yLoc - 2);
                        }
                        else
                        {
                              g.DrawString(_base.ToString(), _newFont, new SolidBrush(_color), xLoc, yLoc - 2);
                        }
                        xLoc += GetCharSizeWidth(index);
                        index++;
                    }

                    base.OnPaint(e);
                }


            }
            catch( Exception ex )
            {
                PyroSmartMessageBox.Show( this, ex.Message );
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Pads the text row by 3 pixels above and below, so clicks just off the letters still land
        /// in it.
        /// </summary>
        private void SetTextRegion(int startX, int startY, int width, int height)
        {
            _textRegion = new Region(new Rectangle(startX, (startY - 3), width, height + 6));
        }

        /// <summary>
        /// Stretches the bar rectangle up to the top edge and makes it 10 pixels taller and 6
        /// wider, so a border released slightly outside the bar still counts. Rectangle is a value
        /// type, so qrect in OnPaint is unchanged.
        /// </summary>
        private void SetQualityRegion(Rectangle rect)
        {
            rect.Y = 0;
            rect.Height = rect.Height +10;
            rect.Width = rect.Width +6;
             _qualityBarRegion = new Region(rect);
        }

        private void SetGoodCheckedBorderRegion(int startX, int startY, int width, int height)
        {
            _GoodCheckedBorderRegion = new Region(new Rectangle(startX, startY, width, height));
        }

        private void SetCheckedFailedBorderRegion(int startX, int startY, int width, int height)
        {
            _CheckedFailedBorderRegion = new Region(new Rectangle(startX, startY, width, height));
        }
                

        /// <summary>
        /// Outlines rect with a closed path of eight straight lines whose corners are cut
        /// diagonally by corner_size pixels, drawn anti-aliased; the caller's smoothing mode is
        /// restored afterwards.
        /// </summary>
        private static void DrawRoundedRect(Graphics g,
           Rectangle rect, System.Drawing.Color col, int corner_size)
        {
            SmoothingMode old_mode = g.SmoothingMode;
            
            Pen pen = new Pen(new SolidBrush(col));
            g.SmoothingMode = SmoothingMode.AntiAlias;

            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();

            // Convert the corners.
            path.AddLine(rect.Left + corner_size, rect.Top,
                rect.Right - corner_size, rect.Top);
            path.AddLine(rect.Right - corner_size, rect.Top,
                rect.Right, rect.Top + corner_size);
            path.AddLine(rect.Right, rect.Top + corner_size,
                rect.Right, rect.Bottom - corner_size);
            path.AddLine(rect.Right, rect.Bottom - corner_size,
                rect.Right - corner_size, rect.Bottom);
            path.AddLine(rect.Right - corner_size, rect.Bottom,
                rect.Left + corner_size, rect.Bottom);
            path.AddLine(rect.Left + corner_size, rect.Bottom,
                rect.Left, rect.Bottom - corner_size);
            path.AddLine(rect.Left, rect.Bottom - corner_size,
                rect.Left, rect.Top + corner_size);
            path.CloseFigure();

            //Draw the path.
            g.DrawPath(pen, path);

            //restor the old smoothing mode
            g.SmoothingMode = old_mode;
        }

        /// <summary>
        /// Fills rect, inset by 1 pixel at the top and left, with a vertical gradient from
        /// fill_color1 at the top to fill_color2 at the bottom; the corners are not rounded.
        /// </summary>
        private static void LinearFillRoundedRect(Graphics g, Rectangle rect, Color fill_color1, Color fill_color2)
        {
            SmoothingMode smoothingMode = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // The width stays at least 1, so a zero-width part still gets a gradient rectangle
            // with some width.
            int width = 1;
            if (rect.Width > 1)
                width = rect.Width  - 1;

             Rectangle temRec = new Rectangle(rect.Left + 1, rect.Top + 1, width, rect.Height - 1);
            g.FillRectangle( new System.Drawing.Drawing2D.LinearGradientBrush(temRec , fill_color1, fill_color2, 90),temRec);
            g.SmoothingMode = smoothingMode;
        }

        /// <summary>
        /// Fills the inside with fill_color, then draws the chamfered border over it in
        /// border_color.
        /// </summary>
        private static void FillRoundedRect(Graphics g, Rectangle rect, Color border_color, Color fill_color, int corner_size)
        {
            g.FillRectangle(new SolidBrush(fill_color), new Rectangle(rect.Left + 1, rect.Top + 1, rect.Width - 1, rect.Height - 1));

            DrawRoundedRect(g, rect, border_color, corner_size);
        }

        /// <summary>
        /// Every press sets _mouseIsDown, but the anchor point is updated only when the press lands
        /// in the text row; a press elsewhere leaves the previous anchor.
        /// </summary>
        private void BaseCalledSequencePanel_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                _mouseIsDown = true;

                if (_textRegion != null && _textRegion.IsVisible((float)e.X, (float)e.Y))
                {
                    _startPoint.X = (float)e.X;
                    _startPoint.Y = (float)e.Y;
                }

            }
            catch( Exception exception )
            {
                PyroSmartMessageBox.Show( this, exception.Message );
            }
        }

        /// <summary>
        /// On release in the text row with no border active, the selection is recomputed from the
        /// anchor to this point, and a right-click also builds and opens the edit menu. On release
        /// over the bar, the active border is moved. A BaseMarked event follows in both cases, and
        /// the control repaints.
        /// </summary>
        private void BaseCalledSequencePanel_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                _mouseIsDown = false;

                if (_textRegion != null && _textRegion.IsVisible((float)e.X, (float)e.Y) && _changeQualityRegions == ChangeQualityRegions.nothing)
                {
                    SetMarkedStartAndStopIndex(_startPoint, new PointF((float)e.X, (float)e.Y), e.Button);

                    // Menu items are addressed by position following the Items.AddRange order: 0
                    // Increase Selected, 1 Insert Before, 2 Insert After, 3 Delete Selected.
                    // Increase Selected is never hidden here.
                    if (e.Button == MouseButtons.Right && !Locked)
                    {
                        //enable or not. In the middle or end of the seq
                        int nOfinsertAfterAlternatives = InsertAfterSubMenues();
                        if (nOfinsertAfterAlternatives < 1)
                            contextMenuStripEditSeq.Items[2].Visible = false;
                        else
                            contextMenuStripEditSeq.Items[2].Visible = true;


                        int nOfinsertBeforeAlternatives = InsertBeforeSubMenues();
                        if (nOfinsertBeforeAlternatives < 1)
                            contextMenuStripEditSeq.Items[1].Visible = false;
                        else
                            contextMenuStripEditSeq.Items[1].Visible = true;

                        // The list decides whether the last selected position may be deleted.
                        if (_nuclotideList.CheckIfDeletionPossible(_stopMarkIndex))
                            contextMenuStripEditSeq.Items[3].Visible = true;
                        else
                            contextMenuStripEditSeq.Items[3].Visible = false;

                        contextMenuStripEditSeq.Show(this, e.X, e.Y + 15); // To display the menu at right position
                    }

                    //PyroPlot, pyrogram and histogram must be marked also.
                    BaseMarkedEventArgs eventArgs = new BaseMarkedEventArgs();
                    OnBaseMarked(eventArgs);

                }
                else if (_qualityBarRegion != null && _qualityBarRegion.IsVisible((float)e.X, (float)e.Y))
                {
                    // Border moves are applied only when the control is unlocked, and only they
                    // raise BasesChanged; BaseMarked is raised either way.
                    if (_changeQualityRegions == ChangeQualityRegions.goodCheckedBorder && !Locked)
                    {
                        ChangeGoodCheckedRegion(e);
                        EventArgs eventArgs = new EventArgs();
                        OnBasesChanged(eventArgs);
                    }
                    else if (_changeQualityRegions == ChangeQualityRegions.checkedFailedBorder && !Locked)
                    {
                        ChangeCheckedFailedRegion(e);
                        EventArgs eventArgs = new EventArgs();
                        OnBasesChanged(eventArgs);
                    }
                    BaseMarkedEventArgs eventArgs1 = new BaseMarkedEventArgs();
                    OnBaseMarked(eventArgs1);
                }

                Refresh();

            }
            catch (Exception exception)
            {
                PyroSmartMessageBox.Show(this, exception.Message);
            }
        }

        /// <summary>
        /// Fills Insert After with the letters that may follow the last selected base and returns
        /// how many were added. Inside the sequence, candidates are the dispensations strictly
        /// between this base's DispIndex and the next base's; at the last base they are the next
        /// three dispensations that exist. Example: DispOrder GATC, stop base at dispensation 0 and
        /// next base at 3 give A (1) and T (2). The scan stops at the first dispensation the list
        /// reports as deleted.
        /// </summary>
        private int InsertAfterSubMenues()
        {
            //Clear all options
            insertAfterToolStripMenuItem.DropDownItems.Clear();

            int stopIndexDispOrder = _nuclotideList.GetNucleotide(_stopMarkIndex).DispIndex;

            if (_stopMarkIndex < BaseCalledSequence.Length - 1)                             //No borders
            {
                int nextIndexDispOrder = _nuclotideList.GetNucleotide(_stopMarkIndex + 1).DispIndex;

                for (int index = (stopIndexDispOrder + 1); index < nextIndexDispOrder; index++)
                {
                    if (_nuclotideList.CheckIfDeleted(index))
                        break;

                    char neighbourBase = DispOrder[index];
                    AddMenuAfterSubItem(neighbourBase, insertAfterToolStripMenuItem);
                }
            }
            else if (_stopMarkIndex == BaseCalledSequence.Length - 1)                       //border
            {
                for (int index = (stopIndexDispOrder + 1); index < (stopIndexDispOrder + 4); index++)
                {
                    if (index < DispOrder.Length)
                    {
                        if (_nuclotideList.CheckIfDeleted(index))
                            break;

                        char neighbourBase = DispOrder[index];

                        // At the end of the sequence, dispensations with the same letter as the
                        // last base are left out; AddMenuAfterSubItem checks this as well.
                        if (neighbourBase.ToString() != BaseCalledSequence[_stopMarkIndex].ToString().ToUpper()) 
                            AddMenuAfterSubItem(neighbourBase, insertAfterToolStripMenuItem);
                    }
                }
            }

            return this.insertAfterToolStripMenuItem.DropDownItems.Count;
        }

        /// <summary>
        /// Mirrors InsertAfterSubMenues for Insert Before. It walks backwards from the first
        /// selected base's DispIndex down to, but not including, the previous base's DispIndex, or
        /// over up to three earlier dispensations when the selection starts at position 0. Letters
        /// equal to the previous base are skipped inside the sequence, and a deleted dispensation
        /// ends the scan.
        /// </summary>
        private int InsertBeforeSubMenues()
        {
            //Clear all options
            insertBeforeToolStripMenuItem.DropDownItems.Clear();

            int startIndexDispOrder = _nuclotideList.GetNucleotide(_startMarkIndex).DispIndex;

            if (_startMarkIndex > 0)
            {
                int previousIndexDispOrder = _nuclotideList.GetNucleotide(_startMarkIndex - 1).DispIndex;

                for (int index = (startIndexDispOrder - 1); index > previousIndexDispOrder; index--)
                {
                    if (_nuclotideList.CheckIfDeleted(index) )
                        break;

                    char neighbourBase = DispOrder[index];

                    if (neighbourBase.ToString().ToUpper() != _nuclotideList.GetNucleotide(_startMarkIndex - 1).Letter.ToUpper())
                        AddMenuItem(neighbourBase, insertBeforeToolStripMenuItem);

                }
            }
            else if (_startMarkIndex == 0)
            {

                for (int index = (startIndexDispOrder - 1); index > startIndexDispOrder - 4; index--)
                {
                    if (index >= 0)
                    {
                        if (_nuclotideList.CheckIfDeleted(index))
                            break;

                        char neighbourBase = DispOrder[index];

                        if (neighbourBase.ToString() != BaseCalledSequence[_startMarkIndex].ToString().ToUpper()) 
                            AddMenuItem(neighbourBase, insertBeforeToolStripMenuItem);
                    }
                }
            }

            return this.insertBeforeToolStripMenuItem.DropDownItems.Count;
        }

        /// <summary>
        /// Adds the fixed before-item for the letter, upper-cased first, unless it equals the first
        /// selected base; letters other than A, C, T and G add nothing. The same item objects are
        /// reused on every menu build, and the submenu is cleared before each build.
        /// </summary>
        private void AddMenuItem(char neighbourBase, ToolStripMenuItem menu)
        {
            neighbourBase = char.ToUpper(neighbourBase);

            if (neighbourBase.ToString() != BaseCalledSequence[_startMarkIndex].ToString().ToUpper())
            {
                if (neighbourBase.Equals('A'))
                    menu.DropDownItems.Add(this.insertBAToolStripMenuItem);
                else if (neighbourBase.Equals('C'))
                    menu.DropDownItems.Add(this.inserBToolStripMenuItem);
                else if (neighbourBase.Equals('T'))
                    menu.DropDownItems.Add(this.insertTToolStripMenuItem);
                else if (neighbourBase.Equals('G'))
                    menu.DropDownItems.Add(this.insertGToolStripMenuItem);
            }
        }

        /// <summary>
        /// Same as AddMenuItem, but with the after-items, which insert after the last selected
        /// base, and compared against that base.
        /// </summary>
        private void AddMenuAfterSubItem(char neighbourBase, ToolStripMenuItem menu)
        {
            neighbourBase = char.ToUpper(neighbourBase);

            if (neighbourBase.ToString() != BaseCalledSequence[_stopMarkIndex].ToString().ToUpper())
            {
                if (neighbourBase.Equals('A'))
                    menu.DropDownItems.Add(this.insertAToolStripMenuItem);
                else if (neighbourBase.Equals('C'))
                    menu.DropDownItems.Add(this.inToolStripMenuItem);
                else if (neighbourBase.Equals('T'))
                    menu.DropDownItems.Add(this.insertTToolStripMenuItem1);
                else if (neighbourBase.Equals('G'))
                    menu.DropDownItems.Add(this.insertGToolStripMenuItem1);
            }
        }

        /// <summary>
        /// Turns two x positions into the inclusive selection. A right-click collapses the start
        /// onto the release point, so a single base or peak is chosen. Start is the first position
        /// whose right edge lies beyond startPoint.X, scanning from the left; stop is the first
        /// position, scanning from the right, whose left edge lies before stopPoint.X. Both ends
        /// are then widened over their peak, and an end whose scan finds nothing keeps its old
        /// value.
        /// </summary>
        private void SetMarkedStartAndStopIndex(PointF startPoint, PointF stopPoint, MouseButtons rightClick)
        {
			if( rightClick == MouseButtons.Right )
			{
				// Make sure the marker has only length 1
				startPoint.X = stopPoint.X;
            }
                        
            // A leftward drag is handled by swapping, so the start is always the smaller x.
            if (startPoint.X > stopPoint.X)
            {
                float tempStart = stopPoint.X;
                stopPoint.X = startPoint.X;
                startPoint.X = tempStart;
            }

            float width = 0f;

            int bcsLength = BaseCalledSequence.Length;
            int index = 0;
            for( index = 0; index < bcsLength + 1; index++ )
            {
                width += GetCharSizeWidth( index );
                if( startPoint.X < _textStart + 1.0f + width )
                {
                    _startMarkIndex = index;
                    break;
                }
            }

            //Mark whole peak if phase is out of sync
            MarkUpToFullPeak(ref _startMarkIndex, true); 

            width = 0f;
            float textAreaWidth = _textStart + 1.0f + TextWidth;

            for( int i = 0; i < bcsLength; i++ )
            {
                width += GetCharSizeWidth( bcsLength - 1 - i );
                if( stopPoint.X > textAreaWidth - width )
                {
                    _stopMarkIndex = BaseCalledSequence.Length - i - 1;
                    break;
                }
            }

            //Mark whole peak if phase is out of sync
            MarkUpToFullPeak(ref _stopMarkIndex, false); 

        }

        /// <summary>
        /// Moves index left or right while the neighbouring position has the same DispIndex, so it
        /// ends on the edge of the group of bases from one dispensation. Example: DispIndex values
        /// 3,5,5,5,6 at positions 0-4; index 2 moves to 1 when searching left and to 3 when
        /// searching right. A negative index is left unchanged.
        /// </summary>
        private void MarkUpToFullPeak(ref int index, bool searchToLeft)
        {
            if (index >= 0)
            {
                Nucleotide nucl = _nuclotideList.GetNucleotide(index);
                Nucleotide tempNucl;
                int tempIndex = index;
                while (true)
                {
                    if (searchToLeft)
                        tempIndex--;
                    else
                        tempIndex++;

                    if ((tempIndex < 0) || (tempIndex >= BaseCalledSequence.Length))
                        break;

                    tempNucl = _nuclotideList.GetNucleotide(tempIndex);

                    if (nucl.DispIndex != tempNucl.DispIndex)
                        return;

                    index = tempIndex;
                }
            }
        }

        /// <summary>
        /// Handles selections made in the pyrogram or histogram. The first marked dispensation is
        /// mapped to the first list position with that DispIndex, and the selection spans its whole
        /// peak. An empty list, or a dispensation no base belongs to, clears the selection. It
        /// repaints but raises no BaseMarked event of its own.
        /// </summary>
        public void BaseMarkedInPyrogramOrHistogram(object sender, BaseMarkedEventArgs e)
        {
            if (e.MarkedBasesList.Count > 0)
            {
                //to get the correct marked bases
                _startMarkIndex = findBaseCalledSeqIndex(e.MarkedBasesList[0]);
                int tempStart = _startMarkIndex;
                MarkUpToFullPeak(ref tempStart, false);
                _stopMarkIndex = tempStart; 

            }
            else
            {
                _startMarkIndex = -1;
                _stopMarkIndex = -1;
            }

            Refresh();
        }

        /// <summary>
        /// Linear search for the first list position whose DispIndex equals dispIndex; returns -1
        /// if there is none.
        /// </summary>
        private int findBaseCalledSeqIndex(int dispIndex)
        {
            for (int i = 0; i < _nuclotideList.Count; i++)
            {
                if (_nuclotideList.GetNucleotide(i).DispIndex == dispIndex)
                    return i;
            }


            return -1;
        }

		#endregion

        #region Private methods

        /// <summary>
        /// Applies a one-position change to the quality counts at startIndex and raises
        /// BasesChanged; an out-of-range index clears the selection instead. It repaints in both
        /// cases.
        /// </summary>
        private void UpdateQRegion(int startIndex, bool newBase)
        {
            if (startIndex >= 0 && startIndex < _nuclotideList.Count)
            {
                if (newBase)
                    UpdateQualityRegion(startIndex, true, true);
                else
                    UpdateQualityRegion(startIndex, false, false);

                EventArgs eventArgs = new EventArgs();
                OnBasesChanged(eventArgs);
            }
            else
            {
                _startMarkIndex = -1;
                _stopMarkIndex = -1;
            }

            Refresh();
        }
        
        /// <summary>
        /// Grows or shrinks by one whichever part contains baseSequenceIndex. For a new base, a
        /// position exactly on a border joins the part to its right; for an added base that is not
        /// new, it joins the part to its left. Example: passed 5 and check 3: a new base at 5 makes
        /// check 4, at 4 makes passed 6, and removing at 7 makes check 2.
        /// </summary>
        private void UpdateQualityRegion(int baseSequenceIndex, bool added, bool newbaseAdded)
        {
            if (added)
            {
                if (baseSequenceIndex < CurrentGoodBases || (baseSequenceIndex <= CurrentGoodBases && !newbaseAdded))
                    CurrentGoodBases += 1;
                else if (baseSequenceIndex < (CurrentGoodBases + CurrentCheckedBases) || (baseSequenceIndex <= (CurrentGoodBases + CurrentCheckedBases) && !newbaseAdded))
                    CurrentCheckedBases += 1;
                else
                    CurrentFailedBases += 1;
            }
            else
            {
                if (baseSequenceIndex < CurrentGoodBases)
                    CurrentGoodBases -= 1;
                else if (baseSequenceIndex < (CurrentGoodBases + CurrentCheckedBases))
                    CurrentCheckedBases -= 1;
                else
                    CurrentFailedBases -= 1;

            }
        }
        
        /// <summary>
        /// Collapses the selection to the peak containing _startMarkIndex, moving the start one
        /// position right first when after is false.
        /// </summary>
        private void UpdateMarkedBase(bool after)
        {
             if (!after)
            {
                _startMarkIndex++;
                _stopMarkIndex = _startMarkIndex;
            }

            _stopMarkIndex = _startMarkIndex;
            //Mark whole peak if phase is out of sync
            MarkUpToFullPeak(ref _startMarkIndex, true);
            MarkUpToFullPeak(ref _stopMarkIndex, false); 
        }

        /// <summary>
        /// A left-button drag inside the text extends the selection from the anchor and raises
        /// BaseMarked only when either end changed. The pointer is then tested against the border
        /// strips while the button is up, setting the split cursor and the active border. While the
        /// button is held that state is frozen, so a drag keeps the border chosen before the press.
        /// </summary>
        private void BaseCalledSequencePanel_MouseMove(object sender, MouseEventArgs e)
        {
            if (_textRegion != null)
            {
                if (_textRegion.IsVisible((float)e.X, (float)e.Y) && _mouseIsDown && _changeQualityRegions == ChangeQualityRegions.nothing && e.Button == MouseButtons.Left)
                {
                    int tempStart = _startMarkIndex;
                    int tempStop = _stopMarkIndex;
                    SetMarkedStartAndStopIndex(_startPoint, new PointF((float)e.X, (float)e.Y), e.Button);

                    //don't send event if nothing has changed
                    if (tempStart != _startMarkIndex || tempStop != _stopMarkIndex)
                    {
                        BaseMarkedEventArgs eventArgs = new BaseMarkedEventArgs();
                        OnBaseMarked(eventArgs);
                    }


                    Refresh();
                }

                // A border is armed only when the other one is not already active, so where the
                // two strips overlap the border already chosen stays in effect.
                if (_GoodCheckedBorderRegion.IsVisible((float)e.X, (float)e.Y) && _changeQualityRegions != ChangeQualityRegions.checkedFailedBorder && !Locked && !_mouseIsDown)
                {
                    Cursor = Cursors.VSplit;
                    _changeQualityRegions = ChangeQualityRegions.goodCheckedBorder;
                }
                else if (_CheckedFailedBorderRegion.IsVisible((float)e.X, (float)e.Y) && _changeQualityRegions != ChangeQualityRegions.goodCheckedBorder && !Locked && !_mouseIsDown)
                {
                    Cursor = Cursors.VSplit;
                    _changeQualityRegions = ChangeQualityRegions.checkedFailedBorder;
                }
                else if (!_mouseIsDown)
                {
                    Cursor = Cursors.Default;
                    _changeQualityRegions = ChangeQualityRegions.nothing;
                }
            }
        }

        /// <summary>
        /// Moves the check/failed border to the release x. Left of the text start everything
        /// becomes failed; at or past the text end the failed part joins check. Otherwise failed is
        /// set to the positions after the nearest boundary, adjusted so one dispensation is not
        /// split, and passed takes what is left. Example: 20 positions, passed 10, check 5, failed
        /// 5, boundary after position 11: failed is 8; if positions 11 and 12 share a DispIndex the
        /// start moves to 11, failed 9, check 20-10-9=1, passed 10.
        /// </summary>
        private void ChangeCheckedFailedRegion(MouseEventArgs e)
        {
            int oldFailedBases = CurrentFailedBases;    //for calc of checkedbases
            // Offset of the release point from where the text begins, which OnPaint places at
            // ClientRectangle.X + 3.
            int newBorderPos = e.X - 3 - ClientRectangle.X;

            if (newBorderPos <= 1)
            {
                CurrentFailedBases = _nuclotideList.Count;
                CurrentCheckedBases = 0;
                CurrentGoodBases = 0;
                return;
            }
            else if (newBorderPos >= TextWidth)
            {
                CurrentFailedBases = 0;
                CurrentCheckedBases += oldFailedBases;
                return;
            }

            CurrentFailedBases = _nuclotideList.Count - GetBaseCalledSeqIndexFromPosition(newBorderPos) - 1;

            // Failed grew because the border moved left, so its first position is pulled left over
            // its whole peak and check is recomputed, clamped at 0.
            if (oldFailedBases < CurrentFailedBases)
            {
                //retract region
                int index = _nuclotideList.Count - CurrentFailedBases;
                MarkUpToFullPeak(ref index, true);
                CurrentFailedBases = _nuclotideList.Count - index;
                CurrentCheckedBases = _nuclotideList.Count - CurrentGoodBases - CurrentFailedBases;
                if (CurrentCheckedBases < 0)
                    CurrentCheckedBases = 0;

            }
            else
            {
                //expand region
                int index = _nuclotideList.Count - CurrentFailedBases - 1;
                // Failed shrank, so the last non-failed position is pushed right over its peak,
                // and every position failed gives up moves to check.
                MarkUpToFullPeak(ref index, false);
                CurrentFailedBases = _nuclotideList.Count - index - 1;
                CurrentCheckedBases += oldFailedBases - CurrentFailedBases;
            }

            // Passed absorbs any difference, so the three counts add up to the list count.
            CurrentGoodBases = _nuclotideList.Count - CurrentFailedBases - CurrentCheckedBases;
        }

        /// <summary>
        /// Moves the passed/check border. Left of the text start passed becomes 0 and check takes
        /// its positions; at or past the text end everything becomes passed. Otherwise passed ends
        /// at the nearest boundary, and CheckIfMarkedInHomoPolymer shifts that end so a peak is not
        /// split. Check is then recomputed when passed grew or absorbs the lost positions when it
        /// shrank, and failed takes the rest.
        /// </summary>
        private void ChangeGoodCheckedRegion(MouseEventArgs e)
        {
            float textArea = TextWidth;
            int oldGoodBases = CurrentGoodBases;    //for calc of checkedbases            
            int newBorderPos = e.X - 3 - ClientRectangle.X;
                
            if (newBorderPos <= 1)
            {
                CurrentGoodBases = 0;
                CurrentCheckedBases += oldGoodBases;
                return;
            }
            else if (newBorderPos >= textArea)
            {
                CurrentGoodBases = _nuclotideList.Count;
                CurrentCheckedBases = 0;
                CurrentFailedBases = 0;
                return;
            }

            CurrentGoodBases = GetBaseCalledSeqIndexFromPosition(newBorderPos) + 1;
            int nOfBasesChanged;
            int newNofBases = CurrentGoodBases;
            //A base may not be deleted in a homoPolymer, will change NofBases if marked bases are in a homoPolymer
            CheckIfMarkedInHomoPolymer(oldGoodBases, ref newNofBases, out nOfBasesChanged);
            CurrentGoodBases = newNofBases;

            if (oldGoodBases < CurrentGoodBases)
            {
                // When passed grew, check keeps only what lies between passed and failed, clamped
                // at 0; failed is recomputed below, so a passed part that overlaps failed shrinks
                // failed.
                CurrentCheckedBases = _nuclotideList.Count - CurrentGoodBases - CurrentFailedBases;
                if (CurrentCheckedBases < 0)
                    CurrentCheckedBases = 0;
            }
            else
                CurrentCheckedBases += oldGoodBases - CurrentGoodBases;

            CurrentFailedBases = _nuclotideList.Count - CurrentGoodBases - CurrentCheckedBases;
        }

        /// <summary>
        /// Moves a new passed/check border off the middle of a peak. Growing pushes the last passed
        /// position right to the end of its peak; shrinking pulls the first check position left to
        /// the start of its peak, so the whole peak leaves passed. Example: positions 6-8 share a
        /// DispIndex; growing to 7 gives 9 and shrinking to 7 gives 6. nOfBasesChanged reports how
        /// far the border moved, negative when it moved left.
        /// </summary>
        private void CheckIfMarkedInHomoPolymer(int oldNofBases, ref int newNofBases, out int nOfBasesChanged)
        {
            nOfBasesChanged = 0;

            if (oldNofBases == newNofBases)
            {
                return;
            }

            bool expand = false;
            //Expand or retract region
            if (oldNofBases < newNofBases)
                expand = true;

            //expand region, shrink quality to right border of marked base, should not split HomoPolymers
            if (expand)
            {
                int index = newNofBases - 1;
                int tempIndex = index;
                if (index < BaseCalledSequence.Length)
                    MarkUpToFullPeak(ref index, false);
                newNofBases = index + 1;

                nOfBasesChanged = index - tempIndex;
                return;
            }

            //retract region, shrink quality to left border of marked base, should not split HomoPolymers
            int index1 = newNofBases;
            int tempIndex1 = index1;
            MarkUpToFullPeak(ref index1, true);
            newNofBases = index1;
            nOfBasesChanged = index1 - tempIndex1;
        }

        /// <summary>
        /// Refills the event's list with the DispIndex of each selected position in order, so a
        /// peak contributes its DispIndex once per base. It attaches the current classification and
        /// raises the event only when both selection ends are set.
        /// </summary>
        private void OnBaseMarked(BaseMarkedEventArgs e)
        {
            e.MarkedBasesList.Clear();

            if( _startMarkIndex > -1 && _stopMarkIndex > -1 )
            {
                for( int i = _startMarkIndex; i <= _stopMarkIndex; i++ )
                {
                    e.MarkedBasesList.Add( _nuclotideList.GetNucleotide( i ).DispIndex );
                }
                e.NewClassificationArr = Classification;
                if( BaseMarkedInBaseCalledSeqEvent != null )
                {
                    BaseMarkedInBaseCalledSeqEvent( this, e );
                }
            }

        }

        private void OnBasesChanged(EventArgs e)
        {
            if( BasesChangedEvent != null )
            {
                BasesChangedEvent( this, e );
            }
        }
        
        /// <summary>
        /// Leaving the control ends a press, so dragging stops and border hover detection resumes;
        /// the selection itself is kept.
        /// </summary>
        private void BaseCalledSequencePanel_MouseLeave(object sender, EventArgs e)
        {
            _mouseIsDown = false;
 
        }

        /// <summary>
        /// The arrow keys step the selection by one peak: Left selects the peak just before the
        /// current start, Right the peak just after the current stop. At either end the selection
        /// stays put, but BaseMarked is still raised; with no selection, Right selects the first
        /// peak. Every key is reported as handled, so none reaches the base dialog-key processing.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {

            //for stepping in sequence via arrow keys
            if (keyData == Keys.Left || keyData == Keys.Right)
            {


                if (keyData == Keys.Left)
                {
                    if (_startMarkIndex > 0)
                    {
                        _startMarkIndex--;
                        _stopMarkIndex = _startMarkIndex;
                        MarkUpToFullPeak(ref _startMarkIndex, true);
                    }

                }
                else if (keyData == Keys.Right && _stopMarkIndex < (BaseCalledSequence.Length - 1))
                {
                    _stopMarkIndex++;
                    _startMarkIndex = _stopMarkIndex;
                    MarkUpToFullPeak(ref _stopMarkIndex, false);
                }

                BaseMarkedEventArgs eventArgs = new BaseMarkedEventArgs();
                OnBaseMarked(eventArgs);
                Refresh();
 
            }
            return true;
        }

        /// <summary>
        /// Counts list positions from the start, deleted ones included, until QualityWindow
        /// non-deleted bases are covered. Example: a window of 3 with position 1 deleted returns 4.
        /// It returns the whole count when there are fewer bases than the window, and 0 for an
        /// empty list or a window of 0 or less.
        /// </summary>
        private int CalcCurrentQualityWindow()
        {
            int numberOfBases = 0;
            int currentQualityWindowIndex = 0;
            if (_nuclotideList.Count > 0 && QualityWindow > 0)
            {
                for (int i = 0; i < _nuclotideList.Count; i++)
                {
                    currentQualityWindowIndex++;
                    if (!_nuclotideList.GetNucleotide(i).Deleted)
                        numberOfBases++;
                     
                    if (numberOfBases == QualityWindow)
                        break;
                }
            }

            return currentQualityWindowIndex;
        }

        #endregion

        #region ContextMenu functions and events

        private void deleteSelectedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DeleteSelected();
        }

        /// <summary>
        /// Deletes the last selected position through the list and steps the selection back if it
        /// now lies past the end. The selection is then collapsed to the peak at its start, and,
        /// unless the list reports an edge deletion, one position is removed from the part
        /// containing the start. The quality window is recomputed, and BasesChanged and BaseMarked
        /// with NewBase false follow.
        /// </summary>
        public void DeleteSelected()
        {
            try
            {
                bool atEdge = _nuclotideList.deleteNucleotide(_stopMarkIndex);

                // When the list now ends at the old stop index, the selection is stepped back one
                // so it points at an existing position.
                if (_stopMarkIndex == _nuclotideList.Count && _stopMarkIndex != 0)
                {
                    _stopMarkIndex--;

                    if (_startMarkIndex > 0)
                        _startMarkIndex--;
                }

                UpdateMarkedBase(true);

                if (!atEdge)
                    UpdateQRegion(_startMarkIndex, false);

                EventArgs eventArgs = new EventArgs();
                OnBasesChanged(eventArgs);

                //Calc the number of current quality window in nucl seq. Includes deleted bases
                CurrentQualityWindow = CalcCurrentQualityWindow();

                BaseMarkedEventArgs eventArgs1 = new BaseMarkedEventArgs();
                eventArgs1.NewBase = false;
                OnBaseMarked(eventArgs1);

                Refresh();
            }
            catch (Exception exception)
            {
                PyroSmartMessageBox.Show(this, exception.Message);
            }
        }

        /// <summary>
        /// Insert Before items insert at the first selected position with after false.
        /// </summary>
        private void insertBAToolStripMenuItem_Click(object sender, EventArgs e)
        {
            InsertNewBase("a", _startMarkIndex, false);
        }

        private void inserBToolStripMenuItem_Click ( object sender, EventArgs e )
        {
            InsertNewBase("c", _startMarkIndex, false);
        }

        private void insertTToolStripMenuItem_Click ( object sender, EventArgs e )
        {
            InsertNewBase("t", _startMarkIndex, false);
        }

        private void insertGToolStripMenuItem_Click ( object sender, EventArgs e )
        {
            InsertNewBase("g", _startMarkIndex, false);
        }

        /// <summary>
        /// Inserts baseLetter before or after index, depending on after; the menu handlers pass it
        /// in lower case. Nothing happens if the letter equals the base already at index or the
        /// list refuses the insert. On success the selection is collapsed by UpdateMarkedBase, the
        /// part containing the start grows by one, the window is recomputed, and BasesChanged and
        /// BaseMarked with NewBase true are raised.
        /// </summary>
        public void InsertNewBase(string baseLetter, int index, bool after)
        {

            try
            {

                if (!BaseCalledSequence[index].ToString().ToUpper().Equals(baseLetter.ToUpper ()) &&
                _nuclotideList.insertNucleotide(index, after, baseLetter, DispOrder))
                {
                    UpdateMarkedBase(after);
                    UpdateQRegion(_startMarkIndex, true);

                    EventArgs eventArgs = new EventArgs();
                    OnBasesChanged(eventArgs);

                    //Calc the number of current quality window in nucl seq. Includes deleted bases
                    CurrentQualityWindow = CalcCurrentQualityWindow();

                    BaseMarkedEventArgs eventArgs1 = new BaseMarkedEventArgs();
                    eventArgs1.NewBase = true;
                    OnBaseMarked(eventArgs1);

                    Refresh();


                }
            }
            catch (Exception exception)
            {
                PyroSmartMessageBox.Show(this, exception.Message);
            }

        }

        /// <summary>
        /// Insert After items insert at the last selected position with after true.
        /// </summary>
        private void insertAToolStripMenuItem_Click(object sender, EventArgs e)
        {
            InsertNewBase("a", _stopMarkIndex, true);
        }
        
        private void inToolStripMenuItem_Click ( object sender, EventArgs e )
        {
            InsertNewBase("c", _stopMarkIndex, true);
        }

        private void insertTToolStripMenuItem1_Click ( object sender, EventArgs e )
        {
            InsertNewBase("t", _stopMarkIndex, true);
        }

        private void insertGToolStripMenuItem1_Click ( object sender, EventArgs e )
        {
            InsertNewBase("g", _stopMarkIndex, true);
        }

        private void increaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            IncreaseBase();
        }

        /// <summary>
        /// Adds one more base to the dispensation of the first selected base, using its DispOrder
        /// letter in lower case. If a selected position is marked deleted, the first such position
        /// goes to the list's IncreaseBase with false and no quality count changes. Otherwise a
        /// base is added right after the selection with true, and the part containing the start
        /// grows by one.
        /// </summary>
        public void IncreaseBase()
        {
            try
            {
                bool baseFoundInNuclList = false;
                int dispIndex = _nuclotideList.GetNucleotide(_startMarkIndex).DispIndex;
                string newBaseString = DispOrder[dispIndex].ToString().ToLower();

                //check marked bases if one is deleted
                for (int i = _startMarkIndex; i <= _stopMarkIndex; i++)
                {
                    Nucleotide tempNucl = _nuclotideList.GetNucleotide(i);
                    if ( tempNucl.Deleted)
                    {
                        _nuclotideList.IncreaseBase(i, dispIndex, false, newBaseString);
                        baseFoundInNuclList = true;
                        break;
                    }
                }

                if (!baseFoundInNuclList)
                    _nuclotideList.IncreaseBase(_stopMarkIndex + 1, dispIndex, true, newBaseString);
                
                UpdateMarkedBase(true);

                if (!baseFoundInNuclList)
                    UpdateQRegion(_startMarkIndex, true);

                EventArgs eventArgs = new EventArgs();
                OnBasesChanged(eventArgs);

                BaseMarkedEventArgs eventArgs1 = new BaseMarkedEventArgs();
                eventArgs1.NewBase = true;
                OnBaseMarked(eventArgs1);

                Refresh();
            }
            catch (Exception exception)
            {
                PyroSmartMessageBox.Show(this, exception.Message);
            }
        }
        #endregion

        #region Analysis Report fucntions

        /// <summary>
        /// Converts a count of non-deleted passed bases into list positions. It walks from the
        /// start until that many non-deleted bases are covered, then extends over following
        /// positions whose DispIndex equals the value AnalysisUtils returns for the last covered
        /// position, so a peak is not split. Example: 3 with position 1 deleted covers 4 positions.
        /// A count of 0 or an empty list gives 0.
        /// </summary>
        private int CalculateCurrentGoodBases(int realGoodbases)
        {
            int nucLIndex = 0;
            int currentGoodbases = 0;
            if (_nuclotideList.Count > 0 && realGoodbases > 0)
            {
                
                for (int i = 0; i < _nuclotideList.Count; i++)
                {
                    Nucleotide nuct = _nuclotideList.GetNucleotide(i);
                    nucLIndex++;
                    if (!nuct.Deleted)
                        currentGoodbases++;

                    if (currentGoodbases == realGoodbases)
                        break;
                }

                int bcsIndex = AnalysisUtils.ConvertFromBaseIndexToDispensationIndex(nucLIndex-1, Classification, _nuclotideList.GetBaseCalledSequence());
                // The test looks at the position just past the covered range, so this loop can
                // only grow the result.
                while (nucLIndex < _nuclotideList.Count && _nuclotideList.GetNucleotide(nucLIndex).DispIndex == bcsIndex )
                {
                    nucLIndex++;
                }
                
            }
            return nucLIndex;
        }

        /// <summary>
        /// Same conversion for the check part, starting at CurrentGoodBases, so the passed count
        /// must already be set; the result counts positions from there.
        /// </summary>
        private int CalculateCurrentCheckedBases(int realCheckedBases)
        {
            
            int currentCheckedBases = 0;
            int nucLIndex = 0;
            if (_nuclotideList.Count > 0 && realCheckedBases > 0)
            {
                Nucleotide nuct;
                int nucLhalfTimeIndex = CurrentGoodBases;
                for (int i = nucLhalfTimeIndex; i < _nuclotideList.Count; i++)
                {
                    nuct = _nuclotideList.GetNucleotide(i);
                    nucLIndex++;
                    if (!nuct.Deleted)
                        currentCheckedBases++;

                    if (currentCheckedBases >= realCheckedBases)
                        break;
                }

                int bcsIndex = AnalysisUtils.ConvertFromBaseIndexToDispensationIndex(nucLhalfTimeIndex + nucLIndex - 1, Classification, _nuclotideList.GetBaseCalledSequence());
                while (nucLIndex + nucLhalfTimeIndex < _nuclotideList.Count && _nuclotideList.GetNucleotide(nucLIndex + nucLhalfTimeIndex).DispIndex == bcsIndex )
                {
                    nucLIndex++;
                }
                
            }
             return nucLIndex;
        }
                
        /// <summary>
        /// Failed takes every position not in passed or check.
        /// </summary>
        private int CalculateCurrentFailedBases()
        {
            return _nuclotideList.Count - CurrentGoodBases - CurrentCheckedBases;
        }

        /// <summary>
        /// Counts the non-deleted bases in positions 0 to CurrentGoodBases - 1.
        /// </summary>
        private int CalculateGoodBases()
        {
            int actualGoodbases = 0;

            for (int i = 0; i < CurrentGoodBases; i++)
            {
                Nucleotide nuc = _nuclotideList.GetNucleotide(i);
                if (!nuc.Deleted)
                    actualGoodbases++;
            }

            return actualGoodbases;
        }

        /// <summary>
        /// Counts the non-deleted bases in the check part, which starts right after the passed
        /// positions.
        /// </summary>
        private int CalculateCheckedBases()
        {
            int actualCheckedBases = 0;
            
            for (int i = CurrentGoodBases; i < (CurrentGoodBases + CurrentCheckedBases); i++)
            {
                Nucleotide nuc = _nuclotideList.GetNucleotide(i);
                if (!nuc.Deleted)
                    actualCheckedBases++;
            }

            return actualCheckedBases;
        }

        /// <summary>
        /// Counts the non-deleted bases in the failed part, which follows the passed and check
        /// positions.
        /// </summary>
        private int CalculateFailedBases()
        {
            int actualFailedBases = 0;

            for (int i = CurrentGoodBases + CurrentCheckedBases; i < (CurrentGoodBases + CurrentCheckedBases + CurrentFailedBases); i++)
            {
                Nucleotide nuc = _nuclotideList.GetNucleotide(i);
                if (!nuc.Deleted)
                    actualFailedBases++;
            }
            return actualFailedBases;
        }

        #endregion

        #region Copy functions

        /// <summary>
        /// Copies the selected letters to the clipboard as text, exactly as GetBaseCalledSequence
        /// returns them; nothing is copied without a selection.
        /// </summary>
        private void CopySelectionToClipBoard()
        {

            string baseCalSeq = _nuclotideList.GetBaseCalledSequence();
            int length = _stopMarkIndex - _startMarkIndex + 1;
            if (_startMarkIndex != -1 && length > 0)
            {
                string copyString = baseCalSeq.Substring(_startMarkIndex, length);
                Clipboard.SetText(copyString);
            }

        }

        private void BaseCalledSequencePanel_KeyUp(object sender, KeyEventArgs e)
        {
            // Ctrl+C copies only when Control is the sole modifier held.
            if (e.Modifiers == Keys.Control && e.KeyCode == Keys.C)
            {
                CopySelectionToClipBoard();
            }
        }
        #endregion

        /// <summary>
        /// Which bar border a hover or drag acts on; nothing means mouse actions in the text row
        /// make selections.
        /// </summary>
        private enum ChangeQualityRegions
        {
            goodCheckedBorder = 0,
            checkedFailedBorder = 1,
            nothing = 2
        }

    }
}
