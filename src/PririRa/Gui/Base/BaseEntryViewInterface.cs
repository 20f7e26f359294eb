using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PririRa.Analysis.Structures;
using PririRa.Gui.Utils.CustomGUIEventArgs;
using PririRa.Gui.Utils;
using PririRa.Interfaces;
using static PririRa.Gui.Base.BaseEntryView;
using GraphicsUnit = System.Drawing.GraphicsUnit;

namespace PririRa.Gui.Base
{
	/// <summary>
	/// This is the user control intended to use when testing different kind 
	/// of entry user control(s).
	/// </summary>
	public class BaseEntryViewInterface : UserControl
	{
		private const string FONT_FACE = "Microsoft Sans Serif";

        /// <summary>
		/// Define the event handlers....
		/// </summary>
		public event ControllerChangedEvent ControllerChanged;
		/// <summary>
		/// The event shares its name with its delegate type, so inside this class the name refers
		/// to the event field.
		/// </summary>
		public event InvalidSequenceEvent InvalidSequenceEvent;

		/// <summary>
		/// Hiding the AutoScaleMode property inherited from the base Control class 
		/// since it's not supported by PyroMark.  Set it to "none".
		/// </summary>
		[Browsable(false)]
		public new AutoScaleMode AutoScaleMode
		{
			get { return base.AutoScaleMode; }
			// The assigned value is ignored. Any set, including one from designer-generated code,
			// leaves AutoScaleMode at None so the layout is never rescaled.
			set { base.AutoScaleMode = AutoScaleMode.None; }
		}

		/// <summary>
		/// Hiding the Autosize property inherited from the base Control class since it's not
		/// supported by PyroMark.  Set it to "false".
		/// </summary>
		[Browsable(false)]
		public new bool AutoSize
		{
			get { return base.AutoSize; }
			// The assigned value is ignored and AutoSize always becomes false, keeping the control
			// at its designed size.
			set { base.AutoSize = false; }
		}

		/// <summary>
		/// Overrides the base UserControl font so we can make sure it complies with PyroMark requirements...
		/// </summary>
		[Browsable(false)]
		public new Font Font
		{
			get { return base.Font; }
			// The assigned font is ignored. Each set creates a new 8.25 pt regular font in
			// FONT_FACE with GDI charset 0, so the size and style cannot be overridden.
			set { base.Font = new Font(FONT_FACE, 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0); }
		}

		/// <summary>
		/// The title that will be displayed in the top left corner of a circular
		/// indicator in a BasePlatePictureBox object.
		/// </summary>
		public virtual string Title
		{
			get { return _title; }
			set { _title = value; }
		}

		/// <summary>
		/// Indicates if the dispensation movie buttons should be visible or not.
		/// </summary>
		public virtual bool EnableSelectableDispensations
		{
			get { return _enableSelectableDispensations; }
			set { _enableSelectableDispensations = value; }
		}

		/// <summary>
		/// Indicates if certain sub-controls of the entry form
		/// should be enabled based on the user who is logged in.
		/// </summary>
		public virtual EntryViewMode Mode
		{
			get { return _mode; }
			set { _mode = value; }
		}
		
		/// <summary>
		/// If the numeric up-down controls in the entry form have "" as value, set it to default value.
		/// </summary>
		public virtual void UpdatesNumericUpDownIfEmpty()
		{ }

		/// <summary>
		/// Revert to the initial default values...
		/// </summary>
		public virtual void RevertToDefaultValue()
		{ }

		/// <summary>
		/// Sets the entry form controller..
		/// </summary>
		/// <param name="controller"></param>
		public virtual void SetController(IEntryController controller)
		{ }

		/// <summary>
		/// Get the Entry Controller for this EntryViewInterface
		/// </summary>
		public virtual IEntryController GetController()
		{
			// The base class holds no controller. Callers must handle null unless a derived form
			// overrides this.
			return null;
		}	
		
		/// <summary>
		/// If the change in the "Entry Form" effects the dispensations (i.e. we changed sequence, inserted new sequence, polymorphic symbols etc...), 
		/// then this method needs to be called.
		/// </summary>	
		public virtual void HandleEditPeakHeightIfNeeded()
		{}

        /// <summary>
        /// Max number of polymorphisms defined for the S2A 
        /// </summary>
        public virtual int MaxNrOfPolymorphismsInS2A
        {
            get { return _maxNrOfPolymorphismsInS2A; }
            set { _maxNrOfPolymorphismsInS2A = value; }
        }

				/// <summary>
		/// Gets/sets the text that is displayed in the tiny text box with label "S2A" in the lower left corner of the peak diagrams...
		/// </summary>
		public virtual string S2A
		{
			get { return _s2a; }

			set { _s2a = value; }
		}

