/*
 * Connects the SQA entry screen's text boxes and parameter controls to an entry controller, in
 * both directions. User edits to the dispensation order, note, name and parameters flow into the
 * controller. UpdateFromController copies the controller's state back into the controls. While it
 * does so, _loadingFromController is set and the change handlers are unhooked, so the copy is not
 * echoed back as a user edit. Every change to the dispensation order runs through
 * ValidateDispOrder. That fills the read-only full box, sets the warning icon's message and
 * severity, and stores an invalid-sequence result on the controller. Handlers that use
 * sqaController expect SetController to have supplied an SQAEntryController first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.Versioning;
using PririRa.BusinessLayer.Analysis.SQA.SQA_1_0;
using PririRa.Exceptions;
using PririRa.Gui.Base;
using PririRa.Gui.SQA.Entry;
using PririRa.Gui.SQA.Properties;
using PririRa.Gui.UserControls.AnalysisParameterControl;
using PririRa.Gui.Utils;
using PririRa.Interfaces;
using PririRa.Utils;
using PririRa.Analysis.Structures;

namespace PririRa.Gui.SQA.EntryGui
{
	public partial class SQAEntryGUI : BaseEntryViewInterface
	{
		/// <summary>
		/// Controller given by SetController; it is both the source of displayed values and the
		/// target of every user edit.
		/// </summary>
		protected IEntryController _controller;
		/// <summary>
		/// True while controller values are being copied into the controls; the name and note
		/// handlers then skip writing back to the controller.
		/// </summary>
		protected bool _loadingFromController;
		protected BaseEntryView.EntryViewMode _mode;

        protected bool _hasBeenEditedAfterRunning;

	    /// <summary>
	    /// Warnings gathered during one ValidateDispOrder pass, joined by newlines; null means
	    /// there is nothing to show.
	    /// </summary>
	    private string _disporderWarningMessage;

		public SQAEntryGUI()
		{
			InitializeComponent();
			// Replaces the designer value of 20; UpdateAnalysisParameterControl later overwrites
			// it with the controller's value.
			_settingsControl.QualityControlWindow = 10;
			// Cell text edits only mark the controller dirty; value changes are handled separately
			// by sqaParameterValueChangedEvent.
			_sqaParameterControl.textChangedEvent += sqaParameterSettings1_cellTextChangedEvent;
		}

        /// <summary>
        /// Null when no controller is set or the controller is not an SQAEntryController.
        /// </summary>
        private SQAEntryController sqaController
        {
            get { return _controller as SQAEntryController; }
        }

		public SQAParameterControl AnalysisParameterControl
		{
			get { return _sqaParameterControl; }
		}

		public SQASettingsControl SettingsControl
		{
			get { return _settingsControl; }
		}

		public override string DispOrder
		{
			get { return _tbEnterDisp.Text; }
			// The handler is unhooked so that a programmatic set neither stores the order in the
			// controller nor recomputes known bases. The full box is still refreshed and validated
			// through SetFullDisporder.
			set
			{
				_tbEnterDisp.TextChanged -= textBox1_TextChanged;
				_tbEnterDisp.Text = value;
				SetFullDisporder();
				_tbEnterDisp.TextChanged += textBox1_TextChanged;
			}
		}

		public override BaseEntryView.EntryViewMode Mode
		{
			get { return _mode; }
			set
			{
				_mode = value;
				// Off and OnLoad both lock the text boxes, but only Off disables selectable
				// dispensations and only OnLoad disables the parameter control.
				switch (Mode)
				{
					case BaseEntryView.EntryViewMode.Off:
						_tbDisFull.ReadOnly = true;
						_tbEnterDisp.ReadOnly = true;
						_tbNote.ReadOnly = true;
						EnableSelectableDispensations = false;
						break;
					case BaseEntryView.EntryViewMode.OnLoad:
						_tbDisFull.ReadOnly = true;
						_tbEnterDisp.ReadOnly = true;
						_tbNote.ReadOnly = true;
						_sqaParameterControl.ParametersEnabled(false);
						break;
					default:
						_tbDisFull.ReadOnly = true;
                        // Only this branch re-enables the note box; the other modes just make it
                        // read-only.
                        _tbNote.Enabled = true;
						_tbEnterDisp.ReadOnly = false;
						_tbNote.ReadOnly = false;
						EnableSelectableDispensations = true;
						break;
				}
			}
		}

		public override string Note
		{
			get { return _tbNote.Text; }
			set
			{
				_tbNote.TextChanged -= tbNote_TextChanged;
				_tbNote.Text = value;
				_tbNote.TextChanged += tbNote_TextChanged;
			}
		}

		public override string Title
		{
			get { return _labelName.Text; }
			set { _labelName.Text = value; }
		}

		protected void sqaParameterSettings1_cellTextChangedEvent()
		{
			if (_controller != null)
			{
				_controller.Dirty = true;
			}
		}

		private void tbEnterDisp_KeyDown(object sender, KeyEventArgs e)
		{
			// Keys.E is 0x45, so Ctrl+Alt+E is swallowed and never reaches the text box.
			if (e.Control && e.Alt && e.KeyValue == 0x45)
			{
				e.SuppressKeyPress = true;
				e.Handled = true;
			}
		}

		private void textBox1_TextChanged(object sender, EventArgs e)
		{
			// Unhooked for the duration of the handler so its own work cannot re-enter it; it is
			// re-added on the last line.
			_tbEnterDisp.TextChanged -= textBox1_TextChanged;
			this.Cursor = Cursors.WaitCursor;
			SetFullDisporder();
			// The expanded order from the full box drives the known-bases update, while the order
			// as typed is what goes to the controller.
			string validDispOrder = _tbDisFull.Text;
			string disporderFromUser = _tbEnterDisp.Text;

			int indexToUpdateFromInValidDisporder = sqaController.GetDispOrderIndexToUpdateKnownBasesFrom(validDispOrder);
			// The warning must come before UpdateKnownBasesValues, because it compares the current
			// known-base values against the new order's length and update index.
			DisplayWarningIfNeeded(indexToUpdateFromInValidDisporder, validDispOrder.Length);
			((ISQAWellAnalysisSetupParameters)sqaController.SQAAnalysisSetup).KnownDisps = _sqaParameterControl.UpdateKnownBasesValues(
				validDispOrder, ((ISQAWellAnalysisSetupParameters)sqaController.SQAAnalysisSetup).KnownDisps, indexToUpdateFromInValidDisporder);
			if (_controller != null)
			{
				// The controller stores the order as typed, not its expanded form.
				_controller.DispensationOrder = disporderFromUser;
			}
			this.Cursor = Cursors.Default;
			_tbEnterDisp.TextChanged += textBox1_TextChanged;
		}

		private void labelName_TextChanged(object sender, EventArgs e)
		{
			try
			{
				if (!_loadingFromController)
				{
					_controller.Name = _labelName.Text;
				}
			}
			catch (Exception ex)
			{
				HandledExceptionManager.HandleException(PririRa.Gui.SQA.Properties.LocalizedUserMessages.SQAResultViewRenameXms, ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
			}
		}

		private void tbNote_TextChanged(object sender, EventArgs e)
		{
			try
			{
				if (!_loadingFromController)
				{
					_controller.Note = _tbNote.Text;
				}
			}
			catch (Exception ex)
			{
				HandledExceptionManager.HandleException(PririRa.Gui.SQA.Properties.LocalizedUserMessages.SQAResultViewNoteXms, ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
			}
		}

		public override void RevertToDefaultValue()
		{
			if (_controller != null)
			{
                _controller.RevertAllParametersToDefault();
                UpdateFromController();
            }
		}

		public override int GetMinScrollSize(int polymorphism)
		{
			// The minimum scroll size depends on the polymorphism count and a fixed entry-form
			// key.
			int minScrollSize = Utils.EntryFormSize.GetMinScrollSize(polymorphism, "PririRa.LogicJob.EntryForms.SQEntryForm");
			return minScrollSize;
		}

		public override void LockParameters(bool locked)
		{
			base.LockParameters(locked);
			// The full box always shows derived text, so it is forced read-only again whatever the
			// base class set.
			_tbDisFull.ReadOnly = true;
			_sqaParameterControl.ParametersEnabled(!locked);
			_settingsControl.ParametersEnabled(!locked);
		}

        public override void ThisSetupHasBeenEditedSinceRunning(bool value)
        {
            _hasBeenEditedAfterRunning = value;
            // Re-running the Mode setter reapplies the read-only and enabled states.
            Mode = Mode;
        }

        public override void SetController(IEntryController controller)
		{
			_controller = controller;
			// The flag is set around the update, although UpdateFromController also sets and
			// clears it itself.
			_loadingFromController = true;
			UpdateFromController();
			_loadingFromController = false;
		}

		public void UpdateFromController()
		{
			_loadingFromController = true;
			Title = _controller.Name;
			Note = _controller.Note;
			string shortDispOrder = "";
			if (sqaController != null)
			{
				shortDispOrder = sqaController.GetShortDispOrder();
			}
			// A non-empty short order from the SQA controller wins; otherwise the controller's
			// plain dispensation order is shown.
			if (string.IsNullOrEmpty(shortDispOrder))
			{
				DispOrder = _controller.DispensationOrder;
			}
			else
			{
				DispOrder = shortDispOrder;
			}
			
			LockParameters(_controller.Locked);
			// Runs after DispOrder is set, because known bases are laid against the expanded form
			// of that new order.
			UpdateAnalysisParameterControl();
			_loadingFromController = false;
		}

		public override IEntryController GetController()
		{
			return _controller;
		}

        protected void UpdateAnalysisParameterControl()
        {
            Decimal peakHeightReductionFactor;
			Decimal cutOffCheckValue;
			Decimal cutOffFailedValue;
			int qcWindow;
            bool peakReductionEnabled;
            bool qcWindowEnabled;
            bool cutOffValuesEnabled;
			int[] knownBases;

            sqaController.GetAnalysisParameters(
				out peakHeightReductionFactor,
				out cutOffFailedValue,
				out cutOffCheckValue,
				out qcWindow, out peakReductionEnabled,
				out qcWindowEnabled, out cutOffValuesEnabled,
				out knownBases);

			// Change events are unhooked so that loading values does not mark the controller dirty
			// or push the same values back.
			_sqaParameterControl.valueChangedEvent -= sqaParameterValueChangedEvent;
			_settingsControl.valueChangedEvent -= sqaParameterValueChangedEvent;
			_sqaParameterControl.textChangedEvent -= sqaParameterSettings1_cellTextChangedEvent;

            _sqaParameterControl.ApeakReductionFactor = peakHeightReductionFactor;
			_settingsControl.QualityControlWindow = qcWindow;
			int indexForParanthesisCheck;
            _sqaParameterControl.SetKnownBasesValues(PririRa.Utils.DispOrder.ConvertDispOrder(DispOrder, out indexForParanthesisCheck), knownBases);
            _sqaParameterControl.SetRLUCutOffValues(cutOffCheckValue, cutOffFailedValue);

			_sqaParameterControl.textChangedEvent += sqaParameterSettings1_cellTextChangedEvent;
			_sqaParameterControl.valueChangedEvent += sqaParameterValueChangedEvent;
			_settingsControl.valueChangedEvent += sqaParameterValueChangedEvent;
		}

		public override void UpdatesNumericUpDownIfEmpty()
		{
			_sqaParameterControl.UpdatesNumericUpDown();
			_settingsControl.UpdatesNumericUpDown();
		}

	    private void DisplayWarningIfNeeded(int indexToUpdateFrom, int disporderLength)
		{
			if (((ISQAWellAnalysisSetupParameters)sqaController.SQAAnalysisSetup).KnownDisps != null)
			{
				bool warning = false;
                int[] values = _sqaParameterControl.GetKnownBasesValues();
                // Walks as many entries as the stored KnownDisps array has, reading values from
                // the control; -1 means no known base. Example: values [-1, 2, -1, 3],
                // disporderLength 3, indexToUpdateFrom -1 gives a warning at j = 3.
                for (int i = ((ISQAWellAnalysisSetupParameters)sqaController.SQAAnalysisSetup).KnownDisps.Length, j = 0; j < i; j++)
                {
                    if (values[j] != -1)
                    {
                        // A set value triggers a warning when it lies beyond the new order, or at
                        // or after the update index when that index is not -1.
                        if (j >= disporderLength || (j >= indexToUpdateFrom && (indexToUpdateFrom != -1)))
                        {
                            warning = true;
                        }
                    }
                }
				if(warning) PyroSmartMessageBox.Show(PririRa.Gui.SQA.Properties.LocalizedUserMessages.KnownBasesWillBeRemoved, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		private void SetFullDisporder()
		{
			_tbDisFull.Text = ValidateDispOrder(_tbEnterDisp.Text);
		}

		/// <summary>
		/// An index of -1 colours the whole text. The caller's selection is restored in finally so
		/// the caret does not jump while the user types.
		/// </summary>
		private void HighlightEnteredDispensationOrder(int index, int length, Color color)
		{
			int currentEnterDispSelectionStart = _tbEnterDisp.SelectionStart;
			int currentEnterDispSelectionLength = _tbEnterDisp.SelectionLength;
			try
			{
				if (index == -1)
				{
					_tbEnterDisp.SelectAll();
				}
				else
				{
					_tbEnterDisp.SelectionStart = index;
					_tbEnterDisp.SelectionLength = length;
				}
				_tbEnterDisp.SelectionColor = color;
			}
			finally
			{
				_tbEnterDisp.SelectionStart = currentEnterDispSelectionStart;
				_tbEnterDisp.SelectionLength = currentEnterDispSelectionLength;
			}
		}

		private void sqaParameterValueChangedEvent()
		{
			if (_controller != null)
			{
				_controller.Dirty = true;
			}
			if(sqaController != null && sqaController.SQAAnalysisSetup != null)
			{
                // Any change in either control pushes the full parameter set from both controls at
                // once.
                sqaController.SetAnalysisParameters(
                    _sqaParameterControl.ApeakReductionFactor,
                    _sqaParameterControl.RLUCutOffCheckValue,
                    _sqaParameterControl.RLUCutOffFailedValue,
                    _settingsControl.QualityControlWindow,
                    _sqaParameterControl.GetKnownBasesValues());
			}
		}

	    #region Disporder Validation and Warning
        private string ValidateDispOrder(string rawDispOrder)
		{
			string disporderToReturnToController = null;
			int indexForParanthesisCheck;
			ClearDisporderWarnings();
			// Earlier warnings are cleared first, so each pass reflects only the current text.
			disporderToReturnToController = PririRa.Utils.DispOrder.ConvertDispOrder(rawDispOrder, out indexForParanthesisCheck);

		    // The thresholds are checked from the highest down, so only one length warning is
		    // added. For example, 1500 adds only LongDisp1000, and 300 adds LongDisp formatted
		    // with 300.
		    if (indexForParanthesisCheck > 1000)
		    {
		        _userMessageProvider.SeverityLevel = PyroSmartErrorProvider.Severity.ActionRequired;
                AddDisporderWarning(PririRa.Gui.SQA.Properties.Resources.LongDisp1000);
		    }
		    else if (indexForParanthesisCheck > 200)
		    {
		        _userMessageProvider.SeverityLevel = PyroSmartErrorProvider.Severity.ActionRequired;
		        AddDisporderWarning(String.Format(PririRa.Gui.SQA.Properties.Resources.LongDisp, indexForParanthesisCheck));
		    }
			// -1 means the parentheses are balanced; otherwise it is the position that gets
			// highlighted.
			int index = PririRa.Utils.DispOrder.GetNoMatchingParanthesisIndex(rawDispOrder);

			if (index != -1)
			{
				// Error replaces any ActionRequired severity set above, so an unbalanced order
				// shows as an error even when it is also long.
				_userMessageProvider.SeverityLevel = PyroSmartErrorProvider.Severity.Error;
                AddDisporderWarning(LocalizedUserMessages.SQAIncompleteDispensationOrder);
				HighlightEnteredDispensationOrder(index, 1, Colors.FailedColor);
                BaseEntryController controller = _controller as BaseEntryController;
                if (controller != null)
                {
                    // The exception is stored on the controller and the event is raised, so
                    // listeners can react to the invalid sequence.
                    SequenceError seqError = new SequenceError(LocalizedUserMessages.SQAIncompleteDispensationOrder, (SequenceArea)null);
                    controller.InvalidSequenceException = new InvalidSequenceException(seqError);
                    RaiseInvalidSequenceEvent();
                }
            }
			else
			{
				HighlightEnteredDispensationOrder(-1, -1, Color.Black);
			    BaseEntryController controller = _controller as BaseEntryController;
			    if (controller != null)
			    {
			        // An exception built without an error records that the order is valid. The
			        // event is raised here too, so listeners clear any earlier error state.
			        controller.InvalidSequenceException = new InvalidSequenceException();
			        RaiseInvalidSequenceEvent();
			    }
			}
            UpdateDisporderWarningMessages();
			return disporderToReturnToController;
		}

	    private void AddDisporderWarning(string message)
	    {
	        if (_disporderWarningMessage == null)
	        {
	            _disporderWarningMessage = message;
	            return;
	        }
	        _disporderWarningMessage += "\n" + message;
	    }

        private void ClearDisporderWarnings()
        {
            _disporderWarningMessage = null;
        }

        private void UpdateDisporderWarningMessages()
        {
            // A null message hides the provider; otherwise it shows every gathered warning
            // together.
            if (_disporderWarningMessage != null)
            {
                _userMessageProvider.SetError(_disporderWarningMessage);
                return;
            }
            _userMessageProvider.Clear();
        }
        #endregion
    }
}
