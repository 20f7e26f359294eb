using System;
using System.Collections;
using System.Text;
using PririRa.BusinessLayer.Preferences;
using PririRa.IDMD.Protocol;
using PririRa.Interfaces;
using PririRa.Utils;

namespace PririRa.Gui.Run
{
    /// <summary>
    /// Controller of a run on the instrument: builds the process parameters from the run document
    /// and its instrument method, and records into the document what the instrument reports.
    /// </summary>
    public class RunController : IDisposable
    {
        private IRun _document;
        private BaseMdiController _mdi_controller;

        public RunController(IRun document, BaseMdiController mdi_controller)
        {
            _document = document;
            _mdi_controller = mdi_controller;
        }

        /// <summary>
        /// The run document as a business object (Source, Close, Dispose).
        /// </summary>
        public IPyroSmartBO Document
        {
            get { return _document as IPyroSmartBO; }
        }

        public string Name
        {
            get { return _document.Name; }
        }

        public string InstrumentUrl
        {
            get { return InstrumentSettings.Value.Url; }
        }

        public string InstrumentName
        {
            get { return InstrumentSettings.Value.Name; }
        }

        public string InstrumentSerialNumber
        {
            get { return InstrumentSettings.Value.SerialNumber; }
        }

        public PririRa.Utils.Instrument.SystemType InstrumentType
        {
            get { return InstrumentSettings.Value.Type; }
        }

        public bool IsRunning
        {
            get { return _mdi_controller.IsInstrumentRunning; }
            set { _mdi_controller.IsInstrumentRunning = value; }
        }

        /// <summary>
        /// While a run is going on no other run may be started.
        /// </summary>
        public void Running(bool running)
        {
            _mdi_controller.RunEnabled = !running;
        }

        public float BlockTemperature { get { return (float)_document.GetInstrumentSetup().BlockTemperature; } }
        public float BlockTemperatureDiff { get { return (float)_document.GetInstrumentSetup().BlockTemperatureDiff; } }
        public float MixerSpeed { get { return (float)_document.GetInstrumentSetup().MixerSpeed; } }
        public float MixerSpeedDiff { get { return (float)_document.GetInstrumentSetup().MixerSpeedDiff; } }
        public float ReagentPrimingPressure { get { return _document.GetInstrumentSetup().ReagentPrimingPressure; } }
        public float ReagentPrimingPressureDiff { get { return _document.GetInstrumentSetup().ReagentPrimingPressureDiff; } }

        public int[] GetUsedWells()
        {
            return _document.GetActiveWells();
        }

        public IWellData GetWellData(int wellNr)
        {
            return _document.GetWellData(wellNr);
        }

        /// <summary>
        /// The instrument method of the run and, for each used well, its dispensation order with
        /// the nucleotide, enzyme (E) and substrate (S) pulse times.
        /// </summary>
        public ProcessParameters InitProcessParameters()
        {
            IInstrumentSetup setup = _document.GetInstrumentSetup();
            ProcessParameters param = new ProcessParameters();
            param.RunId = _document.Name;
            param.BarCode = _document.Barcode ?? string.Empty;
            param.ESDispensation = setup.ESFlag;
            param.CycleTime = setup.CycleTime;
            param.BlockTemperature = (float)setup.BlockTemperature;
            param.BlockTempDeviation = (float)setup.BlockTemperatureDiff;
            param.MixerSpeed = (float)setup.MixerSpeed;
            param.MixerSpeedDeviation = (float)setup.MixerSpeedDiff;
            param.NucleotidePressure = setup.NucleotidePressure;
            param.NucleotidePressureDeviation = setup.NucleotidePressureDiff;
            param.NucleotidePrimingTime = setup.NucleotidePrimingTime;
            param.NucleotidePrimingPressure = setup.NucleotidePrimingPressure;
            param.NucleotidePrimingPressureDeviation = setup.NucleotidePrimingPressureDiff;
            param.ReagentPressure = setup.ReagentPressure;
            param.ReagentPressureDeviation = setup.ReagentPressureDiff;
            param.ReagentPrimingTime = setup.ReagentPrimingTime;
            param.ReagentPrimingPressure = setup.ReagentPrimingPressure;
            param.ReagentPrimingPressureDeviation = setup.ReagentPrimingPressureDiff;

            param.CreateWells(_document.NrColumns, _document.NrRows, string.Empty, setup.NucleotidePulseTime, 1);
            foreach (int well in _document.GetActiveWells())
            {
                param.AddDispensers(well, well, _document.GetWellSetup(well).DispensationOrder, setup.NucleotidePulseTime, 1);
                param.SetDispenseTimes(well, well, "E", setup.EnzymemixPulseTime, 1);
                param.SetDispenseTimes(well, well, "S", setup.SubstratePulseTime, 1);
            }
            return param;
        }

