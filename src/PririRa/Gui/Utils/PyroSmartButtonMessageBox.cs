/*
 * A modal dialog that shows read-only text with a caller-chosen subset of seven buttons and
 * reports the pressed one as a PyroSmartMessageBoxResult. The constructor, or the three-argument
 * ShowDialog, counts the requested button flags, narrows the form by 71 pixels per absent button,
 * and then builds the buttons in a fixed order. Each click stores a plain answer in result and the
 * exact choice in lastResult, then sets the base DialogResult, which ends the modal loop. Because
 * lastResult survives between calls on the same instance, a "to all" choice or a Cancel makes
 * later ShowDialog calls return at once without showing the form.
 */
namespace PririRa.Gui.Utils
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    
    public class PyroSmartButtonMessageBox : PyroSmartForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.CheckBox cbApplyToAll;
        private System.Windows.Forms.TextBox tbText;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonOkToAll;
        private System.Windows.Forms.Button buttonYes;
        private System.Windows.Forms.Button buttonYesToAll;
        private System.Windows.Forms.Button buttonNo;
        private System.Windows.Forms.Button buttonNoToAll;
        private System.Windows.Forms.Button buttonCancel;
        /// <summary>
        /// Must be set before SetButtons runs, because CreateAndAddButton reads it to choose each
        /// button's x position.
        /// </summary>
        private int NumberOfButtonsToShow;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out only the text box and the hidden Apply to All checkbox. The answer buttons are
        /// created at run time by SetButtons.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbApplyToAll = new System.Windows.Forms.CheckBox();
            this.tbText = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // cbApplyToAll
            // 
            this.cbApplyToAll.AutoSize = true;
            this.cbApplyToAll.Location = new System.Drawing.Point(13, 52);
            this.cbApplyToAll.Name = "cbApplyToAll";
            this.cbApplyToAll.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.cbApplyToAll.Size = new System.Drawing.Size(83, 17);
            this.cbApplyToAll.TabIndex = 1;
            this.cbApplyToAll.Text = "Apply to All";
            this.cbApplyToAll.UseVisualStyleBackColor = true;
            this.cbApplyToAll.Visible = false;
            // 
            // tbText
            // 
            this.tbText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbText.Location = new System.Drawing.Point(12, 6);
            this.tbText.Multiline = true;
            this.tbText.Name = "tbText";
            this.tbText.ReadOnly = true;
            this.tbText.Size = new System.Drawing.Size(495, 63);
            this.tbText.TabIndex = 0;
            this.tbText.TabStop = false;
            // 
            // PyroSmartButtonMessageBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(519, 118);
            this.Controls.Add(this.tbText);
            this.Controls.Add(this.cbApplyToAll);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(525, 150);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(241, 150);
            this.Name = "PyroSmartButtonMessageBox";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Shows OK and Cancel with no Apply to All checkbox.
        /// </summary>
        public PyroSmartButtonMessageBox()
            : this(PyroSmartMessageBoxButtons.OK | PyroSmartMessageBoxButtons.Cancel)
        {
        }

        public PyroSmartButtonMessageBox(PyroSmartMessageBoxButtons buttons)
            : this(buttons, false)
        {
        }

        /// <summary>
        /// lastResult keeps the previous choice, including the ToAll variants, across ShowDialog
        /// calls. result holds only the answer for the current call.
        /// </summary>
        private PyroSmartMessageBoxResult lastResult = PyroSmartMessageBoxResult.None;
        private PyroSmartMessageBoxResult result = PyroSmartMessageBoxResult.None;

        public PyroSmartButtonMessageBox(PyroSmartMessageBoxButtons buttons, bool applyToAllEnabled)
        {
            this.InitializeComponent();
            this.cbApplyToAll.Visible = applyToAllEnabled;

            this.NumberOfButtonsToShow = this.Countbuttons(buttons);
            // The width is 525 minus 71 for each of the seven buttons not shown. For example, 3
            // buttons give 525 - 4 * 71 = 241, and all 7 give the full 525.
            this.Size = new Size(this.MaximumSize.Width - (7 - this.NumberOfButtonsToShow) * 71, 150);

            this.SetButtons(buttons);
        }

        /// <summary>
        /// Each of the seven flags is tested on its own, so any combination is counted, and bits
        /// outside these flags add nothing.
        /// </summary>
        private int Countbuttons(PyroSmartMessageBoxButtons buttons)
        {
            int count = 0;

            if ((buttons & PyroSmartMessageBoxButtons.OK) == PyroSmartMessageBoxButtons.OK)
                count++;
            if ((buttons & PyroSmartMessageBoxButtons.OkToAll) == PyroSmartMessageBoxButtons.OkToAll)
                count++;
            if ((buttons & PyroSmartMessageBoxButtons.Yes) == PyroSmartMessageBoxButtons.Yes)
                count++;
            if ((buttons & PyroSmartMessageBoxButtons.YesToAll) == PyroSmartMessageBoxButtons.YesToAll)
                count++;
            if ((buttons & PyroSmartMessageBoxButtons.No) == PyroSmartMessageBoxButtons.No)
                count++;
            if ((buttons & PyroSmartMessageBoxButtons.NoToAll) == PyroSmartMessageBoxButtons.NoToAll)
                count++;
            if ((buttons & PyroSmartMessageBoxButtons.Cancel) == PyroSmartMessageBoxButtons.Cancel)
                count++;

            return count;
        }

        /// <summary>
        /// The setter changes only result, so it does not affect the automatic answers that come
        /// from lastResult.
        /// </summary>
        public PyroSmartMessageBoxResult Result
        {
            get { return this.result; }
            set { this.result = value; }
        }

        /// <summary>
        /// returns result based on results of button push, returns Cancel if form is closed using the x
        /// </summary>
        /// <returns></returns>
        public PyroSmartMessageBoxResult ShowDialog()
        {
            // The reset lets OnClosing tell whether a button click supplied an answer during this
            // showing.
            this.result = PyroSmartMessageBoxResult.None;
            // If the previous choice was Yes to All, this call returns Yes without displaying
            // anything. A plain OK, Yes or No, or no earlier choice, falls to the default case and
            // shows the form.
            switch (this.lastResult)
            {
                case PyroSmartMessageBoxResult.YesToAll:
                    result = PyroSmartMessageBoxResult.Yes;
                    break;
                case PyroSmartMessageBoxResult.NoToAll:
                    result = PyroSmartMessageBoxResult.No;
                    break;
                case PyroSmartMessageBoxResult.OkToAll:
                    result = PyroSmartMessageBoxResult.OK;
                    break;
                case PyroSmartMessageBoxResult.Cancel:
                    result = PyroSmartMessageBoxResult.Cancel;
                    break;
                default:
                    // The base return value is ignored; result is filled in by the click handlers
                    // or by OnClosing while the modal loop runs.
                    base.ShowDialog();
                    break;
            }
            return this.result;
        }

        /// <summary>
        /// Only the text and caption change; the buttons created earlier are reused.
        /// </summary>
        public PyroSmartMessageBoxResult ShowDialog(string text, string caption)
        {
            this.tbText.Text = text;
            this.Text = caption;
            return this.ShowDialog();
        }

        public PyroSmartMessageBoxResult ShowDialog(string text, string caption, PyroSmartMessageBoxButtons buttons)
        {
            this.tbText.Text = text;
            this.Text = caption;
            // Removes and disposes every button from the earlier layout so the new set is not
            // drawn on top of it.
            foreach (System.Windows.Forms.Button old in new System.Windows.Forms.Button[] { this.buttonOk, this.buttonOkToAll, this.buttonYes, this.buttonYesToAll, this.buttonNo, this.buttonNoToAll, this.buttonCancel })
            {
                if (old != null)
                {
                    this.Controls.Remove(old);
                    old.Dispose();
                }
            }
            // The new count must be stored before SetButtons so that the positions and the form
            // width match the new subset.
            this.NumberOfButtonsToShow = this.Countbuttons(buttons);
            this.Size = new Size(this.MaximumSize.Width - (7 - this.NumberOfButtonsToShow) * 71, 150);
            this.SetButtons(buttons);
            return this.ShowDialog();
        }

        /// <summary>
        /// Adds buttons in the order OK, Ok to All, Yes, Yes to All, No, No to All, Cancel. tabIdx
        /// starts at 1 and rises only when a button is created, so it is also that button's 1-based
        /// slot, which CreateAndAddButton uses for placement. It neither removes existing buttons
        /// nor recounts NumberOfButtonsToShow.
        /// </summary>
        public void SetButtons(PyroSmartMessageBoxButtons buttons)
        {
            int tabIdx = 1;
            if ((buttons & PyroSmartMessageBoxButtons.OK) == PyroSmartMessageBoxButtons.OK)
            {
                this.CreateAndAddButton(ref this.buttonOk, "OK", "buttonOk", tabIdx);
                this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
                tabIdx++;
            }
            if ((buttons & PyroSmartMessageBoxButtons.OkToAll) == PyroSmartMessageBoxButtons.OkToAll)
            {
                this.CreateAndAddButton(ref this.buttonOkToAll, "Ok to All", "buttonOkToAll", tabIdx);
                this.buttonOkToAll.Click += new System.EventHandler(this.buttonOkToAll_Click);
                tabIdx++;
            }
            if ((buttons & PyroSmartMessageBoxButtons.Yes) == PyroSmartMessageBoxButtons.Yes)
            {
                this.CreateAndAddButton(ref this.buttonYes, "Yes", "buttonYes", tabIdx);
                this.buttonYes.Click += new System.EventHandler(this.buttonYes_Click);
                tabIdx++;
            }
            if ((buttons & PyroSmartMessageBoxButtons.YesToAll) == PyroSmartMessageBoxButtons.YesToAll)
            {
                this.CreateAndAddButton(ref this.buttonYesToAll, "Yes to All", "buttonYesToAll", tabIdx);
                this.buttonYesToAll.Click += new System.EventHandler(this.buttonYesToAll_Click);
                tabIdx++;
            }
            if ((buttons & PyroSmartMessageBoxButtons.No) == PyroSmartMessageBoxButtons.No)
            {
                this.CreateAndAddButton(ref this.buttonNo, "No", "buttonNo", tabIdx);
                this.buttonNo.Click += new System.EventHandler(this.buttonNo_Click);
                tabIdx++;
            }
            if ((buttons & PyroSmartMessageBoxButtons.NoToAll) == PyroSmartMessageBoxButtons.NoToAll)
            {
                this.CreateAndAddButton(ref this.buttonNoToAll, "No to All", "buttonNoToAll", tabIdx);
                this.buttonNoToAll.Click += new System.EventHandler(this.buttonNoToAll_Click);
                tabIdx++;
            }
            if ((buttons & PyroSmartMessageBoxButtons.Cancel) == PyroSmartMessageBoxButtons.Cancel)
            {
                this.CreateAndAddButton(ref this.buttonCancel, "Cancel", "buttonCancel", tabIdx);
                this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
                tabIdx++;
            }
        }

        /// <summary>
        /// if the user clicks on the X for close we want to set the Result
        /// property to Cancel, otherwise it will stay at 
        /// whatever result it was from the last dialog
        ///</summary>
        /// <param name="e"></param>
        protected override void OnClosing(CancelEventArgs e)
        {
            if (this.result == PyroSmartMessageBoxResult.None)
            {
                this.SetCancelResult();
            }
            base.OnClosing(e);
        }

        /// <summary>
        /// this is a helper routine to support the creation of subsets of buttons, it dynamically
        /// adds the buttons to the form as needed and relocates them so they look centered on the 
        /// bottom of the form (provided the form has been correctly sized)
        /// </summary>
        /// <param name="button"></param>
        /// <param name="text"></param>
        /// <param name="name"></param>
        /// <param name="tabIdx"></param>
        private void CreateAndAddButton(ref System.Windows.Forms.Button button, string text, string name, int tabIdx)
        {
            // The button is assigned through ref so the matching field holds the new instance for
            // the later click-handler wiring and disposal.
            button = new System.Windows.Forms.Button();
            button.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            button.Name = name;
            button.Size = new System.Drawing.Size(65, 23);
            button.TabIndex = tabIdx;
            button.Text = text;
            button.UseVisualStyleBackColor = true;
            // All buttons are 65 wide with 71-pixel steps, at y 83, anchored bottom-left. A single
            // button sits at x 84. With two buttons they sit at 48 and 119. With three or more the
            // slot n sits at 13 + (n - 1) * 71, so the fourth is at 226.
            if (this.NumberOfButtonsToShow == 1)
            {
                button.Location = new System.Drawing.Point(84, 83);
            }
            else if (this.NumberOfButtonsToShow == 2)
            {
                button.Location = new System.Drawing.Point(48 + (tabIdx - 1) * 71, 83);
            }
            else
            {
                button.Location = new System.Drawing.Point(13 + (tabIdx - 1) * 71, 83);
            }
            this.Controls.Add(button);
        }

        /// <summary>
        /// Each Set method stores the plain answer in result and the exact choice in lastResult.
        /// Assigning DialogResult on a modal form closes it.
        /// </summary>
        private void SetOkResult()
        {
            this.result = PyroSmartMessageBoxResult.OK;
            this.lastResult = PyroSmartMessageBoxResult.OK;
            base.DialogResult = DialogResult.OK;
        }

        private void SetOkToAllResult()
        {
            this.result = PyroSmartMessageBoxResult.OK;
            // result stays a plain OK; only lastResult remembers the "to all", which the next
            // ShowDialog turns into an automatic OK.
            this.lastResult = PyroSmartMessageBoxResult.OkToAll;
            base.DialogResult = DialogResult.OK;
        }

        private void SetYesResult()
        {
            this.result = PyroSmartMessageBoxResult.Yes;
            this.lastResult = PyroSmartMessageBoxResult.Yes;
            base.DialogResult = DialogResult.Yes;
        }

        private void SetYesToAllResult()
        {
            this.result = PyroSmartMessageBoxResult.Yes;
            this.lastResult = PyroSmartMessageBoxResult.YesToAll;
            base.DialogResult = DialogResult.Yes;
        }

        private void SetNoResult()
        {
            this.result = PyroSmartMessageBoxResult.No;
            this.lastResult = PyroSmartMessageBoxResult.No;
            base.DialogResult = DialogResult.No;
        }

        private void SetNoToAllResult()
        {
            this.result = PyroSmartMessageBoxResult.No;
            this.lastResult = PyroSmartMessageBoxResult.NoToAll;
            base.DialogResult = DialogResult.No;
        }

        private void SetCancelResult()
        {
            this.result = PyroSmartMessageBoxResult.Cancel;
            this.lastResult = PyroSmartMessageBoxResult.Cancel;
            base.DialogResult = DialogResult.Cancel;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // A checked Apply to All upgrades a plain OK to OK to All, so later ShowDialog calls
            // answer OK without showing.
            if (this.cbApplyToAll.Checked)
            {
                this.SetOkToAllResult();
            }
            else
            {
                this.SetOkResult();
            }
        }

        private void buttonOkToAll_Click(object sender, EventArgs e)
        {
            this.SetOkToAllResult();
        }

        private void buttonYes_Click(object sender, EventArgs e)
        {
            // A checked Apply to All upgrades Yes to Yes to All, so later ShowDialog calls answer
            // Yes without showing.
            if (this.cbApplyToAll.Checked)
            {
                this.SetYesToAllResult();
            }
            else
            {
                this.SetYesResult();
            }
        }

        private void buttonYesToAll_Click(object sender, EventArgs e)
        {
            this.SetYesToAllResult();
        }

        private void buttonNo_Click(object sender, EventArgs e)
        {
            // A checked Apply to All upgrades No to No to All, so later ShowDialog calls answer No
            // without showing.
            if (this.cbApplyToAll.Checked)
            {
                this.SetNoToAllResult();
            }
            else
            {
                this.SetNoResult();
            }
        }

        private void buttonNoToAll_Click(object sender, EventArgs e)
        {
            this.SetNoToAllResult();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Cancel is recorded in lastResult as well, so later ShowDialog calls return Cancel
            // without showing, just as with the "to all" choices.
            this.SetCancelResult();
        }
    }
}
