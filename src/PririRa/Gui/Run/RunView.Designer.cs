namespace PririRa.Gui.Run
{
    partial class RunView
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ProgressBar progressBarRunTime;
        private System.Windows.Forms.Label lblState;
        private System.Windows.Forms.Label lblTimeLeft;
        private System.Windows.Forms.Label btStop;
        private System.Windows.Forms.Label btPause;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private PririRa.Gui.Base.BasePyrogramView basePyrogramView1;
        private PririRa.Gui.UserControls.FrameBrowser frameBrowser1;
        private PririRa.Gui.UserControls.PlateSetupControl.PlateSetupControl plateSetupControl1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txtBoxLog;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Timer timerRunningTime;
        private System.Windows.Forms.ImageList imageList1;
        private PririRa.Gui.UserControls.LEDControl.LEDControl ledPressure;
        private PririRa.Gui.UserControls.LEDControl.LEDControl ledMixerSpeed;
        private PririRa.Gui.UserControls.LEDControl.LEDControl ledBlockTemp;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private System.Windows.Forms.SplitContainer splitContainer5;
        private System.Windows.Forms.SplitContainer splitContainer6;
        private RunProgressControl runProgressControl1;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.timerRunningTime != null)
                {
                    this.timerRunningTime.Stop();
                    this.timerRunningTime.Tick -= new System.EventHandler(this.timerRunningTime_Tick);
                    this.timerRunningTime.Dispose();
                    this.timerRunningTime = null;
                }
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RunView));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.plateSetupControl1 = new PririRa.Gui.UserControls.PlateSetupControl.PlateSetupControl();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.splitContainer5 = new System.Windows.Forms.SplitContainer();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.splitContainer6 = new System.Windows.Forms.SplitContainer();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ledBlockTemp = new PririRa.Gui.UserControls.LEDControl.LEDControl();
            this.ledMixerSpeed = new PririRa.Gui.UserControls.LEDControl.LEDControl();
            this.ledPressure = new PririRa.Gui.UserControls.LEDControl.LEDControl();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txtBoxLog = new System.Windows.Forms.TextBox();
            this.frameBrowser1 = new PririRa.Gui.UserControls.FrameBrowser();
            this.runProgressControl1 = new RunProgressControl();
            this.basePyrogramView1 = new PririRa.Gui.Base.BasePyrogramView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.instrManager = new PririRa.Instrument.IDMD.Client.InstrumentManager(this.components);
            this.timerRunningTime = new System.Windows.Forms.Timer(this.components);
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            this.splitContainer5.Panel1.SuspendLayout();
            this.splitContainer5.Panel2.SuspendLayout();
            this.splitContainer5.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.splitContainer6.Panel1.SuspendLayout();
            this.splitContainer6.Panel2.SuspendLayout();
            this.splitContainer6.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            this.splitContainer1.Panel1MinSize = 150;
            this.splitContainer1.Panel2.Controls.Add(this.basePyrogramView1);
            this.splitContainer1.Panel2MinSize = 150;
            this.splitContainer1.Size = new System.Drawing.Size(1280, 1024);
            this.splitContainer1.SplitterDistance = 500;
            this.splitContainer1.TabIndex = 0;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer2.Panel1.Controls.Add(this.splitContainer3);
            this.splitContainer2.Panel2.Controls.Add(this.runProgressControl1);
            this.splitContainer2.Panel2MinSize = 91;
            this.splitContainer2.Size = new System.Drawing.Size(1280, 500);
            this.splitContainer2.SplitterDistance = 410;
            this.splitContainer2.TabIndex = 0;
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Panel1.Controls.Add(this.plateSetupControl1);
            this.splitContainer3.Panel2.Controls.Add(this.splitContainer4);
            this.splitContainer3.Size = new System.Drawing.Size(1280, 410);
            this.splitContainer3.SplitterDistance = 545;
            this.splitContainer3.TabIndex = 0;
            // 
            // plateSetupControl1
            // 
            this.plateSetupControl1.BackColor = System.Drawing.SystemColors.Control;
            this.plateSetupControl1.CellSpacing = 2;
            this.plateSetupControl1.ColumnHeaderHeight = 15;
            this.plateSetupControl1.Columns = 12;
            this.plateSetupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plateSetupControl1.DragSelectionMode = false;
            this.plateSetupControl1.Location = new System.Drawing.Point(0, 0);
            this.plateSetupControl1.MultiSelection = false;
            this.plateSetupControl1.Name = "plateSetupControl1";
            this.plateSetupControl1.RowHeaderWidth = 15;
            this.plateSetupControl1.Rows = 8;
            this.plateSetupControl1.SelectionWidth = 4;
            this.plateSetupControl1.Size = new System.Drawing.Size(545, 410);
            this.plateSetupControl1.TabIndex = 0;
            this.plateSetupControl1.ViewableColumns = 12;
            this.plateSetupControl1.ViewableRows = 8;
            this.plateSetupControl1.ZoomViewStartColumn = 0;
            this.plateSetupControl1.ZoomViewStartRow = 0;
            this.plateSetupControl1.OnSelectedCellChanged += new PririRa.Gui.UserControls.PlateSetupControl.PlateSetupControl.selectedCellChangedDelegate(this.plateSetupControl1_OnSelectedCellChanged);
            // 
            // splitContainer4
            // 
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.Location = new System.Drawing.Point(0, 0);
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer4.Panel1.Controls.Add(this.splitContainer5);
            this.splitContainer4.Panel1MinSize = 210;
            this.splitContainer4.Panel2.Controls.Add(this.frameBrowser1);
            this.splitContainer4.Panel2MinSize = 50;
            this.splitContainer4.Size = new System.Drawing.Size(731, 410);
            this.splitContainer4.SplitterDistance = 210;
            this.splitContainer4.TabIndex = 0;
            // 
            // splitContainer5
            // 
            this.splitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer5.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer5.Location = new System.Drawing.Point(0, 0);
            this.splitContainer5.Name = "splitContainer5";
            this.splitContainer5.Panel1.Controls.Add(this.groupBox1);
            this.splitContainer5.Panel1MinSize = 92;
            this.splitContainer5.Panel2.Controls.Add(this.splitContainer6);
            this.splitContainer5.Size = new System.Drawing.Size(731, 210);
            this.splitContainer5.SplitterDistance = 92;
            this.splitContainer5.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.MaximumSize = new System.Drawing.Size(92, 210);
            this.groupBox1.MinimumSize = new System.Drawing.Size(92, 210);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(92, 210);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "groupBox1";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(55, 175);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(18, 16);
            this.label1.TabIndex = 11;
            this.label1.Text = "label1";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(55, 145);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(19, 16);
            this.label2.TabIndex = 10;
            this.label2.Text = "label2";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(55, 115);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(18, 16);
            this.label3.TabIndex = 9;
            this.label3.Text = "label3";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(55, 85);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(18, 16);
            this.label4.TabIndex = 8;
            this.label4.Text = "label4";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(55, 55);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(18, 16);
            this.label5.TabIndex = 7;
            this.label5.Text = "label5";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(55, 25);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(18, 16);
            this.label6.TabIndex = 6;
            this.label6.Text = "label6";
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(21)))), ((int)(((byte)(37)))));
            this.label7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label7.Location = new System.Drawing.Point(12, 173);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(20, 20);
            this.label7.TabIndex = 5;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.Black;
            this.label8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label8.Location = new System.Drawing.Point(12, 143);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(20, 20);
            this.label8.TabIndex = 4;
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(77)))), ((int)(((byte)(159)))));
            this.label9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label9.Location = new System.Drawing.Point(12, 113);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(20, 20);
            this.label9.TabIndex = 3;
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(112)))), ((int)(((byte)(69)))));
            this.label10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label10.Location = new System.Drawing.Point(12, 83);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(20, 20);
            this.label10.TabIndex = 2;
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(62)))), ((int)(((byte)(109)))));
            this.label11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label11.Location = new System.Drawing.Point(12, 53);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(20, 20);
            this.label11.TabIndex = 1;
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.label12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label12.Location = new System.Drawing.Point(12, 23);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(20, 20);
            this.label12.TabIndex = 0;
            // 
            // splitContainer6
            // 
            this.splitContainer6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer6.Location = new System.Drawing.Point(0, 0);
            this.splitContainer6.Name = "splitContainer6";
            this.splitContainer6.Panel1.Controls.Add(this.groupBox2);
            this.splitContainer6.Panel1MinSize = 345;
            this.splitContainer6.Panel2.Controls.Add(this.groupBox3);
            this.splitContainer6.Size = new System.Drawing.Size(635, 210);
            this.splitContainer6.SplitterDistance = 345;
            this.splitContainer6.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.AutoSize = true;
            this.groupBox2.Controls.Add(this.ledBlockTemp);
            this.groupBox2.Controls.Add(this.ledMixerSpeed);
            this.groupBox2.Controls.Add(this.ledPressure);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.MaximumSize = new System.Drawing.Size(345, 210);
            this.groupBox2.MinimumSize = new System.Drawing.Size(345, 210);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(345, 210);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "groupBox2";
            // 
            // ledBlockTemp
            // 
            this.ledBlockTemp.CurrentValue = 0F;
            this.ledBlockTemp.DesiredValue = 0F;
            this.ledBlockTemp.Deviation = 0F;
            this.ledBlockTemp.LEDTitle = "ledBlockTemp";
            this.ledBlockTemp.Location = new System.Drawing.Point(123, 44);
            this.ledBlockTemp.MinimumSize = new System.Drawing.Size(97, 144);
            this.ledBlockTemp.Name = "ledBlockTemp";
            this.ledBlockTemp.Size = new System.Drawing.Size(97, 144);
            this.ledBlockTemp.TabIndex = 10;
            // 
            // ledMixerSpeed
            // 
            this.ledMixerSpeed.CurrentValue = 0F;
            this.ledMixerSpeed.DesiredValue = 0F;
            this.ledMixerSpeed.Deviation = 0F;
            this.ledMixerSpeed.LEDTitle = "ledMixerSpeed";
            this.ledMixerSpeed.Location = new System.Drawing.Point(21, 44);
            this.ledMixerSpeed.MinimumSize = new System.Drawing.Size(96, 144);
            this.ledMixerSpeed.Name = "ledMixerSpeed";
            this.ledMixerSpeed.Size = new System.Drawing.Size(96, 144);
            this.ledMixerSpeed.TabIndex = 9;
            // 
            // ledPressure
            // 
            this.ledPressure.CurrentValue = 0F;
            this.ledPressure.DesiredValue = 0F;
            this.ledPressure.Deviation = 0F;
            this.ledPressure.LEDTitle = "ledPressure";
            this.ledPressure.Location = new System.Drawing.Point(226, 44);
            this.ledPressure.MinimumSize = new System.Drawing.Size(96, 144);
            this.ledPressure.Name = "ledPressure";
            this.ledPressure.Size = new System.Drawing.Size(96, 144);
            this.ledPressure.TabIndex = 8;
            // 
            // groupBox3
            // 
            this.groupBox3.AutoSize = true;
            this.groupBox3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox3.Controls.Add(this.txtBoxLog);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Location = new System.Drawing.Point(0, 0);
            this.groupBox3.MinimumSize = new System.Drawing.Size(100, 100);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(286, 210);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "groupBox3";
            // 
            // txtBoxLog
            // 
            this.txtBoxLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBoxLog.Location = new System.Drawing.Point(3, 16);
            this.txtBoxLog.Multiline = true;
            this.txtBoxLog.Name = "txtBoxLog";
            this.txtBoxLog.ReadOnly = true;
            this.txtBoxLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtBoxLog.Size = new System.Drawing.Size(280, 191);
            this.txtBoxLog.TabIndex = 0;
            // 
            // frameBrowser1
            // 
            this.frameBrowser1.AutoSize = true;
            this.frameBrowser1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.frameBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frameBrowser1.DocumentText = "";
            this.frameBrowser1.Location = new System.Drawing.Point(0, 0);
            this.frameBrowser1.MinimumSize = new System.Drawing.Size(200, 50);
            this.frameBrowser1.Name = "frameBrowser1";
            this.frameBrowser1.Size = new System.Drawing.Size(731, 196);
            this.frameBrowser1.TabIndex = 0;
            this.frameBrowser1.TitleFont = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.frameBrowser1.TitleText = "";
            this.frameBrowser1.WebBrowser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.WebBrowser_DocumentCompleted);
            // 
            // runProgressControl1
            // 
            this.runProgressControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.runProgressControl1.Location = new System.Drawing.Point(0, 0);
            this.runProgressControl1.Name = "runProgressControl1";
            this.runProgressControl1.Size = new System.Drawing.Size(1280, 86);
            this.runProgressControl1.TabIndex = 0;
            // 
            // basePyrogramView1
            // 
            this.basePyrogramView1.AutoSize = true;
            this.basePyrogramView1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.basePyrogramView1.BackColor = System.Drawing.SystemColors.Window;
            this.basePyrogramView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.basePyrogramView1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.basePyrogramView1.Linked = false;
            this.basePyrogramView1.LinkVisibleAndEnabled = false;
            this.basePyrogramView1.Location = new System.Drawing.Point(0, 0);
            this.basePyrogramView1.Name = "basePyrogramView1";
            this.basePyrogramView1.S2A = "";
            this.basePyrogramView1.Size = new System.Drawing.Size(1280, 520);
            this.basePyrogramView1.TabIndex = 0;
            this.basePyrogramView1.Well = "";
            this.basePyrogramView1.ZoomOutMenuItemEnable = false;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "image0");
            this.imageList1.Images.SetKeyName(1, "image1");
            this.imageList1.Images.SetKeyName(2, "image2");
            this.imageList1.Images.SetKeyName(3, "image3");
            this.imageList1.Images.SetKeyName(4, "image4");
            // 
            // instrManager
            // 
            this.instrManager.OnNewRunEvent += new PririRa.Instrument.IDMD.Client.InstrumentManager.newRunStartedDelegate(this.instrManager_OnNewRunEvent);
            this.instrManager.OnEndOfRunEvent += new PririRa.Instrument.IDMD.Client.InstrumentManager.endOfRunDelegate(this.instrManager_OnEndOfRunEvent);
            this.instrManager.OnErrorEvent += new PririRa.Instrument.IDMD.Client.InstrumentManager.errorEventDelegate(this.instrManager_OnErrorEvent);
            this.instrManager.OnDispensationEvent += new PririRa.Instrument.IDMD.Client.InstrumentManager.dispensationDelegate(this.instrManager_OnDispensationEvent);
            this.instrManager.OnStateChangeEvent += new PririRa.Instrument.IDMD.Client.InstrumentManager.stateChangeDelegate(this.instrManager_OnStateChangeEvent);
            this.instrManager.OnBlockTempEvent += new PririRa.Instrument.IDMD.Client.InstrumentManager.blockTempDelegate(this.instrManager_OnBlockTempEvent);
            this.instrManager.OnBlockTempOutOfRangeEvent += new PririRa.Instrument.IDMD.Client.InstrumentManager.blockTempOutOfRangeDelegate(this.instrManager_OnBlockTempOutOfRangeEvent);
            this.instrManager.OnBlockTempInRangeEvent += new PririRa.Instrument.IDMD.Client.InstrumentManager.blockTempInRangeDelegate(this.instrManager_OnBlockTempInRangeEvent);
            this.instrManager.OnMixerSpeedEvent += new PririRa.Instrument.IDMD.Client.InstrumentManager.mixerSpeedDelegate(this.instrManager_OnMixerSpeedEvent);
            this.instrManager.OnMixerSpeedInRangeEvent += new PririRa.Instrument.IDMD.Client.InstrumentManager.mixerSpeedInRangeDelegate(this.instrManager_OnMixerSpeedInRangeEvent);
            this.instrManager.OnMixerSpeedOutOfRangeEvent += new PririRa.Instrument.IDMD.Client.InstrumentManager.mixerSpeedOutOfRangeDelegate(this.instrManager_OnMixerSpeedOutOfRangeEvent);
            this.instrManager.OnPressureEvent += new PririRa.Instrument.IDMD.Client.InstrumentManager.pressureDelegate(this.instrManager_OnPressureEvent);
            this.instrManager.OnPressureInRangeEvent += new PririRa.Instrument.IDMD.Client.InstrumentManager.pressureInRangeDelegate(this.instrManager_OnPressureInRangeEvent);
            this.instrManager.OnPressureOutOfRangeEvent += new PririRa.Instrument.IDMD.Client.InstrumentManager.pressureOutOfRangeDelegate(this.instrManager_OnPressureOutOfRangeEvent);
            this.instrManager.OnCameraEvent += new PririRa.Instrument.IDMD.Client.InstrumentManager.cameraDelegate(this.instrManager_OnCameraEvent);
            this.instrManager.OnEndRestoreBackup += new PririRa.Instrument.IDMD.Client.InstrumentManager.endRestoreBackupDelegate(this.instrManager_OnEndRestoreBackup);
            this.instrManager.OnConnectionLostEvent += new PririRa.Instrument.IDMD.Client.InstrumentManager.connectionListDelegate(this.instrManager_OnConnectionLostEvent);
            this.instrManager.OnLidEvent += new PririRa.Instrument.IDMD.Client.InstrumentManager.lidEventDelegate(this.instrManager_OnLidEvent);
            // 
            // timerRunningTime
            // 
            this.timerRunningTime.Interval = 1000;
            this.timerRunningTime.Tick += new System.EventHandler(this.timerRunningTime_Tick);
            // 
            // RunView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "RunView";
            this.Size = new System.Drawing.Size(1280, 1024);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            this.splitContainer4.Panel2.PerformLayout();
            this.splitContainer4.ResumeLayout(false);
            this.splitContainer5.Panel1.ResumeLayout(false);
            this.splitContainer5.Panel2.ResumeLayout(false);
            this.splitContainer5.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.splitContainer6.Panel1.ResumeLayout(false);
            this.splitContainer6.Panel1.PerformLayout();
            this.splitContainer6.Panel2.ResumeLayout(false);
            this.splitContainer6.Panel2.PerformLayout();
            this.splitContainer6.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
