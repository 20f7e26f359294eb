/*
 * Dialog that shows a folder's name, location, creation date, the number of .pyrosetup and
 * .pyrorun files it contains, and its number of subfolders. Callers fill it through the write-only
 * FileName and Location properties. Setting Location reads the directory and fills in the counts
 * and the date. The constructor loads the picture box image from a shell32 icon through P/Invoke.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Reflection;

using PririRa.Utils;

namespace PririRa.Gui.UserControls
{
	/// <summary>
	/// Keeps the properties of a specified directory.
	/// </summary>
	public class DirPropertyForm : PririRa.Gui.Utils.PyroSmartForm
	{
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.Button btClose;
		private System.Windows.Forms.Label lblLocation;
		private System.Windows.Forms.Label lblCreatedDate;
		private System.Windows.Forms.Label lblCreatedDateValue;
		private System.Windows.Forms.TextBox tbLocation;
        private System.Windows.Forms.PictureBox pictureBox1;
        private TextBox tbFileName;
        private Panel panel1;
        private Label lblContains;
        private Panel panel2;
        private Panel panel3;
        private Label lblContainsFiles;
        private Label lblContainsFolders;
		private System.ComponentModel.IContainer components;

		public DirPropertyForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// This has to come after InitializeComponent, because pictureBox1 is created there.
			pictureBox1.Image = GetFolderBitmap();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DirPropertyForm));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.lblContainsFolders = new System.Windows.Forms.Label();
            this.lblContainsFiles = new System.Windows.Forms.Label();
            this.lblContains = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblCreatedDate = new System.Windows.Forms.Label();
            this.lblCreatedDateValue = new System.Windows.Forms.Label();
            this.lblLocation = new System.Windows.Forms.Label();
            this.tbLocation = new System.Windows.Forms.TextBox();
            this.tbFileName = new System.Windows.Forms.TextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btClose = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.lblContainsFolders);
            this.tabPage1.Controls.Add(this.lblContainsFiles);
            this.tabPage1.Controls.Add(this.lblContains);
            this.tabPage1.Controls.Add(this.panel3);
            this.tabPage1.Controls.Add(this.panel2);
            this.tabPage1.Controls.Add(this.panel1);
            this.tabPage1.Controls.Add(this.lblCreatedDate);
            this.tabPage1.Controls.Add(this.lblCreatedDateValue);
            this.tabPage1.Controls.Add(this.lblLocation);
            this.tabPage1.Controls.Add(this.tbLocation);
            this.tabPage1.Controls.Add(this.tbFileName);
            this.tabPage1.Controls.Add(this.pictureBox1);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // lblContainsFolders
            // 
            resources.ApplyResources(this.lblContainsFolders, "lblContainsFolders");
            this.lblContainsFolders.Name = "lblContainsFolders";
            // 
            // lblContainsFiles
            // 
            resources.ApplyResources(this.lblContainsFiles, "lblContainsFiles");
            this.lblContainsFiles.Name = "lblContainsFiles";
            // 
            // lblContains
            // 
            resources.ApplyResources(this.lblContains, "lblContains");
            this.lblContains.Name = "lblContains";
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel3.Name = "panel3";
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel2.Name = "panel2";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel1.Name = "panel1";
            // 
            // lblCreatedDate
            // 
            resources.ApplyResources(this.lblCreatedDate, "lblCreatedDate");
            this.lblCreatedDate.Name = "lblCreatedDate";
            // 
            // lblCreatedDateValue
            // 
            resources.ApplyResources(this.lblCreatedDateValue, "lblCreatedDateValue");
            this.lblCreatedDateValue.Name = "lblCreatedDateValue";
            // 
            // lblLocation
            // 
            resources.ApplyResources(this.lblLocation, "lblLocation");
            this.lblLocation.Name = "lblLocation";
            // 
            // tbLocation
            // 
            resources.ApplyResources(this.tbLocation, "tbLocation");
            this.tbLocation.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tbLocation.Name = "tbLocation";
            this.tbLocation.ReadOnly = true;
            this.tbLocation.TabStop = false;
            // 
            // tbFileName
            // 
            resources.ApplyResources(this.tbFileName, "tbFileName");
            this.tbFileName.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tbFileName.Name = "tbFileName";
            this.tbFileName.ReadOnly = true;
            this.tbFileName.TabStop = false;
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // btClose
            // 
            resources.ApplyResources(this.btClose, "btClose");
            this.btClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btClose.Name = "btClose";
            this.btClose.UseVisualStyleBackColor = true;
            // 
            // DirPropertyForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.tabControl1);
            this.Name = "DirPropertyForm";
            this.ShowInTaskbar = false;
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		#region Private methods  ------------------------------------------------------
		private Bitmap GetFolderBitmap()
		{
			Module[] aModules = System.Reflection.Assembly.GetExecutingAssembly().GetModules();
			// The instance handle of this assembly's first module is passed to ExtractIcon.
			IntPtr hInst = Marshal.GetHINSTANCE(aModules[0]);
            const uint ICON_INDEX = 3;
			IntPtr icoHwnd = ExtractIcon(hInst, "shell32.dll", ICON_INDEX);
            // ExtractIcon returns a native handle that the caller owns. Cloning it first gives a
            // managed copy that stays valid after DestroyIcon releases the handle.
            Icon ico = (System.Drawing.Icon)Icon.FromHandle(icoHwnd).Clone();
            DestroyIcon(icoHwnd);
            
            return ico.ToBitmap();
		}
		#endregion

		#region DLL import methods ----------------------------------------------------
		[DllImport("shell32.dll")]
		private static extern IntPtr ExtractIcon(IntPtr hInst, string lpszExeFileName, uint nIconIndex);

        [DllImport("user32.dll", SetLastError = true)]
        static extern int DestroyIcon(IntPtr hIcon);
		#endregion

		#region Properties ------------------------------------------------------------
		public string FileName
		{
			set 
			{
				tbFileName.Text = value;
				// The window title becomes the name followed by " Properties".
				Text = value + " Properties";
			}
		}

		/// <summary>
		/// The new modifier hides Form.Location. Assigning through a DirPropertyForm reference sets
		/// the path, while a Form reference still moves the window.
		/// </summary>
		public new string Location
		{
			set 
			{
				tbLocation.Text = value;
			    DirectoryInfo dInfo = new DirectoryInfo(value);
                int numOfPyroFiles = FileOperations.NumOfSubFiles(dInfo, "*.pyrosetup", true) ;
                int numOfPyroRun = FileOperations.NumOfSubFiles(dInfo, "*.pyrorun", true);
                // With 3 setup files and 2 run files, the label reads "5 Pyro Files (3 Assay
                // Files/2 Run Files)".
                lblContainsFiles.Text = (numOfPyroFiles + numOfPyroRun) + " Pyro Files (" + numOfPyroFiles + " Assay Files/" + numOfPyroRun + " Run Files)"; 
                int numOfSubFolders = FileOperations.NumOfSubFolders(dInfo, true);
                lblContainsFolders.Text = numOfSubFolders + " Folders";
                // The date is passed through the CreatedDate setter and formatted as a long date
                // in the current culture.
                CreatedDate = dInfo.CreationTime.ToLongDateString();
			}
		}
	
		public string CreatedDate
		{
			set 
			{
				lblCreatedDateValue.Text = value;
			}
		}
		#endregion
    }
}
