/*
 * Shows a modal dialog wrapping a MethAnalysisResultReportControl, through which the user saves or
 * previews a method analysis result report. Choosing save hands the control's settings to the
 * form, sets Command to save and closes the dialog with DialogResult.OK, so the caller reads
 * Command and Settings after it returns. Preview copies the control's settings into the same field
 * and calls the base class's FirePreview without closing the form. Options and
 * HideOrginalQualityColumn configure the control before the dialog is shown.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using PririRa.Gui.Base;
using PririRa.Gui.Base.Print;
using PririRa.Gui.Base.Reports;

namespace PririRa.Gui.Meth.Reports
{
  public class MethAnalysisResultReportForm : BaseReportForm
  {
    /// <summary>
    /// Stays null until the user previews or saves, so Settings and SelectedWells depend on that.
    /// </summary>
    PririRa.Gui.Base.Print.IReportSettings _settings;
    private System.ComponentModel.IContainer components = null;
    private MethAnalysisResultReportControl textReportControl1;
    private System.Windows.Forms.HelpProvider helpProvider1;

    #region Enums
    /// <summary>
    /// Within this form _command is only ever set to save; a preview leaves it at its earlier
    /// value.
    /// </summary>
    public enum CommandType
    {
      none,
      save,
      print,
      preview
    }
    #endregion

    #region Constructor
    public MethAnalysisResultReportForm()
    {
      InitializeComponent();
      // Click on Preview 
      this.textReportControl1.btPreview.Click += new EventHandler(btPreview_Click);
      // Make Form the cancelbutton btClose
      this.CancelButton = textReportControl1.btClose;
    }
    #endregion

    private void btPreview_Click(object sender, EventArgs e)
    {
      // Captured before FirePreview so Settings already holds the control's current choices while
      // the preview runs.
      _settings = this.textReportControl1.Settings;
      FirePreview();
    }

    #region Public Members
    public void HideOrginalQualityColumn()
    {
      this.textReportControl1.HideOrginalQualityColumn();
    }

    #region Public Properties
    #region Public Properties ITextReportSettings
    /// <summary>
    /// Write-only; of the options, only the well note and warning column flags are passed to the
    /// control.
    /// </summary>
    public PririRa.BusinessLayer.Preferences.TextReportOptions Options
    {
      set
      {
        textReportControl1.IncludeWellNoteColumn = value.IncludeWellNoteColumn;
        textReportControl1.IncludeWarningColumns = value.IncludeWarningColumns;
      }
    }
    #endregion
    #region Public Properties commmand
    CommandType _command;
    public CommandType Command
    {
      get
      {
        return _command;
      }
    }
    #endregion
    #region Public Properties Settings
    public PririRa.Gui.Base.Print.IReportSettings Settings
    {
      get
      {
        return _settings;
      }
    }
    #endregion
    #region Public Properties IncludeCheckQualityInStatistics
    public bool IncludeCheckQualityInStatistics
    {
      get
      {
        return this.textReportControl1.IncludeCheckQualityInStatistics;
      }
    }
    #endregion
    #endregion
    #endregion

    #region Event Handler
    /// <summary>
    /// Handler when save is selected
    /// </summary>
    private void textReportControl1_OnSaveReport(PririRa.Gui.Base.Print.IReportSettings settings)
    {
      // Setting DialogResult on a modally shown form closes it, so the caller then sees OK
      // together with Command save.
      _settings = settings;
      _command = CommandType.save;
      this.DialogResult = System.Windows.Forms.DialogResult.OK;
    }
    private void TextReportForm_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
    {
      // Opens the help file named by helpProvider1, using the keyword set on this form as the
      // topic id.
      Help.ShowHelp(this, helpProvider1.HelpNamespace, HelpNavigator.TopicId, helpProvider1.GetHelpKeyword(this));
    }
    #endregion

    /// <summary>
    /// Copies ten column and header flags from settings into textReportOptions, then persists them
    /// with one Save call after all the copies.
    /// </summary>
    public static void StoreOptionsToSettings(PririRa.BusinessLayer.Preferences.TextReportOptions textReportOptions, PririRa.BusinessLayer.Preferences.ITextReportOptions settings)
    {
      textReportOptions.IncludeAssayNameColumn = settings.IncludeAssayNameColumn;
      textReportOptions.IncludeSampleIDColumn = settings.IncludeSampleIDColumn;
      textReportOptions.IncludeWellNoteColumn = settings.IncludeWellNoteColumn;
      textReportOptions.IncludeWarningColumns = settings.IncludeWarningColumns;
      textReportOptions.IncludePositionNameColumns = settings.IncludePositionNameColumns;
      textReportOptions.IncludeQualityColumns = settings.IncludeQualityColumns;
      textReportOptions.IncludeOriginalQualityColumns = settings.IncludeOriginalQualityColumns;
      textReportOptions.IncludeAnalysisVersionNumber = settings.IncludeAnalysisVersionNumber;
      textReportOptions.UseCompleteHeaderNames = settings.UseCompleteHeaderNames;
      textReportOptions.UseAdditionalPositionHeader = settings.UseAdditionalPositionHeader;

      textReportOptions.Save();
    }

    #region Properties
    #region Properties SelectedWells
    public override bool SelectedWells
    {
      get
      {
        // Returns false before any preview or save, because Settings is still null.
        return Settings != null && !Settings.AllWells;
      }
      set
      {
        throw new Exception("The method or operation is not implemented.");
      }
    }
    #endregion
    #region Properties PreviewButtonVisible
    public override bool PreviewButtonVisible
    {
      get
      {
        // Visibility is read from and written to the control's own preview button.
        return textReportControl1.btPreview.Visible;
      }
      set
      {
        textReportControl1.btPreview.Visible = value;
      }
    }
    #endregion
    #endregion

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      // Owned components are released only on an explicit Dispose, never from the finalizer path.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Layout, texts and help values come from this form's resources, applied between SuspendLayout
    /// and ResumeLayout.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MethAnalysisResultReportForm));
      this.textReportControl1 = new MethAnalysisResultReportControl();
      this.helpProvider1 = new System.Windows.Forms.HelpProvider();
      this.SuspendLayout();
      // 
      // textReportControl1
      // 
      resources.ApplyResources(this.textReportControl1, "textReportControl1");
      this.textReportControl1.Name = "textReportControl1";
      this.textReportControl1.OnSaveReport += new PririRa.Gui.Base.Print.TextReportControl.ComandDelegate(this.textReportControl1_OnSaveReport);
      // 
      // helpProvider1
      // 
      resources.ApplyResources(this.helpProvider1, "helpProvider1");
      // 
      // TextReportForm
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.textReportControl1);
      this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
      this.helpProvider1.SetHelpString(this, resources.GetString("$this.HelpString"));
      this.Name = "TextReportForm";
      this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
      this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.TextReportForm_HelpButtonClicked);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    #endregion
  }
}
