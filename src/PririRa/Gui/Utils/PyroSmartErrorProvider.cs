/*
 * A fixed 16-by-16 icon control that acts as an error indicator. SetError or AppendError stores a
 * message and makes the control visible, and SeverityLevel picks the label's icon. Hovering the
 * icon shows the message in a tooltip, which is hidden again on MouseLeave, lost focus, main form
 * deactivation or Clear. A 400 ms timer, started on mouse movement over the label, polls the
 * cursor and hides the tooltip once the cursor has left. Clear hides the control and drops the
 * message, so there is nothing to show until a new message is set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PririRa.Gui.Utils
{
	/// <summary>
	/// ErrorProvider
	/// </summary>
	public class PyroSmartErrorProvider : UserControl
	{
		#region Enumerations

        public enum Severity
        {
            Error,
            Warning,
            Information,
            // A further level the SQA entry view uses.
            ActionRequired
        };

        #endregion

        #region Variables
		
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.ToolTip toolTip1;
		protected System.Windows.Forms.Label label1;
		private Severity _severityLevel;
		private string _errorMessage;
		private int _errorMessageId;
		private System.Windows.Forms.HelpProvider _helpProvider;
		/// <summary>
		/// Set when the mouse-move handler shows the tooltip; Timer_Tick only checks the cursor
		/// position while this is true.
		/// </summary>
		private bool _isMouseOverControl;
		private System.Windows.Forms.Timer _myTimerToHandleExceptions;

		#endregion
		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
				// The timer is created outside the components container, so it has to be stopped
				// and disposed separately here.
				if(_myTimerToHandleExceptions != null)
				{
					_myTimerToHandleExceptions.Stop();
					_myTimerToHandleExceptions.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Puts the icon label inside a control locked to 16 by 16 and hooks the label's enter and
		/// leave events to the tooltip. The label starts on image 0, so a new control shows the
		/// Error icon until SeverityLevel or ImageIndex is set.
		/// </summary>
		void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PyroSmartErrorProvider));
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.White;
			this.imageList1.Images.SetKeyName(0, "");
			this.imageList1.Images.SetKeyName(1, "");
			this.imageList1.Images.SetKeyName(2, "");
			this.imageList1.Images.SetKeyName(3, "");
			this.imageList1.Images.SetKeyName(4, "");
			this.imageList1.Images.SetKeyName(5, "");
			this.imageList1.Images.SetKeyName(6, "");
			// 
			// toolTip1
			// 
			this.toolTip1.AutoPopDelay = 5000;
			this.toolTip1.InitialDelay = 500;
			this.toolTip1.ReshowDelay = 100;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.ImageIndex = 0;
			this.label1.ImageList = this.imageList1;
			this.label1.Location = new System.Drawing.Point(0, 0);
			this.label1.MaximumSize = new System.Drawing.Size(16, 16);
			this.label1.MinimumSize = new System.Drawing.Size(16, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(16, 16);
			this.label1.TabIndex = 3;
			this.label1.MouseEnter += new System.EventHandler(this.Label1_MouseEnter);
			this.label1.MouseLeave += new System.EventHandler(this.Label1_MouseLeave);
			// 
			// PyroSmartErrorProvider
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.label1);
			this.MaximumSize = new System.Drawing.Size(16, 16);
			this.MinimumSize = new System.Drawing.Size(16, 16);
			this.Name = "PyroSmartErrorProvider";
			this.Size = new System.Drawing.Size(16, 16);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		public PyroSmartErrorProvider() : base()
		{
			_myTimerToHandleExceptions = new System.Windows.Forms.Timer();
			InitializeComponent();
			// The main form's Deactivate event is hooked in OnLoad rather than here.
			this.Load += new System.EventHandler(this.OnLoad);
			this.LostFocus += new System.EventHandler(this.OnLostFocus);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(PyroSmartErrorProvider_MouseMove);
			_helpProvider = new System.Windows.Forms.HelpProvider();
			_helpProvider.SetHelpKeyword(this, "http://www.vendor-help.example/");
			_helpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			_helpProvider.SetHelpString(this, "http://www.vendor-help.example/");
		}

        #region Property Acessors
        public Severity SeverityLevel
        {
            set
            {
                _severityLevel = value;
                switch (_severityLevel)
                {
                    case Severity.Error:
                        ImageIndex = 0;
                        break;     
                    case Severity.Warning:
                        ImageIndex = 1;
                        break;
                    case Severity.Information:
                        ImageIndex = 2;
                        break;
                    // ActionRequired falls into this branch and so shows the same icon as Error.
                    default:
                        ImageIndex = 0;
                        break;
                }
            }
            get
            {
                return _severityLevel;
            }
        }

        /// <summary>
        /// Indexes the label's image list, which has keys set for images 0 through 6; SeverityLevel
        /// itself only uses 0 to 2.
        /// </summary>
        public int ImageIndex
        {
            get
            {
                return label1.ImageIndex;
            }
            set
            {
                label1.ImageIndex = value;
            }
        }

        protected System.Windows.Forms.Form AppMainForm
        {
            get
            {
                // Resolves the process's main window handle; the result is null when that window
                // is not a WinForms Form, and OnLoad then skips the hookup.
                return Control.FromHandle(System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle) as Form;
            }
        }
        #endregion

        public bool HasErrorMessage()
        {
            // A null or empty message counts as none, so SetError with an empty string makes the
            // control visible but never shows a tooltip.
            return !(string.IsNullOrEmpty(_errorMessage));
        }

        public void AppendError(string message)
        {
            this.Visible = true;
            // For example, appending "B" to "A" gives "A", a newline, then "B"; after Clear, the
            // first append sets the message directly.
            if (HasErrorMessage())
            {
                _errorMessage += System.Environment.NewLine + message;
            }
            else
            {
                _errorMessage = message;
            }
        }

        /// <summary>
        /// Replaces any earlier or appended text; severity and icon are left unchanged.
        /// </summary>
        public void SetError(string message)
        {
            this.Visible = true;
            _errorMessage = message;
        }

        public void SetError(string message, int messageId)
        {
            this.Visible = true;
            _errorMessage = message;
            _errorMessageId = messageId;
        }

        public void Clear()
        {
            this.Visible = false;
            // The tooltip is hidden before the message is dropped, so an open popup does not
            // outlive the cleared state.
            HideToolTip();
            _errorMessage = null;
        }

        private void ShowToolTip()
        {
            if (!string.IsNullOrEmpty(_errorMessage))
            {
                if (string.IsNullOrEmpty(this.toolTip1.GetToolTip(this.label1)))
                {
                    // Placed 20 pixels below the label with a duration of int.MaxValue
                    // milliseconds, so it stays open until HideToolTip runs.
                    this.toolTip1.Show(_errorMessage, this.label1, new Point(0, 20), int.MaxValue);
                }
            }
        }

        private void HideToolTip()
        {
            this.toolTip1.Hide(this.label1);
        }

        private void PyroSmartErrorProvider_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.label1 == this.GetChildAtPoint(e.Location))
            {
                if (this.label1 == this.GetChildAtPoint(e.Location))
                {
                    ShowToolTip();
                    _isMouseOverControl = true;
                    // Each move over the label restarts the 400 ms poll. Removing the handler
                    // before adding it keeps exactly one Timer_Tick subscription, however many
                    // moves occur.
                    _myTimerToHandleExceptions.Interval = 400;
                    _myTimerToHandleExceptions.Start();
                    _myTimerToHandleExceptions.Tick -= new EventHandler(Timer_Tick);
                    _myTimerToHandleExceptions.Tick += new EventHandler(Timer_Tick);
                }
            }
        }

        private void Timer_Tick(object sender, System.EventArgs e)
        {
            if (_isMouseOverControl)
            {
                // Control.MousePosition is in screen coordinates and is converted to client
                // coordinates. Once the cursor is off the label, the poll stops, the tooltip hides
                // and the handler is detached until the next mouse move.
                if (this.label1 != this.GetChildAtPoint(this.PointToClient(Control.MousePosition)))
                {
                    _myTimerToHandleExceptions.Stop();
                    HideToolTip();
                    _isMouseOverControl = false;
                    _myTimerToHandleExceptions.Tick -= new EventHandler(Timer_Tick);
                }
            }
        }
        #region Event Handlers

        private void Label1_MouseEnter(object sender, System.EventArgs e)
        {
            ShowToolTip();
        }

        private void Label1_MouseLeave(object sender, System.EventArgs e)
        {
            HideToolTip();
        }

        private void OnLoad(object sender, System.EventArgs e)
        {
            Form form = AppMainForm;
            if (form != null)
            {
                form.Deactivate += new EventHandler(this.ApplicationMainFormDeactivate);
            }
        }

        private void ApplicationMainFormDeactivate(object sender, System.EventArgs e)
        {
            // The subscription on the main form is never removed here, so this handler can fire
            // after the control is disposed and must not touch its tooltip then.
            if (!this.Disposing && !this.IsDisposed)
            {
                HideToolTip();
            }
        }

        private void OnLostFocus(object sender, System.EventArgs e)
        {
            HideToolTip();
        }
        #endregion
    }
}
