/*
 * Hosts a custom-painted editor for a list of variable positions, handing drawing, mouse handling
 * and value storage to a VariablePositions object and a Header that share one
 * VariablePositionsControlLayout. Mouse and key events are passed on as points and buttons to
 * VariablePositions, which raises ValueChanged (re-raised here only while the control is enabled)
 * and EditSelectedPositionName. That second event opens an in-place TextBox for renaming a
 * position. A two-bit state field tracks whether a rename is open and whether its text is invalid,
 * and LeaveEditMode or AbortEditMode close it. Callers wrap a batch of Add calls in BeginAdd and
 * EndAdd so painting is skipped meanwhile, and holding Shift turns on
 * MakeAllMethylationRangesEqual.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using PririRa.Utils;

namespace PririRa.Gui.UserControls.VariablePositionsControl
{
    public partial class VariablePositionsControl : UserControl
    {
        /// <summary>
        /// Carries the changed position's number and name together with its analyze flag and its
        /// low and high values, any of which may be null.
        /// </summary>
        public delegate void ValueChangedHandler(int position, string name, bool? analyze, int? low, int? high);

        /// <summary>
        /// Raised from _variablePositions_ValueChanged, and only while the control is enabled.
        /// </summary>
        public event ValueChangedHandler ValueChanged;

        private Header _header;
        /// <summary>
        /// Number of the position whose name the text box edits. It stays set after the edit
        /// closes, and OnPaint and the Resize handler keep placing the text box at that position's
        /// rectangle. It is 0 until the first rename.
        /// </summary>
        private int editedPosition;

        private VariablePositions _variablePositions;
        private VariablePositionsControlLayout _layout;
        /// <summary>
        /// Bit set of VariablePositionsControlStateFlag values. Flags are added with |= and removed
        /// with &amp;= ~ so the two flags change independently.
        /// </summary>
        private VariablePositionsControlStateFlag _state;

        /// <summary>
        /// True between BeginAdd and EndAdd; OnPaint returns early while it is set.
        /// </summary>
        private bool _adding;

        /// <summary>
        /// The values are powers of two so they can be combined: 3 means a rename is open and its
        /// current text failed ValidatePositionName.
        /// </summary>
        private enum VariablePositionsControlStateFlag
        {
            None = 0,
            EditingPositionName = 1,
            InvalidPositionName = 2
        };

        /// <summary>
        /// Write-only; the value goes to the layout instance that Header and VariablePositions were
        /// also built with.
        /// </summary>
        public bool DrawLevelBar
        {
            set { _layout.DrawLevelBar = value; }
        }

        public bool DrawType
        {
            set { _layout.DrawType = value; }
        }

        /// <summary>
        /// Sets the enabled state on the control, on each direct child control and on every
        /// position, then repaints so the change shows at once.
        /// </summary>
        public virtual void ParametersEnabled(bool status)
        {
            Enabled = status;

            foreach (Control c in Controls)
                c.Enabled = status;

            _variablePositions.SetEnable(status);
            Refresh();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="VariablePositionsControl"/> class.
        /// </summary>
        public VariablePositionsControl()
        {
            // Double buffering, painting only in WM_PAINT and user painting together let OnPaint
            // draw all content in one buffered pass.
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);

            var extraPixelSpace = 30;

            InitializeComponent();

            // The wheel handler is hooked here rather than in the designer, and Dispose unhooks
            // it.
            this.MouseWheel += new MouseEventHandler(OnMouseWheel);

            // Header and VariablePositions get the same layout instance, so any size or flag set
            // on it affects both of them.
            _layout = new VariablePositionsControlLayout(10, 10, 10, 10, 30, 2, extraPixelSpace, this);
            _header = new Header(_layout);
            _variablePositions = new VariablePositions(this, _layout);

            // VariablePositions asks for an in-place rename through the first event and reports
            // value edits through the second. The second is filtered before it is re-raised.
            _variablePositions.EditSelectedPositionName += VariablePosition_EditSelectedPositionName;
            _variablePositions.ValueChanged += _variablePositions_ValueChanged;

            // make control size based on layout properties
            Size = _layout.Size;
            Location = _layout.Location;
        }

        /// <summary>
        /// Calls the MouseDown handler directly; base.OnMouseDown is not called, so the MouseDown
        /// event is not raised from here. A press with Shift held also sends a synthetic ShiftKey
        /// key-down, so the equal-ranges mode turns on even when the real Shift key-down never
        /// reached this control.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            VariablePositionsControl_MouseDown_1(null, e);
            if ((ModifierKeys & Keys.Shift) == Keys.Shift)
            {
                KeyEventArgs kArg = new KeyEventArgs(Keys.ShiftKey);
                VariablePositionsControl_KeyDown(null, kArg);
            }

        }
        /// <summary>
        /// Calls the MouseUp handler directly, without base.OnMouseUp. Every release also sends a
        /// synthetic ShiftKey key-up, so the equal-ranges mode ends with the release whether or not
        /// Shift is still held.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            VariablePositionsControl_MouseUp(null, e);
            KeyEventArgs kArg = new KeyEventArgs(Keys.ShiftKey);
            VariablePositionsControl_KeyUp(null, kArg);
        }

        /// <summary>
        /// Drops the notification when the control is disabled or when nothing is subscribed.
        /// </summary>
        private void _variablePositions_ValueChanged(int position, string name, bool? analyze, int? low, int? high)
        {
            if (Enabled && ValueChanged != null)
            {
                ValueChanged(position, name, analyze, low, high);
            }
        }

        public VariablePositionsControlLayout LayoutManager
        {
            get { return _layout; }
        }
        /// <summary>
        /// Private wrapper over _state. The flag tests below cast both sides to int before masking.
        /// </summary>
        private VariablePositionsControlStateFlag VariablePositionsControlState
        {
            get { return _state; }
            set { _state = value; }
        }

 
        /// <summary>
        /// Moves the text box to editedPosition's rectangle on every paint so it follows layout
        /// changes. Header and positions are then drawn into the same Graphics.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
            if (_adding)
                // not ready for drawing
                return;

            Point TopLeft;
           
            // update the size and location of the position name text box based on visibility
            Rectangle TBRec = _layout.PositionNameTextBoxRectangle(editedPosition);
            TopLeft = TBRec.Location;
            textBoxPositionName.Location = TopLeft;
            textBoxPositionName.Size = _layout.PositionNameTextBoxRectangle(editedPosition).Size;

            _header.Draw(pe.Graphics);
            _variablePositions.Draw(pe.Graphics);

            base.OnPaint(pe);
        }

        /// <summary>
        /// Passes the control's current Enabled state through. AddDisabledPolymorphism makes the
        /// same call with false in that argument.
        /// </summary>
        public void AddNotAnalyzablePolymorphism(int nr, string name, PolymorphismType type)
        {
            _variablePositions.AddNotAnalyzablePolymorphism(nr, name, Enabled, type);
        }

        public void AddDisabledPolymorphism(int nr, string name, PolymorphismType type)
        {
            _variablePositions.AddNotAnalyzablePolymorphism(nr, name, false, type);
        }

        /// <summary>
        /// Like the other Add methods except AddDisabledPolymorphism, this passes the control's
        /// current Enabled state as the last argument.
        /// </summary>
        public void AddCpGSite(int nr, string name, bool analyze, int lowMeth, int highMeth)
        {
            _variablePositions.AddCpGSite(nr, name, analyze, lowMeth, highMeth, Enabled);
        }

        public void AddCpNSite(int nr, string name, bool analyze, int lowMeth, int highMeth)
        {
            _variablePositions.AddCpNSite(nr, name, analyze, lowMeth, highMeth, Enabled);
        }

        public void AddAnalyzableSNPSite(int nr, string name, bool analyze)
        {
            _variablePositions.AddAnalyzableSNPSite(nr, name, analyze, Enabled);
        }

        public void AddAnalyzableInDelSite(int nr, string name, bool analyze)
        {
            _variablePositions.AddAnalyzableInDelSite(nr, name, analyze, Enabled);
        }

        /// <summary>
        /// These accessors look the position up by number on each call, so what happens for an
        /// unknown number depends on GetVariablePosition.
        /// </summary>
        public string GetPolymorphismName(int polymorphismNr)
        {
            return _variablePositions.GetVariablePosition(polymorphismNr).PositionName;
        }

        /// <summary>
        /// The stored type is not nullable, so this returns null only if GetVariablePosition itself
        /// returns no position.
        /// </summary>
        public PolymorphismType? GetPolymorphismType(int polymorphismNr)
        {
            PolymorphismType pType = _variablePositions.GetVariablePosition(polymorphismNr).PositionType;
            return pType;
        }

        public bool? GetCpGAnalyze(int polymorphismNr)
        {
            return _variablePositions.GetVariablePosition(polymorphismNr).Analyze;
        }

        public void SetCpGAnalyze(int polymorphismNr, bool flag)
        {
            _variablePositions.GetVariablePosition(polymorphismNr).Analyze = flag;
        }

        /// <summary>
        /// Converts the stored int? level to decimal? and keeps null: a Low of 25 gives 25m, and a
        /// null Low gives null.
        /// </summary>
        public decimal? GetCpGLowNormalMethylationLevel(int polymorphismNr)
        {
            int? value = _variablePositions.GetVariablePosition(polymorphismNr).Low;
            return value == null ? (decimal?) null : (decimal) value;
        }

        public decimal? GetCpGUpperNormalMethylationLevel(int polymorphismNr)
        {
            int? value = _variablePositions.GetVariablePosition(polymorphismNr).High;
            return value == null ? (decimal?) null : (decimal) value;
        }

        /// <summary>
        /// Sizes the box from PositionNameRectangle, where OnPaint uses
        /// PositionNameTextBoxRectangle. It then repaints both the box and the control.
        /// </summary>
        private void VariablePositionsControl_Resize(object sender, EventArgs e)
        {
            // update the size and location of the position name text box based on visibility
            Point TopLeft;
            Rectangle TBRec = _layout.PositionNameRectangle(editedPosition);
            TopLeft = TBRec.Location;
            textBoxPositionName.Location = TopLeft;
            textBoxPositionName.Size = _layout.PositionNameRectangle(editedPosition).Size;
            textBoxPositionName.Refresh();
            this.Refresh();
        }

        /// <summary>
        /// Always reports the layout's minimal size. The setter discards any assigned value, so a
        /// designer or parent cannot change the minimum.
        /// </summary>
        public override Size MinimumSize
        {
            get
            {
                return (_layout.MinimalSize);
            }
            set
            {
            }
        }

        /// <summary>
        /// Moves are dropped only while a rename is open and its text is invalid; an open rename
        /// with valid text still lets moves through. Every move that is passed on triggers a
        /// repaint.
        /// </summary>
        private void VariablePositionsControl_MouseMove(object sender, MouseEventArgs e)
        {
            // Ingore if changeing postition name
            if ((((int)VariablePositionsControlState) & ((int)VariablePositionsControlStateFlag.EditingPositionName)) == (int)VariablePositionsControlStateFlag.EditingPositionName)
            {
                if ((((int)VariablePositionsControlState) & ((int)VariablePositionsControlStateFlag.InvalidPositionName)) == (int)VariablePositionsControlStateFlag.InvalidPositionName)
                {
                    return;
                }
            }

            MouseButtons b = e.Button;
            Point p = new Point(e.X, e.Y);
            _variablePositions.MouseMove(p, b);

            this.Refresh();
        }

        /// <summary>
        /// While a rename is open, a click first tries to commit it. LeaveEditMode leaves
        /// InvalidPositionName set when validation fails, so the click is then swallowed and the
        /// user stays in the box.
        /// </summary>
        private void VariablePositionsControl_MouseClick(object sender, MouseEventArgs e)
        {
            // Ingore if disabled
            if (this.Enabled == false)
            {
                return;
            }

            // Exit edit mode if currently changeing postition name
            if ((((int)VariablePositionsControlState) & ((int)VariablePositionsControlStateFlag.EditingPositionName)) == (int)VariablePositionsControlStateFlag.EditingPositionName)
            {
                LeaveEditMode();
                if ((((int)VariablePositionsControlState) & ((int)VariablePositionsControlStateFlag.InvalidPositionName)) == (int)VariablePositionsControlStateFlag.InvalidPositionName)
                {
                    return;
                }
            }

            Point p = new Point(e.X, e.Y);
            _variablePositions.MouseClick(p);
        }

        /// <summary>
        /// Uses the same commit-first rule as MouseClick before the double click is passed on.
        /// </summary>
        private void VariablePositionsControl_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Ingore if disabled
            if (this.Enabled == false)
            {
                return;
            }

            // Exit edit mode if currently changeing postition name
            if ((((int)VariablePositionsControlState) & ((int)VariablePositionsControlStateFlag.EditingPositionName)) == (int)VariablePositionsControlStateFlag.EditingPositionName)
            {
                LeaveEditMode();
                if ((((int)VariablePositionsControlState) & ((int)VariablePositionsControlStateFlag.InvalidPositionName)) == (int)VariablePositionsControlStateFlag.InvalidPositionName)
                {
                    return;
                }
            }

            Point p = new Point(e.X, e.Y);
            _variablePositions.MouseDoubleClick(p);
        }

        /// <summary>
        /// Only one rename can be open at a time. A request that arrives while a rename is open is
        /// ignored, and so is a request for a disabled position.
        /// </summary>
        private void VariablePosition_EditSelectedPositionName(int positionNumber)
        {
            // Ignore if changing postition name already changeing
            if ((((int)VariablePositionsControlState) & ((int)VariablePositionsControlStateFlag.EditingPositionName)) == (int)VariablePositionsControlStateFlag.EditingPositionName)
            {
                return;
            }

            // Ignore if polymorphism is disabled
            if (_variablePositions.IsPolymorphismEnabled(positionNumber) == false)
            {
                return;
            }

            // Clears any error icon left from an earlier rename before the current name is loaded
            // into the box.
            errorProvider1.Clear();
            editedPosition = positionNumber;
            VariablePositionsControlState |= VariablePositionsControlStateFlag.EditingPositionName;
            textBoxPositionName.Text = _variablePositions.GetPolymorphismName(positionNumber);

            // update the size and location of the position name text box based on visibility
            Point TopLeft;
            Rectangle TBRec = _layout.PositionNameTextBoxRectangle(editedPosition);
            TopLeft = TBRec.Location;
            textBoxPositionName.ForeColor = Color.FromKnownColor(KnownColor.Black);
            textBoxPositionName.Location = TopLeft;
            textBoxPositionName.Size = _layout.PositionNameTextBoxRectangle(editedPosition).Size;
            textBoxPositionName.Visible = true;

            // Focus and select-all let the first keystroke replace the whole name.
            textBoxPositionName.Focus();
            textBoxPositionName.SelectAll();
            // Each rename starts as valid; only ValidatePositionName sets the flag again.
            VariablePositionsControlState &= ~VariablePositionsControlStateFlag.InvalidPositionName;
        }

        /// <summary>
        /// Commits an open rename if its text validates. TextChanged is detached first because
        /// clearing the box below would otherwise run textBoxPositionName_TextChanged and write the
        /// empty text back to editedPosition. The commit runs when the box is visible, or when it
        /// sits beyond the parent's edges after ShowHideEditBox hid it. In that hidden case the
        /// test reads this.Parent, so the control must have a parent.
        /// </summary>
        public void LeaveEditMode()
        {
            // stop listening while we
            textBoxPositionName.TextChanged -= textBoxPositionName_TextChanged;  

            // nothing to save while no edit is open, or while the edit box is hidden inside the
            // parent's client area
            if ((((int)VariablePositionsControlState) & ((int)VariablePositionsControlStateFlag.EditingPositionName)) == (int)VariablePositionsControlStateFlag.EditingPositionName &&
                (textBoxPositionName.Visible ||
                (textBoxPositionName.Location.X + this.Bounds.X < 0) || (textBoxPositionName.Location.Y + this.Bounds.Y < 0) ||
                (textBoxPositionName.Bottom > this.Parent.Size.Height - this.Location.Y)))
            {
                // Everything has to be ok in order to leave editmode
                if ((((int)VariablePositionsControlState) & ((int)VariablePositionsControlStateFlag.EditingPositionName)) == (int)VariablePositionsControlStateFlag.EditingPositionName)
                {
                    // If validation fails, the handler is reattached before returning. The rename
                    // stays open with InvalidPositionName set and the box visible so the text can
                    // be corrected.
                    if (ValidatePositionName() == false)
                    {
                        this.textBoxPositionName.TextChanged += textBoxPositionName_TextChanged;
                        return;
                    }
                    textBoxPositionName.Visible = false;
                }

                // A box hidden by scrolling passes ValidatePositionName without further checks, so
                // its text is stored as it stands.
                _variablePositions.UpdatePositionName(editedPosition, textBoxPositionName.Text);
                textBoxPositionName.Text = string.Empty;
                // Both flags are cleared only after the name is stored, which ends the rename.
                VariablePositionsControlState &= ~VariablePositionsControlStateFlag.InvalidPositionName;
                VariablePositionsControlState &= ~VariablePositionsControlStateFlag.EditingPositionName;
            }

            // start listening
            this.textBoxPositionName.TextChanged += textBoxPositionName_TextChanged;  
        }

        /// <summary>
        /// Sets or clears InvalidPositionName as a side effect and shows the reason through
        /// errorProvider1, so callers can read either the return value or the flag. The checks run
        /// in this order: a hidden box passes, empty text fails, and a name that
        /// IsValidPositionName rejects for editedPosition fails.
        /// </summary>
        public bool ValidatePositionName()
        {
            // Ignoring event
            if (textBoxPositionName.Visible == false)
            {
                VariablePositionsControlState &= ~VariablePositionsControlStateFlag.InvalidPositionName;
                return (true);
            }

            // Invalid position name
            if (String.IsNullOrEmpty(textBoxPositionName.Text))
            {
                VariablePositionsControlState |= VariablePositionsControlStateFlag.InvalidPositionName;
                errorProvider1.SetError(textBoxPositionName, "A name must be specified for the position.");
                return (false);
            }

            // Let the user know if the position name is invalid - already used for another position
            if (_variablePositions.IsValidPositionName(editedPosition, textBoxPositionName.Text) == false)
            {
                VariablePositionsControlState |= VariablePositionsControlStateFlag.InvalidPositionName;
                errorProvider1.SetError(textBoxPositionName, "The name is already used for another position.");
                return (false);
            }
            // The error is cleared only on success; each failure replaces the single error text
            // shown on the box.
            errorProvider1.Clear();

            // No problems clear flag
            VariablePositionsControlState &= ~VariablePositionsControlStateFlag.InvalidPositionName;
            return (true);
        }

        /// <summary>
        /// Hides the box and clears both flags. It neither calls UpdatePositionName nor clears the
        /// box's text.
        /// </summary>
        private void AbortEditMode()
        {
            if (textBoxPositionName.Visible)
                textBoxPositionName.Visible = false;

            VariablePositionsControlState &= ~VariablePositionsControlStateFlag.InvalidPositionName;
            VariablePositionsControlState &= ~VariablePositionsControlStateFlag.EditingPositionName;
        }

        private void textBoxPositionName_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                // Tab
                case Keys.Tab:
                    // Accept & Leave edit mode
                    LeaveEditMode();
                    break;
                // Esc
                case Keys.Escape:
                    // Abort edit mode
                    AbortEditMode();
                    Focus();
                    break;
                // Enter
                case Keys.Return:
                    // Accept & Leave edit mode
                    LeaveEditMode();
                    break;
            }
        }

        private void textBoxPositionName_MouseDown(object sender, MouseEventArgs e)
        {
            // Currently editing the position name
            if ((((int)VariablePositionsControlState) & ((int)VariablePositionsControlStateFlag.EditingPositionName)) == (int)VariablePositionsControlStateFlag.EditingPositionName)
            {
                // Validate the control
                Validate();
            }
        }

        private void VariablePositionsControl_MouseDown(object sender, MouseEventArgs e)
        {
            // Leave edit mode if editing postion name
            if ((((int)VariablePositionsControlState) & ((int)VariablePositionsControlStateFlag.EditingPositionName)) == (int)VariablePositionsControlStateFlag.EditingPositionName)
            {
                LeaveEditMode();
            }
        }

        public int NrPositions
        {
            get
            {
                return _variablePositions.NrPositions;
            }
        }

        /// <summary>
        /// Losing focus ends the equal-ranges mode and tries to commit any open rename.
        /// </summary>
        private void VariablePositionsControl_Leave(object sender, EventArgs e)
        {
            this._variablePositions.MakeAllMethylationRangesEqual = false;
            LeaveEditMode();
        }

        /// <summary>
        /// Resets the control to empty. The size is read from the layout after VariablePositions
        /// has been cleared.
        /// </summary>
        public void Clear()
        {
            AbortEditMode();
            _variablePositions.Clear();

            this.Size = LayoutManager.Size;
        }

        /// <summary>
        /// Every mouse press first tries to commit an open rename. The press is passed to
        /// VariablePositions even when validation fails.
        /// </summary>
        private void VariablePositionsControl_MouseDown_1(object sender, MouseEventArgs e)
        {
            MouseButtons b = e.Button;
            Point p = new Point(e.X, e.Y);
            LeaveEditMode();
            _variablePositions.MouseDown(p, b);
        }

        private void VariablePositionsControl_MouseUp(object sender, MouseEventArgs e)
        {
            MouseButtons b = e.Button;
            Point p = new Point(e.X, e.Y);
            _variablePositions.MouseUp(p, b);
        }

        /// <summary>
        /// Removes semicolons as they are typed or pasted and keeps the caret and selection on the
        /// same characters. The handler detaches itself because assigning Text raises TextChanged
        /// again. Example: for "a;b" with the caret after ";" (start 2, length 0), the parts "a;",
        /// "" and "b" become "a", "" and "b", so the text is "ab" and the caret moves to 1.
        /// </summary>
        private void textBoxPositionName_TextChanged(object sender, EventArgs e)
        {
            // stop listening while we
            this.textBoxPositionName.TextChanged -= this.textBoxPositionName_TextChanged;   

            // ensure focused in case we've looped to a different control
            this.Focus();   

                //remove any semi-colons
            int selectionStart = textBoxPositionName.SelectionStart;
            int selectionLength = textBoxPositionName.SelectionLength;

            string before = textBoxPositionName.Text.Substring(0, Math.Max(selectionStart, 0));
            string selection = textBoxPositionName.Text.Substring(selectionStart, selectionLength);
            string after = textBoxPositionName.Text.Substring(selectionStart+selectionLength);

            string newBefore = before.Replace(";", "");
            string newSelection = selection.Replace(";", "");
            string newAfter = after.Replace(";", "");

            textBoxPositionName.Text = newBefore + newSelection + newAfter;
            textBoxPositionName.SelectionStart = newBefore.Length;
            textBoxPositionName.SelectionLength = newSelection.Length;
            
                
            // now continue with the validation
            ValidatePositionName();

            // resume listening
            this.textBoxPositionName.TextChanged += this.textBoxPositionName_TextChanged;   

            // The current text is stored on every change, after validation and whatever its
            // result, so the drawn name follows typing as it happens.
            _variablePositions.UpdatePositionName(editedPosition, textBoxPositionName.Text);
        }
        
        /// <summary>
        /// Call this before a batch of Add calls; it closes any rename and suspends painting until
        /// EndAdd.
        /// </summary>
        public void BeginAdd()
        {
            AbortEditMode();
            _adding = true;
        }
        
        /// <summary>
        /// Ends the batch and sets the height to the layout's minimal height. It does not call
        /// Refresh itself.
        /// </summary>
        public void EndAdd()
        {
            _adding = false;
            this.Height = LayoutManager.MinimalSize.Height;
        }
      
        /// <summary>
        /// Releasing Shift turns off MakeAllMethylationRangesEqual; other keys are ignored.
        /// </summary>
        private void VariablePositionsControl_KeyUp(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.ShiftKey:
                    this._variablePositions.MakeAllMethylationRangesEqual = false;
                    break;
            }
        }

        /// <summary>
        /// Pressing Shift turns on MakeAllMethylationRangesEqual on VariablePositions; other keys
        /// are ignored.
        /// </summary>
        private void VariablePositionsControl_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.ShiftKey:
                    this._variablePositions.MakeAllMethylationRangesEqual = true;
                    break;
            }
        }


        /// <summary>
        /// Makes the position name edit box disappear when it is scrolled out of view
        /// </summary>
        public void ShowHideEditBox(int delta_x, int delta_y)
        {
            // delta_y is the vertical scroll about to be applied, so both tests check where the
            // box will be after the move. The box is hidden when its top would rise above the
            // parent's top or its bottom would pass the parent's client height.
            Point TopLeft;
            TopLeft = textBoxPositionName.Location;

            // compute offset from viewable region

            if ((TopLeft.Y + this.Bounds.Y + delta_y < 0) ||
                (textBoxPositionName.Bottom > this.Parent.ClientRectangle.Height - (this.Location.Y + delta_y)))
            {
                // hide
                this.textBoxPositionName.Visible = false;
            } else
            {
                // could be hidden by other functions, check the flags
                if ((((int)VariablePositionsControlState) & ((int)VariablePositionsControlStateFlag.EditingPositionName)) == (int)VariablePositionsControlStateFlag.EditingPositionName)
                {
                    // The box is shown again only while a rename is open, so scrolling back never
                    // brings it back after a rename has ended.
                    this.textBoxPositionName.Visible = true;
                }
            }
        }

        /// <summary>
        /// A negative wheel delta scrolls down and is capped at how far the control reaches below
        /// the parent's bottom. Example: Height 500, parent height 300 and Location.Y 0 give
        /// maxDelta 200. A delta of -120 checks the box at -120, and -360 is capped to -200. When
        /// the control fits, maxDelta is 0 or less and nothing is checked. An upward scroll
        /// rechecks the box at the current position.
        /// </summary>
        private void OnMouseWheel(object sender, MouseEventArgs e)
        {
            if (e.Delta < 0)
            {
                int maxDelta = this.Height - (this.Parent.Height - this.Location.Y);
                int delta = Math.Min(Math.Abs(e.Delta), maxDelta);

                if (delta > 0)
                    ShowHideEditBox(0, -delta);
            } else
            {
                ShowHideEditBox(0, 0);
            }
        }

        private void textBoxPositionName_KeyDown_1(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// Drops every ValueChanged subscriber and unhooks the wheel handler before disposing
        /// VariablePositions and the designer container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                ValueChanged = null;
                this.MouseWheel -= new MouseEventHandler(OnMouseWheel);
                if (_variablePositions != null) _variablePositions.Dispose();
		        if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
