/*
 * Shows a base-called sequence as a row of letters under a colored quality bar, and lets the user
 * select bases with the mouse or arrow keys and edit them through a right-click menu (increase,
 * insert before, insert after, delete). All sequence state lives in _listOfNucleotides, whose
 * quality letters are exposed through CurrentQualityOfBaseCalledSequence; painting, hit testing,
 * scrolling and selection all get x positions by adding up per-entry widths taken from _charSizes.
 * The selection is the inclusive index range _startMarkIndex.._stopMarkIndex, -1 when empty, and
 * MarkUpToFullPeak widens it to cover every neighbouring entry that shares a display index. After
 * a successful edit the panel raises BasesChangedEvent and then BaseMarkedInBaseCalledSeqEvent
 * with the display indices of the marked entries; BaseMarkedInPyrogramOrHistogram takes a marking
 * in the other direction. CreateListOfNucleotides must run before painting or measuring gives any
 * result.
 */
using PririRa.Utils;
using PyroPlot = PririRa.Gui.SQA.UserControls.PyroPlot;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Color = System.Drawing.Color;
using QualityBar = PririRa.Gui.Utils.QualityBar;
using PyroSmartMessageBox = PririRa.Gui.Utils.PyroSmartMessageBox;
using PointF = System.Drawing.PointF;
using Region = System.Drawing.Region;

namespace PririRa.Gui.SQA.Analysis.BaseCalledSequencePanel
{
    /// <summary>
    /// Class for display and manipulation of the base calling result.
    /// </summary>
    public partial class BaseCalledSequencePanel : UserControl
    {
        #region Fields

        /// <summary>
        /// Last list index labelled passed, check or failed, written by
        /// CalculateLastPassedCheckedFailedBaseIndex through out parameters; -1 means no base has
        /// that label, and the *BasesRange properties turn these into counts.
        /// </summary>
        private int _lastPassedIndexPosition;
        private int _lastCheckIndexPosition;
        private int _lastFailedIndexPosition;
        /// <summary>
        /// Number of real, undeleted bases to draw in black; the constructor sets it to 10, and
        /// CalcCurrentQualityWindow turns it into a list position.
        /// </summary>
        private int _qualityWindow;
        /// <summary>
        /// Rectangle around the letter row, rebuilt on every paint; it stays null until the first
        /// paint, so the mouse handlers ignore presses and releases before then.
        /// </summary>
        private Region _textRegion;
        /// <summary>
        /// X of the first letter, set in OnPaint; SetMarkedStartAndStopIndex measures mouse
        /// positions from this origin plus one pixel.
        /// </summary>
        private float _pFirstX;
        /// <summary>
        /// Point where the last press inside the text region happened; a press outside the region
        /// leaves the earlier point in place, and drag and release both measure the selection from
        /// it.
        /// </summary>
        private PointF _mouseDownPoint;
        /// <summary>
        /// Entry under the mouse at the last tooltip update, so the tooltip is hidden and shown
        /// again only when the pointer moves onto a different entry.
        /// </summary>
        private int _actualMarkIndex;
        /// <summary>
        /// Inclusive end of the selection as a list index; -1 together with _startMarkIndex means
        /// nothing is selected.
        /// </summary>
        private int _stopMarkIndex;
        private int _startMarkIndex;
        /// <summary>
        /// Which end Shift+Left and Shift+Right move: with Right they grow or shrink the stop end,
        /// with Left the start end. ToggleSelectionDirection flips it.
        /// </summary>
        private SelectionDirection _selectionDirection;
        /// <summary>
        /// True from a press until release or mouse leave; drag selection runs only while it is
        /// set, tooltip updates only while it is clear.
        /// </summary>
        private bool _buttonDown;
        private Font _drawFont;
        /// <summary>
        /// Entries of the displayed sequence, including deleted and non-nucleotide entries; every
        /// mark index, width lookup and quality label index refers to positions in this list.
        /// </summary>
        private NucleotideList _listOfNucleotides;
        /// <summary>
        /// List position, counting deleted and non-nucleotide entries, before which letters are
        /// drawn black; CalcCurrentQualityWindow recomputes it after each edit.
        /// </summary>
        private int _currentQualityWindow;
        /// <summary>
        /// Pixel widths per letter and the row height, measured once in the constructor with
        /// _drawFont.
        /// </summary>
        private CharSizes _charSizes;
        /// <summary>
        /// Order string indexed by each entry's display index; the insert menus and IncreaseBase
        /// read letters from it, so every display index used must fall inside its length.
        /// </summary>
        private string _dispOrder;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// OnMouseUp toggles the items by position: 1 is insert before, 2 is insert after, 3 is
        /// delete, in the order InitializeComponent adds them, so reordering the items breaks the
        /// visibility logic.
        /// </summary>
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem increaseToolStripMenuItem;
        /// <summary>
        /// Its drop-down is cleared and refilled on every right-click by InsertBeforeSubMenues; the
        /// insert-after item is rebuilt the same way by InsertAfterSubMenues.
        /// </summary>
        private ToolStripMenuItem insertBeforeToolStripMenuItem;
        private ToolStripMenuItem insertAfterToolStripMenuItem;
        private ToolStripMenuItem deleteToolStripMenuItem;
        /// <summary>
        /// Despite its name this item reads Insert A before and runs
        /// insertABeforeToolStripMenuItem_Click. With the next three items it forms the
        /// insert-before set that AddMenuItem picks from: percentageToolStripMenuItem1 inserts C,
        /// cPercentageToolStripMenuItem1 inserts T, tPercentageToolStripMenuItem inserts G.
        /// </summary>
        private ToolStripMenuItem deleteSelectedToolStripMenuItem;
        private ToolStripMenuItem percentageToolStripMenuItem1;
        private ToolStripMenuItem cPercentageToolStripMenuItem1;
        private ToolStripMenuItem tPercentageToolStripMenuItem;
        /// <summary>
        /// Insert-after set used by AddMenuAfterSubItem: this item inserts A after the selection,
        /// percentageToolStripMenuItem2 inserts C, cPercentageToolStripMenuItem2 inserts T and
        /// tPercentageToolStripMenuItem1 inserts G, each through InsertNewBase at _stopMarkIndex.
        /// </summary>
        private ToolStripMenuItem gPercentageToolStripMenuItem;
        private ToolStripMenuItem percentageToolStripMenuItem2;
        private ToolStripMenuItem cPercentageToolStripMenuItem2;
        private ToolStripMenuItem tPercentageToolStripMenuItem1;
        /// <summary>
        /// Shows the base number while hovering; hidden on leave, when a button is down, and
        /// whenever the hovered entry changes.
        /// </summary>
        private ToolTip _toolTip;
        // Quality letters of the quality list (AnalysisUtils.ConvertCharToQuality).
        private const string PassedString = "P";
        private const string CheckString = "C";
        private const string FailedString = "F";
        private HelpProvider helpProvider;

        #endregion

        #region Events
        /// <summary>
        /// Raised by OnBaseMarked, only while both marks are above -1, with the marked display
        /// indices and the current classification.
        /// </summary>
        public event PyroPlot.markingEventHandler BaseMarkedInBaseCalledSeqEvent;
        /// <summary>
        /// Raised after deletes, inserts and increases so listeners can reread the sequence and
        /// qualities.
        /// </summary>
        public event EventHandler BasesChangedEvent;
        /// <summary>
        /// Raised with null event args when ChangeAutoScrollPosition moves the parent's scroll
        /// position.
        /// </summary>
        public event EventHandler AutoScrollPositionChanged;
        /// <summary>
        /// Tab and Shift+Tab are not used here and are passed on to listeners through this event
        /// and the next.
        /// </summary>
        public event KeyEventHandler TabPressedEvent;
        public event KeyEventHandler ShiftTabPressedEvent;

        #endregion

        #region Properties

        /// <summary>
        /// Quality letter per list entry, read from and written to the nucleotide list's Labels;
        /// IncreaseBase removes items from this list and the nucleotide list at the same index to
        /// keep them aligned.
        /// </summary>
        public List<String> CurrentQualityOfBaseCalledSequence
        {
            get => _listOfNucleotides.Labels;
            set => _listOfNucleotides.Labels = value;
        }


        /// <summary>
        /// Total pixel width of every entry; it sets the control's width when painting, the width
        /// of the text region and the right end used to find the selection stop.
        /// </summary>
        public float TextWidth
        {
            get { return CalculateTextWidth(0, _listOfNucleotides.Count); }
        }

        public int[] Classification
        {
            get { return _listOfNucleotides.CurrentClassification(); }
        }

        /// <summary>
        /// Gets or sets the disp order.
        /// </summary>
        /// <value>The disp order.</value>
        public string DispOrder
        {
            get { return _dispOrder; }
            set { _dispOrder = value; }
        }

        /// <summary>
        /// Gets or sets the start mark index.
        /// </summary>
        /// <value>The start mark index.</value>
        public int StartMarkIndex
        {
            get { return _startMarkIndex; }
            set { _startMarkIndex = value; }
        }

        /// <summary>
        /// Gets or sets the stop mark index.
        /// </summary>
        /// <value>The stop mark index.</value>
        public int StopMarkIndex
        {
            get { return _stopMarkIndex; }
            set { _stopMarkIndex = value; }
        }

        /// <summary>
        /// Sets the quality window.
        /// </summary>
        /// <value>The quality window.</value>
        public int QualityWindow
        {
            get { return _qualityWindow; }
            set
            {
                _qualityWindow = value;
                CurrentQualityWindow = CalcCurrentQualityWindow();
            }
        }

        public int CurrentQualityWindow
        {
            get
            {
                return _currentQualityWindow;
            }
            set
            {
                _currentQualityWindow = value;
            }
        }

