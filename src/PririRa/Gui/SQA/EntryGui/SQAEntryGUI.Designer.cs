namespace PririRa.Gui.SQA.EntryGui
{
    partial class SQAEntryGUI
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SQAEntryGUI));
            this._dispFullGB = new System.Windows.Forms.GroupBox();
            this._userMessageProvider = new PririRa.Gui.Utils.PyroSmartErrorProvider();
            this._tbEnterDisp = new PririRa.Gui.Utils.PyroTextBox();
            this._tbDisFull = new PririRa.Gui.Utils.PyroTextBox();
            this._labelNameStatic = new System.Windows.Forms.Label();
            this._labelName = new System.Windows.Forms.Label();
            this._groupBoxNote = new System.Windows.Forms.GroupBox();
            this._tbNote = new PririRa.Gui.Utils.PyroTextBox();
            this._tabPage1 = new System.Windows.Forms.TabPage();
            this._sqaParameterControl = new PririRa.Gui.SQA.Entry.SQAParameterControl();
            this._sqaTabControl = new System.Windows.Forms.TabControl();
            this._tabPage1BG = new System.Windows.Forms.TabPage();
            this._groupBoxSeq = new System.Windows.Forms.GroupBox();
            this._tabPage2 = new System.Windows.Forms.TabPage();
            this._settingsControl = new PririRa.Gui.SQA.Entry.SQASettingsControl();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this._toolTip = new System.Windows.Forms.ToolTip(this.components);
            this._helpProvider = new System.Windows.Forms.HelpProvider();
            this._dispFullGB.SuspendLayout();
            this._groupBoxNote.SuspendLayout();
            this._tabPage1.SuspendLayout();
            this._sqaTabControl.SuspendLayout();
            this._tabPage1BG.SuspendLayout();
            this._groupBoxSeq.SuspendLayout();
            this._tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // _dispFullGB
            // 
            this._dispFullGB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._dispFullGB.Controls.Add(this._userMessageProvider);
            this._dispFullGB.Controls.Add(this._tbEnterDisp);
            this._helpProvider.SetHelpKeyword(this._dispFullGB, "PyroMarkEntryOptionsEnterDispensationOrder.htm#AF");
            this._helpProvider.SetHelpNavigator(this._dispFullGB, System.Windows.Forms.HelpNavigator.Topic);
            this._helpProvider.SetHelpString(this._dispFullGB, resources.GetString("_dispFullGB.HelpString"));
            this._dispFullGB.Location = new System.Drawing.Point(6, 23);
            this._dispFullGB.Name = "_dispFullGB";
            this._helpProvider.SetShowHelp(this._dispFullGB, true);
            this._dispFullGB.Size = new System.Drawing.Size(608, 84);
            this._dispFullGB.TabIndex = 2;
            this._dispFullGB.TabStop = false;
            this._dispFullGB.Text = "Enter Dispensation Order";
            // 
            // _userMessageProvider
            // 
            this._userMessageProvider.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._helpProvider.SetHelpKeyword(this._userMessageProvider, "PEConfConfiguration.htm#Error_2");
            this._helpProvider.SetHelpNavigator(this._userMessageProvider, System.Windows.Forms.HelpNavigator.Topic);
            this._helpProvider.SetHelpString(this._userMessageProvider, "There are more than 100 dispensations.|Please consider using a shorter disp orde" +
        "r in order to get results with higher accuracy.");
            this._userMessageProvider.ImageIndex = 0;
            this._userMessageProvider.Location = new System.Drawing.Point(584, 20);
            this._userMessageProvider.Margin = new System.Windows.Forms.Padding(4);
            this._userMessageProvider.MaximumSize = new System.Drawing.Size(17, 16);
            this._userMessageProvider.MinimumSize = new System.Drawing.Size(17, 16);
            this._userMessageProvider.Name = "_userMessageProvider";
            this._userMessageProvider.SeverityLevel = PririRa.Gui.Utils.PyroSmartErrorProvider.Severity.Error;
            this._helpProvider.SetShowHelp(this._userMessageProvider, true);
            this._userMessageProvider.Size = new System.Drawing.Size(17, 16);
            this._userMessageProvider.TabIndex = 1;
            this._userMessageProvider.TabStop = false;
            this._userMessageProvider.Visible = false;
            // 
            // _tbEnterDisp
            // 
            this._tbEnterDisp.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._tbEnterDisp.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this._helpProvider.SetHelpKeyword(this._tbEnterDisp, "PyroMarkEntryOptionsEnterDispensationOrder.htm#AF");
            this._helpProvider.SetHelpNavigator(this._tbEnterDisp, System.Windows.Forms.HelpNavigator.Topic);
            this._helpProvider.SetHelpString(this._tbEnterDisp, "Use capital letters to enter dispensation order only. The sequence above is a ge" +
        "neric sequence and not your sequence. Your sequence will be entered automatical" +
        "ly when you enter a dispensation order.");
            this._tbEnterDisp.InputFilter = "ABCGTabcgt0123456789()";
            this._tbEnterDisp.Location = new System.Drawing.Point(6, 19);
            this._tbEnterDisp.Name = "_tbEnterDisp";
            this._tbEnterDisp.NoReturn = true;
            this._helpProvider.SetShowHelp(this._tbEnterDisp, true);
            this._tbEnterDisp.Size = new System.Drawing.Size(571, 59);
            this._tbEnterDisp.TabIndex = 0;
            this._tbEnterDisp.Text = "";
            this._tbEnterDisp.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            this._tbEnterDisp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbEnterDisp_KeyDown);
            // 
            // _tbDisFull
            // 
            this._tbDisFull.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._tbDisFull.BackColor = System.Drawing.SystemColors.Control;
            this._tbDisFull.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this._helpProvider.SetHelpKeyword(this._tbDisFull, "PyroMarkEntryOptionsPreviewSequenceandDispensationOrder.htm");
            this._helpProvider.SetHelpNavigator(this._tbDisFull, System.Windows.Forms.HelpNavigator.Topic);
            this._helpProvider.SetHelpString(this._tbDisFull, "The full width text box displays the sequence to analyze, in uppercase DNA symbol" +
        "s, and its associated dispensation order, in lowercase letters. The sequence sho" +
        "wn above is NOT your sequence. The full width text box is automatically updated " +
        "when you edit the dispensation order text box. You cannot modify the full width" +
        " text box.");
            this._tbDisFull.InputFilter = null;
            this._tbDisFull.Location = new System.Drawing.Point(6, 19);
            this._tbDisFull.Name = "_tbDisFull";
            this._tbDisFull.NoReturn = false;
            this._tbDisFull.ReadOnly = true;
            this._helpProvider.SetShowHelp(this._tbDisFull, true);
            this._tbDisFull.Size = new System.Drawing.Size(571, 59);
            this._tbDisFull.TabIndex = 0;
            this._tbDisFull.Text = "";
            // 
            // _labelNameStatic
            // 
            this._helpProvider.SetHelpKeyword(this._labelNameStatic, "PyroMarkEntryOptionsName.htm");
            this._helpProvider.SetHelpNavigator(this._labelNameStatic, System.Windows.Forms.HelpNavigator.Topic);
            this._helpProvider.SetHelpString(this._labelNameStatic, "Name identifies data associated with a specific project.|The name appears as a tab" +
        " in the entry view, in the results tree, as a tab in the results view and in pri" +
        "nted reports.");
            this._labelNameStatic.Location = new System.Drawing.Point(15, 3);
            this._labelNameStatic.Name = "_labelNameStatic";
            this._helpProvider.SetShowHelp(this._labelNameStatic, true);
            this._labelNameStatic.Size = new System.Drawing.Size(75, 20);
            this._labelNameStatic.TabIndex = 0;
            this._labelNameStatic.Text = "Name:";
            this._labelNameStatic.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _labelName
            // 
            this._labelName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._labelName.AutoEllipsis = true;
            this._helpProvider.SetHelpKeyword(this._labelName, "PyroMarkEntryOptionsName.htm");
            this._helpProvider.SetHelpNavigator(this._labelName, System.Windows.Forms.HelpNavigator.Topic);
            this._helpProvider.SetHelpString(this._labelName, "Name identifies data associated with a specific project.|The name appears as a tab" +
        " in the entry view, in the results tree, as a tab in the results view and in pri" +
        "nted reports.");
            this._labelName.Location = new System.Drawing.Point(95, 6);
            this._labelName.Name = "_labelName";
            this._helpProvider.SetShowHelp(this._labelName, true);
            this._labelName.Size = new System.Drawing.Size(512, 14);
            this._labelName.TabIndex = 1;
            this._labelName.TextChanged += new System.EventHandler(this.labelName_TextChanged);
            // 
            // _groupBoxNote
            // 
            this._groupBoxNote.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._groupBoxNote.Controls.Add(this._tbNote);
            this._helpProvider.SetHelpKeyword(this._groupBoxNote, "PyroMarkEntryOptionsNote.htm");
            this._helpProvider.SetHelpNavigator(this._groupBoxNote, System.Windows.Forms.HelpNavigator.Topic);
            this._helpProvider.SetHelpString(this._groupBoxNote, "Note lets you record information about a specific project.|The note appears as an" +
        " icon in the results tree when the project has been analyzed.");
            this._groupBoxNote.Location = new System.Drawing.Point(6, 203);
            this._groupBoxNote.Name = "_groupBoxNote";
            this._helpProvider.SetShowHelp(this._groupBoxNote, true);
            this._groupBoxNote.Size = new System.Drawing.Size(608, 84);
            this._groupBoxNote.TabIndex = 4;
            this._groupBoxNote.TabStop = false;
            this._groupBoxNote.Text = "Note";
            // 
            // _tbNote
            // 
            this._tbNote.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._tbNote.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this._helpProvider.SetHelpKeyword(this._tbNote, "PyroMarkEntryOptionsNote.htm");
            this._helpProvider.SetHelpNavigator(this._tbNote, System.Windows.Forms.HelpNavigator.Topic);
            this._helpProvider.SetHelpString(this._tbNote, "Note lets you record information about a specific project.|The note appears as an" +
        " icon in the results tree when the project has been analyzed.");
            this._tbNote.InputFilter = null;
            this._tbNote.Location = new System.Drawing.Point(6, 19);
            this._tbNote.Name = "_tbNote";
            this._tbNote.NoReturn = false;
            this._helpProvider.SetShowHelp(this._tbNote, true);
            this._tbNote.Size = new System.Drawing.Size(571, 59);
            this._tbNote.TabIndex = 0;
            this._tbNote.Text = "";
            this._tbNote.TextChanged += new System.EventHandler(this.tbNote_TextChanged);
            // 
            // _tabPage1
            // 
            this._tabPage1.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tabPage1.Controls.Add(this._sqaParameterControl);
            this._helpProvider.SetHelpKeyword(this._tabPage1, "Sequence_Quality_Analysis_Settings.htm");
            this._helpProvider.SetHelpNavigator(this._tabPage1, System.Windows.Forms.HelpNavigator.Topic);
            this._helpProvider.SetHelpString(this._tabPage1, resources.GetString("_tabPage1.HelpString"));
            this._tabPage1.Location = new System.Drawing.Point(4, 22);
            this._tabPage1.Name = "_tabPage1";
            this._tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this._helpProvider.SetShowHelp(this._tabPage1, true);
            this._tabPage1.Size = new System.Drawing.Size(620, 315);
            this._tabPage1.TabIndex = 2;
            this._tabPage1.Text = resources.GetString("_tabPage1.Text");
            // 
            // _sqaParameterControl
            // 
            this._sqaParameterControl.ApeakReductionFactor = new decimal(new int[] {
            86,
            0,
            0,
            131072});
            this._sqaParameterControl.BackColor = System.Drawing.Color.WhiteSmoke;
            this._sqaParameterControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._helpProvider.SetHelpKeyword(this._sqaParameterControl, "Sequence_Quality_Analysis_Settings.htm");
            this._helpProvider.SetHelpNavigator(this._sqaParameterControl, System.Windows.Forms.HelpNavigator.Topic);
            this._helpProvider.SetHelpString(this._sqaParameterControl, "Sequence Quality Analysis parameters only appear for the SQA template.|You can c" +
        "hange these parameters before or after you analyze the results. Stringency param" +
        "eters are not used for Sequence Quality Analyses.|");
            this._sqaParameterControl.Location = new System.Drawing.Point(3, 3);
            this._sqaParameterControl.Margin = new System.Windows.Forms.Padding(4);
            this._sqaParameterControl.MaximalNumberCheckOrFailedForPassedQuality = 0;
            this._sqaParameterControl.MaximalNumberFailedForCheckQuality = 0;
            this._sqaParameterControl.MinimumSize = new System.Drawing.Size(400, 278);
            this._sqaParameterControl.Name = "_sqaParameterControl";
            this._helpProvider.SetShowHelp(this._sqaParameterControl, true);
            this._sqaParameterControl.Size = new System.Drawing.Size(614, 309);
            this._sqaParameterControl.TabIndex = 12;
            this._sqaParameterControl.valueChangedEvent += new PririRa.Gui.UserControls.AnalysisParameterControl.BaseAnalysisParameterControl.ValueChangedHandler(this.sqaParameterValueChangedEvent);
            // 
            // _sqaTabControl
            // 
            this._sqaTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._sqaTabControl.Controls.Add(this._tabPage1BG);
            this._sqaTabControl.Controls.Add(this._tabPage2);
            this._sqaTabControl.Controls.Add(this._tabPage1);
            this._helpProvider.SetHelpKeyword(this._sqaTabControl, "PyroMarkProjectViewCFR11.htm");
            this._helpProvider.SetHelpNavigator(this._sqaTabControl, System.Windows.Forms.HelpNavigator.Topic);
            this._helpProvider.SetHelpString(this._sqaTabControl, resources.GetString("_sqaTabControl.HelpString"));
            this._sqaTabControl.Location = new System.Drawing.Point(0, 0);
            this._sqaTabControl.Name = "_sqaTabControl";
            this._sqaTabControl.SelectedIndex = 0;
            this._helpProvider.SetShowHelp(this._sqaTabControl, true);
            this._sqaTabControl.Size = new System.Drawing.Size(628, 341);
            this._sqaTabControl.TabIndex = 0;
            // 
            // _tabPage1BG
            // 
            this._tabPage1BG.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tabPage1BG.Controls.Add(this._groupBoxNote);
            this._tabPage1BG.Controls.Add(this._labelName);
            this._tabPage1BG.Controls.Add(this._labelNameStatic);
            this._tabPage1BG.Controls.Add(this._dispFullGB);
            this._tabPage1BG.Controls.Add(this._groupBoxSeq);
            this._helpProvider.SetHelpKeyword(this._tabPage1BG, "PyroMarkEntryOptions.htm");
            this._helpProvider.SetHelpNavigator(this._tabPage1BG, System.Windows.Forms.HelpNavigator.Topic);
            this._helpProvider.SetHelpString(this._tabPage1BG, "Use the Sequence Entry Options page to enter information, such as the name or note" +
        " associated with a project and the sequence or dispensation order to analyze.");
            this._tabPage1BG.Location = new System.Drawing.Point(4, 22);
            this._tabPage1BG.Name = "_tabPage1BG";
            this._tabPage1BG.Padding = new System.Windows.Forms.Padding(3);
            this._helpProvider.SetShowHelp(this._tabPage1BG, true);
            this._tabPage1BG.Size = new System.Drawing.Size(620, 315);
            this._tabPage1BG.TabIndex = 0;
            this._tabPage1BG.Text = resources.GetString("_tabPage1BG.Text");
            // 
            // _groupBoxSeq
            // 
            this._groupBoxSeq.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._groupBoxSeq.Controls.Add(this._tbDisFull);
            this._helpProvider.SetHelpKeyword(this._groupBoxSeq, "PyroMarkEntryOptionsPreviewSequenceandDispensationOrder.htm");
            this._helpProvider.SetHelpNavigator(this._groupBoxSeq, System.Windows.Forms.HelpNavigator.Topic);
            this._helpProvider.SetHelpString(this._groupBoxSeq, "The sequence dispensation order preview group box displays the dispensation order" +
        " and the associated sequence using a generic sequence. The sequence shown above" +
        " is NOT your sequence.");
            this._groupBoxSeq.Location = new System.Drawing.Point(6, 113);
            this._groupBoxSeq.Name = "_groupBoxSeq";
            this._helpProvider.SetShowHelp(this._groupBoxSeq, true);
            this._groupBoxSeq.Size = new System.Drawing.Size(608, 84);
            this._groupBoxSeq.TabIndex = 3;
            this._groupBoxSeq.TabStop = false;
            this._groupBoxSeq.Text = "Preview Dispensation Order and Sequence";
            // 
            // _tabPage2
            // 
            this._tabPage2.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tabPage2.Controls.Add(this._settingsControl);
            this._helpProvider.SetHelpKeyword(this._tabPage2, "PyroMarkEntryOptions.htm");
            this._helpProvider.SetHelpNavigator(this._tabPage2, System.Windows.Forms.HelpNavigator.Topic);
            this._helpProvider.SetHelpString(this._tabPage2, "Use the Sequence Quality Settings page to set the virgin allele check.|This parameter appears when the Sequence Quality Analysis template is selected on the Choose Temp" +
        "late page.");
            this._tabPage2.Location = new System.Drawing.Point(4, 22);
            this._tabPage2.Name = "_tabPage2";
            this._tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this._helpProvider.SetShowHelp(this._tabPage2, true);
            this._tabPage2.Size = new System.Drawing.Size(620, 315);
            this._tabPage2.TabIndex = 1;
            this._tabPage2.Text = resources.GetString("_tabPage2.Text");
            // 
            // _settingsControl
            // 
            this._settingsControl.BackColor = System.Drawing.Color.WhiteSmoke;
            this._settingsControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._helpProvider.SetHelpKeyword(this._settingsControl, "Sequence_Quality_Analysis_Settings.htm");
            this._helpProvider.SetHelpNavigator(this._settingsControl, System.Windows.Forms.HelpNavigator.Topic);
            this._helpProvider.SetHelpString(this._settingsControl, "The Sequence Quality Settings tab lets you set the number of nucleotides in the t" +
        "emplate that PSQA examines for virgin alleles.|");
            this._settingsControl.Location = new System.Drawing.Point(3, 3);
            this._settingsControl.Margin = new System.Windows.Forms.Padding(4);
            this._settingsControl.Name = "_settingsControl";
            this._settingsControl.QualityControlWindow = 20;
            this._helpProvider.SetShowHelp(this._settingsControl, true);
            this._settingsControl.Size = new System.Drawing.Size(614, 309);
            this._settingsControl.TabIndex = 11;
            this._settingsControl.valueChangedEvent += new PririRa.Gui.UserControls.AnalysisParameterControl.BaseAnalysisParameterControl.ValueChangedHandler(this.sqaParameterValueChangedEvent);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Magenta;
            this.imageList1.Images.SetKeyName(0, resources.GetString("imageList1.Images"));
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Magenta;
            this.imageList2.Images.SetKeyName(0, resources.GetString("imageList2.Images"));
            // 
            // _helpProvider
            // 
            this._helpProvider.HelpNamespace = resources.GetString("_helpProvider.HelpNamespace");
            // 
            // SQAEntryGUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._sqaTabControl);
            this._helpProvider.SetHelpKeyword(this, "PyroMarkProjectViewCFR11.htm");
            this._helpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this._helpProvider.SetHelpString(this, resources.GetString("$this.HelpString"));
            this.Name = "SQAEntryGUI";
            this._helpProvider.SetShowHelp(this, true);
            this.Size = new System.Drawing.Size(628, 341);
            this._dispFullGB.ResumeLayout(false);
            this._groupBoxNote.ResumeLayout(false);
            this._tabPage1.ResumeLayout(false);
            this._sqaTabControl.ResumeLayout(false);
            this._tabPage1BG.ResumeLayout(false);
            this._groupBoxSeq.ResumeLayout(false);
            this._tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox _dispFullGB;
        private System.Windows.Forms.Label _labelNameStatic;
        private System.Windows.Forms.Label _labelName;
        private System.Windows.Forms.GroupBox _groupBoxSeq;
        private PririRa.Gui.Utils.PyroTextBox _tbDisFull;
        private PririRa.Gui.Utils.PyroTextBox _tbEnterDisp;
        private System.Windows.Forms.TabPage _tabPage1;
        private System.Windows.Forms.TabControl _sqaTabControl;
        protected System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.GroupBox _groupBoxNote;
        private PririRa.Gui.Utils.PyroTextBox _tbNote;
        protected System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.ToolTip _toolTip;
        private PririRa.Gui.SQA.Entry.SQAParameterControl _sqaParameterControl;
        private PririRa.Gui.Utils.PyroSmartErrorProvider _userMessageProvider;
        private System.Windows.Forms.TabPage _tabPage1BG;
        private System.Windows.Forms.TabPage _tabPage2;
        private PririRa.Gui.SQA.Entry.SQASettingsControl _settingsControl;
        private System.Windows.Forms.HelpProvider _helpProvider;
    }
}
