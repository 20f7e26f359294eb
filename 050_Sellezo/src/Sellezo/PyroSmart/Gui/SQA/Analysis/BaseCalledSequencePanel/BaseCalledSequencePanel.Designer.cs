namespace Sellezo.PyroSmart.Gui.SQA.Analysis.BaseCalledSequencePanel
{
    partial class BaseCalledSequencePanel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.contextMenuStripEditSeq = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.increaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.insertBeforeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.insertAfterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteSelectedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.insertBAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inserBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.insertTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.insertGToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.insertAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.insertTToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.insertGToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripEditSeq.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStripEditSeq
            // 
            this.contextMenuStripEditSeq.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.increaseToolStripMenuItem,
            this.insertBeforeToolStripMenuItem,
            this.insertAfterToolStripMenuItem,
            this.deleteSelectedToolStripMenuItem});
            this.contextMenuStripEditSeq.Name = "contextMenuStripEditSeq";
            this.contextMenuStripEditSeq.ShowImageMargin = false;
            this.contextMenuStripEditSeq.Size = new System.Drawing.Size(147, 114);
            this.contextMenuStripEditSeq.Text = "Edit Base Called Sequence";
            // 
            // increaseToolStripMenuItem
            // 
            this.increaseToolStripMenuItem.Name = "increaseToolStripMenuItem";
            this.increaseToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.increaseToolStripMenuItem.Text = "Increase Selected";
            this.increaseToolStripMenuItem.Click += new System.EventHandler(this.increaseToolStripMenuItem_Click);
            // 
            // insertBeforeToolStripMenuItem
            // 
            this.insertBeforeToolStripMenuItem.Name = "insertBeforeToolStripMenuItem";
            this.insertBeforeToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.insertBeforeToolStripMenuItem.Text = "Insert Before";
            // 
            // insertAfterToolStripMenuItem
            // 
            this.insertAfterToolStripMenuItem.Name = "insertAfterToolStripMenuItem";
            this.insertAfterToolStripMenuItem.ShowShortcutKeys = false;
            this.insertAfterToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.insertAfterToolStripMenuItem.Text = "Insert After";
            // 
            // deleteSelectedToolStripMenuItem
            // 
            this.deleteSelectedToolStripMenuItem.Name = "deleteSelectedToolStripMenuItem";
            this.deleteSelectedToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.deleteSelectedToolStripMenuItem.Text = "Delete Selected";
            this.deleteSelectedToolStripMenuItem.Click += new System.EventHandler(this.deleteSelectedToolStripMenuItem_Click);
            // 
            // insertBAToolStripMenuItem
            // 
            this.insertBAToolStripMenuItem.Name = "insertBAToolStripMenuItem";
            this.insertBAToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.insertBAToolStripMenuItem.Text = "Insert A";
            this.insertBAToolStripMenuItem.Click += new System.EventHandler(this.insertBAToolStripMenuItem_Click);
            // 
            // inserBToolStripMenuItem
            // 
            this.inserBToolStripMenuItem.Name = "inserBToolStripMenuItem";
            this.inserBToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.inserBToolStripMenuItem.Text = "Insert C ";
            this.inserBToolStripMenuItem.Click += new System.EventHandler(this.inserBToolStripMenuItem_Click);
            // 
            // insertTToolStripMenuItem
            // 
            this.insertTToolStripMenuItem.Name = "insertTToolStripMenuItem";
            this.insertTToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.insertTToolStripMenuItem.Text = "Insert T";
            this.insertTToolStripMenuItem.Click += new System.EventHandler(this.insertTToolStripMenuItem_Click);
            // 
            // insertGToolStripMenuItem
            // 
            this.insertGToolStripMenuItem.Name = "insertGToolStripMenuItem";
            this.insertGToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.insertGToolStripMenuItem.Text = "Insert G";
            this.insertGToolStripMenuItem.Click += new System.EventHandler(this.insertGToolStripMenuItem_Click);
            // 
            // insertAToolStripMenuItem
            // 
            this.insertAToolStripMenuItem.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.insertAToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.insertAToolStripMenuItem.Name = "insertAToolStripMenuItem";
            this.insertAToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.insertAToolStripMenuItem.Text = "Insert A";
            this.insertAToolStripMenuItem.Click += new System.EventHandler(this.insertAToolStripMenuItem_Click);
            // 
            // inToolStripMenuItem
            // 
            this.inToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.inToolStripMenuItem.Name = "inToolStripMenuItem";
            this.inToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.inToolStripMenuItem.Text = "Insert C";
            this.inToolStripMenuItem.Click += new System.EventHandler(this.inToolStripMenuItem_Click);
            // 
            // insertTToolStripMenuItem1
            // 
            this.insertTToolStripMenuItem1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.insertTToolStripMenuItem1.Name = "insertTToolStripMenuItem1";
            this.insertTToolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
            this.insertTToolStripMenuItem1.Text = "Insert T";
            this.insertTToolStripMenuItem1.Click += new System.EventHandler(this.insertTToolStripMenuItem1_Click);
            // 
            // insertGToolStripMenuItem1
            // 
            this.insertGToolStripMenuItem1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.insertGToolStripMenuItem1.Name = "insertGToolStripMenuItem1";
            this.insertGToolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
            this.insertGToolStripMenuItem1.Text = "Insert G";
            this.insertGToolStripMenuItem1.Click += new System.EventHandler(this.insertGToolStripMenuItem1_Click);
            // 
            // BaseCalledSequencePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 22F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Font = new System.Drawing.Font("Courier New", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.Name = "BaseCalledSequencePanel";
            this.Size = new System.Drawing.Size(249, 124);
            this.MouseLeave += new System.EventHandler(this.BaseCalledSequencePanel_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.BaseCalledSequencePanel_MouseMove);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.BaseCalledSequencePanel_KeyUp);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BaseCalledSequencePanel_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.BaseCalledSequencePanel_MouseUp);
            this.contextMenuStripEditSeq.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip contextMenuStripEditSeq;
        private System.Windows.Forms.ToolStripMenuItem insertBeforeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem insertAfterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteSelectedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem insertBAToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem inserBToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem insertTToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem insertGToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem insertAToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem inToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem insertTToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem insertGToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem increaseToolStripMenuItem;



    }
}