        /// <summary>
        /// Sizes of three consecutive zones of list positions, [0, P), [P, P+A) and the rest, kept
        /// up to date by UpdateQualityRegion on each edit and zeroed by ResetCurrentBases.
        /// </summary>
        private int _currentP;
        private int _currentA;
        private int _currentG;

        /// <summary>
        /// Reset after events on bases e.g. delete, insert, increase
        /// </summary>
        public void ResetCurrentBases()
        {
            // All three zones start empty again; the next edit counts from zero.
            _currentP = 0;
            _currentA = 0;
            _currentG = 0;
        }

        /// <summary>
        /// Gets or locks the base calling.
        /// </summary>
        /// <value>The locked.</value>
        public bool Locked { get; set; }

        /// <summary>
        /// Count the passed bases that will be used also for the split for the histogram
        /// </summary>
        public int PassedBasesRange
        {
            get
            {
                // Count of entries up to and including the last passed one; for example a last
                // passed index of 4 gives 5, and -1 gives 0.
                if (LastPassedIndexPosition >= 0)
                {
                    return LastPassedIndexPosition + 1;
                }
                return 0;
            }
        }

        /// <summary>
        /// Count the checked bases that will be used also for the split for the histogram
        /// </summary>
        public int CheckedBasesRange
        {
            get
            {
                if (LastCheckedIndexPosition >= 0)
                {
                    if (PassedBasesRange > 0)
                    {
                        // Checked entries follow the passed ones, so the passed count is
                        // subtracted; with the last passed index at 4 and the last checked at 9
                        // this gives 10 - 5 = 5.
                        return LastCheckedIndexPosition + 1 - PassedBasesRange;
                    }
                    return LastCheckedIndexPosition + 1;
                }
                return 0;
            }
        }

        /// <summary>
        /// Count the failed bases that will be used also for the split for the histogram
        /// </summary>
        public int FailedBasesRange
        {
            get
            {
                if (LastFailedIndexPosition >= 0)
                {
                    if (CheckedBasesRange > 0)
                    {
                        // Failed entries come after both other zones; with 5 passed, 5 checked and
                        // the last failed index at 14 this gives 15 - 5 - 5 = 5.
                        return (LastFailedIndexPosition + 1) - CheckedBasesRange - PassedBasesRange;
                    }
                    if (PassedBasesRange > 0)
                    {
                        return (LastFailedIndexPosition + 1) - PassedBasesRange;
                    }
                    return LastFailedIndexPosition + 1;
                }
                return 0;
            }
        }

        /// <summary>
        /// Gets or sets the last passed index position.
        /// </summary>
        /// <value>The last passed index position.</value>
        public int LastPassedIndexPosition
        {
            get { return _lastPassedIndexPosition; }
            set { _lastPassedIndexPosition = value; }
        }

        /// <summary>
        /// Gets or sets the last check index position.
        /// </summary>
        /// <value>The last check index position.</value>
        public int LastCheckedIndexPosition
        {
            get { return _lastCheckIndexPosition; }
            set { _lastCheckIndexPosition = value; }
        }

        /// <summary>
        /// Gets or sets the last failed index position.
        /// </summary>
        /// <value>The last failed index position.</value>
        public int LastFailedIndexPosition
        {
            get { return _lastFailedIndexPosition; }
            set { _lastFailedIndexPosition = value; }
        }

        /// <summary>
        /// Get the raw base called sequence without deletions.
        /// </summary>
        /// <value>the raw base called sequence.</value>
        public string BaseCalledSequenceRaw
        {
            get { return _listOfNucleotides.GetBaseCalledSequence(true); }
        }

        /// <summary>
        /// Get the complete visible base called sequence.
        /// </summary>
        /// <value>The visible base called sequence.</value>
        public string BaseCalledSequence
        {
            get { return _listOfNucleotides.GetBaseCalledSequence(false); }
        }
        #endregion

        #region Public

        /// <summary>
        /// Calculates the number of passed, failed and check.
        /// </summary>
        public void CalculateLastPassedCheckedFailedBaseIndex()
        {
            // The out arguments write straight into the backing fields of the LastXIndexPosition
            // properties, so the three range properties reflect the labels as they were at this
            // call; call it again after the labels change.
            AnalysisUtils.CalculateLastPassedCheckedFailedBaseIndex(
                CurrentQualityOfBaseCalledSequence, out _lastPassedIndexPosition,
                out _lastCheckIndexPosition, out _lastFailedIndexPosition);
        }

        #endregion

        #region CTOR

        /// <summary>
        /// CTor
        /// </summary>
        public BaseCalledSequencePanel()
        {
            _qualityWindow = 10;
            _mouseDownPoint = new PointF();
            // -1 on both marks means no selection; OnPaint, OnBaseMarked and
            // CopySelectionToClipBoard all treat that as nothing marked.
            _stopMarkIndex = -1;
            _startMarkIndex = -1;
            _listOfNucleotides = new NucleotideList();
            _charSizes = new CharSizes();
            InitializeComponent();

            // The font must exist before SetCharWidths runs, because every stored width is
            // measured with it; changing the font later without measuring again would misplace
            // letters and hit testing.
            _drawFont = new Font("Arial", 10f, FontStyle.Bold, GraphicsUnit.Point, 0);

            SetCharWidths();

            // The control draws everything itself in OnPaint, double buffered, without a separate
            // background erase step.
            SetStyle(ControlStyles.UserPaint |
                ControlStyles.DoubleBuffer |
                ControlStyles.Opaque |
                ControlStyles.AllPaintingInWmPaint, true);
            DoubleBuffered = true;
        }

        #endregion

        #region Char Info

        private void SetCharWidths()
        {
            // A Graphics from CreateGraphics lets the widths be measured in the constructor,
            // before any paint event.
            Graphics g = CreateGraphics();
            // Each width is the measured width minus 1.5 pixels, and some letters lose 0.5 or 1
            // more, so the letters sit closer than MeasureString's padded result; drawing, hit
            // testing and scrolling all use these numbers, so changing one shifts letters and
            // selection together.
            _charSizes._upperA = g.MeasureString("A", _drawFont).Width + 0.0f - 1.5f;
            _charSizes._lowerA = g.MeasureString("a", _drawFont).Width + 0.0f - 1.5f - 0.5f;
            _charSizes._upperC = g.MeasureString("C", _drawFont).Width + 0.0f - 1.5f - 1.0f;
            _charSizes._lowerC = g.MeasureString("c", _drawFont).Width + 0.0f - 1.5f;
            _charSizes._upperG = g.MeasureString("G", _drawFont).Width + 0.0f - 1.5f - 1.0f;
            _charSizes._lowerG = g.MeasureString("g", _drawFont).Width + 0.0f - 1.5f;
            _charSizes._upperT = g.MeasureString("T", _drawFont).Width + 0.0f - 1.5f;
            _charSizes._lowerT = g.MeasureString("t", _drawFont).Width + 0.0f - 1.5f;
            _charSizes._deleted = g.MeasureString("-", _drawFont).Width + 0.0f - 1.5f;
            _charSizes._rightBracket = g.MeasureString("]", _drawFont).Width + 0.0f - 1.5f - 1.0f;
            _charSizes._leftBracket = g.MeasureString("[", _drawFont).Width + 0.0f - 1.5f - 1.0f;
            _charSizes._rightParenthesis = g.MeasureString(")", _drawFont).Width + 0.0f - 1.5f - 1.0f;
            _charSizes._leftParenthesis = g.MeasureString("(", _drawFont).Width + 0.0f - 1.5f - 1.0f;
            // Row height is the measured text height plus 10; it sizes the blue selection box and,
            // with 3 pixels added above and below, the text region.
            _charSizes._height = g.MeasureString("A", _drawFont).Height + 10;
        }

        /// <summary>
        /// Calculates the width of a character sequence
        /// </summary>
        /// <param name="startIndex">The start index.</param>
        /// <param name="length">The length.</param>
        /// <returns>the width of a character sequence</returns>
        private float CalculateTextWidth(int startIndex, int length)
        {
            // Adds the widths of entries from startIndex up to but not including the second
            // argument, which is an end index rather than a count: CalculateTextWidth(3, 5) adds
            // entries 3 and 4, and CalculateTextWidth(0, i) is the left edge of entry i.
            float width = 0;

            for (int i = startIndex; i < length; i++)
            {
                width += GetCharSizeWidth(i);
            }

            return width;
        }

        /// <summary>
        /// Get the index of the base call from x position
        /// </summary>
        /// <param name="xPos">The x position.</param>
        /// <returns>int</returns>
        private int GetBaseCalledSeqIndexFromPosition(float xPos)
        {
            // Returns the entry whose boundary is nearest to xPos: it finds the first entry whose
            // right edge lies past xPos, then steps back one when the left edge is closer. With
            // widths of 10, x = 12 falls in entry 1 but is 2 from its left edge and 8 from its
            // right, so 0 is returned; x = 18 returns 1. Beyond the last entry the last index is
            // returned, and -1 on an empty list.
            int i;
            bool stop = false;
            int baseSeq = 0;

            for (i = 0; i < _listOfNucleotides.Count; i++)
            {
                if (xPos < CalculateTextWidth(0, i + 1))
                {
                    float dis1 = Math.Abs(xPos - CalculateTextWidth(0, i + 1));
                    float dis2 = Math.Abs(xPos - CalculateTextWidth(0, i));

                    if (dis1 > dis2 && i != 0)
                    {
                        baseSeq = i - 1;
                    }
                    else
                    {
                        baseSeq = i;
                    }
                    stop = true;
                    break;
                }
            }
            if (!stop)
            {
                baseSeq = _listOfNucleotides.Count - 1;
            }
            return baseSeq;
        }

