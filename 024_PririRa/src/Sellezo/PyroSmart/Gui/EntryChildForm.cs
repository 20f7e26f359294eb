/*
 * A Windows Forms child window that hosts one assay entry view (AQ, CpG or SQA), picked by assay
 * type and wired to a BaseEntryController, with a header panel above it and Revert, Lock and
 * Change Log buttons below. The constructor builds the view, sizes its scroll area from the
 * controller's polymorphism count, applies the stored lock state, and subscribes to the
 * controller's scroll and dirty events. Save and SaveAs validate the child controls, either save
 * to the document's existing source or ask for a path, and then refresh the view title and window
 * caption. On closing, unsaved changes prompt a save, and any failure cancels the close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.Exceptions;
using Sellezo.PyroSmart.Analysis;
using Sellezo.PyroSmart.Interfaces;

using Sellezo.PyroSmart.Gui.Properties;
using Sellezo.PyroSmart.Gui.Base;
using Sellezo.PyroSmart.Gui.Base.Reports;
using Sellezo.PyroSmart.Gui.CpG.Entry;
using Sellezo.PyroSmart.Gui.AQ.Entry;
using Sellezo.PyroSmart.Gui.CpG.EntryGui;
using Sellezo.PyroSmart.Gui.AQ.EntryGui;
using Sellezo.PyroSmart.Gui.SQA.EntryGui;
using Sellezo.PyroSmart.Gui.Utils;
using Sellezo.PyroSmart.Gui.Utils.FileDialogs;

namespace Sellezo.PyroSmart.Gui
{
	public class EntryChildForm : PyroSmartForm, IChildForm
	{
		private System.ComponentModel.Container components = null;
		private Panel panel1;
		private Button btRevertToDefault;
		private BaseEntryController _controller;
		private Gui.UserControls.PyroSmartUserControls.WorkFlowHeader.ChildFormHeader flowheader1;
		private BaseEntryViewInterface entryChildUsercontrolView;
		private Button btLockAssay;
		private Button TraceLogButton;
		/// <summary>
		/// Fixed at construction. It chooses the view and the caption prefix, and HandleSaved and
		/// the revert handler check it again.
		/// </summary>
		private AssayType type;

		#region Dispose
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EntryChildForm));this.panel1 = new System.Windows.Forms.Panel();
      this.flowheader1 = new Sellezo.PyroSmart.Gui.UserControls.PyroSmartUserControls.WorkFlowHeader.ChildFormHeader();
      this.btRevertToDefault = new System.Windows.Forms.Button();
      this.btLockAssay = new System.Windows.Forms.Button();
      this.TraceLogButton = new System.Windows.Forms.Button();
      this.panel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.flowheader1);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel1.Location = new System.Drawing.Point(0, 0);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(652, 30);
      this.panel1.TabIndex = 3;
      // 
      // flowheader1
      // 
      this.flowheader1.Dock = System.Windows.Forms.DockStyle.Top;
      this.flowheader1.Location = new System.Drawing.Point(0, 0);
      this.flowheader1.Name = "flowheader1";
      this.flowheader1.Size = new System.Drawing.Size(652, 30);
      this.flowheader1.TabIndex = 0;
      this.flowheader1.TabStop = false;
      // 
      // btRevertToDefault
      // 
      this.btRevertToDefault.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btRevertToDefault.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.btRevertToDefault.Location = new System.Drawing.Point(12, 569);
      this.btRevertToDefault.Name = "btRevertToDefault";
      this.btRevertToDefault.Size = new System.Drawing.Size(115, 23);
      this.btRevertToDefault.TabIndex = 1;
      this.btRevertToDefault.Text = "Revert to Default";
      this.btRevertToDefault.UseVisualStyleBackColor = true;
      this.btRevertToDefault.Click += new System.EventHandler(this.btRevertToDefault_Click);
      // 
      // btLockAssay
      // 
      this.btLockAssay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btLockAssay.Location = new System.Drawing.Point(143, 569);
      this.btLockAssay.Name = "btLockAssay";
      this.btLockAssay.Size = new System.Drawing.Size(101, 23);
      this.btLockAssay.TabIndex = 2;
      this.btLockAssay.Text = "Lock";
      this.btLockAssay.UseVisualStyleBackColor = true;
      this.btLockAssay.Click += new System.EventHandler(this.btLockAssay_Click);
      // 
      // TraceLogButton
      // 
      this.TraceLogButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.TraceLogButton.Location = new System.Drawing.Point(261, 569);
      this.TraceLogButton.Name = "TraceLogButton";
      this.TraceLogButton.Size = new System.Drawing.Size(110, 23);
      this.TraceLogButton.TabIndex = 3;
      this.TraceLogButton.Text = "Show Change Log";
      this.TraceLogButton.UseVisualStyleBackColor = true;
      this.TraceLogButton.Click += new System.EventHandler(this.TraceLogButton_Click);
      // 
      // EntryChildForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutoScroll = true;
      this.ClientSize = new System.Drawing.Size(652, 596);
      this.Controls.Add(this.TraceLogButton);
      this.Controls.Add(this.btLockAssay);
      this.Controls.Add(this.btRevertToDefault);
      this.Controls.Add(this.panel1);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "EntryChildForm";
      this.panel1.ResumeLayout(false);
      this.ResumeLayout(false);

		}
		#endregion Dispose
		
		public EntryChildForm(BaseEntryController controller, AssayType type)
		{
			// Must run first so that flowheader1 and the buttons exist before the constructor sets
			// the header's Application and UpdateLockProperties changes the buttons.
			InitializeComponent();
			
			_controller			= controller;
			this.type = type;

			//Create correct entry view.
			switch (this.type)
			{
				case AssayType.AQ:
					this.entryChildUsercontrolView = new AQEntryClass();
					flowheader1.Application = AssayType.AQ;
					break;
				case AssayType.CpG:
					this.entryChildUsercontrolView = new CPGEntryView();
					flowheader1.Application = AssayType.CpG;
					break;
				case AssayType.SQA:
					
					this.entryChildUsercontrolView = new SQAEntryGUI();
					flowheader1.Application = AssayType.SQA;
					break;
				// Unknown or any other value throws, so no form is ever built for an unsupported
				// assay type.
				case AssayType.Unknown:
				default:
					throw new UnsupportedStateException(ExceptionMessages.OnlySupportedAssays);
			}
			
			if (this.entryChildUsercontrolView != null)
			{
				// The view gets its mode and controller before the lock state is applied, because
				// UpdateLockProperties reads the controller back through GetController.
				entryChildUsercontrolView.Mode = BaseEntryView.EntryViewMode.Normal;
				entryChildUsercontrolView.SetController(controller);

				//	
				// entryChildUsercontrolView
				// 
				this.entryChildUsercontrolView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
					| System.Windows.Forms.AnchorStyles.Left)
					| System.Windows.Forms.AnchorStyles.Right)));
				this.entryChildUsercontrolView.AutoScroll = true;
				// The width is fixed at 620. The height comes from EntryFormSize for the total
				// polymorphism count of the current setup and the assay type.
				this.entryChildUsercontrolView.AutoScrollMinSize = new System.Drawing.Size(620, EntryFormSize.GetMinScrollSize(_controller.GetTotalNrPolymorphisms(_controller.GetSetup()), this.type));
				// At y=60 the view sits below the 30-pixel header panel, and with a height of 500
				// it ends at y=560, above the bottom-anchored buttons at y=569.
				this.entryChildUsercontrolView.Location = new System.Drawing.Point(0, 60);
				this.entryChildUsercontrolView.Name = "entryChildUsercontrolView";
				this.entryChildUsercontrolView.Size = new System.Drawing.Size(652, 500);
				this.entryChildUsercontrolView.TabIndex = 0;
				this.entryChildUsercontrolView.Visible = true;

				// 
				// EntryChildForm
				// 
				this.Controls.Add(this.entryChildUsercontrolView);

				// Lets the controller ask for the scroll height to be recalculated when the setup
				// changes.
				_controller.UpdateScrollBar += new BaseEntryController.UpdateScrollBarEventHandler(_controller_UpdateScrollBar);
				// Shows the controller's stored lock state on the Lock button, the Revert button
				// and the view's parameters.
				UpdateLockProperties(controller.Locked, false);
			}

			// HandleSaved rebuilds the caption the same way, because the source can change after
			// Save As.
			this.Text = Document.Title(this.type.ToString() + " Assay", controller.Document.Source);
			if (controller.Document.IsReadOnly)
        this.Text += " (Read Only)";

			// Forwarded to this form's own OnDirtyChanged subscribers.
			_controller.OnDirtyChanged += new EventHandler(_controller_OnDirtyChanged);		
		}

		void _controller_UpdateScrollBar()
		{
			// Repeats the constructor's calculation against whatever setup the controller holds
			// now.
			this.entryChildUsercontrolView.AutoScrollMinSize = new System.Drawing.Size(620, EntryFormSize.GetMinScrollSize(_controller.GetTotalNrPolymorphisms(_controller.GetSetup()), type));
		}

		#region IChildFormHandler Members

		/// <summary>
		/// Always returns true. A failed save reaches the caller only as an exception.
		/// </summary>
		public bool HandleSave() 
		{
			_controller.Save();
			return true;
		}
		
		/// <summary>
		/// Returns false when the user cancels the dialog, and callers then skip HandleSaved. The
		/// suggested file name is the controller's Name.
		/// </summary>
		public bool HandleSaveAs() 
		{
			PyroSmartSaveFileDialog dlg = new PyroSmartSaveFileDialog();
			dlg.Title = "Save Assay As";
			dlg.FileName = _controller.Name;
			dlg.SupportMultiDottedExtensions = true;
			dlg.DefaultExt = ".pyrosetup";
			dlg.Filter = "Assay File(*.pyrosetup)|*.pyrosetup";
			if(dlg.ShowDialog() == DialogResult.OK) 
			{
				_controller.Save(dlg.FileName);
				return true;
			}
			return false;
			
		}

		public void HandleSaved()
		{
      switch (type)
      {
        case AssayType.AQ:
          entryChildUsercontrolView.Title = _controller.Name;
          break;
        case AssayType.CpG:
          entryChildUsercontrolView.Title = _controller.Name;
          break;
        case AssayType.SQA:
          entryChildUsercontrolView.Title = _controller.Name;
          break;
        case AssayType.Unknown:
        default:
          throw new UnsupportedStateException(ExceptionMessages.OnlySupportedAssays);
      }
      this.Text = Document.Title(this.type.ToString() + " Assay", _controller.Document.Source);
			if (_controller.Document.IsReadOnly)
				this.Text += " (Read Only)";

		}
		#endregion

		#region IChildForm Members
		/// <summary>
		/// Validation only warns, so saving goes ahead even with invalid data. An empty source
		/// means the document has never been saved, so it goes through Save As.
		/// </summary>
		public bool Save()
		{
			CheckIfValidAndInform();
			bool result;
			if(String.IsNullOrEmpty(_controller.Document.Source))
				result = this.HandleSaveAs();
			else
				result = this.HandleSave();

			if(result == false)
				return false;

			this.HandleSaved();

			return true;
		}

		public bool SaveAs()
		{
			CheckIfValidAndInform();
			

			bool result = this.HandleSaveAs();
			if(result == false)
				return false;

			this.HandleSaved();

			return true;
		}

		protected void CheckIfValidAndInform() 
		{
			// ValidateChildren runs validation on the child controls. A false result only shows a
			// warning and does not stop the caller.
			bool valid = this.ValidateChildren();
			if (!valid) 
			{				
				PyroSmartMessageBox.Show("The Assay contains invalid information, this information will be lost if the Assay is saved.",
					ApplicationInfo.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

			}
		}

		protected override void OnClosing(CancelEventArgs e) 
		{
			try 
			{
				CheckIfValidAndInform();
			
				if (_controller.Dirty) {
					DialogResult result = PyroSmartMessageBox.Show(this, "Do you want to save changes you made to " + _controller.Name + "?",
						 MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);
				switch(result)
				{
					case DialogResult.Yes:
						bool saved;
						// A document with no source, or a read-only one, is saved through Save As
						// so the user picks a writable path.
						if(string.IsNullOrEmpty(_controller.Document.Source))
							saved = this.HandleSaveAs();
						else if(_controller.Document.IsReadOnly)
							saved = HandleSaveAs();
						else
							saved = this.HandleSave();
						//Handle error
						if(saved)
						{
							// The document is closed and disposed only after a successful save.
							// Otherwise the close is cancelled and the form stays open with its
							// data.
							_controller.Document.Close();
							_controller.Document.Dispose();
						}
						else
							e.Cancel = true;
			
						break;
					case DialogResult.No:
						_controller.Document.Close();
						_controller.Document.Dispose();
						
						break;
					case DialogResult.Cancel:
							e.Cancel = true;
						break;
				}
				}
				else 
				{
					// With no unsaved changes, the controller is disposed along with the document.
					_controller.Document.Close();
					_controller.Document.Dispose();
					if(_controller != null)
						_controller.Dispose();
				}


				
				// The form disposes itself only when no branch has cancelled the close.
				if(!e.Cancel) 
				{
					this.Dispose();
				}
				base.OnClosing (e);
			} 
			catch (FileOperationException ex) 
			{

				// File errors are shown to the user, and the close is cancelled so the user can
				// try again.
				PyroSmartMessageBox.Show(this, ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
				e.Cancel = true;

			} 
			catch (System.IO.IOException ex) 
			{

				PyroSmartMessageBox.Show(this, ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
				e.Cancel = true;

			} 
			catch (NotSupportedException) 
			{
				// A NotSupportedException is reported as an inability to save under the
				// controller's Name.
				PyroSmartMessageBox.Show(this, FormattedMessages.UnableToSaveFile(_controller.Name), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				e.Cancel = true;
			}			
			catch (Exception ex) 
			{

				// Any other exception goes to HandledExceptionManager, and the close is cancelled
				// the same way.
				HandledExceptionManager.HandleException("An error occured when closing entry.", ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
				e.Cancel = true;
			}


		}
		public bool Dirty 
		{
			get 
			{
				return _controller.Dirty;
			}
		}
		public AssayType ChildType 
		{
			get 
			{
				return type;
			}
		}

		/// <summary>
		/// Backing delegate for the custom OnDirtyChanged accessors below.
		/// </summary>
		private EventHandler HandlerOnDirtyChanged;
		public event EventHandler OnDirtyChanged 
		{
			// A compare-and-swap loop: it combines the handler with a snapshot, and
			// CompareExchange stores the result only if the field still holds that snapshot.
			// Otherwise it retries, so concurrent subscriptions are not lost.
			add 
			{
				EventHandler preHandler;
				EventHandler newHandler = HandlerOnDirtyChanged;
				do 
				{
					preHandler = newHandler;
					EventHandler combinedHandler = (EventHandler)System.Delegate.Combine(preHandler, value);
					newHandler = System.Threading.Interlocked.CompareExchange(
						ref HandlerOnDirtyChanged, combinedHandler, preHandler);
				}
				while (newHandler != preHandler);

			} 
			// Works like add, with Delegate.Remove in place of Combine.
			remove 
			{
				EventHandler preHandler;
				EventHandler newHandler = HandlerOnDirtyChanged;
				do 
				{
					preHandler = newHandler;
					EventHandler combinedHandler = (EventHandler)System.Delegate.Remove(preHandler, value);
					newHandler = System.Threading.Interlocked.CompareExchange(
						ref HandlerOnDirtyChanged, combinedHandler, preHandler);
				}
				while (newHandler != preHandler);

			}
		}

		/// <summary>
		/// Passes the controller's sender and arguments on unchanged.
		/// </summary>
		public void _controller_OnDirtyChanged(object sender, EventArgs e)
		{
			//Propagate the event
			if(HandlerOnDirtyChanged != null)
				HandlerOnDirtyChanged(sender, e);
		}

		public string FileName
		{
			get
			{
				return _controller.Document.Source;
			}
		}
		#endregion

		#region OnclickHandler
		/// <summary>
		/// AQ and CpG fall through to the SQA case, so all three supported types revert the same
		/// way.
		/// </summary>
		private void btRevertToDefault_Click(object sender, EventArgs e)
		{
			switch (type) 
			{
        case AssayType.AQ:
        case AssayType.CpG:

        case AssayType.SQA:
          entryChildUsercontrolView.RevertToDefaultValue();
          break;
        case AssayType.Unknown:
        default:
          throw new UnsupportedStateException(ExceptionMessages.OnlySupportedAssays);
      }
		}

		/// <summary>
		/// Returns null, so this form supplies no tool strip of its own.
		/// </summary>
		public ToolStrip ToolStrip
		{
			get
			{
				return null;
			}
		}
		#endregion

		/// <summary>
		/// Flips the current lock flag and marks the controller dirty, so the lock change counts as
		/// an unsaved edit.
		/// </summary>
		private void btLockAssay_Click(object sender, EventArgs e)
		{
			IEntryController controller = entryChildUsercontrolView.GetController();
			UpdateLockProperties(!controller.Locked, true);
			controller.Dirty = true;
		}

		/// <summary>
		/// Locking sets the button to the unlock text, disables Revert and locks the view's
		/// parameters. Unlocking reverses each of these.
		/// </summary>
		private void UpdateLockProperties(bool lockStatus, bool putInTraceLog)
		{
			IEntryController controller = entryChildUsercontrolView.GetController();
			if (lockStatus)
			{
			controller.Locked = true;
			btLockAssay.Text = Resources.UnlockAssay;
			btRevertToDefault.Enabled = false;
			entryChildUsercontrolView.LockParameters(true);
			}
			else
			{
				controller.Locked = false;
			btLockAssay.Text = Resources.LockAssay;
			btRevertToDefault.Enabled = true;
			entryChildUsercontrolView.LockParameters(false);
			}
		}

		private void TraceLogButton_Click(object sender, EventArgs e)
		{
			// Builds the change-log report from this form's controller and runs it.
			TraceLogReport report = new TraceLogReport(_controller);
			report.Execute();
		}
	}
}
