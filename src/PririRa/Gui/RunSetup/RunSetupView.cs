/*
 * Hosts the run setup screen, where the user edits a run's header fields, picks instrument
 * parameters and fills a plate grid of wells, and passes every edit on to a RunSetupController.
 * SetController binds the view: it fills the fields and wells from the controller and then
 * subscribes to selection and run-time events. After that, each edit handler writes straight back
 * to the controller. Plate grid events and context menu commands are turned into controller calls
 * (copy, paste, delete, load assay, set sample or note), followed by a grid refresh and a new
 * run-time estimate. The side browser shows either the detailed info for the selected used well or
 * an instruction picture saved to the temp folder.
 */
using PririRa.Exceptions;
using PririRa.Gui.Properties;
using PririRa.Gui.Utils;
using PririRa.Gui.Utils.FileDialogs;
using PririRa.Interfaces;
using PririRa.Utils;
using PririRa.Utils.Instrument;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
// using PyroMark; (no type of it stands anywhere; nothing here uses it)
using PririRa.Gui.UserControls;
using PririRa.GlobalResources.FileExtensions;
using PririRa.BusinessLayer.BusinessObjects;
using PlateSetupControl = PririRa.Gui.UserControls.PlateSetupControl;
using StringLookup = ResourceHelpers.StringLookup;

namespace PririRa.Gui.RunSetup
{
  /// <summary>MVC View class for RunSetup.</summary>
  public partial class RunSetupView : UserControl, IRunSetupView, IChildRunView, IChildView
  {
    #region Fields
    /// <summary>
    /// Owns the menu, error provider, timer, image list and tool tip created in
    /// InitializeComponent; Dispose releases them through this container.
    /// </summary>
    private IContainer components;
    private SplitContainer splitContainerMain;
    private SplitContainer splitContainerTop;
    private FrameBrowser frameBrowser;
    protected Label lblEstimatedTimeField;
    protected Label lblEstimatedTime;
    private Label lblReagentLotNumber;
    private Label lblBarcode;
    protected GroupBox gbRunNotes;
    protected Label lblPlateID;
    protected Label lblInstrumentParameters;
    private Label lblRunName;
    protected BannerPanel bannerPanelPlateSetup;
    private ToolStripMenuItem cutToolStripMenuItem;
    private ToolStripMenuItem deleteToolStripMenuItem;
    private ToolStripMenuItem copyToolStripMenuItem;
    private ToolStripMenuItem copyAsPngToolStripMenuItem;
    private ToolStripMenuItem pasteToolStripMenuItem;
    private ToolStripMenuItem loadEntryToolStripMenuItem;
    private ToolStripMenuItem importFromExcelToolStripMenuItem;
    private ToolStripMenuItem importFromExcelToolStripMenuItem1;
    private ToolStripMenuItem printToolStripMenuItem;
    private ToolTip toolTip1;
    protected ComboBox cbInstrumentParameters;
    protected Label lblRunNameField;
    protected Panel panel3;
    protected ErrorProvider errPInstrumentSetup;
    protected HelpProvider helpProvider1;
    /// <summary>
    /// One-shot timer: its Tick handler stops it first and then shows the instruction picture.
    /// </summary>
    protected Timer FrameBrowserTimer;
    protected ImageList showButtonsImageList;
    protected TextBox tbReagentLotNumber;
    protected TextBox tbBarcode;
    protected TextBox tbPlateID;
    /// <summary>
    /// Plate grid; its row and column counts come from the plate format in the constructor,
    /// replacing the designer's 3 by 8.
    /// </summary>
    protected PlateSetupControl.PlateSetupControl _plate_setup;
    protected ContextMenuStrip contextMenuStripPlateSetup;
    protected PyroTextBox tbRunNotes;
    /// <summary>
    /// Concrete controller behind the Controller property; it is null until SetController receives
    /// a RunSetupController, and Dispose disposes it.
    /// </summary>
    protected RunSetupController _controller;
    /// <summary>
    /// Plate format this view was built for; it picks the instrument parameter list and maps well
    /// names to well numbers on import.
    /// </summary>
    protected PlateFormats _plateFormat;
    /// <summary>
    /// True while the instrument parameter combo box is being refilled, so the selection handler
    /// does not load parameters for selections made by the refill itself.
    /// </summary>
    protected bool _fillingInstrumentParameters;

    /// <summary>
    /// Imports Win32 SendMessage from user32 so a message with a string argument can be sent to a
    /// control's window handle.
    /// </summary>
    [DllImport("user32.dll", CharSet = CharSet.Auto)]
    protected static extern IntPtr SendMessage(IntPtr hWnd, uint msg, uint wParam, [MarshalAs(UnmanagedType.LPWStr)] string lParam);
    /// <summary>
    /// Win32 edit control message that sets the grey hint text shown in an empty text box.
    /// </summary>
    protected const uint EM_SETCUEBANNER = 0x1501;
    /// <summary>Set while a view fills its controls from the controller, so their change handlers write nothing back.</summary>
    protected bool _suspendEvents;
    #endregion

    #region Constructors
    /// <summary>
    /// Defaults to the 24-well format, which matches the designer's 3-row by 8-column grid.
    /// </summary>
    public RunSetupView()
      : this(PlateFormats.PlateFormat_24Wells)
    {
    }

    /// <summary>The plate grid takes the rows and columns of the plate format.</summary>
    public RunSetupView(PlateFormats plateFormat)
    {
      // The format is stored before InitializeComponent so that anything reading it during setup
      // already sees it.
      this._plateFormat = plateFormat;
      this.InitializeComponent();
      // Set after InitializeComponent, because the designer code sets the grid to 3 by 8 and would
      // overwrite values set earlier.
      this._plate_setup.Rows = PlateFormat.NrRows(plateFormat);
      this._plate_setup.Columns = PlateFormat.NrColumns(plateFormat);
    }
    #endregion