        /// <summary>
        /// Gets the size of the char.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <returns>a SizeF</returns>
        private float GetCharSizeWidth(int index)
        {
            float width = 0.0f;

            // Designer hosting returns width 0 without touching the list; both checks are used
            // because DesignMode is not yet reliable during construction.
            if (!DesignMode && !LicenseManager.UsageMode.Equals(LicenseUsageMode.Designtime))
            {
                width = 0.0f;
                string nucleotide;
                // Original entries are measured as upper case and edited ones as lower case, so
                // the width matches the case in which the sequence string draws them; any letter
                // without a case below gets width 0 and takes no space.
                if (_listOfNucleotides.GetNucleotide(index).ReadOriginal())
                {
                    nucleotide = _listOfNucleotides.GetNucleotide(index).Letter.ToUpper();
                }
                else
                {
                    nucleotide = _listOfNucleotides.GetNucleotide(index).Letter.ToLower();
                }
                switch (nucleotide)
                {
                    case "A":
                        width = _charSizes._upperA;
                        break;
                    case "a":
                        width = _charSizes._lowerA;
                        break;
                    case "C":
                        width = _charSizes._upperC;
                        break;
                    case "c":
                        width = _charSizes._lowerC;
                        break;
                    case "G":
                        width = _charSizes._upperG;
                        break;
                    case "g":
                        width = _charSizes._lowerG;
                        break;
                    case "T":
                        width = _charSizes._upperT;
                        break;
                    case "t":
                        width = _charSizes._lowerT;
                        break;
                    case "-":
                        width = _charSizes._lowerT;
                        break;
                    case "[":
                        width = _charSizes._leftBracket;
                        break;
                    case "]":
                        width = _charSizes._rightBracket;
                        break;
                    case "(":
                        width = _charSizes._leftParenthesis;
                        break;
                    case ")":
                        width = _charSizes._rightParenthesis;
                        break;
                    default:
                        width = 0f;
                        break;
                }
            }
            return width;
        }

        /// <summary>
        /// Gets the size of the char.
        /// </summary>
        /// <returns></returns>
        private float GetCharSizeHeight()
        {
            return _charSizes._height;
        }

        #endregion


        #region Draw

        /// <summary>
        /// Creates the list of nucleotides.
        /// </summary>
        /// <param name="dispOrder">The disp order.</param>
        /// <param name="currentBaseCalledSequence">The current base called sequence.</param>
        /// <param name="orginalBaseCalledSequence">The orginal base called sequence.</param>
        /// <param name="currentClassification">The current classification.</param>
        /// <param name="orginalClassification">The orginal classification.</param>
        /// <param name="currentQualityOfBaseCalledSequence">The current quality of base called sequence.</param>
        public void CreateListOfNucleotides(string dispOrder, string currentBaseCalledSequence,
            string orginalBaseCalledSequence, int[] currentClassification, int[] orginalClassification,
            List<string> currentQualityOfBaseCalledSequence)
        {
            // Labels are stored first, because the list is rebuilt only when there are labels;
            // with an empty quality list CreateList is skipped and the entries are not rebuilt
            // from the new sequences.
            _listOfNucleotides.Labels = currentQualityOfBaseCalledSequence;
            if (CurrentQualityOfBaseCalledSequence.Count > 0)
            {
                _listOfNucleotides.CreateList(dispOrder, currentBaseCalledSequence, orginalBaseCalledSequence,
                    currentClassification, orginalClassification);
            }
            DispOrder = dispOrder;
        }

        /// <summary>
        /// Clears the selection.
        /// Set StopMarkIndex and StartMarkIndex to -1 so that nothing is displayed in the histogram when no bases are selected
        /// </summary>
        public void ClearSelection()
        {
            // Only resets the indices: no repaint and no marking event, so the caller must
            // refresh.
            _startMarkIndex = -1;
            _stopMarkIndex = -1;
        }

        /// <summary>
        /// Draws the call sequence panel.
        /// </summary>
        /// <param name="e">The <see cref="PaintEventArgs"/> instance containing the event data.</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // An empty list returns before anything is drawn or sized.
            if (_listOfNucleotides.Count == 0)
            {
                return;
            }
            Graphics g = e.Graphics;

            g.Clear(SystemColors.Control);
            Graphics buffGraphics = e.Graphics;
            buffGraphics.Clear(SystemColors.Control);
            float startStringWidth = TextWidth;
            int qualityRectHeight = 10;
            // The control resizes itself on every paint to the text width plus 10 and a fixed
            // height of 35, so in a scrolling parent it grows with the sequence and
            // ChangeAutoScrollPosition can scroll across it.
            Size = new Size(Convert.ToInt32(startStringWidth) + 10, 35);

            // Two pixels of left margin; the quality bar starts 3 pixels below the top and the
            // letters at y + 20.
            int _startBaseCalledSeqDrawingX = 2 + ClientRectangle.X;
            int y = ClientRectangle.Y + 3;

            #region Draw Quality chart

            if (CurrentQualityOfBaseCalledSequence.Count > 0)
            {
                // Each stretch carries a quality letter in Value1 and a run length in entries in
                // Value2; the loop turns runs into rectangles laid side by side.
                Dictionary<int, ValuePair<string, int>> qualityList =
                    QualityBar.CalculateQualityStretches(CurrentQualityOfBaseCalledSequence);
                int size = 0;
                Point ptUpperLeft = new Point(_startBaseCalledSeqDrawingX, y);
                int width = 0;

                //draw the usable span
                int lastIndex = 0;
                foreach (KeyValuePair<int, ValuePair<string, int>> pair in qualityList)
                {
                    int wk = 0;

                    // Pixel width of the run, found by measuring entries lastIndex to lastIndex +
                    // run length and rounding to an int; a run of 3 entries of 8.5 pixels gives
                    // 25.5, which Convert rounds to 26, so rectangles can drift from the letters
                    // by up to half a pixel per run.
                    wk = Convert.ToInt32(CalculateTextWidth(lastIndex, lastIndex + pair.Value.Value2)) + size;
                    lastIndex += pair.Value.Value2;

                    size = 0;
                    Size _qualityRectSize = new Size(Convert.ToInt32(wk), qualityRectHeight);
                    Rectangle _qualityRect = new Rectangle(ptUpperLeft, _qualityRectSize);
                    // Passed and failed runs are filled only when wider than 2 pixels; check runs
                    // are filled at any width.
                    if (pair.Value.Value1 == PassedString && _qualityRect.Width > 2)
                    {
                        LinearFillRoundedRect(g, _qualityRect, Colors.PassedColor, Color.FromArgb(48, 119, 252));
                    }

                    if (pair.Value.Value1 == CheckString)
                    {
                        LinearFillRoundedRect(g, _qualityRect, Colors.CheckColor, Color.FromArgb(249, 243, 30));
                    }

                    if (pair.Value.Value1 == FailedString && _qualityRect.Width > 2)
                    {
                        LinearFillRoundedRect(g, _qualityRect, Colors.FailedColor, Color.FromArgb(231, 48, 48));
                    }
                    // The next run starts at this rectangle's right edge, and width adds up the
                    // total for the border.
                    ptUpperLeft.X = ptUpperLeft.X + Convert.ToInt32(wk);
                    width += _qualityRectSize.Width;
                }
                // A dark outline one pixel larger than the runs, then an outline in the background
                // color one pixel inside it, leaving a thin gap between the fill and the dark
                // border.
                Rectangle _outerBorder = new Rectangle(new Point(_startBaseCalledSeqDrawingX, y - 1), new Size(width + 2, qualityRectHeight + 3));
                Rectangle _innerBorder = new Rectangle(new Point(1 + _startBaseCalledSeqDrawingX, y), new Size(width, qualityRectHeight + 1));
                //Draw border around chart
                DrawRoundedRect(g, _outerBorder, Color.FromArgb(0, 60, 116), 2);
                DrawRoundedRect(g, _innerBorder, SystemColors.Control, 2);
            }

            #endregion
            // Letters start one pixel right of the bar; hit testing in SetMarkedStartAndStopIndex
            // adds the same pixel back.
            _pFirstX = _startBaseCalledSeqDrawingX + 1;
            float x = _pFirstX;
            int yCoord = ClientRectangle.Y + 20;
            // Mouse handlers test presses against this region, so selection and menus react only
            // over the letter row.
            SetTextRegion(Convert.ToInt32(x), yCoord, Convert.ToInt32(startStringWidth), Convert.ToInt32(GetCharSizeHeight()));
            int baseCounter = 0;

            // Letters come from the visible sequence string while widths are looked up by the same
            // running index in the list, so letters and widths line up only while the string has
            // one character per list entry.
            foreach (char c in BaseCalledSequence)
            {
                Color _charColor;
                // Positions before CurrentQualityWindow are drawn black and later ones gray.
                if (baseCounter < CurrentQualityWindow)
                {
                    _charColor = Color.Black;
                }
                else
                {
                    _charColor = Color.Gray;

                    if (baseCounter == CurrentQualityWindow && ((c.ToString()) == "P"))
                    {
                        _charColor = Color.Black;
                    }
                }

                // Marked entries get a blue box the width of the entry and a white letter; with
                // both marks at -1 no index falls in the range.
                if ((baseCounter >= _startMarkIndex) && (baseCounter <= _stopMarkIndex))
                {
                    g.FillRectangle(new SolidBrush(Color.Blue), x + 1.0f, yCoord - 2.0f, GetCharSizeWidth(baseCounter),
                        GetCharSizeHeight());
                    _charColor = Color.White;
                    g.DrawString(c.ToString(), _drawFont, new SolidBrush(_charColor), x, yCoord - 2);
                }
                else
                {
                    g.DrawString(c.ToString(), _drawFont, new SolidBrush(_charColor), x, yCoord - 2);
                }

                // Advances by the stored width rather than the drawn glyph width, matching the
                // boundaries used for hit testing.
                x += GetCharSizeWidth(baseCounter);
                baseCounter++;
            }