        public void AddBlockTemp(long timeStamp, float temperature)
        {
            _document.AddEnvironmentData(EnvironmentDataType.BlockTemperature, timeStamp, temperature);
        }

        public void AddPressure(long timeStamp, float pressure)
        {
            _document.AddEnvironmentData(EnvironmentDataType.Pressure, timeStamp, pressure);
        }

        public void AddMixerEvent(long timeStamp, float speed)
        {
            _document.AddEnvironmentData(EnvironmentDataType.MixerSpeed, timeStamp, speed);
        }

        public void AddDispensation(long timeStamp, int wellNr, char reagent)
        {
            _document.AddDispensation(reagent, timeStamp, wellNr);
        }

        public void AddIntensities(long timeStamp, ArrayList intensities)
        {
            _document.AddIntensities(intensities, timeStamp);
        }

        /// <summary>
        /// The run file keeps instrument, user, lid and recovery events of severity information,
        /// warning, error or fatal: the view's audit entries (BEMS, Audit) and its info entries are
        /// stored as user events and information.
        /// </summary>
        public void AddErrorEvent(long timeStamp, string message, EventSeverity severity, EventType type)
        {
            if (type == EventType.BEMS)
                type = EventType.USEREVENT;
            if (severity == EventSeverity.Audit || severity == EventSeverity.Info)
                severity = EventSeverity.Information;
            _document.AddEvent(message, timeStamp, type, severity);
        }

        /// <summary>
        /// The instrument's state changes are logged in the run.
        /// </summary>
        public void StateChange(RunView view, string state)
        {
            _document.AddEvent(state, 0, EventType.Instrument, EventSeverity.Information);
        }

        /// <summary>
        /// True when every well the run set up has recorded dispensations.
        /// </summary>
        public bool ValidatePlateSetupWithRunData()
        {
            foreach (int well in _document.GetActiveWells())
            {
                long[] moments = _document.GetDispensationMoments(well);
                if (moments == null || moments.Length == 0)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// The run was cancelled: it is finished and saved as it is.
        /// </summary>
        public void EndOfRun()
        {
            _document.Finish();
            Document.Save(Document.Source);
        }

        /// <summary>
        /// The instrument reported the end of the run: it is finished at that time and saved.
        /// </summary>
        public void EndOfRun(uint timeStamp, bool runModificationMode)
        {
            _document.Finish(timeStamp);
            Document.Save(Document.Source);
        }

        /// <summary>
        /// The detail view of a well: its name, assay and notes.
        /// </summary>
        public string GenerateDetailedViewInfo(int wellNr)
        {
            StringBuilder html = new StringBuilder("<html><body>");
            html.AppendFormat("<h3>{0}</h3>", _document.WellNrToWellName(wellNr));
            html.AppendFormat("<p>{0}</p>", _document.GetWellSetupName(wellNr));
            html.AppendFormat("<p>{0}</p>", _document.GetWellInfoSampleNote(wellNr));
            html.AppendFormat("<p>{0}</p>", _document.GetWellInfoNote(wellNr));
            html.Append("</body></html>");
            return html.ToString();
        }

        public void Dispose()
        {
            _document = null;
        }
    }
}
