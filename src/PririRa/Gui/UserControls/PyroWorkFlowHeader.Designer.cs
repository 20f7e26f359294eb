using System.Windows.Forms;
using System.Drawing;
using PririRa.Gui.Utils;

#pragma warning disable 1591

namespace PririRa.Gui.UserControls
{
    partial class PyroWorkFlowHeader 
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;



        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PyroWorkFlowHeader));
            this.SuspendLayout();
            // 
            // PyroWorkFlowHeader
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "PyroWorkFlowHeader";
            this.Resize += new System.EventHandler(this.PyroWorkFlowHeader_Resize);
            this.ResumeLayout(false);

        }
    }
}

#pragma warning restore 1591
