/*
 * Hosts the authoring surface for variable positions. A header and a VariablePositions model share
 * one VariablePositionsControlLayout, and this control forwards its mouse input to the model and
 * paints the header and then the positions. It relays the model's ValueChanged to its own
 * subscribers while enabled. Names are edited in a single overlaid text box: the model raises
 * EditSelectedPositionName, the box is placed over that position, and each change has ';'
 * stripped, is validated and is pushed back to the model. LeaveEditMode or AbortEditMode ends the
 * edit. _state holds the editing and invalid-name flags that gate mouse handling, and BeginAdd and
 * EndAdd bracket bulk additions so nothing is painted meanwhile.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Sellezo.PyroSmart.BusinessLayer;
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Gui.UserControls.VariablePositionsControl
{

    /// <summary>
    /// Authoring control to specify variable positions (SNP, InDel and CpG).
    /// </summary>
    public partial class VariablePositionsControl : System.Windows.Forms.UserControl
    {
        #region Fields
        private Header _header;
        /// <summary>
        /// Number of the position whose name the box edits. OnPaint and the resize handler place
        /// the box from it even when no edit is running, so it keeps the last edited value, which
        /// is 0 before any edit.
        /// </summary>
        private int editedPosition;
        /// <summary>
        /// Model of the positions; it receives all forwarded mouse input and raises the name-edit
        /// and value-change events handled in this class.
        /// </summary>
        private VariablePositions _variablePositions;
        private VariablePositionsControlLayout _layout;

        /// <summary>
        /// Bit flags kept in _state and combined with | and &amp;. EditingPositionName together
        /// with InvalidPositionName means the box holds a name that failed ValidatePositionName,
        /// and that combination blocks mouse moves and swallows clicks until the name is fixed.
        /// </summary>
        private enum VariablePositionsControlStateFlag
        {
            None = 0x00,
            EditingPositionName = 0x01,
            InvalidPositionName = 0x02,
        }

        private VariablePositionsControlStateFlag _state;
        /// <summary>
        /// True between BeginAdd and EndAdd; OnPaint draws nothing while it is set.
        /// </summary>
        private bool _adding;
        #endregion
               
        public delegate void ValueChangedHandler(int position, string name, bool? analyze, int? low, int? high);
        /// <summary>
        /// Raised only from _variablePositions_ValueChanged, with the model's arguments passed
        /// through unchanged.
        /// </summary>
        public event ValueChangedHandler ValueChanged;

        #region Properties
        /// <summary>
        /// Write-only switches handed straight to the layout; these setters do not repaint the
        /// control themselves.
        /// </summary>
        public bool DrawLevelBar { set { _layout.DrawLevelBar = value; } }
        public bool DrawType { set { _layout.DrawType = value; } }
        /// <summary>
        /// Get's the VariablePositionsControl layout manager.
        /// </summary>
        public VariablePositionsControlLayout LayoutManager
        {
            get { return _layout; }
        }

        /// <summary>
        /// Gets or sets the control's state according to the VariablePositionsControlStateFlags.
        /// </summary>
        private VariablePositionsControlStateFlag VariablePositionsControlState
        {
            get { return _state; }
            set { _state = value; }
        }

        /// <summary>
        /// Gets the number of positions including CpG sites.
        /// </summary>
        public int NrPositions
        {
            get { return _variablePositions.NrPositions; }
        }

        /// <summary>
        /// The minimum size always comes from the layout's MinimalSize, and any value assigned to
        /// this property is discarded.
        /// </summary>
        public override Size MinimumSize
        {
            get { return _layout.MinimalSize; }
            set { }
        }

        #endregion

        #region General:Private Methods
        /// <summary>
        /// Sets Enabled on the control, on each direct child control (the name box among them) and
        /// on the model, then repaints at once.
        /// </summary>
        public virtual void ParametersEnabled(bool status)
        {
            this.Enabled = status;
            foreach (Control controls in this.Controls)
                controls.Enabled = status;
            _variablePositions.SetEnable(status);
            Refresh();
        }


        /// <summary>
        /// Standard constructor to support UI designer.
        /// </summary>
        public VariablePositionsControl()
        {
            // Owner-drawn, double-buffered painting; these styles are set before
            // InitializeComponent runs.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            int boxHeight = 30;

            InitializeComponent();

            // MouseWheel is attached here in code. OnMouseWheel only shows or hides the edit box;
            // it does not scroll anything itself.
            this.MouseWheel += new MouseEventHandler(OnMouseWheel);

            // The header and the model are built on this same layout instance, and the control's
            // own Size and Location are read from it afterwards.
            _layout = new VariablePositionsControlLayout(10, 10, 10, 10, 30, 2, boxHeight, this);
            _header = new Header(_layout);
            _variablePositions = new VariablePositions(this, _layout);
            // The model asks for a name edit through this event and reports value edits through
            // the next one; both handlers are in this class.
            _variablePositions.EditSelectedPositionName += new VariablePositions.editSelectedPositionNameHandler(VariablePosition_EditSelectedPositionName);
            _variablePositions.ValueChanged += new VariablePositions.ValueChangedHandler(_variablePositions_ValueChanged);

            Size = _layout.Size;
            Location = _layout.Location;
        }


        /// <summary>
        /// Runs the mouse-down handler directly with the event args instead of calling
        /// base.OnMouseDown. If Shift is held at the moment of the press, a synthetic ShiftKey
        /// key-down turns on MakeAllMethylationRangesEqual in the model, so the mode follows the
        /// modifier state at the press.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            VariablePositionsControl_MouseDown_1(null, e);

            // Modifier key
            if ((((System.Windows.Forms.Control.ModifierKeys & Keys.Shift) == Keys.Shift)))
            {
                KeyEventArgs args = new KeyEventArgs(Keys.ShiftKey);
                VariablePositionsControl_KeyDown(null, args);
            }
        }

        /// <summary>
        /// Every mouse release sends a synthetic ShiftKey key-up, so MakeAllMethylationRangesEqual
        /// is switched off after each press whether or not Shift is still held.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            VariablePositionsControl_MouseUp(null, e);

            KeyEventArgs args = new KeyEventArgs(Keys.ShiftKey);
            VariablePositionsControl_KeyUp(null, args);

        }

        /// <summary>
        /// Relays the model's change only while the control is Enabled and has a subscriber;
        /// otherwise the change is dropped, not queued.
        /// </summary>
        void _variablePositions_ValueChanged(int position, string name, bool? analyze, int? low, int? high)
        {
            if (Enabled)
                if (ValueChanged != null)
                    ValueChanged(position, name, analyze, low, high);
        }
        #endregion

        #region InternalPainting

        /// <summary>
        /// Override OnPaint to define the GUI control's
        /// appearance.
        /// </summary>
        /// <param name="pe"></param>
        protected override void OnPaint(PaintEventArgs pe)
        {
            // While _adding is set, the whole paint is skipped, base.OnPaint included, so handlers
            // of the Paint event do not run either. Otherwise the name box is first moved to its
            // slot for editedPosition, and then the header and the positions are drawn in that
            // order.
            if (!_adding)
            {
                Point newPos;
                newPos = _layout.PositionNameTextBoxRectangle(editedPosition).Location;
                textBoxPositionName.Location = newPos;
                textBoxPositionName.Size = _layout.PositionNameTextBoxRectangle(editedPosition).Size;

                _header.Draw(pe.Graphics);
                _variablePositions.Draw(pe.Graphics);
                base.OnPaint(pe);
            }
        }
        #endregion      

        /// <summary>
        /// Passes the control's current Enabled state to the model, whereas AddDisabledPolymorphism
        /// below always passes false to the same model method.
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
        /// Like the other Add methods, this one passes the control's Enabled value as the model's
        /// final argument.
        /// </summary>
        public void AddCpGSite(int nr, string name, bool analyze, int lowMeth, int highMeth)
        {
            _variablePositions.AddCpGSite(nr, name, analyze, lowMeth, highMeth, Enabled);
        }

        public void AddAnalyzableSNPSite(int nr, string name, bool analyze)
        {
            _variablePositions.AddAnalyzableSNPSite(nr, name, analyze, Enabled);
        }

        public void AddAnalyzableInDelSite(int nr, string name, bool analyze)
        {
            _variablePositions.AddAnalyzableInDelSite(nr, name, analyze, Enabled);
        }

        public string GetPolymorphismName(int polymorphismNr)
        {
            return _variablePositions.GetVariablePosition(polymorphismNr).PositionName;
        }

        public PolymorphismType? GetPolymorphismType(int polymorphismNr)
        {
            return _variablePositions.GetVariablePosition(polymorphismNr).PositionType;
        }

        public bool? GetCpGAnalyze(int polymorphismNr)
        {
            return _variablePositions.GetVariablePosition(polymorphismNr).Analyze;
        }

        /// <summary>
        /// Writes the model directly; nothing in this class raises ValueChanged or repaints for
        /// this change.
        /// </summary>
        public void SetCpGAnalyze(int polymorphismNr, bool flag)
        {
            _variablePositions.GetVariablePosition(polymorphismNr).Analyze = flag;
        }

        public decimal? GetCpGLowNormalMethylationLevel(int polymorphismNr)
        {
            return _variablePositions.GetVariablePosition(polymorphismNr).Low;
        }

        public decimal? GetCpGUpperNormalMethylationLevel(int polymorphismNr)
        {
            return _variablePositions.GetVariablePosition(polymorphismNr).High;
        }

        #region Event handler
        /// <summary>
        /// Places the name box on PositionNameRectangle, and then Refresh repaints. During that
        /// repaint, OnPaint (unless _adding is set) moves the box again to
        /// PositionNameTextBoxRectangle for the same position.
        /// </summary>
        private void VariablePositionsControl_Resize(object sender, EventArgs e)
        {
            Point newPos;
            newPos = _layout.PositionNameRectangle(editedPosition).Location;            
            textBoxPositionName.Location = newPos;
            textBoxPositionName.Size = _layout.PositionNameRectangle(editedPosition).Size;
            textBoxPositionName.Refresh();

            this.Refresh();
        }

        private void VariablePositionsControl_MouseMove(object sender, MouseEventArgs e)
        {
            // Quit while an invalid position name is being edited.
            if (0 != ((int)VariablePositionsControlState & (int)VariablePositionsControlStateFlag.EditingPositionName) &&
                0 != ((int)VariablePositionsControlState & (int)VariablePositionsControlStateFlag.InvalidPositionName))
                return;

            // Every move is forwarded with its button state and is followed by a full synchronous
            // repaint.
            MouseButtons button = e.Button;
            Point position = new Point(e.X, e.Y);
            _variablePositions.MouseMove(position, button);
            this.Refresh();
        }

        /// <summary>
        /// A click first tries to commit a running edit. If LeaveEditMode leaves
        /// InvalidPositionName set, the name failed validation and the click is swallowed, so the
        /// box stays open. Only after that does the model see the click. Clicks are ignored
        /// entirely while the control is disabled.
        /// </summary>
        private void VariablePositionsControl_MouseClick(object sender, MouseEventArgs e)
        {
            if (Enabled)
            {
                if (0 != ((int)VariablePositionsControlState & (int)VariablePositionsControlStateFlag.EditingPositionName))
                {
                    LeaveEditMode();
                    if (0 != ((int)VariablePositionsControlState & (int)VariablePositionsControlStateFlag.InvalidPositionName))
                        return;
                }

                Point position = new Point(e.X, e.Y);
                _variablePositions.MouseClick(position);
            }
        }

        /// <summary>
        /// Same order as the single click: commit a running edit, stop if the name is invalid, then
        /// forward to the model.
        /// </summary>
        private void VariablePositionsControl_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (this.Enabled)
            {
                if (0 != ((int)VariablePositionsControlState & (int)VariablePositionsControlStateFlag.EditingPositionName))
                {
                    LeaveEditMode();
                    if (0 != ((int)VariablePositionsControlState & (int)VariablePositionsControlStateFlag.InvalidPositionName))
                        return;
                }

                Point position = new Point(e.X, e.Y);
                _variablePositions.MouseDoubleClick(position);
            }
        }


        private void VariablePosition_EditSelectedPositionName(int positionNumber)
        {
            // Only edit name if we are not already in name editing mode
            // and the position is enabled (not a not analyzable or disabled type of polymorphism)
            if (0 == ((int)VariablePositionsControlState & (int)VariablePositionsControlStateFlag.EditingPositionName) &&
                _variablePositions.IsPolymorphismEnabled(positionNumber))
            {
                // Removes an error icon left from an earlier edit before the new edit starts.
                errorProvider1.Clear();
                editedPosition = positionNumber;
                // The flag and editedPosition are set before Text is assigned. Any TextChanged
                // raised by that assignment therefore validates the loaded name and pushes it back
                // to the model under the right position.
                VariablePositionsControlState |= VariablePositionsControlStateFlag.EditingPositionName;
                textBoxPositionName.Text = _variablePositions.GetPolymorphismName(positionNumber);
                Point newPos;
                newPos = _layout.PositionNameTextBoxRectangle(editedPosition).Location;
                textBoxPositionName.ForeColor = Color.Black;
                textBoxPositionName.Location = newPos;
                textBoxPositionName.Size = _layout.PositionNameTextBoxRectangle(editedPosition).Size;
                textBoxPositionName.Visible = true;
                // Focus followed by SelectAll makes the first keystroke replace the whole name.
                textBoxPositionName.Focus();
                textBoxPositionName.SelectAll();
                // Clears any invalid flag that the TextChanged pass above may have set, so a fresh
                // edit never starts in the blocked state.
                VariablePositionsControlState &= (~VariablePositionsControlStateFlag.InvalidPositionName); ;
            }
        }

        /// <summary>
        /// Commits a running edit: it validates the box text, hides the box, stores the name in the
        /// model, empties the box and clears both flags. TextChanged is detached meanwhile so that
        /// emptying the box does not run the strip-validate-update handler and push an empty name
        /// to the model. An edit also counts as running when the box was hidden by scrolling,
        /// detected by its position lying above the view or past the parent's bottom. On failed
        /// validation, both flags stay set and the box stays visible.
        /// </summary>
        public void LeaveEditMode()
        {
            textBoxPositionName.TextChanged -= new System.EventHandler(this.textBoxPositionName_TextChanged);

            if (0 != ((int)VariablePositionsControlState & (int)VariablePositionsControlStateFlag.EditingPositionName) &&
                (textBoxPositionName.Visible || textBoxPositionName.Location.X + Bounds.X < 0 || textBoxPositionName.Location.Y + Bounds.Y < 0 ||
                 textBoxPositionName.Bottom > (Parent.Size.Height - Location.Y)))
            {
                if (0 != ((int)VariablePositionsControlState & (int)VariablePositionsControlStateFlag.EditingPositionName))
                {
                    if (!ValidatePositionName())
                        return;

                    textBoxPositionName.Visible = false;
                }

                _variablePositions.UpdatePositionName(editedPosition, textBoxPositionName.Text);
                textBoxPositionName.Text = string.Empty;
                VariablePositionsControlState &= (~VariablePositionsControlStateFlag.InvalidPositionName);
                VariablePositionsControlState &= (~VariablePositionsControlStateFlag.EditingPositionName);
            }

            textBoxPositionName.TextChanged += new System.EventHandler(this.textBoxPositionName_TextChanged);   
        }


        /// <summary>
        /// Checks the name only while the box is visible; a hidden box always passes. Empty text
        /// and a name the model rejects for editedPosition each set InvalidPositionName and attach
        /// an error to the box. Success clears both the error and the flag and returns true.
        /// </summary>
        public bool ValidatePositionName()
        {
            if (textBoxPositionName.Visible)
            {
                if (string.IsNullOrEmpty(textBoxPositionName.Text))
                {
                    VariablePositionsControlState |= VariablePositionsControlStateFlag.InvalidPositionName;
                    errorProvider1.SetError(textBoxPositionName, "A name must be specified for the position.");
                    return false;
                }
                if (!_variablePositions.IsValidPositionName(editedPosition, textBoxPositionName.Text))
                {
                    VariablePositionsControlState |= VariablePositionsControlStateFlag.InvalidPositionName;
                    errorProvider1.SetError(textBoxPositionName, "The name is already used for another position.");
                    return false;
                }
                errorProvider1.Clear();
            }
            VariablePositionsControlState &= (~VariablePositionsControlStateFlag.InvalidPositionName);
            return true;
        }

        /// <summary>
        /// Ends the edit without validating the box text or storing it in the model, unlike
        /// LeaveEditMode.
        /// </summary>
        private void AbortEditMode()
        {
            if (textBoxPositionName.Visible)
                textBoxPositionName.Visible = false;

            VariablePositionsControlState &= (~VariablePositionsControlStateFlag.InvalidPositionName);
            VariablePositionsControlState &= (~VariablePositionsControlStateFlag.EditingPositionName);
        }



        private void textBoxPositionName_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Tab:
                    LeaveEditMode();
                    break;
                case Keys.Escape:     // Escape key = abort
                    AbortEditMode();
                    Focus();
                    break;
                case Keys.Return:        
                    LeaveEditMode();
                    break;
            }
        }

        private void textBoxPositionName_MouseDown(object sender, MouseEventArgs e)
        {
            if (0 != ((int)VariablePositionsControlState & (int)VariablePositionsControlStateFlag.EditingPositionName))
            {
                Validate();
            }
        }

        private void VariablePositionsControl_MouseDown(object sender, MouseEventArgs e)
        {
            if (0 != ((int)VariablePositionsControlState & (int)VariablePositionsControlStateFlag.EditingPositionName))
                LeaveEditMode();
        }

        /// <summary>
        /// Losing focus switches off equal-range mode and commits any running edit.
        /// </summary>
        private void VariablePositionsControl_Leave(object sender, EventArgs e)
        {
            _variablePositions.MakeAllMethylationRangesEqual = false;
            LeaveEditMode();
        }
        #endregion

        /// <summary>
        /// Clears all added polymorphisms
        /// </summary>
        public void Clear()
        {
            // Aborts rather than commits, so no name is written to a position that is about to be
            // cleared. The control is then resized to the layout's size.
            AbortEditMode();
            _variablePositions.Clear();
            this.Size = LayoutManager.Size;
        }

        /// <summary>
        /// Every press commits a running edit (LeaveEditMode checks the flag itself) and is then
        /// forwarded to the model, even when the commit failed.
        /// </summary>
        private void VariablePositionsControl_MouseDown_1(object sender, MouseEventArgs e)
        {
            MouseButtons button = e.Button;
            Point position = new Point(e.X, e.Y);

            LeaveEditMode();
            _variablePositions.MouseDown(position, button);
        }

        private void VariablePositionsControl_MouseUp(object sender, MouseEventArgs e)
        {
            MouseButtons button = e.Button;
            Point position = new Point(e.X, e.Y);
            _variablePositions.MouseUp(position, button);
        }

        private void textBoxPositionName_TextChanged(object sender, EventArgs e)
        {
            // Strips ';' from the name while keeping the caret and selection in place. The text is
            // split at the selection into before, selected and after parts, each part is cleaned,
            // and the caret moves left by the number of semicolons removed before it. Example:
            // "ab;c" with the caret at 4 and no selection gives s0 "abc", text "abc" and caret 3.
            // The handler is detached while it rewrites Text so that the assignment does not
            // re-enter it.
            textBoxPositionName.TextChanged -= new System.EventHandler(this.textBoxPositionName_TextChanged);

            // Set the focus to the main window to force all text in the name editing textbox to be committed
            Focus();

            // Position currently in name editing textbox
            int i0 = textBoxPositionName.SelectionStart;

            // Length of the selected text
            int l = (textBoxPositionName.SelectionLength);

            // Text up to the first selected character
            string s0 = textBoxPositionName.Text.Substring(0, Math.Max(i0, 0));

            // Selected text
            string s1 = textBoxPositionName.Text.Substring(i0, l);

            // Text after the selection
            string s2 = textBoxPositionName.Text.Substring(i0 + l);

            // Remove any ';'
            s0 = s0.Replace(";", "");
            s1 = s1.Replace(";", "");
            s2 = s2.Replace(";", "");

            // Save current textbox text
            textBoxPositionName.Text = s0 + s1 + s2;

            // Restore position and selection
            textBoxPositionName.SelectionStart = s0.Length;
            textBoxPositionName.SelectionLength = s1.Length;

            textBoxPositionName.TextChanged += new System.EventHandler(this.textBoxPositionName_TextChanged);
        
            // Validate the name
            ValidatePositionName();
            // The name is pushed to the model on every change, whether it is valid or not;
            // ValidatePositionName only sets the flag and the error icon.
            _variablePositions.UpdatePositionName(editedPosition, textBoxPositionName.Text);
        }
        /// <summary>
        /// Aborts any edit and suspends painting; pair each call with EndAdd.
        /// </summary>
        public void BeginAdd()
        {
            AbortEditMode();
            _adding = true;
        }

        /// <summary>
        /// Resumes painting and sets the height to the layout's MinimalSize height. When that
        /// changes the height, the Resize handler repaints.
        /// </summary>
        public void EndAdd()
        {
            _adding = false;
            Height = _layout.MinimalSize.Height;
        }

        /// <summary>
        /// Shift key-up ends equal-range mode in the model. OnMouseDown and OnMouseUp also call
        /// this handler and the next one with synthetic ShiftKey events, which is why the sender is
        /// never used.
        /// </summary>
        private void VariablePositionsControl_KeyUp(object sender, KeyEventArgs e)
        {

            Keys pressedKey = e.KeyCode;
            switch (pressedKey)
            {
                case Keys.ShiftKey:
                    _variablePositions.MakeAllMethylationRangesEqual = false;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Shift key-down starts equal-range mode in the model; other keys are ignored.
        /// </summary>
        private void VariablePositionsControl_KeyDown(object sender, KeyEventArgs e)
        {
            Keys pressedKey = e.KeyCode;
            switch (pressedKey)
            {
                case Keys.ShiftKey:
                    _variablePositions.MakeAllMethylationRangesEqual = true;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Hides the box when, after a shift of delta_y, its top would lie above the parent's top
        /// edge or its bottom would lie below the parent's client height. Otherwise the box is
        /// shown again, but only while an edit runs. Example: box Y 20 and Bounds.Y -30 with
        /// delta_y 0 give -10, so the box is hidden.
        /// </summary>
        public void ShowHideEditBox(int delta_x, int delta_y)
        {
            // Hide the edit box when it is scrolled out of view
            if (textBoxPositionName.Location.Y + Bounds.Y + delta_y < 0 || textBoxPositionName.Bottom >
                Parent.ClientRectangle.Height - (Location.Y + delta_y))
                textBoxPositionName.Visible = false;
            else
            {
                if (0 != ((int)VariablePositionsControlState & (int)VariablePositionsControlStateFlag.EditingPositionName))
                    textBoxPositionName.Visible = true;
            }
        }

        /// <summary>
        /// For a downward wheel step (negative Delta), the shift is capped by maxOffset, the part
        /// of the control below the parent's bottom edge. Example: Height 500, Parent.Height 300
        /// and Location.Y 0 give a maxOffset of 200, so a Delta of -120 calls ShowHideEditBox(0,
        /// -120). With a maxOffset of 0 or less, nothing is checked. An upward step checks the box
        /// at the current position.
        /// </summary>
        private void OnMouseWheel(object sender, MouseEventArgs e)
        {
            if (e.Delta < 0)
            {
                int maxOffset = Height - (Parent.Height - Location.Y);
                int delta = Math.Min(Math.Abs(e.Delta), maxOffset);
                if (delta > 0)
                    ShowHideEditBox(0, -delta);
            }
            else
            {
                ShowHideEditBox(0, 0);
            }
        }

        private void textBoxPositionName_KeyDown_1(object sender, KeyEventArgs e)
        {

        }
    }
}