    #region Methods
    /// <summary>
    /// Builds the control tree. A horizontal main splitter holds a top splitter at the top, with
    /// the fields panel on the left and the frame browser on the right, and the banner and plate
    /// grid at the bottom. Every name, text, font and help string comes from StringLookup by
    /// numeric key. The plate grid events, the nine context menu items and the text change handlers
    /// are wired to the handlers below.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new Container();
      ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof (RunSetupView));
      this.splitContainerMain = new SplitContainer();
      this.splitContainerTop = new SplitContainer();
      this.panel3 = new Panel();
      this.lblEstimatedTimeField = new Label();
      this.lblEstimatedTime = new Label();
      this.tbReagentLotNumber = new TextBox();
      this.lblReagentLotNumber = new Label();
      this.tbBarcode = new TextBox();
      this.lblBarcode = new Label();
      this.gbRunNotes = new GroupBox();
      this.tbRunNotes = new PyroTextBox();
      this.lblPlateID = new Label();
      this.lblInstrumentParameters = new Label();
      this.lblRunName = new Label();
      this.tbPlateID = new TextBox();
      this.cbInstrumentParameters = new ComboBox();
      this.lblRunNameField = new Label();
      this.frameBrowser = new FrameBrowser();
      this._plate_setup = new PlateSetupControl.PlateSetupControl();
      this.contextMenuStripPlateSetup = new ContextMenuStrip(this.components);
      this.cutToolStripMenuItem = new ToolStripMenuItem();
      this.deleteToolStripMenuItem = new ToolStripMenuItem();
      this.copyToolStripMenuItem = new ToolStripMenuItem();
      this.copyAsPngToolStripMenuItem = new ToolStripMenuItem();
      this.pasteToolStripMenuItem = new ToolStripMenuItem();
      this.loadEntryToolStripMenuItem = new ToolStripMenuItem();
      this.importFromExcelToolStripMenuItem = new ToolStripMenuItem();
      this.importFromExcelToolStripMenuItem1 = new ToolStripMenuItem();
      this.printToolStripMenuItem = new ToolStripMenuItem();
      this.bannerPanelPlateSetup = new BannerPanel(this.components);
      this.errPInstrumentSetup = new ErrorProvider(this.components);
      this.helpProvider1 = new HelpProvider();
      this.FrameBrowserTimer = new Timer(this.components);
      this.showButtonsImageList = new ImageList(this.components);
      this.toolTip1 = new ToolTip(this.components);
      ((ISupportInitialize) this.splitContainerMain).BeginInit();
      this.splitContainerMain.Panel1.SuspendLayout();
      this.splitContainerMain.Panel2.SuspendLayout();
      this.splitContainerMain.SuspendLayout();
      ((ISupportInitialize) this.splitContainerTop).BeginInit();
      this.splitContainerTop.Panel1.SuspendLayout();
      this.splitContainerTop.Panel2.SuspendLayout();
      this.splitContainerTop.SuspendLayout();
      this.panel3.SuspendLayout();
      this.gbRunNotes.SuspendLayout();
      this.contextMenuStripPlateSetup.SuspendLayout();
      ((ISupportInitialize) this.errPInstrumentSetup).BeginInit();
      this.SuspendLayout();
      this.splitContainerMain.Dock = DockStyle.Fill;
      this.helpProvider1.SetHelpKeyword((Control) this.splitContainerMain, StringLookup.GetString(37636));
      this.helpProvider1.SetHelpNavigator((Control) this.splitContainerMain, HelpNavigator.Topic);
      this.helpProvider1.SetHelpString((Control) this.splitContainerMain, StringLookup.GetString(37706));
      this.splitContainerMain.Location = new System.Drawing.Point(0, 0);
      this.splitContainerMain.Name = StringLookup.GetString(37752);
      this.splitContainerMain.Orientation = Orientation.Horizontal;
      this.splitContainerMain.Panel1.Controls.Add((Control) this.splitContainerTop);
      this.helpProvider1.SetHelpKeyword((Control) this.splitContainerMain.Panel1, StringLookup.GetString(37786));
      this.helpProvider1.SetHelpNavigator((Control) this.splitContainerMain.Panel1, HelpNavigator.Topic);
      this.helpProvider1.SetHelpString((Control) this.splitContainerMain.Panel1, StringLookup.GetString(37848));
      this.helpProvider1.SetShowHelp((Control) this.splitContainerMain.Panel1, true);
      this.splitContainerMain.Panel2.Controls.Add((Control) this._plate_setup);
      this.splitContainerMain.Panel2.Controls.Add((Control) this.bannerPanelPlateSetup);
      this.helpProvider1.SetHelpKeyword((Control) this.splitContainerMain.Panel2, StringLookup.GetString(37894));
      this.helpProvider1.SetHelpNavigator((Control) this.splitContainerMain.Panel2, HelpNavigator.Topic);
      this.helpProvider1.SetHelpString((Control) this.splitContainerMain.Panel2, StringLookup.GetString(37964));
      this.helpProvider1.SetShowHelp((Control) this.splitContainerMain.Panel2, true);
      this.helpProvider1.SetShowHelp((Control) this.splitContainerMain, true);
      this.splitContainerMain.Size = new System.Drawing.Size(992, 711);
      this.splitContainerMain.SplitterDistance = 283;
      this.splitContainerMain.TabIndex = 0;
      this.splitContainerMain.TabStop = false;
      this.splitContainerTop.Dock = DockStyle.Fill;
      this.helpProvider1.SetHelpKeyword((Control) this.splitContainerTop, StringLookup.GetString(38010));
      this.helpProvider1.SetHelpNavigator((Control) this.splitContainerTop, HelpNavigator.Topic);
      this.helpProvider1.SetHelpString((Control) this.splitContainerTop, StringLookup.GetString(38072));
      this.splitContainerTop.Location = new System.Drawing.Point(0, 0);
      this.splitContainerTop.Name = StringLookup.GetString(38118);
      this.splitContainerTop.Panel1.Controls.Add((Control) this.panel3);
      this.helpProvider1.SetHelpKeyword((Control) this.splitContainerTop.Panel1, StringLookup.GetString(38152));
      this.helpProvider1.SetHelpNavigator((Control) this.splitContainerTop.Panel1, HelpNavigator.Topic);
      this.helpProvider1.SetHelpString((Control) this.splitContainerTop.Panel1, StringLookup.GetString(38214));
      this.helpProvider1.SetShowHelp((Control) this.splitContainerTop.Panel1, true);
      this.splitContainerTop.Panel2.Controls.Add((Control) this.frameBrowser);
      this.helpProvider1.SetHelpKeyword((Control) this.splitContainerTop.Panel2, StringLookup.GetString(38260));
      this.helpProvider1.SetHelpNavigator((Control) this.splitContainerTop.Panel2, HelpNavigator.Topic);
      this.helpProvider1.SetHelpString((Control) this.splitContainerTop.Panel2, StringLookup.GetString(38322));
      this.helpProvider1.SetShowHelp((Control) this.splitContainerTop.Panel2, true);
      this.helpProvider1.SetShowHelp((Control) this.splitContainerTop, true);
      this.splitContainerTop.Size = new System.Drawing.Size(992, 283);
      this.splitContainerTop.SplitterDistance = 615;
      this.splitContainerTop.TabIndex = 0;
      this.splitContainerTop.TabStop = false;
      this.panel3.BackColor = SystemColors.Control;
      this.panel3.Controls.Add((Control) this.lblEstimatedTimeField);
      this.panel3.Controls.Add((Control) this.lblEstimatedTime);
      this.panel3.Controls.Add((Control) this.tbReagentLotNumber);
      this.panel3.Controls.Add((Control) this.lblReagentLotNumber);
      this.panel3.Controls.Add((Control) this.tbBarcode);
      this.panel3.Controls.Add((Control) this.lblBarcode);
      this.panel3.Controls.Add((Control) this.gbRunNotes);
      this.panel3.Controls.Add((Control) this.lblPlateID);
      this.panel3.Controls.Add((Control) this.lblInstrumentParameters);
      this.panel3.Controls.Add((Control) this.lblRunName);
      this.panel3.Controls.Add((Control) this.tbPlateID);
      this.panel3.Controls.Add((Control) this.cbInstrumentParameters);
      this.panel3.Controls.Add((Control) this.lblRunNameField);
      this.panel3.Dock = DockStyle.Fill;
      this.helpProvider1.SetHelpKeyword((Control) this.panel3, StringLookup.GetString(38368));
      this.helpProvider1.SetHelpNavigator((Control) this.panel3, HelpNavigator.Topic);
      this.helpProvider1.SetHelpString((Control) this.panel3, StringLookup.GetString(38430));
      this.panel3.Location = new System.Drawing.Point(0, 0);
      this.panel3.Name = StringLookup.GetString(38476);
      this.helpProvider1.SetShowHelp((Control) this.panel3, true);
      this.panel3.Size = new System.Drawing.Size(615, 283);
      this.panel3.TabIndex = 2;
      this.lblEstimatedTimeField.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.lblEstimatedTimeField.BorderStyle = BorderStyle.FixedSingle;
      this.helpProvider1.SetHelpKeyword((Control) this.lblEstimatedTimeField, StringLookup.GetString(38492));
      this.helpProvider1.SetHelpNavigator((Control) this.lblEstimatedTimeField, HelpNavigator.Topic);
      this.helpProvider1.SetHelpString((Control) this.lblEstimatedTimeField, StringLookup.GetString(38554));
      this.lblEstimatedTimeField.ImeMode = ImeMode.NoControl;
      this.lblEstimatedTimeField.Location = new System.Drawing.Point(130, 140);
      this.lblEstimatedTimeField.Name = StringLookup.GetString(38600);
      this.helpProvider1.SetShowHelp((Control) this.lblEstimatedTimeField, true);
      this.lblEstimatedTimeField.Size = new System.Drawing.Size(468, 20);
      this.lblEstimatedTimeField.TabIndex = 11;
      this.lblEstimatedTime.FlatStyle = FlatStyle.System;
      this.helpProvider1.SetHelpKeyword((Control) this.lblEstimatedTime, StringLookup.GetString(38640));
      this.helpProvider1.SetHelpNavigator((Control) this.lblEstimatedTime, HelpNavigator.Topic);
      this.helpProvider1.SetHelpString((Control) this.lblEstimatedTime, StringLookup.GetString(38702));
      this.lblEstimatedTime.ImeMode = ImeMode.NoControl;
      this.lblEstimatedTime.Location = new System.Drawing.Point(9, 143);
      this.lblEstimatedTime.Name = StringLookup.GetString(38748);
      this.helpProvider1.SetShowHelp((Control) this.lblEstimatedTime, true);
      this.lblEstimatedTime.Size = new System.Drawing.Size(100, 13);
      this.lblEstimatedTime.TabIndex = 10;
      this.lblEstimatedTime.Text = StringLookup.GetString(38770);
      this.tbReagentLotNumber.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.helpProvider1.SetHelpKeyword((Control) this.tbReagentLotNumber, StringLookup.GetString(38812));
      this.helpProvider1.SetHelpNavigator((Control) this.tbReagentLotNumber, HelpNavigator.Topic);
      this.helpProvider1.SetHelpString((Control) this.tbReagentLotNumber, StringLookup.GetString(38874));
      this.tbReagentLotNumber.Location = new System.Drawing.Point(130, 113);
      this.tbReagentLotNumber.Name = StringLookup.GetString(38920);
      this.helpProvider1.SetShowHelp((Control) this.tbReagentLotNumber, true);
      this.tbReagentLotNumber.Size = new System.Drawing.Size(468, 20);
      this.tbReagentLotNumber.TabIndex = 9;
      this.tbReagentLotNumber.TextChanged += new EventHandler(this.tbReagentLotNumber_TextChanged);
      this.lblReagentLotNumber.AutoSize = true;
      this.lblReagentLotNumber.FlatStyle = FlatStyle.System;
      this.lblReagentLotNumber.Font = new System.Drawing.Font(StringLookup.GetString(38960), 8.25f);
      this.helpProvider1.SetHelpKeyword((Control) this.lblReagentLotNumber, StringLookup.GetString(39004));
      this.helpProvider1.SetHelpNavigator((Control) this.lblReagentLotNumber, HelpNavigator.Topic);
      this.helpProvider1.SetHelpString((Control) this.lblReagentLotNumber, StringLookup.GetString(39066));
      this.lblReagentLotNumber.ImeMode = ImeMode.NoControl;
      this.lblReagentLotNumber.Location = new System.Drawing.Point(9, 115);
      this.lblReagentLotNumber.Name = StringLookup.GetString(39112);
      this.helpProvider1.SetShowHelp((Control) this.lblReagentLotNumber, true);
      this.lblReagentLotNumber.Size = new System.Drawing.Size(109, 13);
      this.lblReagentLotNumber.TabIndex = 8;
      this.lblReagentLotNumber.Text = StringLookup.GetString(39154);
      this.tbBarcode.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.helpProvider1.SetHelpKeyword((Control) this.tbBarcode, StringLookup.GetString(39196));
      this.helpProvider1.SetHelpNavigator((Control) this.tbBarcode, HelpNavigator.Topic);
      this.helpProvider1.SetHelpString((Control) this.tbBarcode, StringLookup.GetString(39258));
      this.tbBarcode.Location = new System.Drawing.Point(130, 87);
      this.tbBarcode.Name = StringLookup.GetString(39304);
      this.helpProvider1.SetShowHelp((Control) this.tbBarcode, true);
      this.tbBarcode.Size = new System.Drawing.Size(468, 20);
      this.tbBarcode.TabIndex = 7;
      this.tbBarcode.TextChanged += new EventHandler(this.tbBarcode_TextChanged);
      this.lblBarcode.AutoSize = true;
      this.lblBarcode.FlatStyle = FlatStyle.System;
      this.lblBarcode.Font = new System.Drawing.Font(StringLookup.GetString(39326), 8.25f);
      this.helpProvider1.SetHelpKeyword((Control) this.lblBarcode, StringLookup.GetString(39370));
      this.helpProvider1.SetHelpNavigator((Control) this.lblBarcode, HelpNavigator.Topic);
      this.helpProvider1.SetHelpString((Control) this.lblBarcode, StringLookup.GetString(39432));
      this.lblBarcode.ImeMode = ImeMode.NoControl;
      this.lblBarcode.Location = new System.Drawing.Point(9, 87);
      this.lblBarcode.Name = StringLookup.GetString(39478);
      this.helpProvider1.SetShowHelp((Control) this.lblBarcode, true);
      this.lblBarcode.Size = new System.Drawing.Size(50, 13);
      this.lblBarcode.TabIndex = 6;
      this.lblBarcode.Text = StringLookup.GetString(39502);
      this.gbRunNotes.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.gbRunNotes.Controls.Add((Control) this.tbRunNotes);
      this.gbRunNotes.FlatStyle = FlatStyle.System;
      this.gbRunNotes.Font = new System.Drawing.Font(StringLookup.GetString(39522), 8.25f);
      this.helpProvider1.SetHelpKeyword((Control) this.gbRunNotes, StringLookup.GetString(39566));
      this.helpProvider1.SetHelpNavigator((Control) this.gbRunNotes, HelpNavigator.Topic);
      this.helpProvider1.SetHelpString((Control) this.gbRunNotes, StringLookup.GetString(39628));
      this.gbRunNotes.Location = new System.Drawing.Point(9, 163);
      this.gbRunNotes.Name = StringLookup.GetString(39674);
      this.helpProvider1.SetShowHelp((Control) this.gbRunNotes, true);
      this.gbRunNotes.Size = new System.Drawing.Size(589, 116);
      this.gbRunNotes.TabIndex = 12;
      this.gbRunNotes.TabStop = false;
      this.gbRunNotes.Text = StringLookup.GetString(39698);
      this.tbRunNotes.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.tbRunNotes.CharacterCasing = CharacterCasing.Normal;
      this.helpProvider1.SetHelpKeyword((Control) this.tbRunNotes, StringLookup.GetString(39718));
      this.helpProvider1.SetHelpNavigator((Control) this.tbRunNotes, HelpNavigator.Topic);
      this.helpProvider1.SetHelpString((Control) this.tbRunNotes, StringLookup.GetString(39780));
      this.tbRunNotes.InputFilter = null;
      this.tbRunNotes.Location = new System.Drawing.Point(7, 20);
      this.tbRunNotes.Name = StringLookup.GetString(39826);
      this.tbRunNotes.NoReturn = false;
      this.tbRunNotes.ScrollBars = RichTextBoxScrollBars.Vertical;
      this.helpProvider1.SetShowHelp((Control) this.tbRunNotes, true);
      this.tbRunNotes.Size = new System.Drawing.Size(573, 92);
      this.tbRunNotes.TabIndex = 0;
      this.tbRunNotes.Text = "";
      this.tbRunNotes.TextChanged += new EventHandler(this.tbRunNotes_TextChanged);
      this.lblPlateID.AutoSize = true;
      this.lblPlateID.FlatStyle = FlatStyle.System;
      this.lblPlateID.Font = new System.Drawing.Font(StringLookup.GetString(39850), 8.25f);
      this.helpProvider1.SetHelpKeyword((Control) this.lblPlateID, StringLookup.GetString(39894));
      this.helpProvider1.SetHelpNavigator((Control) this.lblPlateID, HelpNavigator.Topic);
      this.helpProvider1.SetHelpString((Control) this.lblPlateID, StringLookup.GetString(39956));
      this.lblPlateID.ImeMode = ImeMode.NoControl;
      this.lblPlateID.Location = new System.Drawing.Point(9, 61);
      this.lblPlateID.Name = StringLookup.GetString(40002);
      this.helpProvider1.SetShowHelp((Control) this.lblPlateID, true);
      this.lblPlateID.Size = new System.Drawing.Size(48, 13);
      this.lblPlateID.TabIndex = 4;
      this.lblPlateID.Text = StringLookup.GetString(40026);
      this.lblInstrumentParameters.AutoSize = true;
      this.lblInstrumentParameters.FlatStyle = FlatStyle.System;
      this.lblInstrumentParameters.Font = new System.Drawing.Font(StringLookup.GetString(40048), 8.25f);
      this.helpProvider1.SetHelpKeyword((Control) this.lblInstrumentParameters, StringLookup.GetString(40092));
      this.helpProvider1.SetHelpNavigator((Control) this.lblInstrumentParameters, HelpNavigator.Topic);
      this.helpProvider1.SetHelpString((Control) this.lblInstrumentParameters, StringLookup.GetString(40154));
      this.lblInstrumentParameters.ImeMode = ImeMode.NoControl;
      this.lblInstrumentParameters.Location = new System.Drawing.Point(9, 34);
      this.lblInstrumentParameters.Name = StringLookup.GetString(40200);
      this.helpProvider1.SetShowHelp((Control) this.lblInstrumentParameters, true);
      this.lblInstrumentParameters.Size = new System.Drawing.Size(98, 13);
      this.lblInstrumentParameters.TabIndex = 2;
      this.lblInstrumentParameters.Text = StringLookup.GetString(40250);
      this.lblRunName.AutoSize = true;
      this.lblRunName.FlatStyle = FlatStyle.System;
      this.lblRunName.Font = new System.Drawing.Font(StringLookup.GetString(40290), 8.25f);
      this.helpProvider1.SetHelpKeyword((Control) this.lblRunName, StringLookup.GetString(40334));
      this.helpProvider1.SetHelpNavigator((Control) this.lblRunName, HelpNavigator.Topic);
      this.helpProvider1.SetHelpString((Control) this.lblRunName, StringLookup.GetString(40396));
      this.lblRunName.ImeMode = ImeMode.NoControl;
      this.lblRunName.Location = new System.Drawing.Point(9, 8);
      this.lblRunName.Name = StringLookup.GetString(40442);
      this.helpProvider1.SetShowHelp((Control) this.lblRunName, true);
      this.lblRunName.Size = new System.Drawing.Size(61, 13);
      this.lblRunName.TabIndex = 0;
      this.lblRunName.Text = StringLookup.GetString(40466);
      this.tbPlateID.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.helpProvider1.SetHelpKeyword((Control) this.tbPlateID, StringLookup.GetString(40488));
      this.helpProvider1.SetHelpNavigator((Control) this.tbPlateID, HelpNavigator.Topic);
      this.helpProvider1.SetHelpString((Control) this.tbPlateID, StringLookup.GetString(40550));
      this.tbPlateID.Location = new System.Drawing.Point(130, 61);
      this.tbPlateID.Name = StringLookup.GetString(40596);
      this.helpProvider1.SetShowHelp((Control) this.tbPlateID, true);
      this.tbPlateID.Size = new System.Drawing.Size(468, 20);
      this.tbPlateID.TabIndex = 5;
      this.tbPlateID.TextChanged += new EventHandler(this.tbPlateID_TextChanged);
      this.cbInstrumentParameters.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.cbInstrumentParameters.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cbInstrumentParameters.FormattingEnabled = true;
      this.helpProvider1.SetHelpKeyword((Control) this.cbInstrumentParameters, StringLookup.GetString(40618));
      this.helpProvider1.SetHelpNavigator((Control) this.cbInstrumentParameters, HelpNavigator.Topic);
      this.helpProvider1.SetHelpString((Control) this.cbInstrumentParameters, StringLookup.GetString(40680));
      this.cbInstrumentParameters.ItemHeight = 13;
      this.cbInstrumentParameters.Location = new System.Drawing.Point(130, 34);
      this.cbInstrumentParameters.MaxDropDownItems = 100;
      this.cbInstrumentParameters.Name = StringLookup.GetString(40726);
      this.helpProvider1.SetShowHelp((Control) this.cbInstrumentParameters, true);
      this.cbInstrumentParameters.Size = new System.Drawing.Size(468, 21);
      this.cbInstrumentParameters.TabIndex = 3;
      this.cbInstrumentParameters.DropDown += new EventHandler(this.cbInstrumentParameters_DropDown);
      this.lblRunNameField.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.lblRunNameField.BorderStyle = BorderStyle.FixedSingle;
      this.helpProvider1.SetHelpKeyword((Control) this.lblRunNameField, StringLookup.GetString(40774));
      this.helpProvider1.SetHelpNavigator((Control) this.lblRunNameField, HelpNavigator.Topic);
      this.helpProvider1.SetHelpString((Control) this.lblRunNameField, StringLookup.GetString(40836));
      this.lblRunNameField.ImeMode = ImeMode.NoControl;
      this.lblRunNameField.Location = new System.Drawing.Point(130, 8);
      this.lblRunNameField.Name = StringLookup.GetString(40882);
      this.helpProvider1.SetShowHelp((Control) this.lblRunNameField, true);
      this.lblRunNameField.Size = new System.Drawing.Size(468, 20);
      this.lblRunNameField.TabIndex = 1;
      this.lblRunNameField.TextChanged += new EventHandler(this.lblRunNameField_TextChanged);
      this.frameBrowser.Dock = DockStyle.Fill;
      this.frameBrowser.DocumentText = StringLookup.GetString(40916);
      this.frameBrowser.Font = new System.Drawing.Font(StringLookup.GetString(40946), 8.25f);
      this.frameBrowser.ForeColor = SystemColors.ControlLightLight;
      this.helpProvider1.SetHelpKeyword((Control) this.frameBrowser, StringLookup.GetString(40990));
      this.helpProvider1.SetHelpNavigator((Control) this.frameBrowser, HelpNavigator.Topic);
      this.helpProvider1.SetHelpString((Control) this.frameBrowser, StringLookup.GetString(41052));
      this.frameBrowser.Location = new System.Drawing.Point(0, 0);
      this.frameBrowser.Margin = new Padding(4);
      this.frameBrowser.Name = StringLookup.GetString(41098);
      this.helpProvider1.SetShowHelp((Control) this.frameBrowser, true);
      this.frameBrowser.Size = new System.Drawing.Size(373, 283);
      this.frameBrowser.TabIndex = 2;
      this.frameBrowser.TabStop = false;
      this.frameBrowser.TitleFont = new System.Drawing.Font(StringLookup.GetString(41128), 9.75f, FontStyle.Bold);
      this.frameBrowser.TitleText = StringLookup.GetString(41146);
      this._plate_setup.AllowDrop = true;
      this._plate_setup.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this._plate_setup.BackColor = SystemColors.Control;
      this._plate_setup.CellSpacing = 0;
      this._plate_setup.ColumnHeaderHeight = 20;
      this._plate_setup.Columns = 8;
      this._plate_setup.ContextMenuStrip = this.contextMenuStripPlateSetup;
      this._plate_setup.DragSelectionMode = true;
      this._plate_setup.Font = new System.Drawing.Font(StringLookup.GetString(41182), 8.25f);
      this.helpProvider1.SetHelpKeyword((Control) this._plate_setup, StringLookup.GetString(41226));
      this.helpProvider1.SetHelpNavigator((Control) this._plate_setup, HelpNavigator.Topic);
      this.helpProvider1.SetHelpString((Control) this._plate_setup, StringLookup.GetString(41296));
      this._plate_setup.Location = new System.Drawing.Point(0, 26);
      this._plate_setup.MultiSelection = true;
      this._plate_setup.Name = StringLookup.GetString(41342);
      this._plate_setup.RowHeaderWidth = 20;
      this._plate_setup.Rows = 3;
      this._plate_setup.SelectionWidth = 4;
      this.helpProvider1.SetShowHelp((Control) this._plate_setup, true);
      this._plate_setup.Size = new System.Drawing.Size(992, 398);
      this._plate_setup.TabIndex = 3;
      this._plate_setup.ViewableColumns = 8;
      this._plate_setup.ViewableRows = 3;
      this._plate_setup.ZoomViewStartColumn = 0;
      this._plate_setup.ZoomViewStartRow = 0;
      this._plate_setup.OnCopyCell += new PlateSetupControl.PlateSetupControl.copyCellDelegate(this._plate_setup_OnCopyCell);
      this._plate_setup.OnDeleteCells += new PlateSetupControl.PlateSetupControl.deleteCellDelegate(this._plate_setup_OnDeleteCells);
      this._plate_setup.OnSelectedCellChanged += new PlateSetupControl.PlateSetupControl.selectedCellChangedDelegate(this._plate_setup_OnSelectedCellChanged);
      this._plate_setup.OnCellContentChanged += new PlateSetupControl.PlateSetupControl.cellContentChangedDelegate(this._plate_setup_OnCellContentChanged);
      this._plate_setup.OnLoadEntry += new PlateSetupControl.PlateSetupControl.loadEntryDelegate(this._plate_setup_OnLoadEntry);
      this._plate_setup.OnLoadEntryFromFile += new PlateSetupControl.PlateSetupControl.loadEntryFromFileDelegate(this._plate_setup_OnLoadEntryFromFile);
      this._plate_setup.OnClipboardCopy += new PlateSetupControl.PlateSetupControl.clipboardCopyDelegate(this._plate_setup_OnClipboardCopy);
      this._plate_setup.OnClipboardPaste += new PlateSetupControl.PlateSetupControl.clipboardPasteDelegate(this._plate_setup_OnClipboardPaste);
      this._plate_setup.Enter += new EventHandler(this._plate_setup_Enter);
      this.helpProvider1.SetHelpKeyword((Control) this.contextMenuStripPlateSetup, StringLookup.GetString(41370));
      this.helpProvider1.SetHelpNavigator((Control) this.contextMenuStripPlateSetup, HelpNavigator.Topic);
      this.helpProvider1.SetHelpString((Control) this.contextMenuStripPlateSetup, StringLookup.GetString(41456));
      this.contextMenuStripPlateSetup.Items.AddRange(new ToolStripItem[9]
      {
        (ToolStripItem) this.cutToolStripMenuItem,
        (ToolStripItem) this.deleteToolStripMenuItem,
        (ToolStripItem) this.copyToolStripMenuItem,
        (ToolStripItem) this.copyAsPngToolStripMenuItem,
        (ToolStripItem) this.pasteToolStripMenuItem,
        (ToolStripItem) this.loadEntryToolStripMenuItem,
        (ToolStripItem) this.importFromExcelToolStripMenuItem,
        (ToolStripItem) this.importFromExcelToolStripMenuItem1,
        (ToolStripItem) this.printToolStripMenuItem
      });
      this.contextMenuStripPlateSetup.Name = StringLookup.GetString(41502);
      this.helpProvider1.SetShowHelp((Control) this.contextMenuStripPlateSetup, true);
      this.contextMenuStripPlateSetup.Size = new System.Drawing.Size(209, 202);
      this.contextMenuStripPlateSetup.Opening += new CancelEventHandler(this.contextMenuStripPlateSetup_Opening);
      this.cutToolStripMenuItem.Image = (Image) componentResourceManager.GetObject(StringLookup.GetString(41558));
      this.cutToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.cutToolStripMenuItem.Name = StringLookup.GetString(41614);
      this.cutToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
      this.cutToolStripMenuItem.Text = StringLookup.GetString(41658);
      this.cutToolStripMenuItem.Click += new EventHandler(this.cutToolStripMenuItem_Click);
      this.deleteToolStripMenuItem.Image = (Image) componentResourceManager.GetObject(StringLookup.GetString(41670));
      this.deleteToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.deleteToolStripMenuItem.Name = StringLookup.GetString(41732);
      this.deleteToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
      this.deleteToolStripMenuItem.Text = StringLookup.GetString(41782);
      this.deleteToolStripMenuItem.Click += new EventHandler(this.deleteToolStripMenuItem_Click);
      this.copyToolStripMenuItem.Image = (Image) componentResourceManager.GetObject(StringLookup.GetString(41800));
      this.copyToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.copyToolStripMenuItem.Name = StringLookup.GetString(41858);
      this.copyToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
      this.copyToolStripMenuItem.Text = StringLookup.GetString(41904);
      this.copyToolStripMenuItem.Click += new EventHandler(this.copyToolStripMenuItem_Click);
      this.copyAsPngToolStripMenuItem.Image = (Image) componentResourceManager.GetObject(StringLookup.GetString(41928));
      this.copyAsPngToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.copyAsPngToolStripMenuItem.Name = StringLookup.GetString(41996);
      this.copyAsPngToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
      this.copyAsPngToolStripMenuItem.Text = StringLookup.GetString(42052);
      this.copyAsPngToolStripMenuItem.Click += new EventHandler(this.copyAsPngToolStripMenuItem_Click);
      this.pasteToolStripMenuItem.Image = (Image) componentResourceManager.GetObject(StringLookup.GetString(42084));
      this.pasteToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.pasteToolStripMenuItem.Name = StringLookup.GetString(42144);
      this.pasteToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
      this.pasteToolStripMenuItem.Text = StringLookup.GetString(42192);
      this.pasteToolStripMenuItem.Click += new EventHandler(this.pasteToolStripMenuItem_Click);
      this.loadEntryToolStripMenuItem.Image = (Image) PririRa.Gui.Properties.Resources.Entry_grey_16x16;
      this.loadEntryToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.loadEntryToolStripMenuItem.Name = StringLookup.GetString(42208);
      this.loadEntryToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
      this.loadEntryToolStripMenuItem.Text = StringLookup.GetString(42264);
      this.loadEntryToolStripMenuItem.Click += new EventHandler(this.loadEntryToolStripMenuItem_Click);
      this.importFromExcelToolStripMenuItem.Name = StringLookup.GetString(42290);
      this.importFromExcelToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
      this.importFromExcelToolStripMenuItem.Text = StringLookup.GetString(42358);
      this.importFromExcelToolStripMenuItem.Click += new EventHandler(this.importFromExcelToolStripMenuItem_Click);
      this.importFromExcelToolStripMenuItem1.Name = StringLookup.GetString(42402);
      this.importFromExcelToolStripMenuItem1.Size = new System.Drawing.Size(208, 22);
      this.importFromExcelToolStripMenuItem1.Text = StringLookup.GetString(42472);
      this.importFromExcelToolStripMenuItem1.Click += new EventHandler(this.importFromExcelToolStripMenuItem1_Click);
      this.printToolStripMenuItem.Image = (Image) componentResourceManager.GetObject(StringLookup.GetString(42528));
      this.printToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.printToolStripMenuItem.Name = StringLookup.GetString(42588);
      this.printToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
      this.printToolStripMenuItem.Text = StringLookup.GetString(42636);
      this.printToolStripMenuItem.Click += new EventHandler(this.printToolStripMenuItem_Click);
      this.bannerPanelPlateSetup.BackColor = System.Drawing.Color.Transparent;
      this.bannerPanelPlateSetup.DarkShadeColor = SystemColors.ButtonShadow;
      this.bannerPanelPlateSetup.Dock = DockStyle.Top;
      this.bannerPanelPlateSetup.Font = new System.Drawing.Font(StringLookup.GetString(42652), 11.25f, FontStyle.Bold);
      this.bannerPanelPlateSetup.ForeColor = SystemColors.ControlText;
      this.bannerPanelPlateSetup.HeadingText = StringLookup.GetString(42696);
      this.helpProvider1.SetHelpKeyword((Control) this.bannerPanelPlateSetup, StringLookup.GetString(42722));
      this.helpProvider1.SetHelpNavigator((Control) this.bannerPanelPlateSetup, HelpNavigator.Topic);
      this.helpProvider1.SetHelpString((Control) this.bannerPanelPlateSetup, StringLookup.GetString(42792));
      this.bannerPanelPlateSetup.LightShadeColor = SystemColors.ControlLightLight;
      this.bannerPanelPlateSetup.Location = new System.Drawing.Point(0, 0);
      this.bannerPanelPlateSetup.Name = StringLookup.GetString(42838);
      this.helpProvider1.SetShowHelp((Control) this.bannerPanelPlateSetup, true);
      this.bannerPanelPlateSetup.Size = new System.Drawing.Size(992, 26);
      this.bannerPanelPlateSetup.TabIndex = 2;
      this.errPInstrumentSetup.ContainerControl = (ContainerControl) this;
      this.helpProvider1.HelpNamespace = StringLookup.GetString(42866);
      this.FrameBrowserTimer.Tick += new EventHandler(this.FrameBrowserTimer_Tick);
      this.showButtonsImageList.ImageStream = (ImageListStreamer) componentResourceManager.GetObject(StringLookup.GetString(42960));
      this.showButtonsImageList.TransparentColor = System.Drawing.Color.Magenta;
      this.showButtonsImageList.Images.SetKeyName(0, StringLookup.GetString(43028));
      this.showButtonsImageList.Images.SetKeyName(1, StringLookup.GetString(43058));
      this.showButtonsImageList.Images.SetKeyName(2, StringLookup.GetString(43086));
      this.showButtonsImageList.Images.SetKeyName(3, StringLookup.GetString(43130));
      this.showButtonsImageList.Images.SetKeyName(4, StringLookup.GetString(43154));
      this.showButtonsImageList.Images.SetKeyName(5, StringLookup.GetString(43194));
      this.AutoScaleMode = AutoScaleMode.None;
      this.Controls.Add((Control) this.splitContainerMain);
      this.helpProvider1.SetHelpKeyword((Control) this, StringLookup.GetString(43214));
      this.helpProvider1.SetHelpNavigator((Control) this, HelpNavigator.Topic);
      this.helpProvider1.SetHelpString((Control) this, StringLookup.GetString(43276));
      this.Name = StringLookup.GetString(43322);
      this.helpProvider1.SetShowHelp((Control) this, true);
      this.Size = new System.Drawing.Size(992, 711);
      this.splitContainerMain.Panel1.ResumeLayout(false);
      this.splitContainerMain.Panel2.ResumeLayout(false);
      ((ISupportInitialize) this.splitContainerMain).EndInit();
      this.splitContainerMain.ResumeLayout(false);
      this.splitContainerTop.Panel1.ResumeLayout(false);
      this.splitContainerTop.Panel2.ResumeLayout(false);
      ((ISupportInitialize) this.splitContainerTop).EndInit();
      this.splitContainerTop.ResumeLayout(false);
      this.panel3.ResumeLayout(false);
      this.panel3.PerformLayout();
      this.gbRunNotes.ResumeLayout(false);
      this.contextMenuStripPlateSetup.ResumeLayout(false);
      ((ISupportInitialize) this.errPInstrumentSetup).EndInit();
      this.ResumeLayout(false);
    }

    /// <summary>
    /// For a span of 1 h 25 min 30 s, Hours is 1 and Minutes is 25, each placed before its lookup
    /// string; the seconds are not shown.
    /// </summary>
    protected void _controller_EstimatedTimeChanged(TimeSpan count)
    {
      // A zero estimate clears the label instead of showing zero hours and zero minutes.
      if (count.TotalSeconds != 0.0)
      {
        this.lblEstimatedTimeField.Text = count.Hours + StringLookup.GetString(43350) + count.Minutes + StringLookup.GetString(43360);
      }
      else
      {
        this.lblEstimatedTimeField.Text = "";
      }
    }
    #endregion

    #region Properties
    /// <summary> Controller member variable. </summary>
    protected virtual IRunSetupController Controller
    {
      get
      {
        // Returns the stored concrete controller as its interface, or null before binding.
        return (IRunSetupController) this._controller;
      }
      set
      {
        // Uses an "as" cast, so an IRunSetupController that is not a RunSetupController is stored
        // as null.
        this._controller = value as RunSetupController;
      }
    }
    #endregion

    #region IRunSetupView
    /// <summary>
    /// Changing the label text raises lblRunNameField_TextChanged, which copies the name into
    /// Controller.RunName.
    /// </summary>
    public void SetRunName(string text)
    {
      this.lblRunNameField.Text = text;
    }

    public void UpdateView()
    {
      throw new Exception(LocalizedUserMessages.RunSetupView_UpdateView_Method_Not_Implemented);
    }
    #endregion

    #region facades/Views
    /// <summary>
    /// Order matters here. The combo box is filled while its selection handler is not yet attached,
    /// so the initial selection loads no parameters. The field texts are then set, and each change
    /// raises its TextChanged handler, which writes the value back to the controller. Next the
    /// wells are filled, and finally the run-time handler is attached before the first estimate is
    /// requested.
    /// </summary>
    public virtual void SetController(IRunSetupController controller)
    {
      this.Controller = controller as RunSetupController;
      // A controller that is not a RunSetupController ends up null here, and the view stays
      // unbound.
      if (this.Controller == null)
        return;
      this.InitInstrumentParametersDropDown();
      this.cbInstrumentParameters.SelectedValueChanged += new EventHandler(this.cbInstrumentParameters_SelectedValueChanged);
      this.tbPlateID.Text = this.Controller.PlateID;
      this.lblRunNameField.Text = this.Controller.Name;
      this.tbRunNotes.Text = this.Controller.RunNotes;
      this.tbBarcode.Text = this.Controller.Barcode;
      this.tbPlateID.Text = this.Controller.PlateID;
      this.tbReagentLotNumber.Text = this.Controller.ReagentLotNumber;
      // Walks every well number from 0 to Rows × Columns − 1; a 24-well plate gives 0 to 23.
      for (int cell_number = 0; cell_number < this._plate_setup.Rows * this._plate_setup.Columns; ++cell_number)
      {
        string wellNote = this.Controller.GetWellNote(cell_number);
        string wellSampleNote = this.Controller.GetWellSampleNote(cell_number);
        PlateSetupControl.Well cell = (PlateSetupControl.Well) this._plate_setup.GetCell(cell_number);
        // Only used wells get an entry name, a color and, for a locked assay, a lock image; notes
        // and samples are copied for every well.
        if (this.Controller.WellUsed(cell_number))
        {
          cell.Entry = this.Controller.GetWellSetupName(cell_number);
          cell.BackColor = this.Controller.GetWellColor(cell_number);
          if (this.Controller.DoesWellContainLockedAssay(cell_number))
            cell.AddImage((Image) PririRa.Gui.Base.Properties.Resources.Locked, StringLookup.GetString(43372));
        }
        cell.Note = wellNote;
        cell.Sample = wellSampleNote;
        // Each well offers the same three parameter options, AQ, SNP and CpG, in its three option
        // slots.
        cell.OptionFirstCell = WellOptions.WellParamters.AQ;
        cell.OptionSecondCell = WellOptions.WellParamters.SNP;
        cell.OptionThirdCell = WellOptions.WellParamters.CpG;
      }
      // Attached before CheckEstimatedRunTime so that any estimate raised by that call reaches the
      // label.
      this.Controller.EstimatedTimeChanged += new RunTimeEstimateHandler(this._controller_EstimatedTimeChanged);
      this.Controller.CheckEstimatedRunTime();
    }

    /// <summary>
    /// Empty here. The plate edit handlers call it after paste, delete, cut and assay load so that
    /// a derived view can refresh its run-enable state.
    /// </summary>
    public virtual void UpdateRunEnabled()
    {
    }

    /// <summary>For a view that shows a Pyro4 protocol's settings (RunSetupViewDisc48); nothing in this version calls it.</summary>
    protected virtual void OnPyro4ProtocolChanged(IPyro4Protocol protocol)
    {
    }

    /// <summary>A view's instruction picture; the pages of this view show PyroMarkRunSetupInstruction directly.</summary>
    protected virtual Image RunInstruction
    {
      get { return LocalizedUserMessages.PyroMarkRunSetupInstruction; }
    }

    /// <summary>
    /// Reads a text file whose header line sets the field separator, followed by one line per well.
    /// Each line holds the well name, the sample and an optional note.
    /// </summary>
    public void ImportSampleLayout(string file_name)
    {
      int lineNumber = 0;
      // FileShare.ReadWrite lets the file be opened even while another program holds it open for
      // writing.
      FileStream fileStream = new FileStream(file_name, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
      StreamReader streamReader = new StreamReader((Stream) fileStream);
      try
      {
        try
        {
          // An empty file gives a null header, and the Contains call then throws a
          // NullReferenceException, which the parameterless overload reports through its general
          // catch.
          string headerLine = streamReader.ReadLine();
          ++lineNumber;
          string seperator = "";
          // The three checks run in order, and a later match replaces an earlier one; if none
          // matches, the separator stays empty.
          if (headerLine.Contains(StringLookup.GetString(43406)) && (!headerLine.Contains(StringLookup.GetString(43412)) || headerLine.Contains(StringLookup.GetString(43418))))
            seperator = StringLookup.GetString(43424);
          if (headerLine.Contains(StringLookup.GetString(43430)) && (!headerLine.Contains(StringLookup.GetString(43436)) || headerLine.Contains(StringLookup.GetString(43442))))
            seperator = StringLookup.GetString(43448);
          if (headerLine.Contains(StringLookup.GetString(43454)) && (!headerLine.Contains(StringLookup.GetString(43460)) || headerLine.Contains(StringLookup.GetString(43466))))
            seperator = StringLookup.GetString(43472);
          // Every character of the separator splits the line. An empty separator gives an empty
          // char array, so String.Split then splits on white space.
          string[] headerFields = headerLine.Split(seperator.ToCharArray());
          // The header must yield exactly two or three fields; anything else is reported as an
          // invalid file format.
          if (headerFields.Length != 2 && headerFields.Length != 3)
            throw new FileOperationException(LocalizedUserMessages.InvalidFileFormat);
          int wellCount = this._plate_setup.Rows * this._plate_setup.Columns;
          while (!streamReader.EndOfStream)
          {
            string dataLine = streamReader.ReadLine();
            ++lineNumber;
            // A blank line splits into one field and ends the import with a FormatException.
            string[] lineFields = dataLine.Split(seperator.ToCharArray());
            if (lineFields.Length >= 2)
            {
              string name = lineFields[0];
              string sample = lineFields[1];
              string note = "";
              // Only a line with exactly three fields supplies a note. A line with four fields
              // uses its first two, and its note stays empty.
              if (lineFields.Length == 3)
                note = lineFields[2];
              // Well names are upper-cased before lookup, so "a1" and "A1" name the same well.
              int wellNumber = PlateFormat.WellNumber(this._plateFormat, name.ToUpper());
              // Well numbers at or above the grid size are skipped. On a 24-well plate, numbers 24
              // and up change nothing.
              if (wellNumber < wellCount)
              {
                ICell cell = this._plate_setup.GetCell(wellNumber);
                if (cell is PlateSetupControl.Well)
                {
                  PlateSetupControl.Well well = (PlateSetupControl.Well) cell;
                  well.Sample = sample;
                  well.Note = note;
                  // The grid cell and the controller are both updated, so the view and the run
                  // data stay in step without a reload.
                  this.Controller.SetWellSample(well.CellNumber, sample);
                  this.Controller.SetWellNote(well.CellNumber, note);
                }
              }
            }
            else
              throw new FormatException();
          }
        }
        catch (FormatException ex)
        {
          throw new FormatException(StringLookup.GetString(43478) + lineNumber + StringLookup.GetString(43492) + file_name + StringLookup.GetString(43522));
        }
      }
      finally
      {
        // Closing the reader also closes the FileStream beneath it, whether the import succeeded
        // or threw.
        streamReader.Close();
      }
    }

    /// <summary>
    /// Lets the user pick a text file and imports it. A cancelled dialog does nothing.
    /// </summary>
    public void ImportSampleLayout()
    {
      try
      {
        PyroSmartOpenFileDialog openFileDialog = new PyroSmartOpenFileDialog();
        openFileDialog.Filter = FileExtensions.FileExtension_TextFiles_Filter;
        if (openFileDialog.ShowDialog() == DialogResult.OK)
          this.ImportSampleLayout(openFileDialog.FileName);
      }
      catch (FileOperationException ex)
      {
        // File format and line errors show their own message. An index error shows a generic
        // invalid-format message, and any other error goes to HandledExceptionManager.
        PyroSmartMessageBox.Show(this, ex.Message, ApplicationInfo.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }
      catch (FormatException ex)
      {
        PyroSmartMessageBox.Show(this, ex.Message, ApplicationInfo.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }
      catch (IndexOutOfRangeException ex)
      {
        PyroSmartMessageBox.Show(this, LocalizedUserMessages.RunSetupView_ImportSampleLayout_Invalid_File_Format, ApplicationInfo.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }
      catch (Exception ex)
      {
        HandledExceptionManager.HandleException(LocalizedUserMessages.UnspecifiedExceptionWhenInsertingSampleLayout, StringLookup.GetString(43560), ex, MessageBoxIcon.Hand, ErrorDialogButtons.None);
      }
    }

    #endregion
    #region Overloaded

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        // The timer is stopped and unhooked before disposal so no Tick can run against a disposed
        // view.
        if (this.FrameBrowserTimer != null)
        {
          this.FrameBrowserTimer.Stop();
          this.FrameBrowserTimer.Tick -= new EventHandler(this.FrameBrowserTimer_Tick);
          this.FrameBrowserTimer.Dispose();
          this.FrameBrowserTimer = (Timer) null;
        }
        // The view owns its controller and disposes it with itself.
        if (this._controller != null)
          this._controller.Dispose();
        if (this.components != null)
          this.components.Dispose();
        if (this._plate_setup != null)
        {
          // Nulled after disposal so a second Dispose call skips it.
          this._plate_setup.Dispose();
          this._plate_setup = (PlateSetupControl.PlateSetupControl) null;
        }
      }
      base.Dispose(disposing);
    }

    #endregion
    #region Events
    /// <summary>
    /// Loads the chosen parameter set by name and marks the run dirty. If loading throws, Dirty is
    /// not set.
    /// </summary>
    protected void cbInstrumentParameters_SelectedValueChanged(object sender, EventArgs e)
    {
      try
      {
        ComboBox comboBox = sender as ComboBox;
        // Ignores the events raised while InitInstrumentParametersDropDown refills the list.
        if (comboBox == null || this._fillingInstrumentParameters)
          return;
        this.Controller.LoadInstrumentParameters(comboBox.SelectedItem as string);
        this.Controller.Dirty = true;
      }
      catch (MissingMultiShotDispensationOrderException ex)
      {
        // A missing multishot dispensation order gets its own message naming the offending well.
        PyroSmartMessageBox.Show((IWin32Window) null, string.Format(LocalizedUserMessages.RunSetupView_Could_Not_Change_Instrument_Parameters_Missing_Multishot_DispensationOrder, ex.Well), LocalizedUserMessages.RunSetupView_Change_Instrument_Parameters, MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }
      catch (Exception ex)
      {
        HandledExceptionManager.HandleException(LocalizedUserMessages.RunSetupView_CbInstrumentParameters_SelectedValueChanged_Unexpected_Error, ApplicationInfo.ProductName, ex, MessageBoxIcon.Hand);
      }
    }

    /// <summary>
    /// Fills the combo box from the controller and selects the run's stored parameter name. It is
    /// called on binding and each time the list opens.
    /// </summary>
    protected void InitInstrumentParametersDropDown()
    {
      // Reset in finally, so even the early return below and any exception leave the flag cleared.
      this._fillingInstrumentParameters = true;
      try
      {
        this.cbInstrumentParameters.Items.Clear();
        // The 348-well format lists parameters for the PSQ96_24_48 system type; every other format
        // lists PSQ96.
        if (this._plateFormat == PlateFormats.PlateFormat_348Wells)
          this.cbInstrumentParameters.Items.AddRange(this.Controller.GetInstrumentParameters(SystemType.SystemType_PSQ96_24_48));
        else
          this.cbInstrumentParameters.Items.AddRange(this.Controller.GetInstrumentParameters(SystemType.SystemType_PSQ96));
        if (string.IsNullOrEmpty(this.Controller.InstrumentParameterName))
        {
          // An empty stored name leaves nothing selected.
          this.cbInstrumentParameters.SelectedIndex = -1;
        }
        else
        {
          // IndexOf compares strings, so the stored name must match an item exactly.
          int methodIndex = this.cbInstrumentParameters.Items.IndexOf(this.Controller.InstrumentParameterName);
          if (methodIndex > -1)
          {
            this.cbInstrumentParameters.SelectedIndex = methodIndex;
          }
          else
          {
            // If the stored name is not in the list, the user is told. When the controller's
            // document is a run, the name is also removed from it, so the next refill finds an
            // empty name and selects nothing.
            PyroSmartMessageBox.Show(this, string.Format(LocalizedUserMessages.RunSetupView_InstrumentMethodNotFound, this.Controller.InstrumentParameterName), ApplicationInfo.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            IRun run = this.Controller.Document as IRun;
            if (run == null)
              return;
            run.RemoveInstrumentSetupName(this.Controller.InstrumentParameterName);
          }
        }
      }
      catch (Exception ex)
      {
        HandledExceptionManager.HandleException(LocalizedUserMessages.RunSetupView_InitInstrumentParametersDropDown_Unexpected_Error, ApplicationInfo.ProductName, ex, MessageBoxIcon.Hand);
      }
      finally
      {
        this._fillingInstrumentParameters = false;
      }
    }

    /// <summary>
    /// Raised whenever the label text changes, including from SetRunName and SetController.
    /// </summary>
    private void lblRunNameField_TextChanged(object sender, EventArgs e)
    {
      this.Controller.RunName = this.lblRunNameField.Text;
    }

    /// <summary>
    /// Called by the grid when a cell is copied onto target cells; the controller copies the well
    /// contents.
    /// </summary>
    protected virtual void _plate_setup_OnCopyCell(ICell from, List<ICell> destination_cells)
    {
      try
      {
        this.Controller.CopyCells(from, destination_cells);
      }
      catch (Exception ex)
      {
        HandledExceptionManager.HandleException(LocalizedUserMessages.RunSetupView_Plate_Setup_OnClipboardCopy_Unexpected_Error, ApplicationInfo.ProductName, ex, MessageBoxIcon.Hand);
      }
    }

    protected void _plate_setup_OnSelectedCellChanged(int cell_number)
    {
      try
      {
        // −1 means no cell is selected, so the info pane is left as it is.
        if (cell_number == -1)
          return;
        this.SetWellInfo(cell_number);
      }
      catch (Exception ex)
      {
        HandledExceptionManager.HandleException(LocalizedUserMessages.RunSetupView_Plate_Setup_OnSelectedCellChanged_Unexpected_Error, ApplicationInfo.ProductName, ex, MessageBoxIcon.Hand);
      }
    }

    /// <summary>
    /// Opens an assay for the given well number. UpdateRunEnabled runs even if loading failed.
    /// </summary>
    private void _plate_setup_OnLoadEntry(int well)
    {
      try
      {
        this.LoadEntry((PlateSetupControl.Well) this._plate_setup.GetCell(well));
      }
      catch (Exception ex)
      {
        HandledExceptionManager.HandleException(LocalizedUserMessages.RunSetupView_LoadEntryToolStripMenuItem_Click_Unexpected_Error_Loading_Assay, ApplicationInfo.ProductName, ex, MessageBoxIcon.Hand);
      }
      this.UpdateRunEnabled();
    }

    /// <summary>
    /// Refills the list each time it opens, so it reflects the controller's current parameter list
    /// and selection.
    /// </summary>
    protected virtual void cbInstrumentParameters_DropDown(object sender, EventArgs e)
    {
      this.InitInstrumentParametersDropDown();
    }

    /// <summary>
    /// Starts from a state where everything except copy-as-PNG is off. It then re-enables items
    /// according to the Tag, which holds either a cell or the grid itself; with no Tag, only
    /// copy-as-PNG stays on.
    /// </summary>
    private void contextMenuStripPlateSetup_Opening(object sender, CancelEventArgs e)
    {
      this.cutToolStripMenuItem.Enabled = false;
      this.deleteToolStripMenuItem.Enabled = false;
      this.copyToolStripMenuItem.Enabled = false;
      this.pasteToolStripMenuItem.Enabled = false;
      this.loadEntryToolStripMenuItem.Enabled = false;
      this.copyAsPngToolStripMenuItem.Enabled = true;
      if (this.contextMenuStripPlateSetup.Tag == null)
        return;
      if (this.contextMenuStripPlateSetup.Tag is ICell)
        this.CheckContextMenuItems((ICell) this.contextMenuStripPlateSetup.Tag);
      if (!(this.contextMenuStripPlateSetup.Tag is PlateSetupControl.PlateSetupControl))
        return;
      this.CheckContextMenuItems((PlateSetupControl.PlateSetupControl) this.contextMenuStripPlateSetup.Tag);
    }

    /// <summary>
    /// Copies one cell's contents to the clipboard through the controller.
    /// </summary>
    private void _plate_setup_OnClipboardCopy(int cell_number)
    {
      try
      {
        this.Controller.ClipboardCopy(cell_number);
      }
      catch (Exception ex)
      {
        HandledExceptionManager.HandleException(LocalizedUserMessages.RunSetupView_Plate_Setup_OnClipboardCopy_Unexpected_Error, ApplicationInfo.ProductName, ex, MessageBoxIcon.Hand);
      }
    }

    /// <summary>
    /// After the paste, the grid is redrawn, the info pane is refreshed for the current cell and
    /// the run time is estimated again. UpdateRunEnabled runs even after a failure.
    /// </summary>
    private void _plate_setup_OnClipboardPaste(List<ICell> cells)
    {
      try
      {
        this.Controller.ClipboardPaste(cells);
        this._plate_setup.Refresh();
        this._plate_setup_OnSelectedCellChanged(this._plate_setup.CurrentCell);
        this.Controller.CheckEstimatedRunTime();
      }
      catch (Exception ex)
      {
        HandledExceptionManager.HandleException(LocalizedUserMessages.RunSetupView_Plate_Setup_OnClipboardPaste_Unexpected_Error, ApplicationInfo.ProductName, ex, MessageBoxIcon.Hand);
      }
      this.UpdateRunEnabled();
    }

    /// <summary>
    /// Has no try block, so a controller exception here goes back to the grid that raised the
    /// event.
    /// </summary>
    private void _plate_setup_OnDeleteCells(List<ICell> selection)
    {
      this.Controller.DeleteCells(selection);
      this._plate_setup_OnSelectedCellChanged(this._plate_setup.CurrentCell);
      this.Controller.CheckEstimatedRunTime();
      this.UpdateRunEnabled();
    }

    /// <summary>
    /// Asks for an assay setup file and loads it into this single well. The grid is redrawn even if
    /// the dialog was cancelled.
    /// </summary>
    protected virtual void LoadEntry(PlateSetupControl.Well well)
    {
      PyroSmartOpenFileDialog openFileDialog = new PyroSmartOpenFileDialog();
      openFileDialog.Filter = FileExtensionStorageContainer.Instance.AssaySetupFilesFilter;
      List<ICell> listCells = new List<ICell>(1);
      listCells.Add((ICell) well);
      if (openFileDialog.ShowDialog() == DialogResult.OK && openFileDialog.FileName.Length > 0)
        this.Controller.LoadEntry(openFileDialog.FileName, listCells);
      this._plate_setup.Refresh();
    }

    /// <summary>
    /// Loads an assay file dropped or chosen for several cells, then decides whether the info pane
    /// should move to the first loaded cell.
    /// </summary>
    private void _plate_setup_OnLoadEntryFromFile(List<ICell> cells, string file_name)
    {
      try
      {
        this.Controller.LoadEntry(file_name, cells);
        // The pane moves to the first loaded cell when nothing is active, when the active cell is
        // unused, or when the active cell is itself the first loaded cell. For example, with used
        // cell 5 active and an assay loaded into cells 2 and 3, the pane stays on cell 5.
        if (this._plate_setup.GetActiveCells() != null && this._plate_setup.GetActiveCells().Count == 0)
          this._plate_setup_OnSelectedCellChanged(cells[0].CellNumber);
        else if (!this.Controller.WellUsed(this._plate_setup.GetActiveCells()[0].CellNumber) || this._plate_setup.GetActiveCells()[0].CellNumber == cells[0].CellNumber)
          this._plate_setup_OnSelectedCellChanged(cells[0].CellNumber);
        this._plate_setup.Refresh();
        this.UpdateRunEnabled();
      }
      catch (Exception ex)
      {
        RunSetupView.HandleAssayLoadException(ex);
      }
    }

    /// <summary>
    /// Each keystroke writes the text box value straight to the controller; the two handlers below
    /// do the same.
    /// </summary>
    private void tbBarcode_TextChanged(object sender, EventArgs e)
    {
      this.Controller.Barcode = this.tbBarcode.Text;
    }

    private void tbReagentLotNumber_TextChanged(object sender, EventArgs e)
    {
      this.Controller.ReagentLotNumber = this.tbReagentLotNumber.Text;
    }

    private void tbPlateID_TextChanged(object sender, EventArgs e)
    {
      this.Controller.PlateID = this.tbPlateID.Text;
    }

    /// <summary>
    /// Cut removes the selection from the grid and returns the cells, which the controller then
    /// clears. The run-enable state and the estimate are refreshed even when the Tag matched
    /// nothing.
    /// </summary>
    private void cutToolStripMenuItem_Click(object sender, EventArgs e)
    {
      if (this.contextMenuStripPlateSetup.Tag != null && (this.contextMenuStripPlateSetup.Tag is ICell || this.contextMenuStripPlateSetup.Tag is PlateSetupControl.PlateSetupControl))
        this.Controller.DeleteCells(this._plate_setup.Cut());
      this.UpdateRunEnabled();
      this.Controller.CheckEstimatedRunTime();
    }

    /// <summary>
    /// Copy works only when a cell was right-clicked; a grid Tag leaves it disabled.
    /// </summary>
    private void copyToolStripMenuItem_Click(object sender, EventArgs e)
    {
      if (this.contextMenuStripPlateSetup.Tag == null || !(this.contextMenuStripPlateSetup.Tag is ICell))
        return;
      this._plate_setup_OnClipboardCopy(((ICell) this.contextMenuStripPlateSetup.Tag).CellNumber);
    }

    /// <summary>
    /// A cell Tag pastes into that one cell; a grid Tag pastes into the grid's current selection.
    /// </summary>
    private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
    {
      if (this.contextMenuStripPlateSetup.Tag == null)
        return;
      if (this.contextMenuStripPlateSetup.Tag is ICell)
      {
        ICell tag = (ICell) this.contextMenuStripPlateSetup.Tag;
        this._plate_setup_OnClipboardPaste(new List<ICell>()
        {
          tag
        });
      }
      if (!(this.contextMenuStripPlateSetup.Tag is PlateSetupControl.PlateSetupControl))
        return;
      this._plate_setup_OnClipboardPaste(((PlateSetupControl.PlateSetupControl) this.contextMenuStripPlateSetup.Tag).GetSelectedCells());
    }

    /// <summary>
    /// Only a Well Tag loads an assay; any other Tag does nothing.
    /// </summary>
    private void loadEntryToolStripMenuItem_Click(object sender, EventArgs e)
    {
      try
      {
        if (this.contextMenuStripPlateSetup.Tag != null && this.contextMenuStripPlateSetup.Tag is PlateSetupControl.Well)
          this.LoadEntry((PlateSetupControl.Well) this.contextMenuStripPlateSetup.Tag);
      }
      catch (Exception ex)
      {
        RunSetupView.HandleAssayLoadException(ex);
      }
    }

    private void CheckContextMenuItems(ICell cell)
    {
      // Copy, cut and delete need a cell that shows text. Paste needs text on the clipboard, and
      // load entry is offered for any cell.
      string text = cell.GetText();
      if (text != null && text.Length > 0)
      {
        this.copyToolStripMenuItem.Enabled = true;
        this.cutToolStripMenuItem.Enabled = true;
        this.deleteToolStripMenuItem.Enabled = true;
      }
      if (Clipboard.ContainsText())
        this.pasteToolStripMenuItem.Enabled = true;
      this.loadEntryToolStripMenuItem.Enabled = true;
    }

    /// <summary>
    /// For a right-click on the grid, delete needs a selection. Paste is enabled whatever the
    /// clipboard holds, and copy stays off.
    /// </summary>
    private void CheckContextMenuItems(PlateSetupControl.PlateSetupControl ctrl)
    {
      if (ctrl.GetSelectedCells().Count > 0)
        this.deleteToolStripMenuItem.Enabled = true;
      this.pasteToolStripMenuItem.Enabled = true;
      this.copyToolStripMenuItem.Enabled = false;
    }

    /// <summary>
    /// Pastes a block of clipboard text as sample names, placing row r, column c of the text in
    /// grid cell (r, c). Two rows of three values therefore fill rows 0–1, columns 0–2.
    /// </summary>
    private void importFromExcelToolStripMenuItem_Click(object sender, EventArgs e)
    {
      IDataObject dataObject = Clipboard.GetDataObject();
      if (!dataObject.GetDataPresent(DataFormats.Text))
        return;
      string clipboardText = (string) dataObject.GetData(DataFormats.Text);
      // Without the expected delimiter in the text, nothing is imported and no message is shown.
      if (!clipboardText.Contains(StringLookup.GetString(43604)))
        return;
      string[] rowDelimiter = new string[1]
      {
        StringLookup.GetString(43610)
      };
      // A trailing row delimiter (as spreadsheets copy it) makes no empty last row.
      if (clipboardText.EndsWith(rowDelimiter[0]))
        clipboardText = clipboardText.Substring(0, clipboardText.Length - rowDelimiter[0].Length);
      int rowIndex = 0;
      foreach (string rowText in clipboardText.Split(rowDelimiter, StringSplitOptions.None))
      {
        string seperator = StringLookup.GetString(43618);
        string[] cellTexts = rowText.Split(seperator.ToCharArray());
        int column = 0;
        foreach (string sample in cellTexts)
        {
          // Cells that are not wells are skipped, but the column still advances, so later values
          // keep their positions.
          ICell cell = this._plate_setup.GetCell(rowIndex, column);
          if (cell is PlateSetupControl.Well)
          {
            PlateSetupControl.Well well = (PlateSetupControl.Well) cell;
            well.Sample = sample;
            this.Controller.SetWellSample(well.CellNumber, sample);
          }
          ++column;
        }
        ++rowIndex;
      }
      this._plate_setup.Refresh();
    }

    /// <summary>
    /// Imports a sample layout from a file, then redraws the grid so the new samples appear.
    /// </summary>
    private void importFromExcelToolStripMenuItem1_Click(object sender, EventArgs e)
    {
      try
      {
        this.ImportSampleLayout();
        this._plate_setup.Refresh();
      }
      catch (Exception ex)
      {
        HandledExceptionManager.HandleException(LocalizedUserMessages.RunSetupView_ImportFromExcelToolStripMenuItem1_Click_Unexpected_Error, ApplicationInfo.ProductName, ex, MessageBoxIcon.Hand);
      }
    }

    /// <summary>
    /// The grid renders itself to the clipboard as an image.
    /// </summary>
    private void copyAsPngToolStripMenuItem_Click(object sender, EventArgs e)
    {
      try
      {
        this._plate_setup.CopyToClipboard();
      }
      catch (Exception ex)
      {
        HandledExceptionManager.HandleException(LocalizedUserMessages.RunSetupView_CopyAsPngToolStripMenuItem_Click_Unexpected_Error, ApplicationInfo.ProductName, ex, MessageBoxIcon.Hand);
      }
    }

    /// <summary>
    /// Delete returns the removed cells. Each is passed to the selection handler, so the info pane
    /// ends on the last deleted cell's state.
    /// </summary>
    private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
    {
      if (this.contextMenuStripPlateSetup.Tag != null && (this.contextMenuStripPlateSetup.Tag is ICell || this.contextMenuStripPlateSetup.Tag is PlateSetupControl.PlateSetupControl))
      {
        List<ICell> list = this._plate_setup.Delete();
        this.Controller.DeleteCells(list);
        for (int index = 0; index < list.Count; ++index)
          this._plate_setup_OnSelectedCellChanged(list[index].CellNumber);
      }
      this.UpdateRunEnabled();
      this.Controller.CheckEstimatedRunTime();
    }

    /// <summary>
    /// Shows a print preview whose single page draws the plate grid.
    /// </summary>
    private void printToolStripMenuItem_Click(object sender, EventArgs e)
    {
      try
      {
        PrintDocumentWithPrinterSetup printDocumentWithPrinterSetup = new PrintDocumentWithPrinterSetup();
        printDocumentWithPrinterSetup.PrintPage += new PrintPageEventHandler(this.OnPrintPlateSetup);
        PrintPreviewDialog printPreviewDialog = new PrintPreviewDialog();
        printPreviewDialog.Icon = PririRa.Gui.Properties.Resources.Q24Adv;
        printPreviewDialog.Document = (System.Drawing.Printing.PrintDocument) printDocumentWithPrinterSetup;
        try
        {
          printPreviewDialog.ShowDialog(this);
        }
        catch (InvalidPrinterException ex)
        {
          // InvalidPrinterException is raised when no usable printer is set up; it gets its own
          // message instead of the general error handler.
          PyroSmartMessageBox.Show(LocalizedUserMessages.RunSetupView_PrintToolStripMenuItem_Click_No_Printer, LocalizedUserMessages.RunSetupView_PrintToolStripMenuItem_Click_Print_Run_Overview, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
      }
      catch (Exception ex)
      {
        HandledExceptionManager.HandleException(LocalizedUserMessages.RunSetupView_PrintToolStripMenuItem_Click_Error_When_Printing_Page, ApplicationInfo.ProductName, ex, MessageBoxIcon.Hand);
      }
    }

    /// <summary>
    /// Draws the grid scaled into the page margins. HasMorePages is left false, so one page is
    /// printed.
    /// </summary>
    private void OnPrintPlateSetup(object sender, PrintPageEventArgs ev)
    {
      Graphics graphics = ev.Graphics;
      Rectangle marginBounds = ev.MarginBounds;
      this._plate_setup.Draw(graphics, marginBounds);
    }

    /// <summary>
    /// Stops first so the picture is set only once per start of the timer.
    /// </summary>
    private void FrameBrowserTimer_Tick(object sender, EventArgs e)
    {
      this.FrameBrowserTimer.Stop();
      this.SetInstructionPicture();
    }

    /// <summary>
    /// Saves the instruction image into the temp folder and builds the browser's document text from
    /// two lookup strings around the temp path.
    /// </summary>
    private void SetInstructionPicture()
    {
      LocalizedUserMessages.PyroMarkRunSetupInstruction.Save(Path.GetTempPath() + StringLookup.GetString(43624));
      this.frameBrowser.DocumentText = StringLookup.GetString(43690) + Path.GetTempPath() + StringLookup.GetString(43738);
    }

    /// <summary>
    /// An unused well shows the instruction picture; a used well shows the controller's detailed
    /// info for that well.
    /// </summary>
    private void SetWellInfo(int wellID)
    {
      if (!this.Controller.WellUsed(wellID))
      {
        // If the browser already holds the instruction document, saving the image and reloading it
        // are skipped.
        if (this.frameBrowser.DocumentText == StringLookup.GetString(43836) + Path.GetTempPath() + StringLookup.GetString(43884))
          return;
        LocalizedUserMessages.PyroMarkRunSetupInstruction.Save(Path.GetTempPath() + StringLookup.GetString(43982));
        this.frameBrowser.DocumentText = StringLookup.GetString(44048) + Path.GetTempPath() + StringLookup.GetString(44096);
      }
      else
        this.frameBrowser.DocumentText = this.Controller.GenerateDetailedViewInfo(wellID);
    }

    /// <summary>
    /// When the grid gains focus with no active cell, the first cell is selected and its info is
    /// shown, so the pane is never left blank.
    /// </summary>
    private void _plate_setup_Enter(object sender, EventArgs e)
    {
      if (this._plate_setup.ActiveCell == -1)
      {
        this._plate_setup.SelectCell(0);
        this._plate_setup.Refresh();
        this.SetWellInfo(0);
      }
    }

    /// <summary>
    /// Writes the notes to the controller on every change; errors are reported without undoing the
    /// text.
    /// </summary>
    private void tbRunNotes_TextChanged(object sender, EventArgs e)
    {
      try
      {
        this.Controller.RunNotes = this.tbRunNotes.Text;
      }
      catch (Exception ex)
      {
        HandledExceptionManager.HandleException(LocalizedUserMessages.RunSetupView_TbRunNotes_TextChanged_Unexpected_Error, ApplicationInfo.ProductName, ex, MessageBoxIcon.Hand);
      }
    }

    /// <summary>
    /// Well.ActivePart is static and tells which part of the well was just edited. Only sample and
    /// note edits reach the controller; other parts are ignored.
    /// </summary>
    private void _plate_setup_OnCellContentChanged(int cell_idx)
    {
      PlateSetupControl.Well cell = (PlateSetupControl.Well) this._plate_setup.GetCell(cell_idx);
      switch (PlateSetupControl.Well.ActivePart)
      {
        case PlateSetupControl.Well.Part.Sample:
          this.Controller.SetWellSample(cell_idx, cell.Sample);
          break;
        case PlateSetupControl.Well.Part.Note:
          this.Controller.SetWellNote(cell_idx, cell.Note);
          break;
      }
    }

    /// <summary>
    /// Shows an assay load error with the exception's message and, if present, its inner message on
    /// the next line.
    /// </summary>
    private static void HandleAssayLoadException(Exception err)
    {
      string str;
      if (err.InnerException == null)
        str = string.Format(LocalizedUserMessages.RunSetupView_LoadEntryToolStripMenuItem_Click_Error_Loading_Assay, Environment.NewLine + err.Message);
      else
        str = string.Format(LocalizedUserMessages.RunSetupView_LoadEntryToolStripMenuItem_Click_Error_Loading_Assay, Environment.NewLine + err.Message + Environment.NewLine + err.InnerException.Message);
      PyroSmartMessageBox.Show((IWin32Window) null, str, LocalizedUserMessages.RunSetupController_LoadEntry_Load_Assay, MessageBoxButtons.OK, MessageBoxIcon.Hand);
    }
    #endregion
  }
}
