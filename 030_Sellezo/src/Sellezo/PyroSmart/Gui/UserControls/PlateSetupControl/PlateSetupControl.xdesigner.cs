/*
 * Designer setup that creates the filtered inline edit box, wires its key and text handlers, and
 * hooks the control's mouse, key, drag and resize events.
 */
namespace Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl {
    partial class PlateSetupControl {
        private System.ComponentModel.IContainer components;

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlateSetupControl));
            this.tbEnterTextField = new Sellezo.PyroSmart.Gui.Utils.PyroTextBox();
            this.SuspendLayout();
            // 
            // tbEnterTextField
            // 
            this.tbEnterTextField.BackColor = System.Drawing.SystemColors.Window;
            this.tbEnterTextField.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbEnterTextField.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tbEnterTextField.InputFilter = "[^;^,^\\t]";
            resources.ApplyResources(this.tbEnterTextField, "tbEnterTextField");
            this.tbEnterTextField.Name = "tbEnterTextField";
            this.tbEnterTextField.ShortcutsEnabled = false;
            this.tbEnterTextField.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbEnterTextField_KeyDown);
            this.tbEnterTextField.TextChanged += new System.EventHandler(this.tbEnterTextField_TextChanged);
            // 
            // PlateSetupControl
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.tbEnterTextField);
            this.Name = "PlateSetupControl";
            resources.ApplyResources(this, "$this");
            this.DragOver += new System.Windows.Forms.DragEventHandler(this.PlateSetupControl_DragOver);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PlateSetupControl_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PlateSetupControl_MouseMove);
            this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.PlateSetupControl_MouseDoubleClick);
            this.Leave += new System.EventHandler(this.PlateSetupControl_Leave);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.PlateSetupControl_DragDrop);
            this.MouseEnter += new System.EventHandler(this.PlateSetupControl_MouseEnter);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.PlateSetupControl_KeyUp);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PlateSetupControl_KeyPress);
            this.MouseLeave += new System.EventHandler(this.PlateSetupControl_MouseLeave);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PlateSetupControl_MouseUp);
            this.SizeChanged += new System.EventHandler(this.PlateSetupControl_SizeChanged);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