            // The base call raises the Paint event for any subscribers after the custom drawing.
            base.OnPaint(e);
        }

        #region Region of the Rectangle

        /// <summary>
        /// Sets the text region.
        /// </summary>
        /// <param name="startX">The start X.</param>
        /// <param name="startY">The start Y.</param>
        /// <param name="width">The width.</param>
        /// <param name="height">The height.</param>
        private void SetTextRegion(int startX, int startY, int width, int height)
        {
            // Pads the row 3 pixels above and 3 below; with yCoord 20 and a height of 26 the
            // region covers y 17 to 49.
            _textRegion = new Region(new Rectangle(startX, startY - 3, width, height + 6));
        }

        #endregion

        /// <summary>
        /// Draws the rounded rect.
        /// </summary>
        /// <param name="g">The g.</param>
        /// <param name="rect">The rect.</param>
        /// <param name="col">The col.</param>
        /// <param name="cornerSize">Size of the corner.</param>
        private static void DrawRoundedRect(Graphics g, Rectangle rect, Color col, int cornerSize)
        {
            // The caller's smoothing mode is saved and restored so the anti-aliasing set here does
            // not leak into later drawing on the same Graphics.
            SmoothingMode psm = g.SmoothingMode;
            Pen p = new Pen(new SolidBrush(col));
            g.SmoothingMode = SmoothingMode.AntiAlias;

            GraphicsPath path = new GraphicsPath();
            // Corners are cut off diagonally by cornerSize pixels with straight lines rather than
            // arcs; CloseFigure joins the last segment back to the first.
            path.AddLine(rect.Left + cornerSize, rect.Top, rect.Right - cornerSize, rect.Top);
            path.AddLine(rect.Right - cornerSize, rect.Top, rect.Right, rect.Top + cornerSize);
            path.AddLine(rect.Right, rect.Top + cornerSize, rect.Right, rect.Bottom - cornerSize);
            path.AddLine(rect.Right, rect.Bottom - cornerSize, rect.Right - cornerSize, rect.Bottom);
            path.AddLine(rect.Right - cornerSize, rect.Bottom, rect.Left + cornerSize, rect.Bottom);
            path.AddLine(rect.Left + cornerSize, rect.Bottom, rect.Left, rect.Bottom - cornerSize);
            path.AddLine(rect.Left, rect.Bottom - cornerSize, rect.Left, rect.Top + cornerSize);
            path.CloseFigure();
            g.DrawPath(p, path);

            g.SmoothingMode = psm;
        }

        /// <summary>
        /// Fills the rounded rect.
        /// </summary>
        /// <param name="g">The g.</param>
        /// <param name="rect">The rect.</param>
        /// <param name="fillColor1">The fill color1.</param>
        /// <param name="fillColor2">The fill color2.</param>
        private static void LinearFillRoundedRect(Graphics g, Rectangle rect, Color fillColor1, Color fillColor2)
        {
            SmoothingMode psm = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            // Fills a plain rectangle inset by one pixel with a vertical gradient (90 degrees);
            // the width is kept at least 1 because LinearGradientBrush throws on a zero-width
            // rectangle.
            int width = 1;
            if (rect.Width > 1)
            {
                width = rect.Width - 1;
            }

            Rectangle backgroundRect = new Rectangle(rect.Left + 1, rect.Top + 1, width, rect.Height - 1);
            g.FillRectangle(
                new LinearGradientBrush(backgroundRect, fillColor1, fillColor2, 90f),
                backgroundRect);

            g.SmoothingMode = psm;
        }
        #endregion

        #region Contextmenues
        /// <summary>
        /// Insert the already existed base calls to the menu item
        /// </summary>
        /// <returns>Count of menu items contained</returns>
        private int InsertAfterSubMenues()
        {
            // Offers letters from the order string that lie strictly between the display index of
            // the selection end and that of the next entry; with display indices 5 and 8,
            // positions 6 and 7 are offered. The scan stops at the first deleted position. At the
            // last entry it looks up to three positions ahead instead. The returned count decides
            // whether the Insert After item is shown.
            insertAfterToolStripMenuItem.DropDownItems.Clear();
            int markedEndIndex = _listOfNucleotides.GetNucleotide(_stopMarkIndex).ReadDisplayIndex();
            if (_stopMarkIndex < BaseCalledSequenceRaw.Length - 1)
            {
                int nextIndex = _listOfNucleotides.GetNucleotide(_stopMarkIndex + 1).ReadDisplayIndex();
                for (int i = markedEndIndex + 1; i < nextIndex; i++)
                {
                    if (_listOfNucleotides.CheckIfDeleted(i))
                    {
                        break;
                    }
                    char c = _dispOrder[i];
                    AddMenuAfterSubItem(c, this.insertAfterToolStripMenuItem);
                }
            }
            else if (_stopMarkIndex == BaseCalledSequenceRaw.Length - 1)
            {
                for (int i = markedEndIndex + 1; i < markedEndIndex + 4; i++)
                {
                    if (i < _dispOrder.Length)
                    {
                        if (_listOfNucleotides.CheckIfDeleted(i))
                        {
                            break;
                        }

                        char c = _dispOrder[i];
                        // Letters equal to the selected end base are skipped here, and
                        // AddMenuAfterSubItem checks the same thing again.
                        if (c.ToString() != BaseCalledSequenceRaw[_stopMarkIndex].ToString().ToUpper())
                        {
                            AddMenuAfterSubItem(c, this.insertAfterToolStripMenuItem);
                        }
                    }
                }
            }

            return insertAfterToolStripMenuItem.DropDownItems.Count;
        }

        /// <summary>
        /// Insert the already existed base calls to the menu item
        /// </summary>
        /// <returns>Count of menu items contained</returns>
        private int InsertBeforeSubMenues()
        {
            // Mirror of InsertAfterSubMenues walking left: it offers order-string letters strictly
            // between the previous entry's display index and the selection start's, skips letters
            // equal to the previous entry's letter, and stops at the first deleted position. At
            // index 0 it looks up to three positions back, staying at or above 0.
            insertBeforeToolStripMenuItem.DropDownItems.Clear();
            int markedStartIndex = _listOfNucleotides.GetNucleotide(_startMarkIndex).ReadDisplayIndex();
            if (_startMarkIndex > 0)
            {
                int previousIndex = _listOfNucleotides.GetNucleotide(_startMarkIndex - 1).ReadDisplayIndex();
                for (int i = markedStartIndex - 1; i > previousIndex; i--)
                {
                    if (_listOfNucleotides.CheckIfDeleted(i))
                    {
                        break;
                    }
                    char c = _dispOrder[i];
                    if (c.ToString().ToUpper() != _listOfNucleotides.GetNucleotide(_startMarkIndex - 1).Letter.ToUpper())
                    {
                        AddMenuItem(c, this.insertBeforeToolStripMenuItem);
                    }
                }
            }
            else if (_startMarkIndex == 0)
            {
                for (int i = markedStartIndex - 1; i > markedStartIndex - 4; i--)
                {
                    if (i >= 0)
                    {
                        if (_listOfNucleotides.CheckIfDeleted(i))
                        {
                            break;
                        }

                        char c = _dispOrder[i];
                        if (c.ToString() != BaseCalledSequenceRaw[_startMarkIndex].ToString().ToUpper())
                        {
                            AddMenuItem(c, this.insertBeforeToolStripMenuItem);
                        }
                    }
                }
            }
            return insertBeforeToolStripMenuItem.DropDownItems.Count;
        }

        /// <summary>
        /// Adds the menu item.
        /// </summary>
        /// <param name="neighbourBase">The neighbour base.</param>
        /// <param name="menu">The menu.</param>
        private void AddMenuItem(char neighbourBase, ToolStripMenuItem menu)
        {
            //if the base is equal to the base in base called sequence (in upper case)
            //they won't be added
            neighbourBase = char.ToUpper(neighbourBase);
            // Maps a letter to its insert-before menu item and skips the letter of the base at the
            // selection start; letters other than A, C, T and G add nothing.
            if (neighbourBase.ToString() != BaseCalledSequenceRaw[_startMarkIndex].ToString().ToUpper())
            {
                //each nucleotide should be in a menu only once
                if (neighbourBase.Equals('A'))
                {
                    menu.DropDownItems.Add(deleteSelectedToolStripMenuItem);
                }
                else if (neighbourBase.Equals('C'))
                {
                    menu.DropDownItems.Add(percentageToolStripMenuItem1);
                }
                else if (neighbourBase.Equals('T'))
                {
                    menu.DropDownItems.Add(cPercentageToolStripMenuItem1);
                }
                else if (neighbourBase.Equals('G'))
                {
                    menu.DropDownItems.Add(tPercentageToolStripMenuItem);
                }
            }
        }