		/// <summary>
		/// Sets the note that is displayed by the DispensationPictureBox when 
		/// it's in TableMode.ListByDispensationOrder.
		/// </summary>
		public virtual string Note
		{
			get { return _note; }

			set { _note = value; }
		}
		
		/// <summary>
		/// Returns the entered dispensation order.
		/// </summary>
		public virtual string DispOrder
		{
			get { return _dispOrder; }
			set { _dispOrder = value; }
		}

		/// <summary>
		/// If sequence or sequence type has been edited since last time an analysis was ran, and this method was 
		/// not called, we cannot recalculate a new QV...
		/// </summary>
		public virtual void ThisSetupHasBeenEditedSinceRunning(bool value)
		{ }

		/// <summary>
		/// Locks all parameter entry controls to provided state
		/// </summary>
		public virtual void LockParameters(bool locked)
		{
			// When locked is True all parameter entry controls are locked (ReadOnly true) 
			// When locked is False all parameter entry controls are NOT locked (ReadOnly false) 

			IList<Control> controls = new List<Control>();
			CollectControlsRecursively(this, controls);

			foreach (Control control in controls)
			{
				// Text boxes get ReadOnly instead of Enabled, so a locked value can still be
				// selected and copied. Every other leaf control is disabled outright.
				if (control is PyroTextBox)
					((PyroTextBox)control).ReadOnly = locked;
                else if (control is MarkCaretTextBox)
                   ((MarkCaretTextBox)control).ReadOnly = locked;
                else
					control.Enabled = !locked;
            }
		}
	    
		/// <summary>
		/// Only leaf controls (those with no children) are collected. A container is never added
		/// itself, so locking never disables a panel or group box, only what sits inside it.
		/// </summary>
		private void CollectControlsRecursively(Control control, IList<Control> controls)
		{
			if (control.Controls != null && control.Controls.Count > 0)
			{
				foreach (Control childControl in control.Controls)
					CollectControlsRecursively(childControl, controls);
			}
			else
			{
				controls.Add(control);
			}
		}

		/// <summary>
		/// Derived forms that support scrolling must override this. Calling the base version always
		/// throws.
		/// </summary>
		public virtual int GetMinScrollSize(int polymorphism)
		{
			throw new NotImplementedException();
		}

		protected void RaiseControllerChangedEvent()
		{
			// The null check means raising with no subscribers does nothing. The field is read
			// twice, so a handler removed between the check and the call is not guarded against.
			if (ControllerChanged != null)
				ControllerChanged(this, new EventArgs());
		}

		/// <summary>
		/// The four overloads differ only in what InvalidSequenceEventArgs carries: nothing, a
		/// message, a list of sequence errors, or both.
		/// </summary>
		protected void RaiseInvalidSequenceEvent()
		{
			if (InvalidSequenceEvent != null)
			{
				InvalidSequenceEventArgs e = new InvalidSequenceEventArgs();
				InvalidSequenceEvent(this, e);
			}
		}

		protected void RaiseInvalidSequenceEvent(string message)
		{
			if (InvalidSequenceEvent != null)
			{
				InvalidSequenceEventArgs e = new InvalidSequenceEventArgs(message);
				InvalidSequenceEvent(this, e);
			}
		}

		protected void RaiseInvalidSequenceEvent(List<SequenceError> sequenceErrors)
		{
			if (InvalidSequenceEvent != null)
			{
				InvalidSequenceEventArgs e = new InvalidSequenceEventArgs(sequenceErrors);
				InvalidSequenceEvent(this, e);
			}
		}

		protected void RaiseInvalidSequenceEvent(string message, List<SequenceError> sequenceErrors)
		{
			if (InvalidSequenceEvent != null)
			{
				InvalidSequenceEventArgs e = new InvalidSequenceEventArgs(message, sequenceErrors);
				InvalidSequenceEvent(this, e);
			}
		}

		protected override void Dispose(bool disposing)
		{
			// Clearing both events on disposal drops the references to the listeners, so disposing
			// this control releases their subscriptions. The events are cleared before the base
			// dispose runs.
			if (disposing)
			{
				// Release EventHandler Controller Changed
				ControllerChanged = null;

				// Release EventHandler Invalid Sequence
				InvalidSequenceEvent = null;
			}

			base.Dispose(disposing);
		}

		private string _title;
		/// <summary>
		/// Dispensation movie buttons stay hidden unless this is switched on.
		/// </summary>
		private bool _enableSelectableDispensations = false;
		private EntryViewMode _mode;     
		private string _s2a, _note, _dispOrder;
		/// <summary>
		/// int.MaxValue is the default, so no limit applies until a caller sets a smaller value.
		/// </summary>
		private int _maxNrOfPolymorphismsInS2A = int.MaxValue;
	}
}
