/*
 * Mediates between a plate-based run document and its setup view. It turns view actions (copy,
 * paste, delete, load, direct edits) into changes on the IRun document, updates the affected well
 * cells, and raises the dirty flag. The static Well.ActivePart decides whether an action targets a
 * well's assay entry, its sample ID or its note. Changes to assays or instrument parameters are
 * followed by CheckEstimatedRunTime, which reports a new duration through the EstimatedTimeChanged
 * event. The controller also builds an HTML volume report, an XSLT-rendered well detail page, well
 * colours and the run-start and backup-restore checks, partly by delegating to the MDI controller.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Xml.Xsl;
using System.Drawing;
using System.Text.RegularExpressions;

using PririRa.Interfaces;
using PririRa.Utils;
using PririRa.Utils.Instrument;
using static PririRa.Utils.Cartridge;
using PririRa.Exceptions;
using PririRa.BusinessLayer.BusinessObjects;
using PririRa.Gui.Base;
using PririRa.Gui.RunSetup;
using PririRa.Gui.Utils;
using PririRa.Gui.UserControls;
using PririRa.Gui.Properties;

namespace PririRa.Gui
{
  /// <summary>
  /// Holds no plate state of its own: every well value is read from or written to _document, and
  /// _mdi_controller supplies instrument settings, the active window for dialogs, saving and run
  /// start.
  /// </summary>
  public class RunSetupController : IRunSetupController, IControl, IDisposable
  {

    /// <summary>
    /// Selects the cell styling in GetWellCell; each well occupies three report rows, one per
    /// member.
    /// </summary>
    private enum CellType
    {
      Assay = 0,
      SampleID = 1,
      Note = 2
    }

    private BaseMdiController _mdi_controller;
    private IRun _document;

    /// <summary>
    /// Both references are stored as given; most members dereference _document and several
    /// dereference _mdi_controller without a null check.
    /// </summary>
    public RunSetupController(IRun document, BaseMdiController mdi_controller)
    {
      _document = document;
      _mdi_controller = mdi_controller;
    }

    private bool _dirty;
    private EventHandler DirtyChanged;
    /// <summary>
    /// Explicit accessors expose the private DirtyChanged delegate, which the Dirty setter invokes.
    /// </summary>
    public event EventHandler OnDirtyChanged
    {
      add { DirtyChanged += value; }
      remove { DirtyChanged -= value; }
    }

    /// <summary>
    /// Invoked by CheckEstimatedRunTime with the new estimated duration.
    /// </summary>
    private RunTimeEstimateHandler estimatedTimeChanged;
    public event RunTimeEstimateHandler EstimatedTimeChanged
    {
      add { estimatedTimeChanged += value; }
      remove { estimatedTimeChanged -= value; }
    }

    private TimeSpan EstimatedRunTime;

    private IChildRunView runSetupView;
    public IChildRunView RunSetupView
    {
      get { return runSetupView; }
      // SetController is called on the new view before it is stored, so the view is linked to this
      // controller as soon as it is assigned.
      set
      {
        value.SetController(this);
        runSetupView = value;
      }
    }

    public PlateFormats PlateType
    {
      get { return _document.PlateFormat; }
    }

    /// <summary>
    /// Exposes the same object as _document under its business-object interface; the setter casts
    /// back, so the assigned object must also implement IRun.
    /// </summary>
    public IPyroSmartBO Document
    {
      get { return (IPyroSmartBO)_document; }
      set { _document = (IRun)value; }
    }

    public bool Dirty
    {
      get { return _dirty; }
      // The event is raised on every assignment, even when the value does not change.
      set
      {
        _dirty = value;

        if (DirtyChanged != null)
        {
          DirtyChanged(this, new EventArgs());
        }
      }
    }

    public string Name
    {
      get
      {
        return ((IPyroSmart)_document).Name;
      }
      set
      {
        // Dirty is set before the new name is stored, so DirtyChanged handlers still see the old
        // name; RunName does the same in the opposite order.
        if (((IPyroSmart)_document).Name != value)
        {
          Dirty = true;
          ((IPyroSmart)_document).Name = value;
        }
      }
    }

    /// <summary>
    /// Dirty is cleared only after the factory save returns; if Save throws, the document stays
    /// marked as changed.
    /// </summary>
    public void Save(String file_name)
    {
      PyroSmartBOFactory bof = PyroSmartBOFactory.Instance();
      bof.Save(Document, file_name);
      Dirty = false;
    }

    public void Save()
    {
      PyroSmartBOFactory bof = PyroSmartBOFactory.Instance();
      bof.Save(Document);
      Dirty = false;
    }

    /// <summary>
    /// Created for the 96-well format regardless of the document's PlateType; GetWellColor keys its
    /// colours by assay name plus dispensation order.
    /// </summary>
    private ColorFactory _color_factory = new ColorFactory(PlateFormats.Format96);

    private static Color _defaultWellColor = Color.WhiteSmoke;
    public static Color DefaultWellColor
    {
      get { return _defaultWellColor; }
    }

    public string InstrumentParameterName
    {
      // Returns an empty string when no instrument setup is loaded; RestoreBackup uses that to
      // detect a missing setup.
      get
      {
        IInstrumentSetup instrumentSetup = _document.GetInstrumentSetup();
        if (instrumentSetup != null)
          return ((IPyroSmart)instrumentSetup).Name;
        return string.Empty;
      }
    }

    /// <summary>
    /// The disc run setup (RunSetupViewDisc48) reads and sets its primer loading, primer-to-injector
    /// mapping, automatic gain and ESB loading on the run's protocol, its instrument setup.
    /// </summary>
    private IPyro4Protocol Pyro4Protocol
    {
      get { return _document.GetInstrumentSetup() as IPyro4Protocol; }
    }
    /// <summary>
    /// Each of these accessors forwards directly to Pyro4Protocol, so each requires the run's
    /// instrument setup to implement IPyro4Protocol; otherwise the cast yields null and the call
    /// throws NullReferenceException.
    /// </summary>
    public PrimerLoadingMethod GetPrimerLoadingMethod() { return Pyro4Protocol.PrimerLoadingMethod; }
    public void SetPrimerLoadingMethod(PrimerLoadingMethod method) { Pyro4Protocol.PrimerLoadingMethod = method; }
    public string[] GetPrimerInjectors() { return Pyro4Protocol.GetPrimerInjectors(); }
    public IDictionary<string, string> GetPrimerMappings() { return Pyro4Protocol.GetPrimerMappings(); }
    public void SetPrimerMapping(string assay, string injector) { Pyro4Protocol.SetPrimerMapping(assay, injector); }
    public void RemovePrimerMapping(string assay) { Pyro4Protocol.RemovePrimerMapping(assay); }
    public bool GetAutoGain() { return Pyro4Protocol.AutoGain; }
    public void SetAutoGain(bool autoGain) { Pyro4Protocol.AutoGain = autoGain; }
    public int GetAutoGainLevel() { return Pyro4Protocol.AutoGainLevel; }
    public void SetAutoGainLevel(int level) { Pyro4Protocol.AutoGainLevel = level; }
    public bool GetESBManual() { return Pyro4Protocol.ESBManual; }
    public void SetESBManual(bool esbManual) { Pyro4Protocol.ESBManual = esbManual; }

    public bool WellUsed(int wellNr)
    {
      return _document.IsActiveWell(wellNr);
    }

    public string GetWellSetupName(int wellNr)
    {
      return _document.GetWellSetupName(wellNr);
    }

    
    public string GetWellSampleNote(int wellNr)
    {
      return _document.GetWellInfoSampleNote(wellNr);
    }
    public string GetWellNote(int wellNr)
    {
      return _document.GetWellInfoNote(wellNr);
    }

    /// <summary>
    /// Only a PlateSetupControl.Well source is handled; any other ICell is ignored without error.
    /// The destination cells receive whichever part is currently active.
    /// </summary>
    public void CopyCells(ICell source, List<ICell> destination_wells)
    {
      if (source is UserControls.PlateSetupControl.Well)
      {
        UserControls.PlateSetupControl.Well well = (UserControls.PlateSetupControl.Well)source;  

        switch (UserControls.PlateSetupControl.Well.ActivePart)
        {
          case UserControls.PlateSetupControl.Well.Part.Entry:
            // The source assay is read once; a null setup clears the assay from every destination
            // instead of copying.
            IWellSetup set = _document.GetWellSetup(source.CellNumber);
            foreach (ICell cell in destination_wells)
            {
              if (set != null)
                _document.SetWellSetup(set, cell.CellNumber);
              else
                _document.RemoveWellSetup(cell.CellNumber);

              // Each destination is coloured from the source well's setup, which matches the
              // destination after the copy.
              cell.BackColor = this.GetWellColor(source.CellNumber);
            }
            Dirty = true;
            break;
          case UserControls.PlateSetupControl.Well.Part.Sample:
            foreach (ICell cell in destination_wells)
            {
              // The sample text comes from each destination cell's own GetText, not from the
              // source well.
              _document.SetWellInfoSampleNote(cell.GetText(), cell.CellNumber);
            }
            Dirty = true;
            break;
          case UserControls.PlateSetupControl.Well.Part.Note:
            foreach (ICell cell in destination_wells)
            {
              // The note text is taken from the source well's Note property.
              _document.SetWellInfoNote(well.Note, cell.CellNumber);
            }
            Dirty = true;
            break;
        }

        // Runs for every part, although only an assay copy changes dispensation orders.
        CheckEstimatedRunTime();
      }
      
    }

    /// <summary>
    /// Plain text goes to the active Sample or Note part; XML text that deserializes to a
    /// WellSetupBO is applied as an assay regardless of the active part. Empty clipboard text
    /// deletes the active part in the given cells.
    /// </summary>
    public void ClipboardPaste(List<ICell> cells)
    {
      IDataObject d = Clipboard.GetDataObject();
      if (d.GetDataPresent(DataFormats.Text))
      {
        string data = (string)d.GetData(DataFormats.Text);
        if (string.IsNullOrEmpty(data))
        {
          DeleteCells(cells);
        }
        else
        {
          IPyroSmartBO well_setup = null;
          // ClipboardCopy writes assays as XML, which is how they are recognised here.
          // Deserialization errors are swallowed, so malformed XML falls through and is treated as
          // plain text.
          if (data.Contains(@"<?xml"))
          {
            try
            {
              well_setup = PyroSmartBOFactory.Instance().XMLDeserialize(data);
            }
            catch { }
          }
          if (well_setup is WellSetupBO)
          {
            WellSetupBO set = (WellSetupBO)well_setup;
            if (string.IsNullOrEmpty(set.DispensationOrder))
            {
              PyroSmartMessageBox.Show(LocalizedUserMessages.RS_AssayHasNoDispOrder, "Paste Assay to plate setup", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
              return;
            }

            // Check uniqueness constraint (same assay name but differents dispensation order is not allowed).
            if (_document.ExistsWellSetupWithOtherDispensationOrder(set.Name, set.DispensationOrder, null) == true)
            {
              PyroSmartMessageBox.Show(LocalizedUserMessages.AssayWithSameNameButDifferentDispOrderAlreadyExistsOnPlate, "Paste Assay to plate setup", MessageBoxButtons.OK);
              return;
            }

            // The cells are cast to PlateSetupControl.Well; any other ICell in the list would
            // throw InvalidCastException.
            foreach (UserControls.PlateSetupControl.Well well in cells)
            {
              _document.SetWellSetup(set, well.CellNumber);
              well.Entry = set.Name;
              well.BackColor = this.GetWellColor(well.CellNumber);
              Dirty = true; 

            }
            // Returns so an assay paste never also writes the XML as sample or note text.
            return;
          }
        }

        // Tabs become spaces and semicolons and commas are removed, so "A\tB;C,D" is stored as "A
        // BCD"; the same text is written to every selected cell.
        string cut_text = Regex.Replace(data, "\t", " ");
        cut_text = Regex.Replace(cut_text, ";", "");
        cut_text = Regex.Replace(cut_text, ",", "");
        switch (UserControls.PlateSetupControl.Well.ActivePart)
        {
          case UserControls.PlateSetupControl.Well.Part.Sample:
            foreach (UserControls.PlateSetupControl.Well well in cells)
            {
              _document.SetWellInfoSampleNote(cut_text, well.CellNumber);
              well.Sample = cut_text;
              Dirty = true;
            }
            break;
          case UserControls.PlateSetupControl.Well.Part.Note:
            foreach (UserControls.PlateSetupControl.Well well in cells)
            {
              _document.SetWellInfoNote(cut_text, well.CellNumber);
              well.Note = cut_text;
              Dirty = true;
            }
            break;
          // With the Entry part active, plain text is ignored; only XML assays can be pasted
          // there.
          default:
            break;
        }
      }
    }

    /// <summary>
    /// Parts other than Entry, Sample and Note fall to the default branch and leave the wells
    /// unchanged.
    /// </summary>
    public void DeleteCells(List<ICell> cells)
    {
      switch (UserControls.PlateSetupControl.Well.ActivePart)
      {
        case UserControls.PlateSetupControl.Well.Part.Entry:
          DeleteEntryInWells(cells);
          break;
        case UserControls.PlateSetupControl.Well.Part.Sample:
          DeleteSampleInWells(cells);
          break;
        case UserControls.PlateSetupControl.Well.Part.Note:
          DeleteNoteInWells(cells);
          break;
        default:
          break;
      }
    }

    /// <summary>
    /// Besides removing the assay, this clears the displayed entry and resets the colour to the
    /// default, because GetWellColor finds no setup afterwards.
    /// </summary>
    private void DeleteEntryInWells(List<ICell> wells)
    {
      foreach (UserControls.PlateSetupControl.Well well in wells)
      {
        _document.RemoveWellSetup(well.CellNumber);
        well.Entry = "";        
        well.BackColor = GetWellColor(well.CellNumber);          
      }
      if (wells.Count > 0)
        Dirty = true;
    }

    /// <summary>
    /// Only the document is changed here; the cell display is left to the caller.
    /// </summary>
    private void DeleteSampleInWells(List<ICell> wells)
    {
      foreach (ICell well in wells)
      {
        _document.RemoveWellInfoSampleNote(well.CellNumber);
      }
      // An empty list leaves Dirty untouched, so clearing nothing does not mark the run as
      // changed.
      if (wells.Count > 0)
        Dirty = true;
    }
    private void DeleteNoteInWells(List<ICell> wells)
    {
      foreach (ICell well in wells)
      {
        _document.RemoveWellInfoNote(well.CellNumber);
      }
      if (wells.Count > 0)
        Dirty = true;
    }

    /// <summary>
    /// Resolves the parameter name to its file, loads a copy through the factory and attaches it to
    /// the run, then recomputes the run time, which depends on the setup's cycle time.
    /// </summary>
    public string LoadInstrumentParameters(string name)
    {
      string in_method_name = InstrumentMethodManagement.InstrumentMethodManagementController.GetDocumentFileNameAndFullPath(name);

      PyroSmartBOFactory bo_factory = PyroSmartBOFactory.Instance();
      IInstrumentSetup setup = ((IInstrumentSetup)bo_factory.Copy(in_method_name));

      _document.SetInstrumentSetup(setup);
      CheckEstimatedRunTime();
      return setup.Name;
    }

    /// <summary>
    /// Loads the assay file as a copy and assigns it to every target cell after checking that it
    /// has a dispensation order and does not clash with a same-named assay on the plate. Throws
    /// PyroSmartException when no cells are given.
    /// </summary>
    public void LoadEntry(string file_name, List<ICell> cells)
    {
      if (cells == null || cells.Count == 0)
      {
        throw new PyroSmartException("No target wells were assigned for the load Assay operation.");
      }

      PyroSmartBOFactory bof = PyroSmartBOFactory.Instance();
      IPyroSmartBO file = bof.Copy(file_name);

      if (file is IWellSetup)
      {
        IWellSetup set = (IWellSetup)file;

        if (string.IsNullOrEmpty(set.DispensationOrder))
        {
          PyroSmartMessageBox.Show(LocalizedUserMessages.RS_AssayHasNoDispOrder, "Load Assay", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
          return;
        }

        bool exists = false;
        
        // For a single cell, that cell's number is passed to the check instead of null; for
        // several cells, every well on the plate is checked.
        if (cells.Count == 1)
        {
          //Check uniqueness constraint (same assay name different dispensation order)
          exists = _document.ExistsWellSetupWithOtherDispensationOrder(set.Name, set.DispensationOrder, cells[0].CellNumber);

          if (exists == true)
          {
              PyroSmartMessageBox.Show(_mdi_controller.ActiveDocument, LocalizedUserMessages.AssayUniqueConstraintViolation,
                "Load Assay", MessageBoxButtons.OK, MessageBoxIcon.Error);
              return;
          }
        }
        else
        {
          //Check uniqueness constraint (same assay name different dispensation order)
          exists = _document.ExistsWellSetupWithOtherDispensationOrder(set.Name, set.DispensationOrder, null);

          if (exists == true)
          {
            PyroSmartMessageBox.Show(_mdi_controller.ActiveDocument, LocalizedUserMessages.AssayUniqueConstraintViolation,
              "Load Assay", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
          }
        }

        // A failure part way through leaves the wells assigned before it unchanged; the catch
        // blocks only report the error.
        try
        {
          foreach (UserControls.PlateSetupControl.Well well in cells)
          {
            _document.SetWellSetup(set, well.CellNumber);
            well.Entry = set.Name;
            Dirty = true;
            string t = set.Name + set.DispensationOrder;
            well.BackColor = GetWellColor(well.CellNumber);
          }
        }
        catch (UniqueConstraintViolationException)
        {
          if (string.IsNullOrEmpty(set.DispensationOrder))
              PyroSmartMessageBox.Show(_mdi_controller.ActiveDocument, LocalizedUserMessages.RS_AssayHasNoDispOrder,
                 "Load Assay", MessageBoxButtons.OK, MessageBoxIcon.Error);
          else
            PyroSmartMessageBox.Show(_mdi_controller.ActiveDocument, LocalizedUserMessages.AssayUniqueConstraintViolation,
                 "Load Assay", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        catch (Exception ex)
        {
          HandledExceptionManager.HandleException("An unexpected error occured when loading the assay.", "Load Assay", ex, MessageBoxIcon.Error);
        }
        
        // Reached after either catch as well, so the run time reflects whatever wells were
        // assigned.
        CheckEstimatedRunTime();
      }
      else
        PyroSmartMessageBox.Show(_mdi_controller.ActiveDocument, "The file isn't an Assay file.");
    }

    public string[] GetInstrumentParameters(SystemType systemType)
    {
      return InstrumentMethodManagement.InstrumentMethodManagementController.GetInstrumentParameters(systemType);
    }

    public bool DoesWellContainLockedAssay(int wellNr)
    {
      IWellSetup setup = _document.GetWellSetup(wellNr);
      return setup != null && setup.Locked;
    }

    /// <summary>
    /// Any failure is swallowed and reported as null, so callers must handle a null array rather
    /// than an exception.
    /// </summary>
    public string[] GetInstrumentParameters()
    {
      try
      {
        string[] instrument_settings = InstrumentMethodManagement.InstrumentMethodManagementController.GetInstrumentParameters();
        return instrument_settings;
      }
      catch { }

      return null;
    }


    /// <summary>
    /// Assays are put on the clipboard as XML so ClipboardPaste can restore them as full setups;
    /// sample and note texts are copied as plain text.
    /// </summary>
    public void ClipboardCopy(int cell)
    {
      string data = null;
      switch (UserControls.PlateSetupControl.Well.ActivePart)
      {
        case UserControls.PlateSetupControl.Well.Part.Entry:
          IWellSetup set = _document.GetWellSetup(cell);
          if (set != null)
            data = PyroSmartBOFactory.Instance().XMLSerialize((IPyroSmartBO)set);
          break;
        case UserControls.PlateSetupControl.Well.Part.Sample:
          data = _document.GetWellInfoSampleNote(cell);
          break;
        case UserControls.PlateSetupControl.Well.Part.Note:
          data = _document.GetWellInfoNote(cell);
          break;
        default:
          break;
      }
      if (data != null)
      {
        // When nothing was found an empty string is placed instead, so pasting it afterwards
        // deletes the active part in the target cells.
        Clipboard.SetDataObject(data);
      }
      else
        Clipboard.SetDataObject(string.Empty);
    }

    /// <summary>
    /// Enabled only when the run has an instrument setup, at least one well has an assay with a
    /// dispensation order, and the MDI controller reports RunEnabled.
    /// </summary>
    public bool EnableRunButton()
    {
      if ((_document == null) || (_document.GetInstrumentSetup()) == null)
      return false;
      int wells_in_plate = this.GetNumberOfUsedWells();
      return (wells_in_plate > 0) && _mdi_controller.RunEnabled;
    }

    /// <summary>
    /// Stops at the first well with a non-empty dispensation order, so the result is 0 or 1;
    /// callers only test for zero or non-zero.
    /// </summary>
    private int GetNumberOfUsedWells()
    {
      int used_wells = 0;
      for (int i = 0; i < _document.NrWells; i++)
      {
        IWellSetup well = _document.GetWellSetup(i);
        if (well != null && !String.IsNullOrEmpty(well.DispensationOrder))
        {
          used_wells++;
          break;
        }
      }

      return used_wells;
    }

    /// <summary>
    /// Null and empty count as equal: replacing a null sample with "" passes the inequality test
    /// but not the emptiness test, so nothing is written and Dirty stays unchanged.
    /// </summary>
    public void SetWellSample(int WellNr, string sample)
    {
      if (sample != this.GetWellSampleNote(WellNr))
      {
        if (!string.IsNullOrEmpty(sample) || !string.IsNullOrEmpty(GetWellSampleNote(WellNr)))
        {
          _document.SetWellInfoSampleNote(sample, WellNr);
          Dirty = true;
        }
      }
    }

    /// <summary>
    /// Uses the same null-equals-empty rule as SetWellSample.
    /// </summary>
    public void SetWellNote(int WellNr, string note)
    {
      if (note != this.GetWellNote(WellNr))
      {
        if (!string.IsNullOrEmpty(note) || !string.IsNullOrEmpty(GetWellNote(WellNr)))
        {
          _document.SetWellInfoNote(note, WellNr);
          Dirty = true;
        }
      }
    }

    /// <summary>
    /// Reads and writes the same name as Name; here the new value is stored before Dirty is raised.
    /// </summary>
    public string RunName
    {
      get
      {
        return ((IPyroSmart)_document).Name;
      }
      set
      {
        if (((IPyroSmart)_document).Name != value)
        {
          ((IPyroSmart)_document).Name = value;
          Dirty = true;
        }
      }
    }

    public string RunNotes
    {
      get
      {
        return ((IPyroSmart)_document).Note;
      }
      set
      {
        if (((IPyroSmart)_document).Note != value)
        {
          ((IPyroSmart)_document).Note = value;
          Dirty = true;
        }
      }
    }

    public string Barcode
    {
      get
      {
        return _document.Barcode;
      }
      set
      {
        if (_document.Barcode != value)
        {
          _document.Barcode = value;
          Dirty = true;
        }
      }

    }

    public string ReagentLotNumber
    {
      get
      {
        return _document.ReagentLotNumber;
      }
      set
      {
        if (_document.ReagentLotNumber != value)
        {
          _document.ReagentLotNumber = value;
          Dirty = true;
        }
      }
    }
    
    public string PlateID
    {
      get
      {
        return _document.PlateID;
      }
      set
      {
        if (_document.PlateID != value)
        {
          _document.PlateID = value;
          Dirty = true;
        }
      }
    }

    /// <summary>No cartridge picture is shipped: the volume report shows none.</summary>
    public Bitmap CartridgeBitmap
    {
      get { return null; }
    }

    public IBaseMdiController MdiController
    {
      get
      {
        return _mdi_controller;
      }
      set
      {
        _mdi_controller = (BaseMdiController)value;
      }
    }
   
    /// <summary>
    /// Serializes the whole run to XML and renders it through the RunSetupWellInfo.xsl stylesheet
    /// under the application base directory, passing the well's name as the Nr parameter.
    /// </summary>
    public string GenerateDetailedViewInfo(int wellNr)
    {
      string xml_chain = PyroSmartBOFactory.Instance().XMLSerialize(Document);

      string style_sheet_directory = System.IO.Path.Combine(
        AppDomain.CurrentDomain.BaseDirectory, "Style Sheets", "RunSetupWellInfo.xsl");

      XsltArgumentList in_xslt_args = new XsltArgumentList();
      in_xslt_args.AddParam("Nr", "", _document.WellNrToWellName(wellNr));

      IWellSetup well_setup = _document.GetWellSetup(wellNr);
      // The analysis parameters are added only when the well has an assay with at least one
      // analysis description; the first description and title, and the type of analysis setup 0,
      // are used.
      if (well_setup != null)
      {
        if (AnalysisSetupInfo.GetAnalysisDescription(well_setup).Length > 0)
        {
          in_xslt_args.AddParam("AnalysisDescr", "", AnalysisSetupInfo.GetAnalysisDescription(well_setup)[0]);
          in_xslt_args.AddParam("AnalysisDescrTitle", "", AnalysisSetupInfo.GetAnalysisDescriptionTitle(well_setup)[0]);
          in_xslt_args.AddParam("Type", "", well_setup.GetWellAnalysisSetup(0).Type);
        }
      }
      return HtmlEngine.GenHtmlHelper(xml_chain, style_sheet_directory, in_xslt_args);
    }

    /// <summary>
    /// Builds the report as an HTML string: reagent and nucleotide volumes beside a cartridge
    /// image, then a plate grid. Requires an instrument setup, because its instrument type is read
    /// at once.
    /// </summary>
    public string GenerateVolumeInformationReport(string runName, string htmlPath)
    {
      StringBuilder report = new StringBuilder();
      SystemType type = _document.GetInstrumentSetup().InstrumentType;

      report.Append("<html>");
      report.Append("<body>");

      report.Append("<table style=\"width: 100%;\"><tr><td  style=\"width: 50%\">");

      report.Append("<p>");
      report.Append("<h2>" + runName + "</h2>");
      report.Append("<h3>");
      report.Append("Volume Information:</h3>");

      report.Append("<h3>Reagents:</h3>");
      report.Append("<p>");
      report.Append("<table>");
      report.Append("<tr>");
      report.Append("<td style=\"width: 50%\">");
      report.Append("E-mix:</td>");
      report.Append("<td align=\"right\" style=\"width: 50%\">");
      report.Append(GetEMixVolume().ToString());
      report.Append(" &#181;l</td>");
      report.Append("</tr>");
      report.Append("<tr>");
      report.Append("<td style=\"width: 50%\">");
      report.Append("S-mix:</td>");
      report.Append("<td align=\"right\" style=\"width: 50%\">");
      report.Append(GetSMixVolume().ToString());
      report.Append(" &#181;l</td>");
      report.Append("</tr>");
      report.Append("</table>");
      report.Append("</p>");

      report.Append("<h3>Nucleotides:</h3>");
      // Only PyroMark ID runs get separate NDT and CDT nucleotide tables; other types get just the
      // first table, computed with the NDT argument, which GetNucleotideVolume ignores for them.
      if(type == SystemType.PyroMarkID)
      {
        report.Append("<h5>Use the following volumes for NDT's:</h5>");
      }
      report.Append("<p>");
      report.Append("<table>");
      report.Append("<tr>");
      report.Append("<td style=\"width: 50%\">");
      report.Append("Nucleotide A:</td>");
      report.Append("<td align=\"right\" style=\"width: 50%\">");
      report.Append(GetNucleotideVolume('A', NucleotideTips.NDT).ToString());
      report.Append(" &#181;l</td>");
      report.Append("</tr>");
      report.Append("<tr>");
      report.Append("<td style=\"width: 50%\">");
      report.Append("Nucleotide C:</td>");
      report.Append("<td align=\"right\" style=\"width: 50%\">");
      report.Append(GetNucleotideVolume('C', NucleotideTips.NDT).ToString());
      report.Append(" &#181;l</td>");
      report.Append("</tr>");
      report.Append("<tr>");
      report.Append("<td style=\"width: 50%\">");
      report.Append("Nucleotide G:</td>");
      report.Append("<td align=\"right\" style=\"width: 50%\">");
      report.Append(GetNucleotideVolume('G', NucleotideTips.NDT).ToString());
      report.Append(" &#181;l</td>");
      report.Append("</tr>");
      report.Append("<tr>");
      report.Append("<td style=\"width: 50%\">");
      report.Append("Nucleotide T:</td>");
      report.Append("<td align=\"right\" style=\"width: 50%\">");
      report.Append(GetNucleotideVolume('T', NucleotideTips.NDT).ToString());
      report.Append(" &#181;l</td>");
      report.Append("</tr>");
      report.Append("</table>");
      report.Append("</p>");
      if(type == SystemType.PyroMarkID)
      {
        report.Append("<h5>Use the following volumes for CDT's:</h5>");
        report.Append("<p>");
        report.Append("<table>");
        report.Append("<td style=\"width: 50%\">");
        report.Append("Nucleotide A:</td>");
        report.Append("<td align=\"right\" style=\"width: 50%\">");
        report.Append(GetNucleotideVolume('A', NucleotideTips.CDT).ToString());
        report.Append(" &#181;l</td>");
        report.Append("</tr>");
        report.Append("<tr>");
        report.Append("<td style=\"width: 50%\">");
        report.Append("Nucleotide C:</td>");
        report.Append("<td align=\"right\" style=\"width: 50%\">");
        report.Append(GetNucleotideVolume('C', NucleotideTips.CDT).ToString());
        report.Append(" &#181;l</td>");
        report.Append("</tr>");
        report.Append("<tr>");
        report.Append("<td style=\"width: 50%\">");
        report.Append("Nucleotide G:</td>");
        report.Append("<td align=\"right\" style=\"width: 50%\">");
        report.Append(GetNucleotideVolume('G', NucleotideTips.CDT).ToString());
        report.Append(" &#181;l</td>");
        report.Append("</tr>");
        report.Append("<tr>");
        report.Append("<td style=\"width: 50%\">");
        report.Append("Nucleotide T:</td>");
        report.Append("<td align=\"right\" style=\"width: 50%\">");
        report.Append(GetNucleotideVolume('T', NucleotideTips.CDT).ToString());
        report.Append(" &#181;l</td>");
        report.Append("</tr>");
        report.Append("</table>");
        report.Append("</p>");
      }
      report.Append("</p>");

      report.Append("</td>");

      report.Append("<td style=\"width: 50%\" valign='middle' align='center'>");
      // The cartridge image is written to the temp directory, overwriting any earlier copy, and
      // the HTML links to that file by absolute path.
      LocalizedUserMessages.CARTRIDGE.Save(System.IO.Path.GetTempPath() + @"CARTRIDGE.png");
      report.Append(@"<img src=""" + System.IO.Path.GetTempPath() + @"CARTRIDGE.png"">");
      report.Append("</td>");

      report.Append("</tr>");
      report.Append("</table>");

      report.Append("<h3>");
      report.Append("Plate setup:</h3>");
      report.Append(@"<table style=""width: 100%; border-top-style: none; border-right-style: none; border-left-style: none; border-bottom-style: none; table-layout: fixed; border-collapse: collapse;"">");

      report.Append("<tr>");
      report.Append(@"<td bgcolor=""#003071"" rowspan="""" style=""color: white; background-color: white; text-align: center; table-layout: fixed; border-collapse: collapse;""></td>");
      // Header row: a blank corner cell, then column numbers 1 to 8.
      for (int i = 1; i <= 8; i++)
        report.Append(this.GetTitleCell(i));
      report.Append("</tr>");

      // The grid covers only wells 0 to 23: rows A, B and C of eight wells, with each well shown
      // as assay, sample ID and note rows under one row title that spans three rows.
      report.Append("<tr>");
      report.Append(GetTitleCell("A"));
      for (int i = 0; i < 8; i++)
        report.Append(this.GetWellCell(_document.GetWellSetupName(i), i, CellType.Assay));
      report.Append("<tr>");
      for (int i = 0; i < 8; i++)
        report.Append(this.GetWellCell(_document.GetWellInfoSampleNote(i), i, CellType.SampleID));
      report.Append("</tr>");
      report.Append("<tr>");
      for (int i = 0; i < 8; i++)
        report.Append(this.GetWellCell(_document.GetWellInfoNote(i), i, CellType.Note));
      report.Append("</tr>");


      report.Append("<tr>");
      report.Append(GetTitleCell("B"));
      for (int i = 8; i < 16; i++)
        report.Append(this.GetWellCell(_document.GetWellSetupName(i), i, CellType.Assay));
      report.Append("</tr>");
      report.Append("<tr>");
      for (int i = 8; i < 16; i++)
        report.Append(this.GetWellCell(_document.GetWellInfoSampleNote(i), i, CellType.SampleID));
      report.Append("</tr>");
      report.Append("<tr>");
      for (int i = 8; i < 16; i++)
        report.Append(this.GetWellCell(_document.GetWellInfoNote(i), i, CellType.Note));
      report.Append("</tr>");


      report.Append("<tr>");
      report.Append(GetTitleCell("C"));
      for (int i = 16; i < 24; i++)
        report.Append(this.GetWellCell(_document.GetWellSetupName(i), i, CellType.Assay));
      report.Append("</tr>");
      report.Append("<tr>");
      for (int i = 16; i < 24; i++)
        report.Append(this.GetWellCell(_document.GetWellInfoSampleNote(i), i, CellType.SampleID));
      report.Append("</tr>");
      report.Append("<tr>");
      for (int i = 16; i < 24; i++)
        report.Append(this.GetWellCell(_document.GetWellInfoNote(i), i, CellType.Note));
      report.Append("</tr>");

      report.Append("</table>");
      report.Append("</body>");
      report.Append("</html>");

      return report.ToString();
    }

    /// <summary>
    /// Column header cell showing the number on the SellezoBlue background.
    /// </summary>
    private string GetTitleCell(int num)
    {
      return @"<td bgcolor=""" + System.Drawing.ColorTranslator.ToHtml(PririRa.Utils.Colors.SellezoBlue) + @""" style=""border-right: white thin solid; table-layout: fixed;width: 12%;  border-collapse: collapse; color: white; text-align: center; font-size: medium; vertical-align: middle; height: 25px;"">" + num + "</td>";
    }

    /// <summary>
    /// Row title cell; rowspan 3 makes it cover a well's assay, sample and note rows.
    /// </summary>
    private string GetTitleCell(string text)
    {
      return @"<td bgcolor=""" + System.Drawing.ColorTranslator.ToHtml(PririRa.Utils.Colors.SellezoBlue) + @""" rowspan=""3"" style="" border-bottom: white thin solid; color: white; text-align: center; table-layout: fixed; border-collapse: collapse;"">" + text + "</td>";
    }

    /// <summary>
    /// Every cell takes its well's colour. Note cells get a solid bottom border and no top border;
    /// assay and sample cells get a top border and a dashed bottom, so each well reads as one
    /// three-row block.
    /// </summary>
    private string GetWellCell(string text, int wellID, CellType type)
    {
      if (type != CellType.Note)
        return @"<td bgcolor=""" + System.Drawing.ColorTranslator.ToHtml(GetWellColor(wellID)) + @""" style =""border-right: black thin solid; table-layout: fixed; border-top: black thin solid; border-left: black thin solid; width: 12%; border-bottom: black thin dashed; border-collapse: collapse; font-size: xx-small; vertical-align: top; height: 25px; text-align: left;"" >" + text + "</td>";
      else
        return @"<td bgcolor=""" + System.Drawing.ColorTranslator.ToHtml(GetWellColor(wellID)) + @""" style =""border-right: black thin solid; table-layout: fixed;  border-left: black thin solid; width: 12%; border-bottom: black thin solid; border-collapse: collapse; font-size: xx-small; vertical-align: top; height: 25px; text-align: left;"" >" + text + "</td>";
    }

    /// <summary>
    /// The volume is a base amount plus a per-well amount with a 10% surplus, rounded up to whole
    /// microlitres. For example, a PyroMark MD run with 4 active wells gives about 60 + 4 × 5 ×
    /// 1.10 ≈ 82 before Math.Ceiling.
    /// </summary>
    private int GetEMixVolume()
    {
      int[] used_wells = _document.GetActiveWells();
      double mixVol = 0;

      SystemType type = _document.GetInstrumentSetup().InstrumentType;

      // No active wells means no E-mix is needed, whatever the instrument type.
      if (used_wells.Length == 0)
        return 0;

      if (type == SystemType.PyroMarkMD)
        mixVol = (60.0 + used_wells.Length * 5.0 * 1.10);
      if (type == SystemType.PyroMarkID)
        mixVol = (50.0 + used_wells.Length * 1.25 * 1.10);
      if (type == SystemType.PyroMarkMD12or16Tube)
        mixVol = (50.0+ used_wells.Length * 2.5 * 1.10) * 1.02;

      return (int)Math.Ceiling(mixVol);
    }

    /// <summary>
    /// Uses the same formulas per instrument type as GetEMixVolume, so the S-mix volume always
    /// equals the E-mix volume.
    /// </summary>
    private int GetSMixVolume()
    {
      int[] used_wells = _document.GetActiveWells();
      double mixVol = 0;

      if (used_wells.Length == 0)
        return 0;

      SystemType type = _document.GetInstrumentSetup().InstrumentType;

      if (type == SystemType.PyroMarkMD12or16Tube)
        mixVol = (50.0 + used_wells.Length * 2.5 * 1.10) * 1.02;
      if (type == SystemType.PyroMarkMD)
        mixVol = (60.0 + used_wells.Length * 5.0 * 1.10);
      if (type == SystemType.PyroMarkID)
        mixVol = (50.0 + used_wells.Length * 1.25 * 1.10);

      return (int)Math.Ceiling(mixVol);
    }

    /// <summary>
    /// Counts every dispensation of the nucleotide across all active wells, repeats included. For
    /// example, orders "ACTG" and "AAC" give 3 for 'A', and on PyroMark MD 50 + 3 × 0.1 × 1.15 ≈
    /// 50.35 rounds up to 51.
    /// </summary>
    private int GetNucleotideVolume(char nucleotide, NucleotideTips tips)
    {
      int[] used_wells = _document.GetActiveWells();

      int totAddMol = 0;

      foreach (int item in used_wells)
      {
        IWellSetup wellSetup = _document.GetWellSetup(item);
        // Assumes every active well has an assay; a null setup here would throw.
        string dispOrder = wellSetup.DispensationOrder;

        for (int i = 0; i < dispOrder.Length; i++)
        {
          if (dispOrder[i] == nucleotide)
          {
            totAddMol++;
          }
        }
      }
      // Returns before the instrument type is checked, so an unsupported type throws only when the
      // nucleotide is used.
      if (totAddMol == 0)
        return 0;

      double volume;

      SystemType type = _document.GetInstrumentSetup().InstrumentType;
      switch (type)
      {
        case SystemType.PyroMarkMD:
          volume = 50.0 + totAddMol * 0.1 * 1.15;
          break;
        case SystemType.PyroMarkMD12or16Tube:
          volume = (50.0 + totAddMol * 0.1 * 1.15) * 1.02;
          break;
        case SystemType.PyroMarkID:
          {
            // Only PyroMark ID distinguishes tip types; CDT uses twice the per-dispensation volume
            // of NDT.
            switch (tips)
            {
              case NucleotideTips.NDT:
                volume = 30.0 + totAddMol * 0.05 * 1.15;
                break;
              case NucleotideTips.CDT:
                volume = 30.0 + totAddMol * 0.1 * 1.15;
                break;
              default:
                throw new UnsupportedStateException("The only supported Nuclotide tips are NDT and CDT.");
            }
          }
          break;
        default: throw new UnsupportedStateException("The only supported instrument types are MD (HS) and ID (MA).");
      }

      return (int)Math.Ceiling(volume);
    }

    /// <summary>
    /// An instrument counts as configured only when it has a URL and a defined system type.
    /// </summary>
    public bool IsInstrumentConfigured()
    {
      if (String.IsNullOrEmpty(_mdi_controller.InstrumentSettings.Url) ||
          _mdi_controller.InstrumentSettings.Type == SystemType.NotDefined)
      {
        return false;
      }

      return true;
    }

    /// <summary>
    /// Requires an instrument setup whose type is defined and equal to the connected instrument's
    /// type; a missing document or setup gives false.
    /// </summary>
    public bool IsParametersCompatibleWithInstrument()
    {
      if (_document == null)
        return false;

      if (_document.GetInstrumentSetup() != null &&
          _document.GetInstrumentSetup().InstrumentType != SystemType.NotDefined &&
          _mdi_controller.InstrumentSettings.Type == _document.GetInstrumentSetup().InstrumentType)
      {
        return true;
      }
      return false;
    }

    /// <summary>
    /// Wells with the same assay name and dispensation order share a colour. If the setup's Type
    /// string does not parse, the enum's default value is used.
    /// </summary>
    public Color GetWellColor(int i)
    {
      IWellSetup setup = _document.GetWellSetup(i);
      if (setup != null)
      {
        string t = ((IPyroSmart)setup).Name + setup.DispensationOrder;
        AssayType type;
        Enum.TryParse(setup.Type, out type);
        return _color_factory.GetColor(t, type);
      }

      return DefaultWellColor;
    }

    /// <summary>
    /// The run length is set by the well with the longest dispensation order: CycleTime ×
    /// (dispensations + 4), treated as seconds. For example, orders of 10 and 20 with a cycle time
    /// of 3 give max(42, 72) = 72 seconds.
    /// </summary>
    public void CheckEstimatedRunTime()
    {
      int seconds = 0;

      int[] used_wells = _document.GetActiveWells();

      foreach (int item in used_wells)
      {
        IWellSetup wellSetup = _document.GetWellSetup(item);
        int numberOfNucleotides = wellSetup.DispensationOrder.Length;

        IInstrumentSetup setup = _document.GetInstrumentSetup();

        if (setup != null)
          seconds = Math.Max(setup.CycleTime * (numberOfNucleotides+4), seconds);
      }

      // The estimate is reported when it differs from EstimatedRunTime, and also whenever it is
      // zero.
      if (EstimatedRunTime.TotalSeconds != seconds || seconds == 0)
        estimatedTimeChanged(new TimeSpan(0, 0, seconds));
    }
    
    /// <summary>
    /// Saves first and starts only if the save succeeds; a name longer than 39 characters is then
    /// rejected with an error dialog instead of starting.
    /// </summary>
    public bool StartSingleRun(Form sender)
    {
      bool saved = _mdi_controller.SaveDocument(sender);
      if (saved)
      {
        if (this.Name.Length > 39)
        {
          MessageBox.Show(sender, "Run name too long (max 39 characters).",
          ApplicationInfo.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
          return false;
        }
        else
        {
          return _mdi_controller.StartSingleRun(sender);
        }
      }
      else
        return false;
    }

    /// <summary>
    /// Refuses to continue without instrument parameters or without a well that has a dispensation
    /// order. Then, only after the user answers Yes and the document saves, it asks the MDI
    /// controller to restore the backup.
    /// </summary>
    public void RestoreBackup(Form sender)
    {
      if (String.IsNullOrEmpty(this.InstrumentParameterName))
      {
        MessageBox.Show(
          sender,
          LocalizedUserMessages.RS_NoInstrumentSetupError,
          ApplicationInfo.ProductName,
          MessageBoxButtons.OK,
          MessageBoxIcon.Error);
        return;
      }

      if (this.GetNumberOfUsedWells() == 0)
      {
        MessageBox.Show(
          sender,
          LocalizedUserMessages.RS_NoWellsUsedError,
          ApplicationInfo.ProductName,
          MessageBoxButtons.OK,
          MessageBoxIcon.Error);
        return;
      }

      DialogResult result = MessageBox.Show(LocalizedUserMessages.AreYouSureYouWantToRestoreBackup,
        "Restore Run Data", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

      // No and Cancel both abort the restore.
      if (result == DialogResult.Yes)
      {
        bool saved = _mdi_controller.SaveDocument(sender);
        if (saved)
          _mdi_controller.RestoreBackup(sender);
      }      
    }

    /// <summary>
    /// The standard dispose pattern; Dispose(bool) releases nothing, so disposing only suppresses
    /// the finalizer.
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing)
    {
    }

    /// <summary>
    /// The finalizer calls Dispose(false), which does nothing here.
    /// </summary>
    ~RunSetupController()
    {
      Dispose(false);
    }

  }
}