        /// <summary>
        /// Adds the menu item for inserting a base after the marked base.
        /// </summary>
        /// <param name="neighbourBase"></param>
        /// <param name="menu"></param>
        private void AddMenuAfterSubItem(char neighbourBase, ToolStripMenuItem menu)
        {
            //if the base is equal to the base in base called sequence (in upper case)
            //they won't be added
            neighbourBase = char.ToUpper(neighbourBase);
            // Same mapping for the insert-after items, compared against the base at the selection
            // end.
            if (neighbourBase.ToString() != BaseCalledSequenceRaw[_stopMarkIndex].ToString().ToUpper())
            {
                //each nucleotide should be in a menu only once
                if (neighbourBase.Equals('A'))
                {
                    menu.DropDownItems.Add(gPercentageToolStripMenuItem);
                }
                else if (neighbourBase.Equals('C'))
                {
                    menu.DropDownItems.Add(percentageToolStripMenuItem2);
                }
                else if (neighbourBase.Equals('T'))
                {
                    menu.DropDownItems.Add(cPercentageToolStripMenuItem2);
                }
                else if (neighbourBase.Equals('G'))
                {
                    menu.DropDownItems.Add(tPercentageToolStripMenuItem1);
                }
            }
        }

        #endregion
        #region Mouse

        /// <summary>
        /// Sets start and stop index during selection of characters
        /// </summary>
        /// <param name="startPoint"></param>
        /// <param name="stopPoint"></param>
        /// <param name="rightClick"></param>
        private void SetMarkedStartAndStopIndex( PointF startPoint, PointF stopPoint, MouseButtons rightClick)
        {
            // A right click first moves the start to the release point, so right-clicking selects
            // the entry under the pointer instead of a range from an earlier press.
            if (rightClick == MouseButtons.Right)
            {
                startPoint.X = stopPoint.X;
            }

            //right to left selection
            if (startPoint.X > stopPoint.X)
            {
                float temp = stopPoint.X;
                stopPoint.X = startPoint.X;
                startPoint.X = temp;
            }

            float width = 0;

            int range = BaseCalledSequenceRaw.Length;

            //get new start
            int i;
            // Start is the first entry whose right edge, measured from _pFirstX + 1, lies past the
            // start x. With widths of 10 and _pFirstX 3, entry 2 spans 24 to 34, so x = 30 gives
            // 2. If no entry matches, the old start stays.
            for (i = 0; i < range + 1; i++)
            {
                width += GetCharSizeWidth(i);
                if (startPoint.X < _pFirstX + 1 + width)
                {
                    _startMarkIndex = i;
                    break;
                }
            }

            // Both ends are widened so a selection never splits a group of entries sharing a
            // display index.
            MarkUpToFullPeak(ref _startMarkIndex, true);

            //get new end
            width = 0;
            float baseCalledSeqTotalStringWidth = _pFirstX + 1 + TextWidth;

            // Stop is found from the right: the first entry, counted from the end, whose left edge
            // lies left of the stop x. With five entries of width 10, the right end is 54 and x =
            // 30 first passes at 24, giving index 2, the same entry the start search picks.
            for (int i2 = 0; i2 < range; i2++)
            {
                width += GetCharSizeWidth(range - 1 - i2);

                if (stopPoint.X > baseCalledSeqTotalStringWidth - width)
                {
                    _stopMarkIndex = BaseCalledSequenceRaw.Length - i2 - 1;
                    break;
                }
            }

            MarkUpToFullPeak(ref _stopMarkIndex, false);
        }

        /// <summary>
        /// mark the full peak if you select up to a peak 
        /// </summary>
        /// <param name="index"></param>
        /// <param name="searchToLeft"></param>
        private void MarkUpToFullPeak(ref int index, bool searchToLeft)
        {
            // Moves index left or right while the neighbour has the same display index and is not
            // a deleted NonNucleotide, ending on the farthest such entry. If entries 3, 4 and 5
            // all have display index 7, starting at 4 gives 3 when searching left and 5 when
            // searching right. A negative index is left as it is.
            if (index >= 0)
            {
                Nucleotide clickedNucleotideE = _listOfNucleotides.GetNucleotide(index);
                Nucleotide compareNucleotideE;
                int newIndex = index;
                while (true)
                {
                    if (searchToLeft)
                    {
                        newIndex--;
                    }
                    else
                    {
                        newIndex++;
                    }

                    if (newIndex < 0 || newIndex >= BaseCalledSequenceRaw.Length)
                    {
                        break;
                    }
                    compareNucleotideE = _listOfNucleotides.GetNucleotide(newIndex);
                    if (clickedNucleotideE.ReadDisplayIndex() != compareNucleotideE.ReadDisplayIndex() ||
                        (compareNucleotideE is NonNucleotide &&
                         compareNucleotideE.ReadDeleted()))
                    {
                        break;
                    }
                    index = newIndex;
                }
            }
        }

        /// <summary>
        /// Gets the marked indexes in pyrogram or histogram.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="PyroMark.Gui.SQA.UserControls.PyroPlot.BaseMarkedEventArgs"/> instance containing the event data.</param>
        public void BaseMarkedInPyrogramOrHistogram(object sender, PyroPlot.BaseMarkedEventArgs e)
        {
            // Only the first marked display index is used: the start becomes the first entry with
            // it and the stop is widened right over its group. The panel repaints without raising
            // its own marking event.
            if (e.MarkedBasesList.Count > 0)
            {
                _startMarkIndex = FindBaseCalledSeqIndex(e.MarkedBasesList[0]);
                int tmpStopIndex = _startMarkIndex;
                MarkUpToFullPeak(ref tmpStopIndex, false);
                _stopMarkIndex = tmpStopIndex;
            }
            else
            {
                _startMarkIndex = -1;
                _stopMarkIndex = -1;
            }

            Refresh();
        }

        /// <summary>
        /// Finds the base called seq index.
        /// </summary>
        /// <param name="dispIndex">Index of the disp.</param>
        /// <returns></returns>
        private int FindBaseCalledSeqIndex(int dispIndex)
        {
            // Returns the first entry with the display index, or -1, which leaves both marks at -1
            // in BaseMarkedInPyrogramOrHistogram.
            for (int i = 0; i < _listOfNucleotides.Count; i++)
            {
                if (_listOfNucleotides.GetNucleotide(i).ReadDisplayIndex() == dispIndex)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Updates the special characters and the change quality label.
        /// </summary>
        /// <param name="startIndex">Index of the start.</param>
        /// <param name="newBase">if set to <c>true</c> [new base].</param>
        private void UpdateQRegion(int startIndex, bool newBase)
        {
            // The zone update and BasesChangedEvent happen only for an index inside the list; the
            // repaint always happens.
            if (startIndex >= 0 &&
                startIndex < _listOfNucleotides.Count)
            {
                if (newBase)
                {
                    UpdateQualityRegion(startIndex, true, true);
                }
                else
                {
                    UpdateQualityRegion(startIndex, false, false);
                }
                EventArgs eventArgs = new EventArgs();
                OnBasesChanged(eventArgs);
            }
            Refresh();
        }

        /// <summary>
        /// Updates the quality region.
        /// </summary>
        /// <param name="baseSequenceIndex">Index of the base sequence.</param>
        /// <param name="added">if set to <c>true</c> [added].</param>
        /// <param name="newbaseAdded">if set to <c>true</c> [newbase added].</param>
        private void UpdateQualityRegion(int baseSequenceIndex, bool added, bool newbaseAdded)
        {
            // Grows or shrinks the zone containing the index. On the boundary an added entry joins
            // the earlier zone unless newbaseAdded is set: with P = 5 and A = 3, an index of 5
            // with a new base grows A to 4, without one it grows P to 6. A removal at index 5
            // shrinks A.
            if (added)
            {
                if (baseSequenceIndex < _currentP ||
                    (baseSequenceIndex <= _currentP && !newbaseAdded))
                {
                    _currentP = _currentP + 1;
                }
                else if (baseSequenceIndex < _currentP + _currentA ||
                         (baseSequenceIndex <= _currentP + _currentA && !newbaseAdded))
                {
                    _currentA = _currentA + 1;
                }
                else
                {
                    _currentG = _currentG + 1;
                }
            }
            else
            {
                if (baseSequenceIndex < _currentP)
                {
                    _currentP = _currentP - 1;
                }
                else if (baseSequenceIndex < _currentP + _currentA)
                {
                    _currentA = _currentA - 1;
                }
                else
                {
                    _currentG = _currentG - 1;
                }
            }
        }

        /// <summary>
        /// Updates the marked base.
        /// </summary>
        /// <param name="after">if set to <c>true</c> [after].</param>
        private void UpdateMarkedBase(bool after)
        {
            // Collapses the selection to one entry at the start, one position further right when
            // after is false, then widens it over the display-index group on both sides.
            if (!after)
            {
                _startMarkIndex = _startMarkIndex + 1;
                _stopMarkIndex = _startMarkIndex;
            }
            _stopMarkIndex = _startMarkIndex;
            MarkUpToFullPeak(ref _startMarkIndex, true);
            MarkUpToFullPeak(ref _stopMarkIndex, false);
        }

        /// <summary>
        /// Only used for the tooltip not for keyboard selection or pasting.
        /// Produces stutter not very nice can be seen if the base call is very long.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (_textRegion != null) //prevent element not set to an object error
            {
                // Dragging recomputes the selection from the press point on every move inside the
                // row and raises the marking event only when an index actually changed; it
                // repaints on each such move.
                if (_buttonDown && _textRegion.IsVisible(e.X, e.Y) &&
                    e.Button == MouseButtons.Left) //prevent unnecessary painting
                {
                    int startIndex = _startMarkIndex;
                    int stopIndex = _stopMarkIndex;
                    SetMarkedStartAndStopIndex(_mouseDownPoint, new PointF(e.X, e.Y), e.Button);
                    if (startIndex != _startMarkIndex || stopIndex != _stopMarkIndex)
                    {
                        PyroPlot.BaseMarkedEventArgs eventArgs = new PyroPlot.BaseMarkedEventArgs();
                        OnBaseMarked(eventArgs);
                    }
                    Refresh();
                }

                if (!_buttonDown)
                {
                    // Hovering uses the raw x without the _pFirstX offset and updates only when
                    // the entry under the pointer changes.
                    int newMarkIndex = GetBaseCalledSeqIndexFromPosition(e.X);
                    if (newMarkIndex != _actualMarkIndex)
                    {
                        _actualMarkIndex = newMarkIndex;
                        _toolTip.Hide(this);
                        if (!(_listOfNucleotides.GetNucleotide(newMarkIndex) is NonNucleotide))
                        {
                            // The tooltip number is 1-based and skips NonNucleotide entries before
                            // it: at index 3 with one such entry among 0 to 2 it shows 3. No
                            // tooltip is shown over a NonNucleotide.
                            int number = 0;
                            for (int i = 0; i < newMarkIndex; i++)
                            {
                                _listOfNucleotides.GetNucleotide(newMarkIndex);
                                if (_listOfNucleotides.GetNucleotide(i) is NonNucleotide)
                                {
                                    number++;
                                }
                            }
                            _toolTip.Show(Strings.Num + (newMarkIndex + 1 - number), this, e.X + 10, e.Y + 20);
                        }
                    }
                    Cursor = Cursors.Default;
                    // Returning here keeps the tooltip visible; the hide below runs only while a
                    // button is down or before the first paint.
                    return;
                }
            }
            _toolTip.Hide(this);
        }

        /// <summary>
        /// When Mouse leaves Base calling window tooltip should be hidden
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseLeave(EventArgs e)
        {
            // Clearing the flag ends a drag when the pointer leaves, so a release outside the
            // control does not leave dragging switched on.
            base.OnMouseLeave(e);
            _toolTip.Hide(this);
            _buttonDown = false;

        }

        /// <summary>
        /// Sets the mouse down point.
        /// </summary>
        /// <param name="e">The <see cref="MouseEventArgs"/> instance containing the event data.</param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            try
            {
                base.OnMouseDown(e);
                // Any button sets the flag, but the press point is saved only inside the row.
                _buttonDown = true;
                if (_textRegion != null && _textRegion.IsVisible(e.X, e.Y))
                {
                    _mouseDownPoint.X = e.X;
                    _mouseDownPoint.Y = e.Y;
                }
            }
            catch (Exception ex)
            {
                PyroSmartMessageBox.Show(this, ex.Message);
            }
        }

