using System.ComponentModel;
using System.Windows.Forms;
namespace PririRa.Gui.UserControls.VariablePositionsControl
{   
    partial class VariablePositionsControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;
        private TextBox textBoxPositionName;
        private ErrorProvider errorProvider1;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VariablePositionsControl));
            this.textBoxPositionName = new System.Windows.Forms.TextBox();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // textBoxPositionName
            // 
            resources.ApplyResources(this.textBoxPositionName, "textBoxPositionName");
            this.textBoxPositionName.Name = "textBoxPositionName";
            this.textBoxPositionName.TextChanged += new System.EventHandler(this.textBoxPositionName_TextChanged);
            this.textBoxPositionName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxPositionName_KeyDown_1);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // VariablePositionsControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.textBoxPositionName);
            this.DoubleBuffered = true;
            this.Name = "VariablePositionsControl";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.VariablePositionsControl_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.VariablePositionsControl_KeyUp);
            this.Leave += new System.EventHandler(this.VariablePositionsControl_Leave);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.VariablePositionsControl_MouseClick);
            this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.VariablePositionsControl_MouseDoubleClick);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.VariablePositionsControl_MouseDown_1);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.VariablePositionsControl_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.VariablePositionsControl_MouseUp);
            this.Resize += new System.EventHandler(this.VariablePositionsControl_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
