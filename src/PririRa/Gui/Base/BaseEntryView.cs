/*
 * Keeps a Windows Forms entry view in step with an IEntryController: it holds the sequence to
 * analyze (S2A), the dispensation order, the name and the note, and writes user edits back through
 * the controller. Each keystroke in the S2A box restarts a 500 ms timer. When it fires,
 * HandleSequenceToAnalyzeChanged parses and validates the text, pushes it to the controller, then
 * revalidates the dispensation order and redraws the histogram and parameters. Dispensation-order
 * edits go through ValidateAndSetDispOrder and a second 500 ms timer that refreshes the histogram.
 * The _loadingFromController flag stops the TextChanged handlers from writing back while
 * UpdateFromController fills the controls, and each programmatic recolouring detaches and
 * reattaches the text-box handlers so it does not re-enter them. Caret and selection in either box
 * are mapped through the controller onto the other box; SetController must run first, since most
 * handlers dereference _controller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using PririRa.Gui.Utils;
using System.Drawing;
using PririRa.Gui.Base.Properties;
using PririRa.Interfaces;
using PririRa.Exceptions;
using PririRa.Analysis.Structures;
using PririRa.Utils;

namespace PririRa.Gui.Base
{
    /// <summary>
    /// Extends EntryView with functionality to handle the common GUI-elements for the
    /// two analysis types. The elements are: The sequence to analyze- ,the name-, the dispensation
    /// order- and the note-elements. Also implements all logic to handle these elements as well as
    /// a strategy for showing validation errors for them.
    /// </summary>
    public class BaseEntryView : BaseEntryViewInterface
    {
        /// <summary>
        /// Owns the two timers and the tooltip, which are created with it, and is disposed in
        /// Dispose.
        /// </summary>
        private IContainer components;
        protected Panel panel1;
        protected Label lblName;
        protected GroupBox groupBoxS2A;
        protected GroupBox grbDispOrder;
        protected TabControl tabControl1;
        protected TabPage tabPage1;
        protected TabPage tabPage2;
        protected Button btGenDispOrder;
        protected PyroTextBox tbNote;
        protected Label labelName;

        protected TabPage tabPage3;
        protected GroupBox gbHistogram;
        protected GroupBox NoteBox;
        /// <summary>
        /// One-shot debounce for S2A parsing: rtbSequenceToAnalyze_TextChanged restarts it and
        /// parseS2ATimer_Tick stops it before parsing; InitializeComponent sets the interval to 500
        /// ms.
        /// </summary>
        protected Timer parseS2ATimer;

        /// <summary>
        /// One-shot debounce for the histogram refresh after a valid dispensation-order edit, with
        /// the same 500 ms interval and stop-then-handle tick.
        /// </summary>
        protected Timer UpdateHistogramTimer;

        protected HelpProvider helpProvider1;
        /// <summary>
        /// Shows the S2A parse message; its Visible state is read by LockParameters to decide
        /// whether Generate order may be enabled.
        /// </summary>
        protected PyroSmartErrorProvider errorProviderS2A;
        protected PyroSmartErrorProvider errorProviderDispOrder;
        /// <summary>
        /// Information-level marker telling the user the dispensation order no longer matches the
        /// S2A; it is shown and hidden together with the controller's ObsoleteDispOrder flag.
        /// </summary>
        protected PyroSmartErrorProvider informationProviderDispOrder;
        /// <summary>
        /// Text colour DisplayErrors paints over each invalid stretch; ValidateAndSetS2A and
        /// ValidateAndSetDispOrder repaint the whole text in ForeColor to remove it.
        /// </summary>
        protected Color _errorColor;
        protected Color _warningColor;
        protected Color _informationColor;
        /// <summary>
        /// Background painted over the stretch in one box that corresponds to the selection in the
        /// other box.
        /// </summary>
        protected Color _selectionColor;
        /// <summary>
        /// Set by ThisSetupHasBeenEditedSinceRunning before Mode is reapplied.
        /// </summary>
        protected bool _hasBeenEditedAfterRunning;
        /// <summary>
        /// While true, the name, note and S2A TextChanged handlers do not write to the controller,
        /// so loading values from the controller cannot echo back into it.
        /// </summary>
        protected bool _loadingFromController;

        /// Enum to switch between setup and analyze mode.
        public enum EntryViewMode
        {
            /// <summary>
            /// The Mode setter treats analysis separately; setup, locked and the remaining members
            /// all take its default branch.
            /// </summary>
            setup,
            analysis,
            locked,
            // Further modes the entry views of the screens use.
            Off, OnLoad, Read, Edit
        }

        /// <summary>
        /// S2A editor, capped at 400 characters by InitializeComponent; its custom events are
        /// attached in the constructor through TurnOnS2AEvents.
        /// </summary>
        protected MarkCaretTextBox _SequenceToAnalyzeUctrl;

        protected ToolTip toolTip;

        protected EntryViewMode _mode;

        /// <summary>
        /// Dispensation-order editor; the constructor restricts its input with the filter "[ACGT]"
        /// and attaches its events through TurnOnDispensationOrderEvents.
        /// </summary>
        protected MarkCaretTextBox _DispensationOrderUCtrl;

        /// <summary>
        /// Set only by SetController; stays null until then, and the caret, selection and
        /// validation code dereferences it without a check.
        /// </summary>
        protected IEntryController _controller;
        public override EntryViewMode Mode
        {
            get { return _mode; }
            set
            {
                // The setter reapplies the control states on every assignment, even when the value
                // does not change, so assigning Mode to itself refreshes the controls.
                _mode = value;
                switch (Mode)
                {
                    // Analysis mode makes the dispensation order and note read-only and hides
                    // Generate order; selection mirroring stays on.
                    case EntryViewMode.analysis:
                        _DispensationOrderUCtrl.TextBox.ReadOnly = true;
                        btGenDispOrder.Visible = false;
                        tbNote.ReadOnly = true;
                        tbNote.BackColor = SystemColors.Control;
                        EnableSelectableDispensations = true;
                        break;
                    // Every other mode, including locked, restores editing and shows the button.
                    // Only this branch touches tbNote.Enabled, setting it to true.
                    default:
                        _DispensationOrderUCtrl.TextBox.ReadOnly = false;
                        btGenDispOrder.Visible = true;
                        tbNote.Enabled = true;
                        tbNote.ReadOnly = false;
                        tbNote.BackColor = SystemColors.Window;
                        EnableSelectableDispensations = true;
                        break;
                }
            }
        }
        /// <summary>
        /// Event triggered when cell text has changed.
        /// </summary>
        protected virtual void analysisParameterControl1_cellTextChangedEvent()
        {
            // Marks the model as changed; an edit that arrives before SetController is ignored.
            if (null != _controller)
                _controller.Dirty = true;
        }
        /// <summary>
        /// Connects this view to a particular controller-object. The view will then be observing
        /// the underlying model of that controller and act according to changes in it. All logic
        /// like validation etc of the elements is also handled in this view by calling functions
        /// in the controller.
        /// </summary>
        /// <param name="controller">The controller registering this view.</param>
		public override void SetController(IEntryController controller)
		{
			// The controller must be stored first, because UpdateFromController and LockParameters
			// read it.
			_controller = controller;
            _loadingFromController = true;
            // UpdateFromController sets and clears _loadingFromController itself, so the flag is
            // already false when LockParameters runs next.
            UpdateFromController();
            // Locking runs after the values are loaded because it repaints both boxes' backgrounds
            // and sets the Generate order button from the loaded S2A and its error state.
            LockParameters(_controller.Locked);
            _loadingFromController = false;
		}

        /// <summary>
        /// Updates the contents of this view to be inline with the object in the registered 
        /// controller object.
        /// </summary>
        public void UpdateFromController()
        {
            // Also set here because the method is public and is called again by
            // btGenDispOrder_Click and RevertToDefaultValue, not only from SetController.
            _loadingFromController = true;

            // The Title setter writes labelName.Text, so this line and the next write the same
            // label.
            Title = _controller.Name;
            labelName.Text = _controller.Name;
            Note = _controller.Note;
            // The S2A setter turns the box's events off, so this assignment does not restart the
            // parse timer.
            S2A = _controller.S2A;
            DispOrder = _controller.DispensationOrder;

            // The histogram is drawn from the controller's freshly loaded state before the carets
            // are reset.
            RefreshHistogramHandler();
            // -1 means no caret; UpdateHistogramTimer_Tick places the histogram marker only when
            // the index is 0 or more.
            _DispensationOrderUCtrl.CaretIndex = -1;
            _SequenceToAnalyzeUctrl.CaretIndex = -1;

            // The caret handlers are called directly with null arguments to resync the mapped
            // caret and refresh the opposite box; they map only when both boxes hold text.
            SequenceToAnalyzeCaretIndexChanged(null, null);
            DispOrderCaretIndexChanged(null, null);

            // S2A was just copied from the controller, so the comparison inside finds them equal:
            // no reset prompt and no obsolete marker, but parsing and red error marking still run.
            ValidateAndSetS2A();
            ValidateAndSetDispOrder();
            PerformApplicationSpecificUpdates();
            // Generate order is enabled here only for a non-empty S2A outside analysis mode; this
            // method never disables it.
            if (!string.IsNullOrEmpty(S2A))
            {
                if (this.Mode != EntryViewMode.analysis)
                {
                    btGenDispOrder.Enabled = true;
                }
            }
            UpdateAnalysisParameters();
            _loadingFromController = false;
        }
		/// <summary>
		/// Get the controller associated with this view.
		/// </summary>
		/// <returns>Controller associated with this view.</returns>
		public override IEntryController GetController()
		{
			return _controller;
		}
        /// <summary>
        /// Updates the parameters of the analysis with values from the controller.
        /// </summary>
        protected virtual void UpdateAnalysisParameters()
        {
            // Update Polymorphism Parameters
            UpdatePolymorphismControl();
            // Update Analysis Parameters
            UpdateAnalysisParameterControl();
        }

        /// <summary>
        /// Empty hooks that subclasses override to refresh their own parameter and polymorphism
        /// controls.
        /// </summary>
        protected virtual void UpdateAnalysisParameterControl()
        {
        }
        protected virtual void UpdatePolymorphismControl()
        {
        }
        /// <summary>
        /// Should be overriden by app-specific implementations.
        /// </summary>
        protected virtual void PerformApplicationSpecificUpdates()
        {
        }
        /// <summary>
        /// Collects leaf controls into the list; a CheckBoxButton is added as one unit even though
        /// it has children, and containers themselves are never added. Example: a panel holding a
        /// label and a CheckBoxButton yields the label and the CheckBoxButton, not the panel.
        /// </summary>
        private void CollectControlsRecursively(Control control, IList<Control> controls)
        {
            if (control.Controls != null && control.Controls.Count > 0)
            {
                if (control is CheckBoxButton)
                {
                    controls.Add(control);
                    return;
                }
                foreach (Control c in control.Controls)
                {
                    this.CollectControlsRecursively(c, controls);
                }
                return;
            }
            controls.Add(control);
        }
        public override void LockParameters(bool locked)
        {
            // The walk starts at the view itself, so every nested leaf on every tab page is
            // affected.
            IList<Control> controls = new List<Control>();
            this.CollectControlsRecursively(this, controls);
            foreach (Control c in controls)
            {
                // Text boxes toggle ReadOnly rather than Enabled.
                if (c is PyroTextBox)
                {
                    ((PyroTextBox)c).ReadOnly = locked;
                }
                else if (c is MarkCaretTextBox)
                {
                    ((MarkCaretTextBox)c).ReadOnly = locked;
                }
                else if (c is CheckBoxButton)
                {
                    // A CheckBoxButton is only disabled when locking; unlocking leaves its Enabled
                    // state unchanged.
                    if (locked)
                    {
                        c.Enabled = false;
                    }
                }
                else
                {
                    // Every other collected control, including labels and buttons, follows
                    // !locked.
                    c.Enabled = !locked;
                }
            }

            if (locked)
            {
                // Locking greys both boxes' backgrounds.
                SetDispOrderSelectionBackColor(false);
                SetS2ASelectionBackColor(false);
            }
            else
            {
                SetS2ASelectionBackColor(true);
                // After unlocking, Generate order is usable only when no S2A error is shown and
                // the S2A has text.
                if (!errorProviderS2A.Visible && !string.IsNullOrEmpty(this.S2A))
                {
                    btGenDispOrder.Enabled = true;
                }
                else
                {
                    btGenDispOrder.Enabled = false;
                }
                // Outside analysis mode the dispensation order always gets a transparent
                // background. In analysis mode it becomes transparent only when empty and not
                // already Transparent, and is greyed when it has text and is not already Control.
                // Example: analysis mode, text "ACGT", back colour Transparent → greyed.
                if ((this.Mode != EntryViewMode.analysis
                    || (this.Mode == EntryViewMode.analysis
                        && _DispensationOrderUCtrl.TextBox.Text.Equals(String.Empty)
                        && _DispensationOrderUCtrl.TextBox.SelectionBackColor != Color.Transparent)))
                {
                    SetDispOrderSelectionBackColor(true);
                }
                else if (this.Mode == EntryViewMode.analysis
                         && !_DispensationOrderUCtrl.TextBox.Text.Equals(String.Empty)
                         && _DispensationOrderUCtrl.TextBox.SelectionBackColor
                            != SystemColors.Control)
                {
                    SetDispOrderSelectionBackColor(false);
                }
            }
        }
        /// <summary>
        /// Title and Name share labelName; setting it fires labelName_TextChanged, which writes the
        /// name to the controller unless a load is in progress.
        /// </summary>
        public override string Title
        {
            get { return labelName.Text; }
            set { labelName.Text = value; }
        }
        public override string Note
        {
            get { return tbNote.Text; }
            set
            {
                // The handler is detached around the assignment so setting the note
                // programmatically does not write it back. Removing with a new delegate works
                // because delegates compare by target and method.
                tbNote.TextChanged -= new EventHandler(tbNote_TextChanged);
                tbNote.Text = value;
                tbNote.TextChanged += new EventHandler(tbNote_TextChanged);
            }
        }
        public override string DispOrder
        {
            get { return _DispensationOrderUCtrl.TextBox.Text; }
            set
            {
                // Events are switched off so loading the text does not trigger
                // tbDispOrder_TextChanged and its reset prompt.
                _DispensationOrderUCtrl.TurnOnEventHandler(false);
                _DispensationOrderUCtrl.TextBox.Text = value;
                _DispensationOrderUCtrl.TurnOnEventHandler(true);
            }
        }
        public override string S2A
        {
            get { return _SequenceToAnalyzeUctrl.TextBox.Text; }
            set
            {
                _SequenceToAnalyzeUctrl.TurnOnEventHandler(false);
                _SequenceToAnalyzeUctrl.TextBox.Text = value;
                // The loaded value is pushed onto the box's undo stack while events are still off.
                _SequenceToAnalyzeUctrl.TextBox.UndoStackPush(value);
                _SequenceToAnalyzeUctrl.TurnOnEventHandler(true);
            }
        }
        public override void ThisSetupHasBeenEditedSinceRunning(bool value)
        {
            _hasBeenEditedAfterRunning = value;
            // Self-assignment reapplies the mode's control states after the flag changes.
            Mode = this.Mode;
        }
        /// <summary>
        /// False while the S2A is invalid; HandleSequenceToAnalyzeChanged sets it and
        /// rtbSequenceToAnalyze_SelectionChanged skips mirroring when it is false.
        /// </summary>
        protected bool DispOrderEnabled
        {
            get{return _DispensationOrderUCtrl.TextBox.Enabled;}
            set { _DispensationOrderUCtrl.TextBox.Enabled = value; }
        }
        private void labelName_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Writes the label text to the controller only for changes that did not come from
                // loading; a controller exception is reported rather than thrown.
                if (!_loadingFromController)
                {
                    this._controller.Name = labelName.Text;
                }
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException
                    (string.Empty,
                     ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
        }

        private void tbNote_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Same rule as for the name: user edits only, and failures are reported through
                // HandledExceptionManager.
                if (!_loadingFromController)
                {
                    this._controller.Note = tbNote.Text;
                }
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException
                    (string.Empty,
                     ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Occurs when user has changed dispensation order.
        /// Sets and validates new dispensation order. Generates a histogram from th new disp order.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">The event</param>
        protected void tbDispOrder_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Position of the first character where the box and the controller differ, or -1
                // when they are equal, which skips all further work.
                var index = GetDiffIndex(_DispensationOrderUCtrl.TextBox.Text, _controller.DispensationOrder);
                if (index != -1)
                {
                    // Only warns that parameters from that position onward will be reset; the edit
                    // itself is not cancelled.
                    if (!_controller.HasTheDispensationOrderDefaultValues(index))
                    {
                        PyroSmartMessageBox.Show(FormattedMessages.AS_NonDefaultDispOrderParametersWillBeReset(index), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    // Validation and the histogram refresh run only for a user edit that still
                    // differs from the controller.
                    if (!_loadingFromController && _DispensationOrderUCtrl.TextBox.Text != _controller.DispensationOrder)
                    {
                        HandleDispOrderTextChanged();
                    }
                }
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException
                    (string.Empty,
                     ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns the first differing index, 0 when exactly one side is empty or the second is
        /// null, and -1 when the two are equal. If one is a prefix of the other, it returns the
        /// shorter length. Examples: "ACGT" vs "ACTT" → 2; "ACG" vs "ACGTA" → 3; "" vs "AC" → 0.
        /// </summary>
        private static int GetDiffIndex(string dispOrder1, string dispOrder2)
        {
            if (dispOrder1.Equals(dispOrder2))
            {
                return -1;
            }
            if (dispOrder2 == null
                || (string.IsNullOrEmpty(dispOrder1) && !string.IsNullOrEmpty(dispOrder2))
                || (string.IsNullOrEmpty(dispOrder2) && !string.IsNullOrEmpty(dispOrder1)))
            {
                return 0;
            }
            int index = 0;
            // Compares only up to the shorter length, so the index never runs past either string.
            while (index < Math.Min(dispOrder1.Length, dispOrder2.Length))
            {
                if (dispOrder1[index] != dispOrder2[index])
                {
                    return index;
                }
                index++;
            }
            return Math.Min(dispOrder1.Length, dispOrder2.Length);
        }

        private void HandleDispOrderTextChanged()
        {
            // ValidateAndSetDispOrder returns false only when the controller rejected the text;
            // then the histogram is not refreshed.
            if (ValidateAndSetDispOrder() && null != _controller && _DispensationOrderUCtrl.TextBox.Text != null)
            {
                // Stop then Start restarts the countdown, so a burst of edits causes one refresh
                // 500 ms after the last valid one.
                UpdateHistogramTimer.Stop();
                UpdateHistogramTimer.Start();
            }
        }
        /// <summary>
        /// Validates and transforms the display representation of the values referenced through
        /// the SetDispOrder method.
        /// </summary>
        /// <returns>true if disp order is valid, otherwise false</returns>
        protected virtual bool ValidateAndSetDispOrder()
        {
            // The selection is saved because SelectAll below replaces it; the finally block
            // restores it.
            int start = _DispensationOrderUCtrl.TextBox.SelectionStart;
            int selLength = _DispensationOrderUCtrl.TextBox.SelectionLength;
            _DispensationOrderUCtrl.TextBox.SuspendLayout();
            try
            {
                // Events are off so SelectAll and the colour change do not re-enter the selection
                // and text handlers.
                _DispensationOrderUCtrl.TurnOnEventHandler(false);
                // The text is pushed whenever either side is non-empty. When both are empty, only
                // the obsolete marker is hidden, which also clears the controller's
                // ObsoleteDispOrder flag.
                if (!string.IsNullOrEmpty(_controller.DispensationOrder)
                    || !string.IsNullOrEmpty(_DispensationOrderUCtrl.TextBox.Text))
                {
                    // The controller setter may throw; the catch reports it and the method returns
                    // false.
                    _controller.DispensationOrder = _DispensationOrderUCtrl.TextBox.Text;
                }
                else
                {
                    HideInformationProviderDispOrder();
                }
                // Repaints the whole text in ForeColor, removing earlier red marks, and clears the
                // error icon.
                _DispensationOrderUCtrl.TextBox.SelectAll();
                _DispensationOrderUCtrl.TextBox.SelectionColor = ForeColor;
                errorProviderDispOrder.Clear();

                return true;
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException
                    (string.Empty,
                     ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                // Restores the user's selection, resumes layout and reattaches events on both
                // success and failure.
                _DispensationOrderUCtrl.TextBox.SelectionStart = start;
                _DispensationOrderUCtrl.TextBox.SelectionLength = selLength;
                _DispensationOrderUCtrl.TextBox.ResumeLayout();
                _DispensationOrderUCtrl.TurnOnEventHandler(true);
            }
        }
        protected virtual void btGenDispOrder_Click(object sender, EventArgs e)
        {
            // Records whether the TextChanged handler is off, so finally reattaches it and resets
            // the cursor if an exception left the normal path before reattaching.
            bool textChangedOff = false;
            try
            {
                // Subclasses can cancel generation here; nothing has been changed yet at that
                // point.
                if (!ApplicationSpecificPreCheck()) return;
                // Only TextChanged is detached, so generating and reloading the order does not
                // trigger tbDispOrder_TextChanged with its reset prompt and revalidation.
                _DispensationOrderUCtrl.TurnOnTextChangedEventHandler(false);
                textChangedOff = true;
                // Any pending parse is cancelled because the S2A is parsed synchronously just
                // below.
                parseS2ATimer.Stop();
                this.Cursor = Cursors.WaitCursor;
                HandleSequenceToAnalyzeChanged();
                // Generation uses the S2A the controller holds after the parse;
                // UpdateFromController then loads the new order into the view.
                _controller.GenerateDispOrder();
                UpdateFromController();
                this.Cursor = Cursors.Default;
                SequenceToAnalyzeCaretIndexChanged(null, null);
                _DispensationOrderUCtrl.TurnOnTextChangedEventHandler(true);
                textChangedOff = false;
                _SequenceToAnalyzeUctrl.UpdateCaretPosition();
                // A freshly generated order matches the S2A, so the obsolete marker and the
                // controller flag are cleared.
                HideInformationProviderDispOrder();
            }
            catch (DispensationOrderException exc)
            {
                // Generation failures are shown on the dispensation-order error icon rather than
                // in a dialog.
                errorProviderDispOrder.SetError(exc.Message);
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException
                    (string.Empty,
                     ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
            finally
            {
                if (textChangedOff)
                {
                    this.Cursor = Cursors.Default;
                    _DispensationOrderUCtrl.TurnOnTextChangedEventHandler(true);
                }
            }
        }

        protected void rtbSequenceToAnalyze_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Ignores text set during a load. For user edits the red marks are cleared at once
                // and parsing waits for the timer.
                if (!_loadingFromController)
                {
                    ClearS2ATextColor();
                    // Restarting the timer debounces typing: five keystrokes 100 ms apart lead to
                    // one parse 500 ms after the last.
                    parseS2ATimer.Stop();
                    parseS2ATimer.Start();
                }
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException
                    (string.Empty,
                     ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Plot exceptions are reported as warnings with an OK button; any other exception is
        /// reported as an error, so neither escapes the caller.
        /// </summary>
        protected void RefreshHistogramHandler()
        {
            try
            {
                SetHistogram();
            }
            catch (PyroPlotControlException i)
            {
                HandledExceptionManager.HandleException
                    (string.Empty,
                     ApplicationInfo.ProductName, i,
                     MessageBoxIcon.Warning, ErrorDialogButtons.OK);
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException
                    (string.Empty,
                     ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Refreshes the histogram.
        /// </summary>
        public override void Refresh()
        {
            // Calls SetHistogram directly rather than RefreshHistogramHandler, so its exceptions
            // reach the caller of Refresh.
            SetHistogram();
            base.Refresh();
        }
        /// <summary>
        /// Drive UI for histogram
        /// </summary>
        protected virtual void SetHistogram()
        {
        }

        /// <summary>
        /// Validates and transforms the display representation of the values referenced through
        /// the SetS2A method.
        /// </summary>
        /// <returns>true if S2A is valid, false otherwise</returns>
        protected virtual bool ValidateAndSetS2A()
        {
            // Store selection start and length since they might have changed when runnign Select all.
            int selStart = _SequenceToAnalyzeUctrl.TextBox.SelectionStart;
            int selLength = _SequenceToAnalyzeUctrl.TextBox.SelectionLength;
            _SequenceToAnalyzeUctrl.TextBox.SuspendLayout();
            try
            {
                // Events go off before the whole text is repainted in ForeColor, so old red marks
                // vanish before reparsing without re-entering the handlers.
                _SequenceToAnalyzeUctrl.TurnOnEventHandler(false);
                _SequenceToAnalyzeUctrl.TextBox.SelectAll();
                _SequenceToAnalyzeUctrl.TextBox.SelectionColor = ForeColor;
                // Only a real change reaches the controller: the user is warned if the setup holds
                // non-default values, the new text is stored, and the dispensation order is
                // flagged obsolete.
                if (_controller.S2A !=  _SequenceToAnalyzeUctrl.TextBox.Text)
                {
                    if (!_controller.HasTheAnalysisSetupDefaultValues())
                    {
                    PyroSmartMessageBox.Show(LocalizedUserMessages.AS_S2AChangedParametersWillbeReset,ApplicationInfo.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    _controller.S2A = _SequenceToAnalyzeUctrl.TextBox.Text;

                    // ShowInformationProviderDispOrder has no effect in analysis mode (button
                    // hidden) or when the dispensation order is empty.
                    ShowInformationProviderDispOrder(LocalizedUserMessages.ObsoleteDispensationOrderToolTip);
                }
                errorProviderS2A.Clear();
                errorProviderDispOrder.Clear();
                // Parsing happens in the Sequence constructor; invalid text throws
                // InvalidSequenceException, which is caught below.
                Sequence s2a = new Sequence(_SequenceToAnalyzeUctrl.TextBox.Text);
                // May shorten the text when there are too many polymorphisms; events are still off
                // at this point, so that rewrite does not restart parsing.
                HandleToManyPolysInS2A(s2a);
                if (_controller is BaseEntryController)
                {
                    (_controller as BaseEntryController).InvalidSequenceException = new InvalidSequenceException();
                    RaiseInvalidSequenceEvent();
                }
            }
            catch (InvalidSequenceException i)
            {
                // Colours each reported stretch red and sets the message on the S2A error icon;
                // the finally block then restores the user's selection.
                DisplayErrors(_SequenceToAnalyzeUctrl.TextBox, errorProviderS2A, i.SequenceErrors, i.Message);
                if (_controller is BaseEntryController)
                {
                    (_controller as BaseEntryController).InvalidSequenceException = i;
                    RaiseInvalidSequenceEvent(i.Message, i.SequenceErrors);
                }
                // Only InvalidSequenceException is caught here; other exceptions still pass
                // through the finally block and propagate.
                return false;
            }
            finally
            {
                _SequenceToAnalyzeUctrl.TextBox.SelectionStart = selStart;
                _SequenceToAnalyzeUctrl.TextBox.SelectionLength = selLength;
                _SequenceToAnalyzeUctrl.TurnOnEventHandler(true);
                _SequenceToAnalyzeUctrl.TextBox.ResumeLayout();
            }
            return true;
        }

        /// <summary>
        /// Copies subsequences until MaxNrOfPolymorphismsInS2A polymorphisms have been kept; the
        /// next polymorphism ends the copy, dropping it and everything after it. Example: limit 2,
        /// A p1 C p2 G p3 T → A p1 C p2 G.
        /// </summary>
        protected virtual void HandleToManyPolysInS2A(Sequence seq)
        {
            Sequence s2a = new Sequence();
            int nr = 0;
            foreach (SubSequence subSeq in seq.SubSequences)
            {
                if (subSeq is Polymorphism)
                {
                    if (nr >= MaxNrOfPolymorphismsInS2A)
                    {
                        break;
                    }
                    nr++;
                }
                s2a.Add(subSeq);
            }
            // A length difference means something was dropped; only then are the box and the
            // controller overwritten with the shortened text.
            if (s2a.Length != seq.Length)
            {
                _SequenceToAnalyzeUctrl.TextBox.Text = s2a.ToString();
                _controller.S2A = _SequenceToAnalyzeUctrl.TextBox.Text;
            }
        }

        /// <summary>
        /// Syncronizes MVC model whith this view.
        /// </summary>
        protected void HandleSequenceToAnalyzeChanged()
        {
            // When locked, nothing is parsed or pushed, so the model is left unchanged.
            if (!_controller.Locked)
            {
                // Generate order stays off unless validation succeeds and the controller holds a
                // non-empty S2A.
                btGenDispOrder.Enabled = false;
                if (ValidateAndSetS2A())
                {
                    DispOrderEnabled = true;
                    ClearDispOrderSelectionBackColor();
                    if (!string.IsNullOrEmpty(_controller.S2A))
                    {
                        btGenDispOrder.Enabled = true;
                    }

                    // The dispensation order is revalidated after the S2A change, before
                    // parameters and the histogram are rebuilt from it.
                    ValidateAndSetDispOrder();
                    
                    UpdateAnalysisParameters();
                    SetHistogram();
                    // The margin hook runs after SetHistogram and before the group box is
                    // repainted.
                    UpdateHistogramMargin();
                    gbHistogram.Refresh();
                }
                else
                {
                    // An invalid S2A disables and greys the dispensation order until a later parse
                    // succeeds.
                    DispOrderEnabled = false;
                    SetDispOrderSelectionBackColor(DispOrderEnabled);
                }
            }
        }
        /// <summary>
        /// Execute validation-error-display strategy.
        /// The strategy is: Mark errors in the control with red color.
        /// Only for sequenceToAnalyze and dispOrder.
        /// </summary>
        /// <param name="ctrl">Control to mark error in.</param>
        /// <param name="provider">Error provider to use.</param>
        /// <param name="errorList">A list of integers marking the lenght to select errors in.</param>
        protected void DisplayErrors(PyroTextBox control, PyroSmartErrorProvider errorProvider, IList<string> errorList)
        {
            // Appends each message to the provider; a null or empty list adds nothing.
            if ((errorList != null) && (errorList.Count > 0))
            {
                foreach (string error in errorList)
                {
                    errorProvider.AppendError(error);
                }
            }
        }
        /// <summary>
        /// Execute validation-error-display strategy.
        /// The strategy is: Mark errors in the control with red color.
        /// Parameters show different overloads calls for displaying error as color coded 
        /// ot error provider.
        /// Only for sequenceToAnalyze and dispOrder.
        /// </summary>
        /// <param name="ctrl">Control to mark error in.</param>
        /// <param name="provider">Error provider to use.</param>
        /// <param name="errorList">A list SequenceError marking the lenght to select errors in.</param>
        protected void DisplayErrors(PyroTextBox control, PyroSmartErrorProvider errorProvider, List<SequenceError> errorList, string errorMessage, bool append = false)
        {
            if (errorList != null)
            {
                // Each stretch is selected and painted; the selection is left on the last stretch,
                // so callers restore it, as ValidateAndSetS2A does in its finally block.
                foreach (SequenceError error in errorList)
                {
                    control.Select(error.SequenceArea.Start, error.SequenceArea.Length);
                    control.SelectionColor = _errorColor;
                }
            }
            // append adds to the messages already shown; otherwise SetError replaces them.
            if(append)
            {
                errorProvider.AppendError(errorMessage);
            }
            else
            {
                errorProvider.SetError(errorMessage);
            }
        }
        /// <summary>
        /// Execute validation-error-display strategy.
        /// The strategy is: Mark errors in the control with red color.
        /// Parameters show different overloads calls for displaying error as color coded 
        /// ot error provider.
        /// Only for sequenceToAnalyze and dispOrder.
        /// </summary>
        /// <param name="ctrl">Control to mark error in.</param>
        /// <param name="provider">Error provider to use.</param>
        /// <param name="errorList">A list SequenceArea marking the lenght to select errors in.</param>
        protected void DisplayErrors(PyroTextBox control, PyroSmartErrorProvider errorProvider, List<SequenceArea> errorList, string errorMessage, bool append = false)
        {
            if (errorList != null)
            {
                // Same colouring as the SequenceError overload, but taking bare areas.
                foreach (SequenceArea error in errorList)
                {
                    control.Select(error.Start, error.Length);
                    control.SelectionColor = _errorColor;
                }
            }
            if (append)
            {
                errorProvider.AppendError(errorMessage);
            }
            else
            {
                errorProvider.SetError(errorMessage);
            }
        }
        /// <summary>
        /// Execute validation-error-display strategy.
        /// The strategy is: Mark errors in the control with red color.
        /// Parameters show different overloads calls for displaying error as color coded 
        /// ot error provider.
        /// Only for sequenceToAnalyze and dispOrder.
        /// </summary>
        /// <param name="ctrl">Control to mark error in.</param>
        /// <param name="provider">Error provider to use.</param>
        /// <param name="errorList">A list SequenceArea marking the lenght to select errors in.</param>
        protected void DisplayErrors(PyroTextBox control, PyroSmartErrorProvider errorProvider, SequenceArea sequenceArea, string errorMessage, bool append = false)
        {
            // A null area skips colouring, and the message is still shown.
            if (sequenceArea != null)
            {
                control.Select(sequenceArea.Start, sequenceArea.Length);
                control.SelectionColor = _errorColor;
            }
            if (append)
            {
                errorProvider.AppendError(errorMessage);
            }
            else
            {
                errorProvider.SetError(errorMessage);
            }
        }
        /// <summary>
        /// Set selection color in S2A from red when control has been validated to black, color dark gray.
        /// </summary>
        protected void ClearS2ATextColor()
        {
            // Empty text is skipped. Otherwise the whole text is repainted in ForeColor with
            // events off, and the prior selection is restored.
            if (!string.IsNullOrEmpty(_SequenceToAnalyzeUctrl.TextBox.Text))
            {
                TurnOnTextEvents(false, this._SequenceToAnalyzeUctrl);
                try
                {
                    int selectonStart = _SequenceToAnalyzeUctrl.TextBox.SelectionStart;
                    int selectionLength = _SequenceToAnalyzeUctrl.TextBox.SelectionLength;

                    _SequenceToAnalyzeUctrl.TextBox.SuspendLayout();
                    _SequenceToAnalyzeUctrl.TextBox.SelectAll();
                    _SequenceToAnalyzeUctrl.TextBox.SelectionColor = ForeColor;
                    _SequenceToAnalyzeUctrl.TextBox.SelectionStart = selectonStart;
                    _SequenceToAnalyzeUctrl.TextBox.SelectionLength = selectionLength;

                }
                finally
                {
                    _SequenceToAnalyzeUctrl.TextBox.ResumeLayout();
                    TurnOnTextEvents(true, this._SequenceToAnalyzeUctrl);
                }
            }
        }
        /// <summary>
        /// Set the color in SequenceToAnalyze to 
        /// defaultBackgroundColor or off if it is locked. Does not raise events. 
        /// </summary>
        protected virtual void ClearS2ABackColor()
        {
            try
            {
                // With no controller, reading Locked throws NullReferenceException, which is
                // swallowed, leaving the colours unchanged.
                SetS2ABackColor(_controller.Locked ? SystemColors.Control : Color.Transparent);
            }
            catch (NullReferenceException)
            {
                
            }
        }
        protected void ClearDispOrderSelectionBackColor()
        {
            try
            {
                // Greyed when the box is disabled, in analysis mode, or when the controller is
                // locked; a null controller ends in the swallowed exception.
                if (!DispOrderEnabled || this.Mode == EntryViewMode.analysis || _controller.Locked)
                {
                    SetDispOrderSelectionBackColor(SystemColors.Control);
                }
                else
                {
                    SetDispOrderSelectionBackColor(Color.Transparent);
                }
            }
            catch (NullReferenceException)
            {
            }
        }
        /// <summary>
        /// Set the color in DispensationOrder to 
        /// defaultBackgroundColor or off based on if the text box if it is enabled. 
        /// Does not raise events. 
        /// </summary>
        protected void SetDispOrderSelectionBackColor(bool textBoxEnabled)
        {
            // Maps the enabled flag to a transparent background or the Control grey.
            if (textBoxEnabled)
            {
                SetDispOrderSelectionBackColor(Color.Transparent);
            }
            else
            {
                SetDispOrderSelectionBackColor(SystemColors.Control);
            }
        }
        /// <summary>
        /// Set the color in DispensationOrder from
        /// off to defaultBackgroundColor or vice versa d depending on the parameter. 
        /// Does not raise events.
        /// </summary>
        private void SetDispOrderSelectionBackColor(Color backColor)
        {
            // Events are detached so SelectAll and Select do not fire the selection mirroring. The
            // selection ends collapsed at position 0, not restored.
            TurnOnDispensationOrderEvents(false);
            _DispensationOrderUCtrl.TextBox.SuspendLayout();
            _DispensationOrderUCtrl.TextBox.SelectAll();
            _DispensationOrderUCtrl.TextBox.SelectionBackColor = backColor;
            _DispensationOrderUCtrl.TextBox.Select(0, 0);
            _DispensationOrderUCtrl.TextBox.ResumeLayout();
            TurnOnDispensationOrderEvents(true);
        }
        /// <summary>
        /// Set the color in S2A from off to 
        /// defaultBackgroundColor or vice versa d depending on the parameter. 
        /// Does not raise events. 
        /// </summary>
        protected void SetS2ASelectionBackColor(bool textBoxEnabled)
        {
            if (textBoxEnabled)
            {
                SetS2ASelectionBackColor(Color.Transparent);
            }
            else
            {
                SetS2ASelectionBackColor(SystemColors.Control);
            }
        }
        /// <summary>
        /// Set the selection back color in SequenceToAnalyze. Does not create events. 
        /// </summary>
        protected void SetS2ASelectionBackColor(Color backColor)
        {
            // Same steps for the S2A box, also leaving the caret at position 0.
            TurnOnS2AEvents(false);
            _SequenceToAnalyzeUctrl.TextBox.SuspendLayout();
            _SequenceToAnalyzeUctrl.TextBox.SelectAll();
            _SequenceToAnalyzeUctrl.TextBox.SelectionBackColor = backColor;
            _SequenceToAnalyzeUctrl.TextBox.Select(0, 0);
            _SequenceToAnalyzeUctrl.TextBox.ResumeLayout();
            TurnOnS2AEvents(true);
        }
        /// <summary>
        /// Set the selection back color in SequenceToachalyze. Does not create events. 
        /// </summary>
        protected void SetS2ABackColor(Color backColor)
        {
            // Unlike SetS2ASelectionBackColor, empty text is skipped, the user's selection is
            // restored, and events go through the overridable TurnOnTextEvents.
            if (!string.IsNullOrEmpty(this._SequenceToAnalyzeUctrl.TextBox.Text))
            {
                TurnOnTextEvents(false, this._SequenceToAnalyzeUctrl);
                try
                {
                    int selectonStart = _SequenceToAnalyzeUctrl.TextBox.SelectionStart;
                    int selectionLength = _SequenceToAnalyzeUctrl.TextBox.SelectionLength;

                    _SequenceToAnalyzeUctrl.TextBox.SuspendLayout();
                    _SequenceToAnalyzeUctrl.TextBox.SelectAll();
                    _SequenceToAnalyzeUctrl.TextBox.SelectionBackColor = backColor;
                    _SequenceToAnalyzeUctrl.TextBox.SelectionStart = selectonStart;
                    _SequenceToAnalyzeUctrl.TextBox.SelectionLength = selectionLength;
                }
                finally
                {
                    _SequenceToAnalyzeUctrl.TextBox.ResumeLayout();
                    TurnOnTextEvents(true, this._SequenceToAnalyzeUctrl);
                }
            }
        }
        /// <summary>
        /// Overridable so subclasses can control how a box's events are switched during
        /// recolouring.
        /// </summary>
        protected virtual void TurnOnTextEvents(bool eventsOn, MarkCaretTextBox markCaretTextBox)
        {
            markCaretTextBox.TurnOnEventHandler(eventsOn);
        }
        protected virtual void HandleReferencePeaksChanged(bool[] referencePeaks)
        {
            // One flag per dispensation is required. Example: order "ACGT" with a 5-element array
            // → the array is dropped and the histogram is redrawn from the controller instead.
            if (!string.IsNullOrEmpty(_controller.DispensationOrder)
                && _controller.DispensationOrder.Length == referencePeaks.Length)
            {
                _controller.ReferencePeaks = referencePeaks;
            }
            else
            {
                RefreshHistogramHandler();
            }
        }
        protected virtual void HandleNonSpecificSignalSubstractionChanged(float[] nonSpecificSignalSubstraction)
        {
            // Same length rule as for reference peaks; accepted values are converted from float to
            // decimal before being stored.
            if (!string.IsNullOrEmpty(_controller.DispensationOrder)
                && _controller.DispensationOrder.Length == nonSpecificSignalSubstraction.Length)
            {
                _controller.NonSpecificSignalSubtraction = ConvertArray.ToDecimalArray(nonSpecificSignalSubstraction);
            }
            else
            {
                RefreshHistogramHandler();
            }
        }
        /// <summary>
        /// Same functionality as Graphics.MeasureString but with a width parameter
        /// taken into account as turn task on the last space.
        /// </summary>
        /// <returns>The width of a text</returns>
        public static int MeasureDisplayStringWidth(Graphics graphics, string text, Font font)
        {
            // Measures the exact bounds of the whole string inside a 1000 by 1000 layout box and
            // returns the right edge plus one, truncated. Example: right edge 57.3 → 58.
            StringFormat format = new StringFormat();
            RectangleF rect = new RectangleF(0, 0, 1000.0F, 1000.0F);
            CharacterRange[] ranges = { new CharacterRange(0, text.Length) };
            Region[] regions = new Region[1];

            format.SetMeasurableCharacterRanges(ranges);
            regions = graphics.MeasureCharacterRanges(text, font, rect, format);
            rect = regions[0].GetBounds(graphics);

            return (int)(rect.Right + 1.0f);
        }
        /// <summary>
        /// The controls must exist before the input filter is set and the custom text-box events
        /// are attached.
        /// </summary>
        public BaseEntryView()
        {
            InitializeComponent();
            _DispensationOrderUCtrl.TextBox.InputFilter = "[ACGT]";
            TurnOnS2AEvents(true);
            TurnOnDispensationOrderEvents(true);
        }

        /// <summary>
        /// Subscribe and unsubscribe calls must stay paired: -= with a new delegate removes one
        /// subscription of the same method, while two += calls attach the handler twice.
        /// </summary>
        private void TurnOnDispensationOrderEvents(bool turnOn)
        {
            if (turnOn)
            {
                this._DispensationOrderUCtrl.TextChangedEvent += new EventHandler(tbDispOrder_TextChanged);
                this._DispensationOrderUCtrl.SelectionChangedEvent += new EventHandler(tbDispOrder_SelectionChanged);
                this._DispensationOrderUCtrl.CaretIndexChangedEvent += new EventHandler(DispOrderCaretIndexChanged);
            }
            else
            {
                this._DispensationOrderUCtrl.TextChangedEvent -= new EventHandler(tbDispOrder_TextChanged);
                this._DispensationOrderUCtrl.SelectionChangedEvent -= new EventHandler(tbDispOrder_SelectionChanged);
                this._DispensationOrderUCtrl.CaretIndexChangedEvent -= new EventHandler(DispOrderCaretIndexChanged);
            }
        }
        private void TurnOnS2AEvents(bool turnOn)
        {
            if (turnOn)
            {
                this._SequenceToAnalyzeUctrl.TextChangedEvent += new EventHandler(rtbSequenceToAnalyze_TextChanged);
                this._SequenceToAnalyzeUctrl.SelectionChangedEvent += new EventHandler(rtbSequenceToAnalyze_SelectionChanged);
                this._SequenceToAnalyzeUctrl.CaretIndexChangedEvent += new EventHandler(SequenceToAnalyzeCaretIndexChanged);
            }
            else
            {
                this._SequenceToAnalyzeUctrl.TextChangedEvent -= new EventHandler(rtbSequenceToAnalyze_TextChanged);
                this._SequenceToAnalyzeUctrl.SelectionChangedEvent -= new EventHandler(rtbSequenceToAnalyze_SelectionChanged);
                this._SequenceToAnalyzeUctrl.CaretIndexChangedEvent -= new EventHandler(SequenceToAnalyzeCaretIndexChanged);
            }
        }
        /// <summary>
        /// Empty override: base.OnPaint is not called, so Paint handlers on this control are not
        /// raised.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
        }
        protected virtual void SequenceToAnalyzeCaretIndexChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this._SequenceToAnalyzeUctrl.TextBox.Text)
                    && !string.IsNullOrEmpty(this._DispensationOrderUCtrl.TextBox.Text))
            {
                // Maps the character before the caret. While the mapped start is 0, earlier
                // characters are tried, down to index 0. The dispensation caret is placed at start
                // plus length, the end of the mapped stretch.
                int i = this._SequenceToAnalyzeUctrl.CaretIndex;
                ValuePair<int, int> temp = _controller.MapS2AStretchToDispOrder(this._SequenceToAnalyzeUctrl.CaretIndex - 1, 1);
                i--;
                while (temp.Value1 == 0 && i >= 0)
                {
                    temp = _controller.MapS2AStretchToDispOrder(i--, 1);
                }
                UpdateCaretPositionInHistogram(temp.Value1 + temp.Value2);
                this._DispensationOrderUCtrl.CaretIndex = (temp.Value1 + temp.Value2);
            }
            // The dispensation box is refreshed even when one box is empty and no mapping ran.
            this._DispensationOrderUCtrl.Refresh();
        }
        protected virtual void DispOrderCaretIndexChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this._SequenceToAnalyzeUctrl.TextBox.Text)
                    && !string.IsNullOrEmpty(this._DispensationOrderUCtrl.TextBox.Text))
            {
                int i = this._DispensationOrderUCtrl.CaretIndex;
                // The histogram marker uses the dispensation index directly, before the reverse
                // mapping.
                UpdateCaretPositionInHistogram(i);
                ValuePair<int, int> temp = _controller.MapDispOrderStretchToS2A(this._DispensationOrderUCtrl.CaretIndex - 1, 1);
                i--;
                // Walks back while both start and length are 0, so any non-zero part ends the
                // search; the S2A caret goes to the end of the mapped stretch.
                while (temp.Value1 == 0 && i >= 0 && temp.Value2 == 0)
                {
                    temp = _controller.MapDispOrderStretchToS2A(i--, 1);
                }
                this._SequenceToAnalyzeUctrl.CaretIndex = (temp.Value1 + temp.Value2);
            }
            this._SequenceToAnalyzeUctrl.Refresh();
        }
        protected virtual void rtbSequenceToAnalyze_SelectionChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this._DispensationOrderUCtrl.TextBox.Text)
                && this._DispensationOrderUCtrl.TextBox.Enabled)
            {
                _DispensationOrderUCtrl.TurnOnEventHandler(false);
                // Defaults to unlocked when there is no controller, since the
                // NullReferenceException is swallowed.
                bool locked = false;
                try
                {
                    if (_controller.Locked)
                    {
                        locked = true;
                    }
                }
                catch (NullReferenceException)
                {
                    
                }
                // Before drawing a new highlight, the old one is removed by resetting the whole
                // background.
                if (this.Mode == EntryViewMode.analysis || locked)
                {
                    SetDispOrderSelectionBackColor(false);
                }
                else
                {
                    SetDispOrderSelectionBackColor(true);
                }
                try
                {
                    if (!string.IsNullOrEmpty(_SequenceToAnalyzeUctrl.TextBox.SelectedText)
                        || string.IsNullOrEmpty(_DispensationOrderUCtrl.TextBox.SelectedText))
                    {
                        if (!string.IsNullOrEmpty(this._SequenceToAnalyzeUctrl.TextBox.Text)
                                && !string.IsNullOrEmpty(this._DispensationOrderUCtrl.TextBox.Text)
                                && this._SequenceToAnalyzeUctrl.TextBox.SelectionLength > 0)
                        {
                            // Value1 is the start and Value2 the length of the dispensation
                            // stretch matching the S2A selection. That stretch is selected and
                            // painted in _selectionColor.
                            ValuePair<int, int> temp = _controller.MapS2AStretchToDispOrder(this._SequenceToAnalyzeUctrl.TextBox.SelectionStart,
                                                                                   this._SequenceToAnalyzeUctrl.TextBox.SelectionLength);
                            this._DispensationOrderUCtrl.TextBox.Select(temp.Value1, temp.Value2);
                            this._DispensationOrderUCtrl.TextBox.SelectionBackColor = _selectionColor;
                        }
                        this._DispensationOrderUCtrl.TextBox.Refresh();
                    }
                }
                finally
                {
                    // Events return in finally, so an exception from the mapping cannot leave the
                    // box deaf to edits.
                    _DispensationOrderUCtrl.TurnOnEventHandler(true);
                }
            }
        }
        protected virtual void tbDispOrder_SelectionChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this._SequenceToAnalyzeUctrl.TextBox.Text))
            {
                _SequenceToAnalyzeUctrl.TurnOnEventHandler(false);
                try
                {
                    _SequenceToAnalyzeUctrl.TextBox.SuspendLayout();
                    _SequenceToAnalyzeUctrl.TextBox.SelectAll();
                    // Resets the S2A highlight to the box's own background before mapping, rather
                    // than to Transparent or Control as the other direction does.
                    _SequenceToAnalyzeUctrl.TextBox.SelectionBackColor
                        = _SequenceToAnalyzeUctrl.TextBox.BackColor;
                    _SequenceToAnalyzeUctrl.TextBox.Select(0, 0);
                    if (!string.IsNullOrEmpty(this._SequenceToAnalyzeUctrl.TextBox.Text)
                            && !string.IsNullOrEmpty(this._DispensationOrderUCtrl.TextBox.Text)
                            && this._DispensationOrderUCtrl.TextBox.SelectionLength > 0)
                    {
                        // Reverse mapping: the dispensation selection's start and length give the
                        // matching S2A stretch, which is then highlighted.
                        ValuePair<int, int> temp = this._controller.MapDispOrderStretchToS2A(
                                                            this._DispensationOrderUCtrl.TextBox.SelectionStart,
                                                            this._DispensationOrderUCtrl.TextBox.SelectionLength);
                        this._SequenceToAnalyzeUctrl.TextBox.Select(temp.Value1, temp.Value2);
                        this._SequenceToAnalyzeUctrl.TextBox.SelectionBackColor = _selectionColor;
                    }
                    this._SequenceToAnalyzeUctrl.TextBox.Refresh();
                }
                finally
                {
                    _SequenceToAnalyzeUctrl.TurnOnEventHandler(true);
                    _SequenceToAnalyzeUctrl.TextBox.ResumeLayout();
                }

            }
        }

        public override void RevertToDefaultValue()
        {
            try
            {
                // Without a controller nothing happens; failures while reverting or reloading are
                // reported, not thrown.
                if (_controller != null)
                {
                    _controller.RevertAllParametersToDefault();
                    UpdateFromController();
                }
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException(string.Empty ,ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
        }

        protected virtual void tbDispOrder_Leave(object sender, EventArgs e)
        {
            // Leaving one box clears the mirrored highlight in the other and collapses its
            // selection.
            ClearS2ABackColor();
            _SequenceToAnalyzeUctrl.TextBox.Select(0, 0);
        }

        protected virtual void rtbSequenceToAnalyze_Leave(object sender, EventArgs e)
        {
            ClearDispOrderSelectionBackColor();
            _DispensationOrderUCtrl.TextBox.Select(0, 0);
        }

        private void parseS2ATimer_Tick(object sender, EventArgs e)
        {
            // Stopping first makes the timer one-shot, so a slow parse is not re-entered by the
            // next tick.
            parseS2ATimer.Stop();
            HandleSequenceToAnalyzeChanged();
        }

        protected virtual bool ApplicationSpecificPreCheck()
        {
            // Default allows generation; subclasses return false to cancel Generate order before
            // anything changes.
            return true;
        }

        /// <summary>
        /// The tick stops the timer before the refresh, so it acts as a one-shot after the last
        /// edit. The marker is placed only when a caret exists; -1 means none.
        /// </summary>
        private void UpdateHistogramTimer_Tick(object sender, EventArgs e)
        {
            UpdateHistogramTimer.Stop();
            RefreshHistogramHandler();
            // Parameter controls are rebuilt after the histogram, mirroring the order used in
            // HandleSequenceToAnalyzeChanged.
            UpdateAnalysisParameters();
            if (_DispensationOrderUCtrl.CaretIndex >= 0)
            {
                UpdateCaretPositionInHistogram(_DispensationOrderUCtrl.CaretIndex);
            }
        }
        /// <summary>
        /// Should be overriden by app-specific implementations.
        /// </summary>
        protected virtual void UpdateCaretPositionInHistogram(int dispIndex)
        {
        }
        /// <summary>
        /// Should be overriden by app-specific implementations.
        /// </summary>
        protected virtual void UpdateHistogramMargin()
        {
        }

        protected void ShowInformationProviderDispOrder(string toolTipMessage)
        {
            // The marker and the controller flag are set together, and only when Generate order is
            // visible and a dispensation order exists.
            if (btGenDispOrder.Visible && !string.IsNullOrEmpty(this.DispOrder))
            {
                informationProviderDispOrder.SetError(toolTipMessage);
                informationProviderDispOrder.Visible = true;
                _controller.ObsoleteDispOrder = true;
            }
        }

        protected void HideInformationProviderDispOrder()
        {
            // Always hides the marker and clears the flag, so it requires a controller.
            informationProviderDispOrder.Visible = false;
            _controller.ObsoleteDispOrder = false;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (parseS2ATimer != null)
                {
                    // Each timer is unhooked, stopped and disposed, then nulled so a repeated
                    // Dispose skips it.
                    parseS2ATimer.Tick -= new System.EventHandler(parseS2ATimer_Tick);
                    parseS2ATimer.Stop();
                    parseS2ATimer.Dispose();
                    parseS2ATimer = null;
                }
                if (UpdateHistogramTimer != null)
                {
                    UpdateHistogramTimer.Tick -= new System.EventHandler(UpdateHistogramTimer_Tick);
                    UpdateHistogramTimer.Stop();
                    UpdateHistogramTimer.Dispose();
                    UpdateHistogramTimer = null;
                }
                if (components != null)
                {
                    components.Dispose();
                }
            }
            
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout: S2A limited to 400 characters, both timers at 500 ms,
        /// MaxNrOfPolymorphismsInS2A set to 100, and the obsolete-order marker placed inside the
        /// S2A group box beside Generate order.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblName = new System.Windows.Forms.Label();
            this.groupBoxS2A = new System.Windows.Forms.GroupBox();
            this.informationProviderDispOrder = new PririRa.Gui.Utils.PyroSmartErrorProvider();
            this._SequenceToAnalyzeUctrl = new PririRa.Gui.Utils.MarkCaretTextBox();
            this.errorProviderS2A = new PririRa.Gui.Utils.PyroSmartErrorProvider();
            this.btGenDispOrder = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelName = new System.Windows.Forms.Label();
            this.grbDispOrder = new System.Windows.Forms.GroupBox();
            this._DispensationOrderUCtrl = new PririRa.Gui.Utils.MarkCaretTextBox();
            this.errorProviderDispOrder = new PririRa.Gui.Utils.PyroSmartErrorProvider();
            this.gbHistogram = new System.Windows.Forms.GroupBox();
            this.NoteBox = new System.Windows.Forms.GroupBox();
            this.tbNote = new PririRa.Gui.Utils.PyroTextBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.parseS2ATimer = new System.Windows.Forms.Timer(this.components);
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.UpdateHistogramTimer = new System.Windows.Forms.Timer(this.components);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.groupBoxS2A.SuspendLayout();
            this.panel1.SuspendLayout();
            this.grbDispOrder.SuspendLayout();
            this.NoteBox.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.BackColor = System.Drawing.Color.Transparent;
            this.helpProvider1.SetHelpKeyword(this.lblName, PririRa.Gui.Base.Properties.LocalizedUserMessages.ArabidopsisNameLabelHelp);
            this.helpProvider1.SetHelpNavigator(this.lblName, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.lblName, PririRa.Gui.Base.Properties.LocalizedUserMessages.ArabidopsisNameLabelHelp);
            this.lblName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblName.Location = new System.Drawing.Point(15, 3);
            this.lblName.Name = "lblName";
            this.helpProvider1.SetShowHelp(this.lblName, true);
            this.lblName.Size = new System.Drawing.Size(75, 20);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "Name:";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBoxS2A
            // 
            this.groupBoxS2A.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxS2A.Controls.Add(this.informationProviderDispOrder);
            this.groupBoxS2A.Controls.Add(this._SequenceToAnalyzeUctrl);
            this.groupBoxS2A.Controls.Add(this.errorProviderS2A);
            this.groupBoxS2A.Controls.Add(this.btGenDispOrder);
            this.helpProvider1.SetHelpKeyword(this.groupBoxS2A, PririRa.Gui.Base.Properties.LocalizedUserMessages.SequenceToAnalyzeGroupBoxHelp);
            this.helpProvider1.SetHelpNavigator(this.groupBoxS2A, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.groupBoxS2A, PririRa.Gui.Base.Properties.LocalizedUserMessages.SequenceToAnalyzeGroupBoxHelp);
            this.groupBoxS2A.Location = new System.Drawing.Point(3, 26);
            this.groupBoxS2A.Name = "groupBoxS2A";
            this.helpProvider1.SetShowHelp(this.groupBoxS2A, true);
            this.groupBoxS2A.Size = new System.Drawing.Size(608, 90);
            this.groupBoxS2A.TabIndex = 1;
            this.groupBoxS2A.TabStop = false;
            this.groupBoxS2A.Text = "Sequence to analyze";
            // 
            // informationProviderDispOrder
            // 
            this.informationProviderDispOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.helpProvider1.SetHelpKeyword(this.informationProviderDispOrder, PririRa.Gui.Base.Properties.LocalizedUserMessages.ErrorProviderDispOrderHelp);
            this.helpProvider1.SetHelpNavigator(this.informationProviderDispOrder, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.informationProviderDispOrder, PririRa.Gui.Base.Properties.LocalizedUserMessages.ErrorProviderDispOrderHelp);
            this.informationProviderDispOrder.ImageIndex = 2;
            this.informationProviderDispOrder.Location = new System.Drawing.Point(586, 60);
            this.informationProviderDispOrder.MaximumSize = new System.Drawing.Size(16, 16);
            this.informationProviderDispOrder.MinimumSize = new System.Drawing.Size(16, 16);
            this.informationProviderDispOrder.Name = "informationProviderDispOrder";
            this.informationProviderDispOrder.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.informationProviderDispOrder.SeverityLevel = PririRa.Gui.Utils.PyroSmartErrorProvider.Severity.Information;
            this.helpProvider1.SetShowHelp(this.informationProviderDispOrder, true);
            this.informationProviderDispOrder.Size = new System.Drawing.Size(16, 16);
            this.informationProviderDispOrder.TabIndex = 5;
            this.informationProviderDispOrder.TabStop = false;
            this.informationProviderDispOrder.Visible = false;
            // 
            // _SequenceToAnalyzeUctrl
            // 
            this._SequenceToAnalyzeUctrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
            this._SequenceToAnalyzeUctrl.CaretIndex = -1;
            this._SequenceToAnalyzeUctrl.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpProvider1.SetHelpKeyword(this._SequenceToAnalyzeUctrl, PririRa.Gui.Base.Properties.LocalizedUserMessages.SequenceToAnalyzeTextBoxHelp);
            this.helpProvider1.SetHelpNavigator(this._SequenceToAnalyzeUctrl, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this._SequenceToAnalyzeUctrl, PririRa.Gui.Base.Properties.LocalizedUserMessages.SequenceToAnalyzeTextBoxHelp);
            this._SequenceToAnalyzeUctrl.Location = new System.Drawing.Point(6, 19);
            this._SequenceToAnalyzeUctrl.MaxLength = 400;
            this._SequenceToAnalyzeUctrl.Name = "_SequenceToAnalyzeUctrl";
            this._SequenceToAnalyzeUctrl.ReadOnly = false;
            this.helpProvider1.SetShowHelp(this._SequenceToAnalyzeUctrl, true);
            this._SequenceToAnalyzeUctrl.ShowMarker = true;
            this._SequenceToAnalyzeUctrl.Size = new System.Drawing.Size(574, 35);
            this._SequenceToAnalyzeUctrl.TabIndex = 0;
            // 
            // errorProviderS2A
            // 
            this.errorProviderS2A.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.helpProvider1.SetHelpKeyword(this.errorProviderS2A, PririRa.Gui.Base.Properties.LocalizedUserMessages.ErrorProviderDispOrderHelp);
            this.helpProvider1.SetHelpNavigator(this.errorProviderS2A, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.errorProviderS2A, PririRa.Gui.Base.Properties.LocalizedUserMessages.ErrorProviderDispOrderHelp);
            this.errorProviderS2A.ImageIndex = 0;
            this.errorProviderS2A.Location = new System.Drawing.Point(586, 26);
            this.errorProviderS2A.MaximumSize = new System.Drawing.Size(16, 16);
            this.errorProviderS2A.MinimumSize = new System.Drawing.Size(16, 16);
            this.errorProviderS2A.Name = "errorProviderS2A";
            this.errorProviderS2A.SeverityLevel = PririRa.Gui.Utils.PyroSmartErrorProvider.Severity.Error;
            this.helpProvider1.SetShowHelp(this.errorProviderS2A, true);
            this.errorProviderS2A.Size = new System.Drawing.Size(16, 16);
            this.errorProviderS2A.TabIndex = 2;
            this.errorProviderS2A.TabStop = false;
            this.errorProviderS2A.Visible = false;
            // 
            // btGenDispOrder
            // 
            this.btGenDispOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.helpProvider1.SetHelpKeyword(this.btGenDispOrder, PririRa.Gui.Base.Properties.LocalizedUserMessages.GenerateDispOrderButtonHelp);
            this.helpProvider1.SetHelpNavigator(this.btGenDispOrder, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.btGenDispOrder, PririRa.Gui.Base.Properties.LocalizedUserMessages.GenerateDispOrderButtonHelp);
            this.btGenDispOrder.Location = new System.Drawing.Point(416, 55);
            this.btGenDispOrder.Name = "btGenDispOrder";
            this.helpProvider1.SetShowHelp(this.btGenDispOrder, true);
            this.btGenDispOrder.Size = new System.Drawing.Size(164, 25);
            this.btGenDispOrder.TabIndex = 4;
            this.btGenDispOrder.Text = "Generate order";
            this.btGenDispOrder.UseVisualStyleBackColor = true;
            this.btGenDispOrder.Click += new System.EventHandler(this.btGenDispOrder_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.labelName);
            this.panel1.Controls.Add(this.lblName);
            this.panel1.Controls.Add(this.groupBoxS2A);
            this.panel1.Controls.Add(this.grbDispOrder);
            this.panel1.Controls.Add(this.gbHistogram);
            this.panel1.Controls.Add(this.NoteBox);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider1.SetHelpNavigator(this.panel1, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.panel1, PririRa.Gui.Base.Properties.LocalizedUserMessages.EntryViewPanelHelp);
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.helpProvider1.SetShowHelp(this.panel1, true);
            this.panel1.Size = new System.Drawing.Size(614, 485);
            this.panel1.TabIndex = 0;
            // 
            // labelName
            // 
            this.labelName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelName.AutoEllipsis = true;
            this.labelName.BackColor = System.Drawing.Color.Transparent;
            this.helpProvider1.SetHelpKeyword(this.labelName, PririRa.Gui.Base.Properties.LocalizedUserMessages.ArabidopsisNameLabelHelp);
            this.helpProvider1.SetHelpNavigator(this.labelName, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.labelName, PririRa.Gui.Base.Properties.LocalizedUserMessages.ArabidopsisNameLabelHelp);
            this.labelName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelName.Location = new System.Drawing.Point(96, 6);
            this.labelName.Name = "labelName";
            this.helpProvider1.SetShowHelp(this.labelName, true);
            this.labelName.Size = new System.Drawing.Size(509, 14);
            this.labelName.TabIndex = 10;
            this.labelName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelName.TextChanged += new System.EventHandler(this.labelName_TextChanged);
            // 
            // grbDispOrder
            // 
            this.grbDispOrder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
            this.grbDispOrder.Controls.Add(this._DispensationOrderUCtrl);
            this.grbDispOrder.Controls.Add(this.errorProviderDispOrder);
            this.helpProvider1.SetHelpKeyword(this.grbDispOrder, PririRa.Gui.Base.Properties.LocalizedUserMessages.DispensationOrderGroupBoxHelp);
            this.helpProvider1.SetHelpNavigator(this.grbDispOrder, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.grbDispOrder, PririRa.Gui.Base.Properties.LocalizedUserMessages.DispensationOrderGroupBoxHelp);
            this.grbDispOrder.Location = new System.Drawing.Point(3, 122);
            this.grbDispOrder.Name = "grbDispOrder";
            this.helpProvider1.SetShowHelp(this.grbDispOrder, true);
            this.grbDispOrder.Size = new System.Drawing.Size(608, 62);
            this.grbDispOrder.TabIndex = 4;
            this.grbDispOrder.TabStop = false;
            this.grbDispOrder.Text = "Dispensation order";
            // 
            // _DispensationOrderUCtrl
            // 
            this._DispensationOrderUCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
            this._DispensationOrderUCtrl.CaretIndex = -1;
            this._DispensationOrderUCtrl.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpProvider1.SetHelpKeyword(this._DispensationOrderUCtrl, PririRa.Gui.Base.Properties.LocalizedUserMessages.DispensationOrderTextBoxHelp);
            this.helpProvider1.SetHelpNavigator(this._DispensationOrderUCtrl, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this._DispensationOrderUCtrl, PririRa.Gui.Base.Properties.LocalizedUserMessages.DispensationOrderTextBoxHelp);
            this._DispensationOrderUCtrl.Location = new System.Drawing.Point(6, 19);
            this._DispensationOrderUCtrl.MaxLength = 2147483647;
            this._DispensationOrderUCtrl.Name = "_DispensationOrderUCtrl";
            this._DispensationOrderUCtrl.ReadOnly = false;
            this.helpProvider1.SetShowHelp(this._DispensationOrderUCtrl, true);
            this._DispensationOrderUCtrl.ShowMarker = true;
            this._DispensationOrderUCtrl.Size = new System.Drawing.Size(574, 35);
            this._DispensationOrderUCtrl.TabIndex = 7;
            // 
            // errorProviderDispOrder
            // 
            this.errorProviderDispOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.helpProvider1.SetHelpKeyword(this.errorProviderDispOrder, PririRa.Gui.Base.Properties.LocalizedUserMessages.ErrorProviderDispOrderHelp);
            this.helpProvider1.SetHelpNavigator(this.errorProviderDispOrder, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.errorProviderDispOrder, PririRa.Gui.Base.Properties.LocalizedUserMessages.ErrorProviderDispOrderHelp);
            this.errorProviderDispOrder.ImageIndex = 0;
            this.errorProviderDispOrder.Location = new System.Drawing.Point(586, 26);
            this.errorProviderDispOrder.MaximumSize = new System.Drawing.Size(16, 16);
            this.errorProviderDispOrder.MinimumSize = new System.Drawing.Size(16, 16);
            this.errorProviderDispOrder.Name = "errorProviderDispOrder";
            this.errorProviderDispOrder.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.errorProviderDispOrder.SeverityLevel = PririRa.Gui.Utils.PyroSmartErrorProvider.Severity.Error;
            this.helpProvider1.SetShowHelp(this.errorProviderDispOrder, true);
            this.errorProviderDispOrder.Size = new System.Drawing.Size(16, 16);
            this.errorProviderDispOrder.TabIndex = 6;
            this.errorProviderDispOrder.TabStop = false;
            this.errorProviderDispOrder.Visible = false;
            // 
            // gbHistogram
            // 
            this.gbHistogram.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
            this.helpProvider1.SetHelpKeyword(this.gbHistogram, PririRa.Gui.Base.Properties.LocalizedUserMessages.HistogramGroupBoxHelp);
            this.helpProvider1.SetHelpNavigator(this.gbHistogram, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.gbHistogram, PririRa.Gui.Base.Properties.LocalizedUserMessages.HistogramGroupBoxHelp);
            this.gbHistogram.Location = new System.Drawing.Point(3, 190);
            this.gbHistogram.Name = "gbHistogram";
            this.helpProvider1.SetShowHelp(this.gbHistogram, true);
            this.gbHistogram.Size = new System.Drawing.Size(608, 185);
            this.gbHistogram.TabIndex = 7;
            this.gbHistogram.TabStop = false;
            this.gbHistogram.Text = "Histogram";
            // 
            // NoteBox
            // 
            this.NoteBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
            this.NoteBox.Controls.Add(this.tbNote);
            this.helpProvider1.SetHelpKeyword(this.NoteBox, PririRa.Gui.Base.Properties.LocalizedUserMessages.NoteHelp);
            this.helpProvider1.SetHelpNavigator(this.NoteBox, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.NoteBox, PririRa.Gui.Base.Properties.LocalizedUserMessages.NoteHelp);
            this.NoteBox.Location = new System.Drawing.Point(3, 381);
            this.NoteBox.Name = "NoteBox";
            this.helpProvider1.SetShowHelp(this.NoteBox, true);
            this.NoteBox.Size = new System.Drawing.Size(608, 84);
            this.NoteBox.TabIndex = 8;
            this.NoteBox.TabStop = false;
            this.NoteBox.Text = "Note";
            // 
            // tbNote
            // 
            this.tbNote.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbNote.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.helpProvider1.SetHelpKeyword(this.tbNote, PririRa.Gui.Base.Properties.LocalizedUserMessages.NoteTextBoxHelp);
            this.helpProvider1.SetHelpNavigator(this.tbNote, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.tbNote, PririRa.Gui.Base.Properties.LocalizedUserMessages.NoteTextBoxHelp);
            this.tbNote.InputFilter = null;
            this.tbNote.Location = new System.Drawing.Point(11, 19);
            this.tbNote.Name = "tbNote";
            this.tbNote.NoReturn = false;
            this.helpProvider1.SetShowHelp(this.tbNote, true);
            this.tbNote.Size = new System.Drawing.Size(569, 57);
            this.tbNote.TabIndex = 11;
            this.tbNote.Text = "";
            this.tbNote.TextChanged += new System.EventHandler(this.tbNote_TextChanged);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.helpProvider1.SetHelpKeyword(this.tabControl1, PririRa.Gui.Base.Properties.LocalizedUserMessages.AnalysisTeabContolHelp);
            this.helpProvider1.SetHelpNavigator(this.tabControl1, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.tabControl1, PririRa.Gui.Base.Properties.LocalizedUserMessages.AnalysisTeabContolHelp);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Padding = new System.Drawing.Point(0, 0);
            this.tabControl1.SelectedIndex = 0;
            this.helpProvider1.SetShowHelp(this.tabControl1, true);
            this.tabControl1.Size = new System.Drawing.Size(628, 517);
            this.tabControl1.TabIndex = 12;
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPage3.Controls.Add(this.panel1);
            this.helpProvider1.SetHelpKeyword(this.tabPage3, PririRa.Gui.Base.Properties.LocalizedUserMessages.AnalysisTeabContolHelp);
            this.helpProvider1.SetHelpNavigator(this.tabPage3, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.tabPage3, PririRa.Gui.Base.Properties.LocalizedUserMessages.AnalysisTeabContolHelp);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.helpProvider1.SetShowHelp(this.tabPage3, true);
            this.tabPage3.Size = new System.Drawing.Size(620, 491);
            this.tabPage3.TabIndex = 40;
            this.tabPage3.Text = "Main";
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.helpProvider1.SetHelpKeyword(this.tabPage1, PririRa.Gui.Base.Properties.LocalizedUserMessages.AnalysisTeabContolHelp);
            this.helpProvider1.SetHelpNavigator(this.tabPage1, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.tabPage1, PririRa.Gui.Base.Properties.LocalizedUserMessages.AnalysisTeabContolHelp);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.helpProvider1.SetShowHelp(this.tabPage1, true);
            this.tabPage1.Size = new System.Drawing.Size(620, 491);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Polymorphisms";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.helpProvider1.SetHelpKeyword(this.tabPage2, PririRa.Gui.Base.Properties.LocalizedUserMessages.AnalysisTeabContolHelp);
            this.helpProvider1.SetHelpNavigator(this.tabPage2, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.tabPage2, PririRa.Gui.Base.Properties.LocalizedUserMessages.AnalysisTeabContolHelp);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.helpProvider1.SetShowHelp(this.tabPage2, true);
            this.tabPage2.Size = new System.Drawing.Size(620, 491);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Analysis";
            // 
            // parseS2ATimer
            // 
            this.parseS2ATimer.Interval = 500;
            this.parseS2ATimer.Tick += new System.EventHandler(this.parseS2ATimer_Tick);
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = "EntryView.htm";
            // 
            // UpdateHistogramTimer
            // 
            this.UpdateHistogramTimer.Interval = 500;
            this.UpdateHistogramTimer.Tick += new System.EventHandler(this.UpdateHistogramTimer_Tick);
            // 
            // toolTip
            // 
            this.toolTip.AutoPopDelay = 5000;
            this.toolTip.InitialDelay = 500;
            this.toolTip.ReshowDelay = 100;
            this.toolTip.ShowAlways = true;
            // 
            // BaseEntryView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tabControl1);
            this.helpProvider1.SetHelpKeyword(this, PririRa.Gui.Base.Properties.LocalizedUserMessages.EntryViewHelp);
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this, PririRa.Gui.Base.Properties.LocalizedUserMessages.EntryViewHelp);
            this.MaxNrOfPolymorphismsInS2A = 100;
            this.Name = "BaseEntryView";
            this.helpProvider1.SetShowHelp(this, true);
            this.Size = new System.Drawing.Size(628, 517);
            this.groupBoxS2A.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.grbDispOrder.ResumeLayout(false);
            this.NoteBox.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