        /// <summary>
        /// writes the start and stop mark index.
        /// </summary>
        /// <param name="e">The <see cref="MouseEventArgs"/> instance containing the event data.</param>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            try
            {
                base.OnMouseUp(e);
                _buttonDown = false;
                if (_textRegion != null && _textRegion.IsVisible(e.X, e.Y))
                {
                    // The selection is recomputed from the press point for every button released
                    // inside the row; the right button collapses it to the entry under the
                    // pointer.
                    SetMarkedStartAndStopIndex(_mouseDownPoint, new PointF(e.X, e.Y), e.Button);

                    // When Locked is set the menu is not shown, but the selection and marking
                    // event still happen.
                    if (e.Button == MouseButtons.Right && !Locked)
                    {
                        // Each submenu is rebuilt first and its parent item hidden when it has no
                        // entries; Increase stays as it was.
                        int index = InsertAfterSubMenues();
                        if (index < 1)
                        {
                            contextMenuStrip.Items[2].Visible = false;
                        }
                        else
                        {
                            contextMenuStrip.Items[2].Visible = true;
                        }

                        index = InsertBeforeSubMenues();
                        if (index < 1)
                        {
                            contextMenuStrip.Items[1].Visible = false;
                        }
                        else
                        {
                            contextMenuStrip.Items[1].Visible = true;
                        }

                        // Deletion is offered only if the list allows it at the selection end, the
                        // index DeleteSelected uses.
                        if (_listOfNucleotides.CheckIfDeletionPossible(_stopMarkIndex))
                        {
                            contextMenuStrip.Items[3].Visible = true;
                        }
                        else
                        {
                            contextMenuStrip.Items[3].Visible = false;
                        }
                        contextMenuStrip.Show(this, e.X, e.Y + 15);
                    }

                    // Listeners are told about the new selection even if it did not change.
                    PyroPlot.BaseMarkedEventArgs eventArgs = new PyroPlot.BaseMarkedEventArgs();
                    OnBaseMarked(eventArgs);
                }
                this.Refresh();
            }
            catch (Exception ex)
            {
                PyroSmartMessageBox.Show(this, ex.Message);
            }
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);

            // Modifiers must match exactly, so Ctrl+Shift+C does not copy. Plain arrows and Tab
            // reach ProcessDialogKey instead of this method.
            if ((e.Modifiers == Keys.Control) && (e.KeyCode == Keys.C))
            {
                CopySelectionToClipBoard();
            }

            if ((e.Modifiers == Keys.Shift) && (e.KeyCode == Keys.Tab))
            {
                OnShiftTabPressed(e);
            }

            if ((e.Modifiers == Keys.Shift) && ((e.KeyCode == Keys.Left) || (e.KeyCode == Keys.Right)))
            {
                ResizeBaseCalledSequenceSelection(e.KeyCode, e.Modifiers);
            }
        }
        #endregion
        #region Events
 
        /// <summary>
        /// Called when [base marked].
        /// </summary>
        /// <param name="e">The <see cref="PyroPlot.BaseMarkedEventArgs"/> instance containing the event data.</param>
        private void OnBaseMarked(PyroPlot.BaseMarkedEventArgs e)
        {
            // The list is cleared first, then filled with the display index of each marked entry,
            // so entries sharing a display index add it more than once; with no selection no event
            // is raised.
            e.MarkedBasesList.Clear();
            if ((_startMarkIndex > -1) && (_stopMarkIndex > -1))
            {
                int i;
                for (i = _startMarkIndex; i <= _stopMarkIndex; i++)
                {
                    e.MarkedBasesList.Add(_listOfNucleotides.GetNucleotide(i).ReadDisplayIndex());
                }
                e.NewClassificationArr = Classification;
                PyroPlot.markingEventHandler handler = BaseMarkedInBaseCalledSeqEvent;
                if (handler != null)
                {
                    handler(this, e);
                }
            }
        }


        /// <summary>
        /// Called when [bases changed].
        /// </summary>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void OnBasesChanged(EventArgs e)
        {
            EventHandler handler = BasesChangedEvent;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Called when [tab pressed].
        /// </summary>
        /// <param name="e">The <see cref="KeyEventArgs"/> instance containing the event data.</param>
        private void OnTabPressed(KeyEventArgs e)
        {
            // Only a plain Tab is forwarded; Shift+Tab goes through OnShiftTabPressed.
            if (e.KeyData.Equals(Keys.Tab))
            {
                KeyEventHandler handler = TabPressedEvent;
                if (handler != null)
                {
                    handler(this, e);
                }
            }
        }

        /// <summary>
        /// Called when [shift tab pressed].
        /// </summary>
        /// <param name="e">The <see cref="KeyEventArgs"/> instance containing the event data.</param>
        private void OnShiftTabPressed(KeyEventArgs e)
        {
            if (e.Modifiers == Keys.Shift && e.KeyCode.Equals(Keys.Tab))
            {
                KeyEventHandler handler = ShiftTabPressedEvent;
                if (handler != null)
                {
                    handler(this, e);
                }
            }
        }

        #endregion

        /// <summary>
        /// Scrolls the parent only when the right edge of the entry is outside the visible span.
        /// Right alignment puts the entry at the view's right edge: with a view 300 wide and an
        /// edge at 450, the scroll moves to 150.
        /// </summary>
        private void ChangeAutoScrollPosition(int index, HorizontalAlignment alignment)
        {
            if (Parent is ScrollableControl)
            {
                float posX = CalculateTextWidth(0, index + 1);
                int scrollPosX = GetAutoScrollPosition();
                if (!(scrollPosX <= posX && posX <= scrollPosX + Parent.Size.Width))
                {
                    if (alignment == HorizontalAlignment.Right)
                    {
                        posX -= Parent.Size.Width;
                    }
                    ((ScrollableControl)Parent).AutoScrollPosition = new Point((int)Math.Ceiling(posX), 0);
                    EventHandler handler = AutoScrollPositionChanged;
                    if (handler != null)
                    {
                        handler(this, null);
                    }
                }
            }
        }

        private int GetAutoScrollPosition()
        {
            if (Parent is ScrollableControl)
            {
                // AutoScrollPosition reads back as negative offsets while it is set with positive
                // ones, so the absolute value gives the scrolled distance.
                return Math.Abs(((ScrollableControl)Parent).AutoScrollPosition.X);
            }
            return 0;
        }

        /// <summary>
        /// The direction flips only when the selection is a single display-index group and the user
        /// presses the opposite Shift+arrow, so a one-group selection can start growing either way.
        /// </summary>
        private void ToggleSelectionDirection(Keys keyData, Keys? modifier)
        {
            if(keyData == Keys.Left && modifier != null && (Keys)modifier == Keys.Shift 
                && _selectionDirection == SelectionDirection.Right
                && _listOfNucleotides.GetNucleotide(_startMarkIndex).ReadDisplayIndex()
                == _listOfNucleotides.GetNucleotide(_stopMarkIndex).ReadDisplayIndex())
            {
                _selectionDirection = SelectionDirection.Left;
            }
            if (keyData == Keys.Right && modifier != null && (Keys)modifier == Keys.Shift
                && _selectionDirection == SelectionDirection.Left
                && _listOfNucleotides.GetNucleotide(_startMarkIndex).ReadDisplayIndex()
                == _listOfNucleotides.GetNucleotide(_stopMarkIndex).ReadDisplayIndex())
            {
                _selectionDirection = SelectionDirection.Right;
            }
        }

        private void ResizeBaseCalledSequenceSelection(Keys keyData, Keys? modifier)
        {
            if (keyData == Keys.Left || keyData == Keys.Right)
            {
                ToggleSelectionDirection(keyData, modifier);
                if (keyData == Keys.Left)
                {
                    if(modifier != null && (Keys)modifier == Keys.Shift)
                    {
                        if (_selectionDirection == SelectionDirection.Right)
                        {
                            // Shrinking from the right: the stop moves to the first entry of its
                            // group and then one before it, so a group at 5 and 6 with the stop at
                            // 6 leaves the stop at 4.
                            MarkUpToFullPeak(ref _stopMarkIndex, true);
                            _stopMarkIndex--;
                            ChangeAutoScrollPosition(_stopMarkIndex, HorizontalAlignment.Right);
                        }
                        else if (_startMarkIndex > 0)
                        {
                            // Growing to the left by one entry, then over the whole group of the
                            // new start.
                            _startMarkIndex--;
                            MarkUpToFullPeak(ref _startMarkIndex, true);
                            ChangeAutoScrollPosition(_startMarkIndex, HorizontalAlignment.Left);
                        }
                    }
                    else if (_startMarkIndex > 0)
                    {
                        // Without Shift the selection moves one entry left and collapses to it,
                        // widened only to the left over its group.
                        _startMarkIndex--;
                        _stopMarkIndex = _startMarkIndex;
                        MarkUpToFullPeak(ref _startMarkIndex, true);
                        ChangeAutoScrollPosition(_startMarkIndex, HorizontalAlignment.Left);
                    }
                }
                else if (keyData == Keys.Right)
                {
                    if (modifier != null && (Keys)modifier == Keys.Shift && _selectionDirection == SelectionDirection.Right)
                    {
                        if (_stopMarkIndex < (BaseCalledSequenceRaw.Length - 1))
                        {
                            _stopMarkIndex++;
                            MarkUpToFullPeak(ref _stopMarkIndex, false);
                            ChangeAutoScrollPosition(_stopMarkIndex, HorizontalAlignment.Right);
                        }
                    }
                    else if (modifier != null && (Keys)modifier == Keys.Shift && _selectionDirection == SelectionDirection.Left)
                    {
                        // Shrinking from the left: the start moves to the last entry of its group
                        // and then one past it.
                        MarkUpToFullPeak(ref _startMarkIndex, false);
                        _startMarkIndex++;
                        ChangeAutoScrollPosition(_startMarkIndex, HorizontalAlignment.Left);

                    }
                    else if (_stopMarkIndex < (BaseCalledSequenceRaw.Length - 1))
                    {
                        // Without Shift the selection moves one entry right and collapses, widened
                        // only to the right over its group.
                        _stopMarkIndex++;
                        _startMarkIndex = _stopMarkIndex;
                        MarkUpToFullPeak(ref _stopMarkIndex, false);
                        ChangeAutoScrollPosition(_stopMarkIndex, HorizontalAlignment.Right);

                    }
                }

                // The marking event and repaint happen for every left or right key, even when no
                // index moved.
                PyroPlot.BaseMarkedEventArgs eventArgs = new PyroPlot.BaseMarkedEventArgs();
                OnBaseMarked(eventArgs);
                this.Refresh();
            }
        }

        /// <summary>
        /// Overridden so that both shift+left/right and tab can be processed.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Shift+arrow carries the Shift flag in keyData and does not match here; OnKeyUp
            // handles it. Returning true for every key keeps all dialog keys, including Tab, Enter
            // and Escape, from reaching the form's own handling.
            if (keyData == Keys.Left || keyData == Keys.Right)
            {
                ResizeBaseCalledSequenceSelection(keyData, null);

            }
            if (keyData == Keys.Tab)
            {
                KeyEventArgs keyEvent = new KeyEventArgs(keyData);
                OnTabPressed(keyEvent);
            }
            return true;
        }

        /// <summary>
        /// Calcs the current dispOrderIndex of the quality window.
        /// </summary>
        /// <returns></returns>
        private int CalcCurrentQualityWindow()
        {
            // Returns how many list positions it takes to pass QualityWindow real, undeleted
            // bases. With a window of 3 and entries A, [, C, deleted G, T it counts 5. Fewer real
            // bases than the window gives the list count; an empty list or a window of 0 or less
            // gives 0.
            int passedBasesCounter = 0;
            int passedIndex = 0;
            if (_listOfNucleotides.Count > 0 && QualityWindow > 0)
            {
                for (int i = 0; i < _listOfNucleotides.Count; i++)
                {
                    passedIndex++;
                    Nucleotide nucleotide = _listOfNucleotides.GetNucleotide(i);
                    if (!nucleotide.ReadDeleted() && !(nucleotide is NonNucleotide))
                    {
                        passedBasesCounter++;
                    }

                    if (passedBasesCounter == QualityWindow)
                    {
                        break;
                    }
                }
            }
            return passedIndex;
        }

        /// <summary>
        /// Called when delete all seleted peaks is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void deleteSelectedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DeleteSelected();
        }

        /// <summary>
        /// Deletes the selected nucleotides.
        /// </summary>
        public void DeleteSelected()
        {
            try
            {
                // The list removes the entry at the selection end and reports through its return
                // value which way the marks are adjusted below.
                bool appendNonNucleotide = _listOfNucleotides.DeleteNucleotide(_stopMarkIndex);
                if (!appendNonNucleotide)
                {
                    // After a removal the stop is kept inside the list and the start kept at or
                    // before the stop.
                    if (_stopMarkIndex > _listOfNucleotides.Count - 1)
                    {
                        _stopMarkIndex--;
                    }
                    if (_startMarkIndex > _stopMarkIndex)
                    {
                        _startMarkIndex = _stopMarkIndex;
                    }
                }
                else
                {
                    // In the other case, when the stop is on the last entry, not at 0, and that
                    // entry is not original, both marks step back one.
                    if (_stopMarkIndex == _listOfNucleotides.Count - 1 &&
                        _stopMarkIndex != 0 &&
                        !_listOfNucleotides.GetNucleotide(_stopMarkIndex).ReadOriginal())
                    {
                        _stopMarkIndex--;
                        if (_startMarkIndex > 0)
                        {
                            _startMarkIndex--;
                        }
                    }
                }
                UpdateMarkedBase(true);
                if (!appendNonNucleotide)
                {
                    UpdateQRegion(_startMarkIndex, false);
                }
                OnBasesChanged(EventArgs.Empty);
                // Deleting shifts positions, so the black-letter limit is recomputed before the
                // marking event and the repaint.
                CurrentQualityWindow = CalcCurrentQualityWindow();
                PyroPlot.BaseMarkedEventArgs eventArgs =
                    new PyroPlot.BaseMarkedEventArgs { NewBase = false };
                OnBaseMarked(eventArgs);
                this.Refresh();
            }
            catch (Exception ex)
            {
                PyroSmartMessageBox.Show(this, ex.Message);
            }
        }
        /// <summary>
        /// Inserts pyrogram of  a before marked base
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void insertABeforeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            InsertNewBase("A", _startMarkIndex, false);
        }

        /// <summary>
        /// Inserts pyrogram of  c before marked base
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void insertCBeforeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            InsertNewBase("C", _startMarkIndex, false);
        }

        /// <summary>
        /// Inserts pyrogram of  t before marked base
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void insertTBeforeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            InsertNewBase("T", _startMarkIndex, false);
        }

        /// <summary>
        /// Inserts pyrogram of  g before marked base
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void insertGBeforeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            InsertNewBase("G", _startMarkIndex, false);
        }

        /// <summary>
        /// Inserts a new base before or after the given index.
        /// </summary>
        /// <param name="baseLetter">The base letter.</param>
        /// <param name="index">The index.</param>
        /// <param name="after">if set to <c>true</c> the base is inserted after the index.</param>
        public void InsertNewBase(string baseLetter, int index, bool after)
        {
            try
            {
                // Inserting the same letter as the base at the index is refused
                // case-insensitively, and nothing happens when the list refuses the insert. An
                // index of -1 throws, and the catch shows the message.
                if (!BaseCalledSequenceRaw[index].ToString().ToUpper().Equals(baseLetter.ToUpper()) &&
                    _listOfNucleotides.InsertNucleotide(index, after, baseLetter, _dispOrder))
                {
                    UpdateMarkedBase(after);
                    // The zones are updated at the new start as a new base, so an insert on a zone
                    // boundary counts in the later zone.
                    UpdateQRegion(_startMarkIndex, true);
                    OnBasesChanged(EventArgs.Empty);
                    CurrentQualityWindow = CalcCurrentQualityWindow();
                    PyroPlot.BaseMarkedEventArgs eventArgs =
                        new PyroPlot.BaseMarkedEventArgs { NewBase = true };
                    OnBaseMarked(eventArgs);
                    this.Refresh();
                }
            }
            catch (Exception ex)
            {
                PyroSmartMessageBox.Show(this, ex.Message);
            }
        }

        /// <summary>
        /// Inserts pyrogram of  a behind marked base
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void insertAAfterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            InsertNewBase("A", _stopMarkIndex, true);
        }

        /// <summary>
        /// Inserts pyrogram of  c behind marked base
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void insertCAfterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            InsertNewBase("C", _stopMarkIndex, true);
        }

        /// <summary>
        /// Inserts pyrogram of  t behind marked base
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void insertTAfterToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            InsertNewBase("T", _stopMarkIndex, true);
        }

        /// <summary>
        /// Inserts pyrogram of  g behind marked base
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void insertGAfterToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            InsertNewBase("G", _stopMarkIndex, true);
        }

        private void increaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            IncreaseBase();
        }

        /// <summary>
        /// Increases the base.
        /// </summary>
        public void IncreaseBase()
        {
            try
            {
                bool lastBase = true;
                // The letter to add is the order-string letter at the display index of the
                // selection start, in lower case.
                int length = _listOfNucleotides.GetNucleotide(_startMarkIndex).ReadDisplayIndex();
                string c = _dispOrder[length].ToString().ToLower();
                string quality = string.Empty;
                for (int i = _startMarkIndex; i <= _stopMarkIndex; i++)
                {
                    Nucleotide n = _listOfNucleotides.GetNucleotide(i);
                    if (!(n is NonNucleotide))
                    {
                        // Remembers the label of the last non-NonNucleotide entry seen so it can
                        // be copied onto entries rebuilt below.
                        quality = CurrentQualityOfBaseCalledSequence[i];
                    }
                    // From an opening bracket or parenthesis to the matching closer, NonNucleotide
                    // entries are removed and others replaced by new entries with the same display
                    // index and letter, taking the remembered quality; then the closer is removed.
                    // The quality list is edited at the same index each time so the two stay
                    // aligned.
                    if (n.Letter.Equals("[") || n.Letter.Equals("("))
                    {
                        while (!n.Letter.Equals("]") && !n.Letter.Equals(")"))
                        {
                            if (!(n is NonNucleotide))
                            {
                                Nucleotide nucleotide = new Nucleotide(false, n.ReadDisplayIndex(), false, n.Letter);
                                _listOfNucleotides.ReplaceAt(i,
                                    nucleotide);
                                //only sets quality of one base to the one of another base in case it has been deleted before
                                CurrentQualityOfBaseCalledSequence[i] = quality;
                                ++i;
                                n = _listOfNucleotides.GetNucleotide(i);
                            }
                            else
                            {
                                _listOfNucleotides.RemoveAt(i);
                                CurrentQualityOfBaseCalledSequence.RemoveAt(i);
                                n = _listOfNucleotides.GetNucleotide(i);
                            }
                        }
                        _listOfNucleotides.RemoveAt(i);
                        CurrentQualityOfBaseCalledSequence.RemoveAt(i);
                        lastBase = false;
                        break;
                    }
                    // A deleted entry in the selection is passed to the list's IncreaseBase with
                    // false instead of adding a new entry.
                    if (n.ReadDeleted())
                    {
                        _listOfNucleotides.IncreaseBase(i, length, false, c);
                        lastBase = false;
                        break;
                    }
                }
                // With neither case found, the list's IncreaseBase is called just past the
                // selection end with true, and only this case updates the quality zones.
                if (lastBase)
                {
                    _listOfNucleotides.IncreaseBase(_stopMarkIndex + 1, length, true, c);
                }
                UpdateMarkedBase(true);
                if (lastBase)
                {
                    UpdateQRegion(_startMarkIndex, true);
                }
                OnBasesChanged(EventArgs.Empty);
                PyroPlot.BaseMarkedEventArgs eventArgs =
                    new PyroPlot.BaseMarkedEventArgs { NewBase = true };
                OnBaseMarked(eventArgs);
                this.Refresh();
            }
            catch (Exception exc)
            {
                PyroSmartMessageBox.Show(this, exc.Message);
            }
        }

        /// <summary>
        ///  Copy selection to clipboard without deleted
        /// </summary>
        private void CopySelectionToClipBoard()
        {
            // Copies the inclusive range start to stop, so marks 2 to 4 copy three characters;
            // with no selection nothing is copied.
            string sequenceWithoutDeleted = _listOfNucleotides.GetBaseCalledSequence(true);

            int lengthCount = _stopMarkIndex - _startMarkIndex + 1;

            if (_startMarkIndex != -1 && lengthCount > 0)
            {
                string selectedSeq = sequenceWithoutDeleted.Substring(_startMarkIndex, lengthCount);
                Clipboard.SetText(selectedSeq);
            }
        }

        /// <summary>
        /// Hides the tooltip.
        /// </summary>
        public void HideTooltip()
        {
            _toolTip.Hide(this);
        }
        #region Clean Up

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Dropping all subscribers keeps this control from holding the listeners after
                // disposal; components owns the context menu and tooltip.
                BaseMarkedInBaseCalledSeqEvent = null;
                BasesChangedEvent = null;
                AutoScrollPositionChanged = null;
                TabPressedEvent = null;
                ShiftTabPressedEvent = null;
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.increaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.insertBeforeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.insertAfterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteSelectedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.percentageToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.cPercentageToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tPercentageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gPercentageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.percentageToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.cPercentageToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tPercentageToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this._toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.increaseToolStripMenuItem,
            this.insertBeforeToolStripMenuItem,
            this.insertAfterToolStripMenuItem,
            this.deleteToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.ShowImageMargin = false;
            this.contextMenuStrip.Size = new System.Drawing.Size(147, 114);
            this.contextMenuStrip.Text = "contextMenuStrip";
            // 
            // increaseToolStripMenuItem
            // 
            this.increaseToolStripMenuItem.Name = "increaseToolStripMenuItem";
            this.increaseToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.increaseToolStripMenuItem.Text = "Increase";
            this.increaseToolStripMenuItem.Click += new System.EventHandler(this.increaseToolStripMenuItem_Click);
            // 
            // insertBeforeToolStripMenuItem
            // 
            this.insertBeforeToolStripMenuItem.Name = "insertBeforeToolStripMenuItem";
            this.insertBeforeToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.insertBeforeToolStripMenuItem.Text = "Insert Before";
            // 
            // insertAfterToolStripMenuItem
            // 
            this.insertAfterToolStripMenuItem.Name = "insertAfterToolStripMenuItem";
            this.insertAfterToolStripMenuItem.ShowShortcutKeys = false;
            this.insertAfterToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.insertAfterToolStripMenuItem.Text = "Insert After";
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteSelectedToolStripMenuItem_Click);
            // 
            // deleteSelectedToolStripMenuItem
            // 
            this.deleteSelectedToolStripMenuItem.Name = "deleteSelectedToolStripMenuItem";
            this.deleteSelectedToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.deleteSelectedToolStripMenuItem.Text = "Insert A before";
            this.deleteSelectedToolStripMenuItem.Click += new System.EventHandler(this.insertABeforeToolStripMenuItem_Click);
            // 
            // percentageToolStripMenuItem1
            // 
            this.percentageToolStripMenuItem1.Name = "percentageToolStripMenuItem1";
            this.percentageToolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
            this.percentageToolStripMenuItem1.Text = "Insert C before";
            this.percentageToolStripMenuItem1.Click += new System.EventHandler(this.insertCBeforeToolStripMenuItem_Click);
            // 
            // cPercentageToolStripMenuItem1
            // 
            this.cPercentageToolStripMenuItem1.Name = "cPercentageToolStripMenuItem1";
            this.cPercentageToolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
            this.cPercentageToolStripMenuItem1.Text = "Insert T before";
            this.cPercentageToolStripMenuItem1.Click += new System.EventHandler(this.insertTBeforeToolStripMenuItem_Click);
            // 
            // tPercentageToolStripMenuItem
            // 
            this.tPercentageToolStripMenuItem.Name = "tPercentageToolStripMenuItem";
            this.tPercentageToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.tPercentageToolStripMenuItem.Text = "Insert G before";
            this.tPercentageToolStripMenuItem.Click += new System.EventHandler(this.insertGBeforeToolStripMenuItem_Click);
            // 
            // gPercentageToolStripMenuItem
            // 
            this.gPercentageToolStripMenuItem.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.gPercentageToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.gPercentageToolStripMenuItem.Name = "gPercentageToolStripMenuItem";
            this.gPercentageToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.gPercentageToolStripMenuItem.Text = "Insert A after";
            this.gPercentageToolStripMenuItem.Click += new System.EventHandler(this.insertAAfterToolStripMenuItem_Click);
            // 
            // percentageToolStripMenuItem2
            // 
            this.percentageToolStripMenuItem2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.percentageToolStripMenuItem2.Name = "percentageToolStripMenuItem2";
            this.percentageToolStripMenuItem2.Size = new System.Drawing.Size(152, 22);
            this.percentageToolStripMenuItem2.Text = "Insert C after";
            this.percentageToolStripMenuItem2.Click += new System.EventHandler(this.insertCAfterToolStripMenuItem_Click);
            // 
            // cPercentageToolStripMenuItem2
            // 
            this.cPercentageToolStripMenuItem2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.cPercentageToolStripMenuItem2.Name = "cPercentageToolStripMenuItem2";
            this.cPercentageToolStripMenuItem2.Size = new System.Drawing.Size(152, 22);
            this.cPercentageToolStripMenuItem2.Text = "Insert T after";
            this.cPercentageToolStripMenuItem2.Click += new System.EventHandler(this.insertTAfterToolStripMenuItem1_Click);
            // 
            // tPercentageToolStripMenuItem1
            // 
            this.tPercentageToolStripMenuItem1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tPercentageToolStripMenuItem1.Name = "tPercentageToolStripMenuItem1";
            this.tPercentageToolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
            this.tPercentageToolStripMenuItem1.Text = "Insert G after";
            this.tPercentageToolStripMenuItem1.Click += new System.EventHandler(this.insertGAfterToolStripMenuItem1_Click);
            // 
            // helpProvider
            // 
            this.helpProvider.HelpNamespace = "Help.chm";
            // 
            // BaseCalledSequencePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 22F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpProvider.SetHelpKeyword(this, "Base_calling_windows.htm");
            this.helpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.Name = "BaseCalledSequencePanel";
            this.helpProvider.SetShowHelp(this, true);
            this.Size = new System.Drawing.Size(249, 124);
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
