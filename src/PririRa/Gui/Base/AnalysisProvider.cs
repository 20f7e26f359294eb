/*
 * Selects wells from a plate view, checks or supplies each well's analysis setup for the chosen
 * assay mode, and analyzes the wells one by one on a thread-pool thread while a modal progress
 * form is shown. Each public entry point stores the plug-in factory and mode in fields and fills
 * the shared _cells_to_analyze list. It then calls AnalyzeWellsWithProgress, which hands that list
 * to HandleAnalyzeWells and, for each well, to AnalyzeWell. The all-wells path keeps only wells
 * that already have a complete setup. The selected-wells path first reports locked or unfixable
 * wells, then asks, well by well, whether to copy an S2A and dispensation order from a setup of
 * another assay type. The changed-wells path instead forces one given setup onto every listed well
 * and clears it afterwards, and results land in DispensationOrderMatches and the WellUpdated
 * event.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Linq;

using MethBL = PririRa.BusinessLayer.Analysis.Meth.Meth_1_0;

using ICell = PririRa.Interfaces.ICell;
using IWellAnalysisSetup = PririRa.Interfaces.IWellAnalysisSetup;
using IWellSetup = PririRa.Interfaces.IWellSetup;

using PyroSmartException = PririRa.Exceptions.PyroSmartException;
using HandledExceptionManager = PririRa.Exceptions.HandledExceptionManager;
using AssayFlag = PririRa.Utils.AssayTypeFlag;
using PyroSmartMessageBox = PririRa.Gui.Utils.PyroSmartMessageBox;
using PyroSmartMessageBoxButtons = PririRa.Gui.Utils.PyroSmartMessageBoxButtons;
using PyroSmartMessageBoxResult = PririRa.Gui.Utils.PyroSmartMessageBoxResult;
using PyroSmartButtonMessageBox = PririRa.Gui.Utils.PyroSmartButtonMessageBox;
using IProgressCallback = PririRa.Gui.Utils.IProgressCallback;
using IPlugInAnalysisFactory = PririRa.PlugInInterfaces.IPlugInAnalysisFactory;
using IPlugInAnalysisProvider = PririRa.PlugInInterfaces.IPlugInAnalysisProvider;
using IAnalysisView = PririRa.Interfaces.IAnalysisView;
using IRun = PririRa.Interfaces.IRun;
using PririRa.PlugInInterfaces;
using PririRa.Gui.UserControls.PlateSetupControl;
using IWellAnalysisSetupParameters = PririRa.Interfaces.IWellAnalysisSetupParameters;
using ProgressForm = PririRa.Gui.Utils.ProgressForm;
using LocalizedUserMessages = PririRa.Gui.Base.Properties.LocalizedUserMessages;
using IPolymorphismWellAnalysisSetupParameters = PririRa.Interfaces.IPolymorphismWellAnalysisSetupParameters;
using IPolymorphismWellAnalysisSetup = PririRa.Interfaces.IPolymorphismWellAnalysisSetup;
using IAnalysisProvider = PririRa.Interfaces.IAnalysisProvider;
using WellAnalyzeUpdatedEventHandler = PririRa.Interfaces.WellAnalyzeUpdatedEventHandler;

namespace PririRa.Gui.Base
{
    public partial class AnalysisProvider : IAnalysisProvider, IPlugInAnalysisProvider
    {
        /// <summary>
        /// Wells the next run will analyze. Each entry point clears and refills it on the UI thread
        /// and may replace it with a filtered list. While the progress form is open the worker
        /// enumerates it with foreach, so changing it then would make the enumeration throw
        /// InvalidOperationException.
        /// </summary>
        protected List<ICell> _cells_to_analyze;
        /// <summary>
        /// Optional setup forced onto every well before analysis.
        /// AllTypesAnalysisController_AnalyzeChanged sets it and resets it to null in its finally
        /// block, so a later all-wells or selected-wells run does not pick it up.
        /// </summary>
        protected IWellAnalysisSetup SetupToUseForAnalysis
        {
            get { return _setupToUseForAnalysis; }
            set { _setupToUseForAnalysis = value; }
        }
        /// <summary>
        /// One flag per cell number, written by AnalyzeWell from the business-layer class or
        /// plug-in that just analyzed that well. Entries for wells not analyzed in this run keep
        /// their earlier values.
        /// </summary>
        public bool[] DispensationOrderMatches
        {
            get { return _dispensationOrderMatches; }
            set { _dispensationOrderMatches = value; }
        }

        /// <summary>
        /// Raised by AnalyzeWell with the cell number after each enabled well whose analysis call
        /// returned, successful or not. It fires on the thread-pool worker, so handlers that touch
        /// controls must marshal to the UI thread themselves.
        /// </summary>
        public event WellAnalyzeUpdatedEventHandler WellUpdated;

        /// <summary>
        /// Plate view that supplies the cells, shows cell status and owns the progress dialog; it
        /// must be set before any Analyze method is called. AnalyzeWellsWithProgress passes it to
        /// ShowDialog through an as-cast, which yields null if the view is not a UserControl.
        /// </summary>
        protected IAnalysisView _view;
        public IAnalysisView View
        {
            get
            {
                return _view;
            }
            set
            {
                _view = value;
            }
        }

        protected IWellAnalysisSetup _setupToUseForAnalysis;

        /// <summary>
        /// Run whose well setups are read and written. The filters, the transfer steps and the well
        /// names in every message all go through it, so it must be set before analysis starts.
        /// </summary>
        private IRun _runDocument;
        public IRun RunDocument
        {
            get { return _runDocument; }
            set { _runDocument = value; }
        }

        /// <summary>
        /// Assay mode chosen by the last entry point; AnalyzeWell and both filters switch on it.
        /// </summary>
        private AssayFlag _analysisMode;
        /// <summary>
        /// Parameterless delegate used to hand the view's RefreshPlateNavigator to
        /// InvokePlateNavigator when the worker may not call the navigator directly.
        /// </summary>
        private delegate void RefreshCallback();
        private IPlugInAnalysisFactory _analysisPlugIn; // null --> kein plugin!
        /// <summary>
        /// Scheduler for the UI thread, captured before the worker starts so the worker can post
        /// its final error report back to that thread.
        /// </summary>
        private TaskScheduler _guiContext;
        private bool[] _dispensationOrderMatches;

        public AnalysisProvider()
        {;
            _cells_to_analyze = new List<ICell>();
            // One flag per well index from 0 to 95. A cell number of 96 or more would make
            // AnalyzeWell throw IndexOutOfRangeException.
            DispensationOrderMatches = new bool[96];
        }

        /// <summary>
        /// Applies one setup to a fixed list of well indices. Each index is looked up in the
        /// navigator's full cell list, so an index outside that list throws
        /// ArgumentOutOfRangeException, and disabled cells are skipped. No setup filter or transfer
        /// prompt runs on this path, because AnalyzeWell writes setupToUseForAnalysis into each
        /// well first. A null setup leaves each well's own setup in place. The finally block clears
        /// the override even when analysis throws, and only after AnalyzeWellsWithProgress has
        /// returned.
        /// </summary>
        private void AllTypesAnalysisController_AnalyzeChanged(IWellAnalysisSetup setupToUseForAnalysis, int[] wellsToAnalyze, AssayFlag analysisMode)
        {
            this.SetupToUseForAnalysis = setupToUseForAnalysis;
            _analysisMode = analysisMode;
            try
            {
                _cells_to_analyze.Clear();
                List<ICell> cells = _view.GetCellsFromPlateNavigator();
                foreach (int i in wellsToAnalyze)
                {
                    ICell cell = cells[i];
                    // Selection state is not checked on this path; only the Enabled flag filters
                    // the listed indices.
                    if (cell.Enabled) _cells_to_analyze.Add(cell);
                }
                AnalyzeWellsWithProgress();
            }
            finally
            {
                this.SetupToUseForAnalysis = null;
            }
        }

        /// <summary>
        /// Keeps the cells whose current analysis setup for analysisMode is complete, without
        /// asking the user. Cells without a well setup are dropped, as are all cells in mode None
        /// or an unknown mode. AQ, GT, Meth and plug-in wells need both a non-empty S2A and a
        /// dispensation order; SQA wells need only a dispensation order. Example: in GT mode, a
        /// well whose GT setup has an S2A but an empty dispensation order is left out. The casts
        /// assume the returned setups implement the parameter interfaces; otherwise an
        /// InvalidCastException ends the call.
        /// </summary>
        private List<ICell> GetWellsWithAppropriateAssaySetup(AssayFlag analysisMode, List<ICell> cellsToAnalyze)
        {
            List<ICell> cellsWithS2A = new List<ICell>();
            {
                foreach (ICell cell in cellsToAnalyze)
                {
                    IWellSetup wellSetup = RunDocument.GetWellSetup(cell.CellNumber);
                    if (wellSetup == null)
                    {
                        continue;
                    }

                    // Every case ends with continue, which moves on to the next cell of the
                    // foreach. Only the Add calls put a cell into the result.
                    switch (analysisMode)
                    {
                        case AssayFlag.None:
                            {
                                continue;
                            }

                        case AssayFlag.AQ:
                            {
                                IWellAnalysisSetup wellAnalysisSetup = PririRa.BusinessLayer.Analysis.AQ.AQ_1_0.Analysis.GetWellAnalysisSetup(_runDocument, cell.CellNumber);
                                if (wellAnalysisSetup == null ||
                                    string.IsNullOrEmpty(((IPolymorphismWellAnalysisSetupParameters)wellAnalysisSetup).GetS2A()) ||
                                    string.IsNullOrEmpty(((IWellAnalysisSetupParameters)wellAnalysisSetup).GetDispOrder()))
                                {
                                    continue;
                                }

                                cellsWithS2A.Add(cell);
                                continue;
                            }

                        case AssayFlag.GT:
                            {
                                IWellAnalysisSetup wellAnalysisSetup = PririRa.BusinessLayer.Analysis.GT.GT_1_0.Analysis.GetWellAnalysisSetup(_runDocument, cell.CellNumber);
                                if (wellAnalysisSetup == null ||
                                    string.IsNullOrEmpty(((IPolymorphismWellAnalysisSetupParameters)wellAnalysisSetup).GetS2A()) ||
                                    string.IsNullOrEmpty(((IWellAnalysisSetupParameters)wellAnalysisSetup).GetDispOrder()))
                                {
                                    continue;
                                }

                                cellsWithS2A.Add(cell);
                                continue;
                            }

                        case AssayFlag.Meth:
                            {
                                IWellAnalysisSetup wellAnalysisSetup = MethBL.Analysis.GetWellAnalysisSetup(_runDocument, cell.CellNumber);
                                if (wellAnalysisSetup == null ||
                                    string.IsNullOrEmpty(((IPolymorphismWellAnalysisSetupParameters)wellAnalysisSetup).GetS2A()) ||
                                    string.IsNullOrEmpty(((IWellAnalysisSetupParameters)wellAnalysisSetup).GetDispOrder()))
                                {
                                    continue;
                                }

                                cellsWithS2A.Add(cell);
                                continue;
                            }

                        case AssayFlag.SQA:
                            {
                                IWellAnalysisSetup wellAnalysisSetup = PririRa.BusinessLayer.Analysis.SQA.SQA_1_0.Analysis.GetWellAnalysisSetup(_runDocument, cell.CellNumber);
                                if (wellAnalysisSetup == null ||
                                    string.IsNullOrEmpty(((IWellAnalysisSetupParameters)wellAnalysisSetup).GetDispOrder()))
                                {
                                    continue;
                                }

                                cellsWithS2A.Add(cell);
                                continue;
                            }

                        // With no plug-in factory set, plug-in mode keeps no wells at all.
                        case AssayFlag.PLUGIN:
                            {
                                if (_analysisPlugIn != null)
                                {
                                    IWellAnalysisSetup wellAnalysisSetup = _analysisPlugIn.GetWellAnalysisSetup(_runDocument, cell.CellNumber);
                                    if (wellAnalysisSetup != null &&
                                        !string.IsNullOrEmpty(((IWellAnalysisSetupParameters)wellAnalysisSetup).GetDispOrder()) &&
                                        !string.IsNullOrEmpty(((IPolymorphismWellAnalysisSetupParameters)wellAnalysisSetup).GetS2A()))
                                    {
                                        cellsWithS2A.Add(cell);
                                    }
                                }
                                continue;
                            }

                        default:
                            {
                                continue;
                            }
                    }
                }
            }
            return cellsWithS2A;
        }

        /// <summary>
        /// AQ and Meth get the NoAnalysisCanBeMade_VarPos text. Every other mode, PLUGIN included,
        /// gets the generic NoAnalysisCanBeMade text.
        /// </summary>
        public void DisplayMissingAnalysisSetupMessage(AssayFlag analysisMode)
        {
            switch (analysisMode)
            {
                case (AssayFlag.AQ):
                case (AssayFlag.Meth):
                    PyroSmartMessageBox.Show(LocalizedUserMessages.NoAnalysisCanBeMade_VarPos);
                    break;
                default:
                    PyroSmartMessageBox.Show(LocalizedUserMessages.NoAnalysisCanBeMade);
                    break;
            }
        }

        /// <summary>
        /// The plug-in entry points store the factory and force PLUGIN mode before delegating, so
        /// AnalyzeWell and both filters ask the plug-in for setups and results.
        /// </summary>
        public bool AnalyzeAllWells(PririRa.PlugInInterfaces.IPlugInAnalysisFactory analysisPlugIn)
        {
            _analysisPlugIn = analysisPlugIn;
            _analysisMode = AssayFlag.PLUGIN;
            return HandleAnalyzeAllWells();
        }

        public bool AnalyzeSelectedWells(PririRa.PlugInInterfaces.IPlugInAnalysisFactory analysisPlugIn)
        {
            _analysisPlugIn = analysisPlugIn;
            _analysisMode = AssayFlag.PLUGIN;
            return HandleAnalyzeSelectedWellsClick();
        }

        /// <summary>
        /// Sorts a copy of the indices so wells are analyzed and reported in ascending index order:
        /// {12, 3, 7} becomes {3, 7, 12}. Duplicate indices stay in the list, so such a well would
        /// be analyzed twice.
        /// </summary>
        public void AnalyzeChangedWells(IWellAnalysisSetup setupToUseForAnalysis, int[] wellsToAnalyze, IPlugInAnalysisFactory analysisPlugIn)
        {
            _analysisPlugIn = analysisPlugIn;
            List<int> sortWells = new List<int>();
            sortWells.AddRange(wellsToAnalyze);
            sortWells.Sort();
            wellsToAnalyze = sortWells.ToArray();
            this.AllTypesAnalysisController_AnalyzeChanged(setupToUseForAnalysis, wellsToAnalyze, AssayFlag.PLUGIN);
        }

        /// <summary>
        /// The built-in assay entry points clear the stored factory. The result is false when no
        /// well qualifies and nothing was analyzed.
        /// </summary>
        public bool AnalyzeAllWells(AssayFlag assayType)
        {
            _analysisPlugIn = null;
            _analysisMode = assayType;
            return HandleAnalyzeAllWells();
        }

        public bool AnalyzeSelectedWells(AssayFlag assayType)
        {
            _analysisPlugIn = null;
            _analysisMode = assayType;
            return HandleAnalyzeSelectedWellsClick();
        }

        /// <summary>
        /// This overload leaves _analysisPlugIn untouched, so a PLUGIN assayType would use whatever
        /// factory an earlier call stored.
        /// </summary>
        public void AnalyzeChangedWells(IWellAnalysisSetup setupToUseForAnalysis, int[] wellsToAnalyze, AssayFlag assayType)
        {
            List<int> sortWells = new List<int>();
            sortWells.AddRange(wellsToAnalyze);
            sortWells.Sort();
            wellsToAnalyze = sortWells.ToArray();
            this.AllTypesAnalysisController_AnalyzeChanged(setupToUseForAnalysis, wellsToAnalyze, assayType);
        }

        /// <summary>
        /// Runs the analysis of _cells_to_analyze on a thread-pool thread while the progress form
        /// is shown modally over the view. The form is passed as the work item's state and cast
        /// back to IProgressCallback by the worker. After the dialog returns, the whole view is
        /// refreshed and true is returned. With an empty list nothing is shown and false is
        /// returned.
        /// </summary>
        private bool AnalyzeWellsWithProgress()
        {
            if (_cells_to_analyze.Count > 0)
            {
                // Must be captured here on the calling UI thread.
                // FromCurrentSynchronizationContext throws InvalidOperationException on a thread
                // without a synchronization context.
                _guiContext = TaskScheduler.FromCurrentSynchronizationContext();
                ProgressForm progressForm = new ProgressForm(LocalizedUserMessages.InterruptAnalysis);
                progressForm.Text = LocalizedUserMessages.ProgressText;
                // The worker is queued before ShowDialog because ShowDialog blocks this thread
                // until the form closes.
                ThreadPool.QueueUserWorkItem(new WaitCallback(HandleAnalyzeWells), progressForm);
                progressForm.ShowDialog(_view as UserControl);
                _view.UpdateView();
                return true;
            }

            return false;
        }

        /// <summary>
        /// Takes every enabled cell on the plate, then keeps only those that already have a
        /// complete setup, with no user prompt.
        /// </summary>
        private bool HandleAnalyzeAllWells()
        {
            _cells_to_analyze.Clear();
            List<ICell> cells = _view.GetCellsFromPlateNavigator();
            foreach (ICell cell in cells)
            {
                if (cell.Enabled) _cells_to_analyze.Add(cell);
            }
            _cells_to_analyze = GetWellsWithAppropriateAssaySetup(this._analysisMode, this._cells_to_analyze);
            return AnalyzeWellsWithProgress();
        }
        /// <summary>
        /// Takes the selected cells and keeps those still enabled and selected.
        /// TransferAssaySetupWhereApplicable may then show dialogs and write copied setups into the
        /// run before the remaining wells are analyzed.
        /// </summary>
        private bool HandleAnalyzeSelectedWellsClick()
        {
            _cells_to_analyze.Clear();
            List<ICell> cells = _view.GetSelectedCellsFromPlateNavigator();

            // List.Sort reorders the returned list in place, and this order carries through to
            // both the dialogs and the analysis.
            cells.Sort(new CellOrderComparer());

            foreach (ICell cell in cells)
            {
                if (cell.Enabled && cell.Selected) _cells_to_analyze.Add(cell);
            }
            _cells_to_analyze = TransferAssaySetupWhereApplicable(this._analysisMode, this._cells_to_analyze);
            return AnalyzeWellsWithProgress();
        }

        /// <summary>
        /// Worker loop, run on a thread-pool thread with the progress form as its state. Each
        /// cell's status is cleared, the cell is analyzed and re-marked in the navigator, and the
        /// progress bar steps from 1 up to the cell count. A false result from AnalyzeWell only
        /// adds the well name to one summary message. An exception in a single well is logged, its
        /// message is buffered, and the loop goes on. Aborting returns at the next check and skips
        /// both summaries, but the finally block still calls End.
        /// </summary>
        private void HandleAnalyzeWells(object status)
        {
            StringBuilder exceptionalWellsList = new StringBuilder();
            StringBuilder exceptionBufferForV740 = new StringBuilder();

            IProgressCallback progressCallback = status as IProgressCallback;
            try
            {
                // The range 0..count pairs with progress starting at 1, so after the last of 4
                // wells the bar stands at 4 of 4.
                progressCallback.Begin(0, _cells_to_analyze.Count);

                int progress = 1;

                if (progressCallback.IsAborting) return;

                foreach (ICell cell in _cells_to_analyze)
                {
                    try
                    {
                        if (progressCallback.IsAborting) return;

                        _view.ClearCellStatus(cell.CellNumber);
                        // The navigator belongs to the UI thread. When the view reports that an
                        // invoke is needed, the refresh is passed to it as a RefreshCallback
                        // instead of being called directly.
                        if (_view.PlateNavigatorInvokeRequired)
                        {
                            PririRa.Gui.Base.AnalysisProvider.RefreshCallback method = _view.RefreshPlateNavigator;
                            _view.InvokePlateNavigator(method);
                        }
                        else _view.RefreshPlateNavigator();

                        progressCallback.SetText(string.Format("Well {0}", PririRa.Utils.PlateFormat.WellName(_runDocument.PlateFormat, cell.CellNumber)));

                        // A false result is reported as insufficient signal. Names are joined with
                        // commas: failures in A1 and then C5 give "A1, C5".
                        if (!AnalyzeWell(cell))
                        {
                            exceptionalWellsList.Append(
                                                        (exceptionalWellsList.Length > 0 ? ", " : string.Empty)
                                                        + PririRa.Utils.PlateFormat.WellName(_runDocument.PlateFormat, cell.CellNumber));
                        }

                        progressCallback.StepTo(progress++);
                        _view.UpdateCellStatus(cell.CellNumber);

                        if (_view.PlateNavigatorInvokeRequired)
                        {
                            PririRa.Gui.Base.AnalysisProvider.RefreshCallback method = _view.RefreshPlateNavigator;
                            _view.InvokePlateNavigator(method);
                        }
                        else
                            _view.RefreshPlateNavigator();
                    }
                    catch (Exception exc)
                    {
                        // The event-log entry and the buffered line both name the well, and the
                        // loop continues with the next cell.
                        HandledExceptionManager.SaveExceptionToEventLog(string.Format("An error occurs while analyze in well {0}.", PririRa.Utils.PlateFormat.WellName(_runDocument.PlateFormat, cell.CellNumber)), exc);
                        exceptionBufferForV740.AppendLine(string.Format("{0}: {1}", PririRa.Utils.PlateFormat.WellName(_runDocument.PlateFormat, cell.CellNumber), exc.Message));
                    }
                }
                if (exceptionalWellsList.Length > 0)
                {
                    // Shown once per run after the loop, from the worker thread, and listing every
                    // well whose analysis returned false.
                    PyroSmartMessageBox.Show(string.Format("Insufficient signal intensity in {0}.", exceptionalWellsList));
                }

                // The exception thrown here is caught by the generic catch below, which reports
                // all buffered per-well failures together through the UI-thread scheduler.
                if (exceptionBufferForV740.Length > 0)
                {
                    throw new PyroSmartException(exceptionBufferForV740.ToString());
                }
            }
            catch (System.Threading.ThreadAbortException) { }
            catch (System.Threading.ThreadInterruptedException) { }
            catch (Exception ex)
            {
                // Do not use the background job for display error message
                // because it can block the whole application for end-user
                Task.Factory.StartNew(() => HandledExceptionManager.HandleException("An error occurs in PyroSmart.", PririRa.Utils.ApplicationInfo.ProductName, ex), CancellationToken.None, TaskCreationOptions.None, _guiContext);
            }
            finally
            {
                // End runs on every exit, including abort returns and exceptions. The null check
                // covers a state object that is not an IProgressCallback.
                if (progressCallback != null) progressCallback.End();
            }
        }
        /// <summary>
        /// Analyzes one enabled cell through the business-layer class or plug-in that matches
        /// _analysisMode and returns its success flag. Disabled cells return false without raising
        /// WellUpdated. The static DispensationOrderMatches of the class that was used is read
        /// right after its call, so it reflects this well. Mode None and unknown modes return false
        /// but still raise WellUpdated.
        /// </summary>
        private bool AnalyzeWell(ICell cell)
        {
            bool retVal = false;
            if (cell.Enabled) // Analyze only enabled wells!
            {
                // The override is stored as the well's current analysis setup in the run before
                // the analysis call below, which receives only the run and the cell number.
                if (this.SetupToUseForAnalysis != null)
                    RunDocument.SetCurrentWellAnalysisSetup(SetupToUseForAnalysis, cell.CellNumber, string.Empty);
                switch (_analysisMode)
                {
                    case AssayFlag.Meth:
                        retVal = MethBL.Analysis.AnalyzeWellWithDefaultSetup(_runDocument, cell.CellNumber);
                        DispensationOrderMatches[cell.CellNumber] = MethBL.Analysis.DispensationOrderMatches;
                        break;

                    case AssayFlag.AQ:
                        retVal = PririRa.BusinessLayer.Analysis.AQ.AQ_1_0.Analysis.AnalyzeWellWithDefaultSetup(_runDocument, cell.CellNumber);
                        DispensationOrderMatches[cell.CellNumber] = PririRa.BusinessLayer.Analysis.AQ.AQ_1_0.Analysis.DispensationOrderMatches;
                        break;

                    case AssayFlag.GT:
                        retVal = PririRa.BusinessLayer.Analysis.GT.GT_1_0.Analysis.AnalyzeWellWithDefaultSetup(_runDocument, cell.CellNumber);
                        DispensationOrderMatches[cell.CellNumber] = PririRa.BusinessLayer.Analysis.GT.GT_1_0.Analysis.DispensationOrderMatches;
                        break;

                    case AssayFlag.SQA:
                        retVal = PririRa.BusinessLayer.Analysis.SQA.SQA_1_0.Analysis.AnalyzeWellWithDefaultSetup(_runDocument, cell.CellNumber);
                        DispensationOrderMatches[cell.CellNumber] = PririRa.BusinessLayer.Analysis.SQA.SQA_1_0.Analysis.DispensationOrderMatches;
                        break;

                    // Requires _analysisPlugIn to be set in PLUGIN mode. The all-wells and
                    // selected-wells filters drop every cell when it is null; the changed-wells
                    // path has no such filter.
                    case AssayFlag.PLUGIN:
                        retVal = _analysisPlugIn.AnalyzeWellWithDefaultSetup(_runDocument, cell.CellNumber);
                        DispensationOrderMatches[cell.CellNumber] = _analysisPlugIn.DispensationOrderMatches;
                        break;
                    default:
                        retVal = false;
                        break;
                }

                WellUpdated(cell.CellNumber);
            }
            return retVal;
        }

        /// <summary>
        /// Two-stage filter for the selected-wells path. The first stage reports locked wells and
        /// wells with nothing usable to copy, and drops them. The second asks about each remaining
        /// well and keeps those that end up with a setup. An empty input skips both stages and
        /// their dialogs, and one fixed caption is used for every dialog.
        /// </summary>
        private List<ICell> TransferAssaySetupWhereApplicable(AssayFlag analysisMode, List<ICell> cellsToAnalyze)
        {
            List<ICell> cellsWithTransferableS2A = new List<ICell>();

            if (cellsToAnalyze.Count > 0)
            {
                string caption = "Pyro Q-GenotypeTM";

                cellsWithTransferableS2A = PromtForMissingValidAssaySetup(analysisMode, cellsToAnalyze, caption);

                cellsWithTransferableS2A = PromtForTransferringAssaySetup(analysisMode, cellsWithTransferableS2A, caption);
            }

            return cellsWithTransferableS2A;
        }

        /// <summary>
        /// First collects, for each cell, the GT, Meth, AQ and SQA setups returned by
        /// GetWellAnalysisSetupFromWellSetup and by GetWellAnalysisSetup. It also counts the cells
        /// that, for the chosen mode, lack both a current setup and a well-setup S2A. It then
        /// decides cell by cell: a complete current setup keeps the cell; otherwise a copy is
        /// offered or, for SQA, made silently. Kept cells stay in input order.
        /// </summary>
        private List<ICell> PromtForTransferringAssaySetup(AssayFlag analysisMode, List<ICell> cellsToTransfer, string caption)
        {
            List<ICell> cellsWithTransferedS2A = new List<ICell>();

            PyroSmartButtonMessageBox transferS2AMessageBox;

            // Parallel arrays indexed like cellsToTransfer. The FromWellSetup arrays hold the
            // setups taken from each well's setup; the others hold the current analysis setups.
            IPolymorphismWellAnalysisSetup[] cpnAssaySetupFromWellSetup = new IPolymorphismWellAnalysisSetup[cellsToTransfer.Count];
            IPolymorphismWellAnalysisSetup[] cpgAssaySetupFromWellSetup = new IPolymorphismWellAnalysisSetup[cellsToTransfer.Count];
            IPolymorphismWellAnalysisSetup[] agreenAssaySetupFromWellSetup = new IPolymorphismWellAnalysisSetup[cellsToTransfer.Count];
            IWellAnalysisSetup[] sqaAssaySetupFromWellSetup = new IWellAnalysisSetup[cellsToTransfer.Count];

            IPolymorphismWellAnalysisSetup[] cpnAssaySetup = new IPolymorphismWellAnalysisSetup[cellsToTransfer.Count];
            IPolymorphismWellAnalysisSetup[] cpgAssaySetup = new IPolymorphismWellAnalysisSetup[cellsToTransfer.Count];
            IPolymorphismWellAnalysisSetup[] agreenAssaySetup = new IPolymorphismWellAnalysisSetup[cellsToTransfer.Count];
            IWellAnalysisSetup[] sqaAssaySetup = new IWellAnalysisSetup[cellsToTransfer.Count];

            int[] cellIds = new int[cellsToTransfer.Count];

            int nrOfWellsWithAnalysisSetupMissing = 0;
            int wellCounter = 0;

            for (; wellCounter < cellsToTransfer.Count; wellCounter++)
            {
                ICell cell = cellsToTransfer[wellCounter];

                cpnAssaySetupFromWellSetup[wellCounter] = PririRa.BusinessLayer.Analysis.GT.GT_1_0.Analysis.GetWellAnalysisSetupFromWellSetup(_runDocument, cell.CellNumber);
                cpgAssaySetupFromWellSetup[wellCounter] = MethBL.Analysis.GetWellAnalysisSetupFromWellSetup(_runDocument, cell.CellNumber);
                agreenAssaySetupFromWellSetup[wellCounter] = PririRa.BusinessLayer.Analysis.AQ.AQ_1_0.Analysis.GetWellAnalysisSetupFromWellSetup(_runDocument,
                                                                                                             cell.CellNumber);
                sqaAssaySetupFromWellSetup[wellCounter] = PririRa.BusinessLayer.Analysis.SQA.SQA_1_0.Analysis.GetWellAnalysisSetupFromWellSetup(
                    _runDocument, cell.CellNumber);

                cpnAssaySetup[wellCounter] = PririRa.BusinessLayer.Analysis.GT.GT_1_0.Analysis.GetWellAnalysisSetup(_runDocument, cell.CellNumber);
                cpgAssaySetup[wellCounter] = MethBL.Analysis.GetWellAnalysisSetup(_runDocument, cell.CellNumber);
                agreenAssaySetup[wellCounter] = PririRa.BusinessLayer.Analysis.AQ.AQ_1_0.Analysis.GetWellAnalysisSetup(_runDocument, cell.CellNumber);
                sqaAssaySetup[wellCounter] = PririRa.BusinessLayer.Analysis.SQA.SQA_1_0.Analysis.GetWellAnalysisSetup(_runDocument, cell.CellNumber);

                cellIds[wellCounter] = cell.CellNumber;

                switch (analysisMode)
                {
                    case AssayFlag.AQ:
                        {
                            // By operator precedence this reads: a current AQ setup exists, or a
                            // well-setup AQ setup with an S2A exists. The well is counted only
                            // when both are missing.
                            if (agreenAssaySetup[wellCounter] != null ||
                                agreenAssaySetupFromWellSetup[wellCounter] != null && !string.IsNullOrEmpty(agreenAssaySetupFromWellSetup[wellCounter].GetS2A()))
                            {
                                continue;
                            }

                            nrOfWellsWithAnalysisSetupMissing++;
                            continue;
                        }
                    case AssayFlag.GT:
                        {
                            if (cpnAssaySetup[wellCounter] != null ||
                                cpnAssaySetupFromWellSetup[wellCounter] != null && !string.IsNullOrEmpty(cpnAssaySetupFromWellSetup[wellCounter].GetS2A()))
                            {
                                continue;
                            }

                            nrOfWellsWithAnalysisSetupMissing++;
                            continue;
                        }
                    case AssayFlag.Meth:
                        {
                            if (cpgAssaySetup[wellCounter] != null ||
                                cpgAssaySetupFromWellSetup[wellCounter] != null && !string.IsNullOrEmpty(cpgAssaySetupFromWellSetup[wellCounter].GetS2A()))
                            {
                                continue;
                            }

                            nrOfWellsWithAnalysisSetupMissing++;
                            continue;
                        }
                }
            }

            // With two or more such wells the shared dialog also offers Cancel; otherwise it
            // offers Yes and No. For example, 3 counted wells give Yes/No/Cancel. Only AQ, GT and
            // Meth ever raise the count, and the same box instance is reused for every prompt
            // below.
            if (nrOfWellsWithAnalysisSetupMissing > 1)
            {
                // Y/N? dialog
                transferS2AMessageBox = new PyroSmartButtonMessageBox(PyroSmartMessageBoxButtons.Yes | PyroSmartMessageBoxButtons.No | PyroSmartMessageBoxButtons.Cancel);
            }
            else
            {
                // Y/N? dialog
                transferS2AMessageBox = new PyroSmartButtonMessageBox(PyroSmartMessageBoxButtons.Yes | PyroSmartMessageBoxButtons.No);
            }

            for (int cellCounter = 0; cellCounter < cellsToTransfer.Count; cellCounter++)
            {
                bool transferedS2A = false;

                switch (analysisMode)
                {
                    case AssayFlag.AQ:
                        {
                            // A current AQ setup with an S2A needs no prompt. Otherwise
                            // TransferSetup returns true at once if the well setup's own AQ setup
                            // has an S2A. If not, it offers the Meth and then the GT well-setup
                            // setups as sources.
                            if (agreenAssaySetup[cellCounter] != null && !string.IsNullOrEmpty(((IPolymorphismWellAnalysisSetupParameters)agreenAssaySetup[cellCounter]).GetS2A()))
                            {
                                transferedS2A = true;
                                break;
                            }

                            transferedS2A = TransferSetup(caption, transferS2AMessageBox, new PririRa.BusinessLayer.Analysis.AQ.AQ_1_0.Analysis(),
                                                          agreenAssaySetupFromWellSetup[cellCounter], cellIds[cellCounter],
                                                          cpgAssaySetupFromWellSetup[cellCounter], cpnAssaySetupFromWellSetup[cellCounter]);

                            break;
                        }
                    case AssayFlag.GT:
                        {
                            if (cpnAssaySetup[cellCounter] != null && !string.IsNullOrEmpty(((IPolymorphismWellAnalysisSetupParameters)cpnAssaySetup[cellCounter]).GetS2A()))
                            {
                                transferedS2A = true;
                                break;
                            }

                            // GT takes its own well-setup setup as the target and offers the AQ
                            // and then the Meth well-setup setups as sources.
                            transferedS2A = TransferSetup(caption, transferS2AMessageBox, new PririRa.BusinessLayer.Analysis.GT.GT_1_0.Analysis(),
                                                          cpnAssaySetupFromWellSetup[cellCounter], cellIds[cellCounter],
                                                          agreenAssaySetupFromWellSetup[cellCounter], cpgAssaySetupFromWellSetup[cellCounter]);
                            break;
                        }

                    case AssayFlag.Meth:
                        {
                            if (cpgAssaySetup[cellCounter] != null && !string.IsNullOrEmpty(((IPolymorphismWellAnalysisSetupParameters)cpgAssaySetup[cellCounter]).GetS2A()))
                            {
                                transferedS2A = true;
                                break;
                            }

                            // Meth tries the CpG analysis first. If that does not transfer,
                            // because no source is valid for CpG or the reply was not Yes, the
                            // same sources are checked again with the CpN analysis. One well can
                            // therefore be asked about twice.
                            transferedS2A = TransferSetup(caption, transferS2AMessageBox, new MethBL.CpG_1_0.CpGAnalysis(),
                                                          cpgAssaySetupFromWellSetup[cellCounter], cellIds[cellCounter],
                                                          agreenAssaySetupFromWellSetup[cellCounter], cpnAssaySetupFromWellSetup[cellCounter]);

                            if (!transferedS2A)
                            {
                                transferedS2A = TransferSetup(caption, transferS2AMessageBox, new MethBL.CpN_1_0.CpNAnalysis(),
                                                              cpgAssaySetupFromWellSetup[cellCounter], cellIds[cellCounter],
                                                              agreenAssaySetupFromWellSetup[cellCounter], cpnAssaySetupFromWellSetup[cellCounter]);
                            }

                            break;
                        }

                    case AssayFlag.SQA:
                        {
                            // SQA setups are checked for a dispensation order only, with no S2A.
                            if (sqaAssaySetup[cellCounter] != null)
                            {
                                transferedS2A = !string.IsNullOrEmpty(sqaAssaySetup[cellCounter].GetDispOrder());
                                break;
                            }

                            // Scalding>        direct call without dialog ("(once initialised - always applicable)"
                            if (agreenAssaySetupFromWellSetup[cellCounter] != null)
                            {
                                // Without a current SQA setup, the dispensation order is copied
                                // with no dialog from the first well-setup setup found, AQ before
                                // Meth before GT. If none of them exists, the cell is dropped.
                                transferedS2A = TransferDispensationOrder(cellIds[cellCounter],new PririRa.BusinessLayer.Analysis.SQA.SQA_1_0.Analysis(),agreenAssaySetupFromWellSetup[cellCounter], sqaAssaySetupFromWellSetup[cellCounter]);
                            }
                            else if (cpgAssaySetupFromWellSetup[cellCounter] != null)
                            {
                                transferedS2A = TransferDispensationOrder(cellIds[cellCounter],new PririRa.BusinessLayer.Analysis.SQA.SQA_1_0.Analysis(),cpgAssaySetupFromWellSetup[cellCounter], sqaAssaySetupFromWellSetup[cellCounter]);
                            }
                            else if (cpnAssaySetupFromWellSetup[cellCounter] != null)
                            {
                                transferedS2A = TransferDispensationOrder(cellIds[cellCounter],new PririRa.BusinessLayer.Analysis.SQA.SQA_1_0.Analysis(),cpnAssaySetupFromWellSetup[cellCounter], sqaAssaySetupFromWellSetup[cellCounter]);
                            }
                            break;
                        }
                    case AssayFlag.PLUGIN:
                        {
                            // Plug-in wells were already checked by
                            // PromtForMissingValidAssaySetup, so they are kept without a prompt.
                            // Modes with no case here leave transferedS2A false and drop every
                            // cell.
                            transferedS2A = true;
                            break;
                        }
                }

                if (transferedS2A)
                {
                    cellsWithTransferedS2A.Add(cellsToTransfer[cellCounter]);
                }
            }

            return cellsWithTransferedS2A;
        }

        /// <summary>
        /// Sorts each cell into Valid, Invalid or Locked without changing the run, keeps the Valid
        /// ones, and then shows one dialog for locked wells and one for wells with nothing usable.
        /// For AQ, GT and Meth, a cell with a current analysis setup is Valid outright. Otherwise
        /// CheckIfTransferIsValid decides, with the well setup's setup of the same type as target
        /// and the other types as sources. Modes with no case, such as None, leave every cell
        /// Valid.
        /// </summary>
        private List<ICell> PromtForMissingValidAssaySetup(AssayFlag analysisMode, List<ICell> cellsToAnalyze, string caption)
        {
            List<ICell> cellsWithValidS2A = new List<ICell>();
            List<string> cellsWithInvalidS2A = new List<string>();
            List<string> cellsWithLockedS2A = new List<string>();

            foreach (ICell cell in cellsToAnalyze)
            {
                AssaySetupTransferAction transferAction = AssaySetupTransferAction.Valid;

                IPolymorphismWellAnalysisSetup cpnAssaySetup = PririRa.BusinessLayer.Analysis.GT.GT_1_0.Analysis.GetWellAnalysisSetupFromWellSetup(_runDocument, cell.CellNumber);
                IPolymorphismWellAnalysisSetup cpgAssaySetup = MethBL.Analysis.GetWellAnalysisSetupFromWellSetup(_runDocument, cell.CellNumber);
                IPolymorphismWellAnalysisSetup agreenAssaySetup = PririRa.BusinessLayer.Analysis.AQ.AQ_1_0.Analysis.GetWellAnalysisSetupFromWellSetup(_runDocument, cell.CellNumber);
                IWellAnalysisSetup sqaAssaySetup = PririRa.BusinessLayer.Analysis.SQA.SQA_1_0.Analysis.GetWellAnalysisSetupFromWellSetup(_runDocument, cell.CellNumber);
                IWellSetup wellSetup = RunDocument.GetWellSetup(cell.CellNumber);

                switch (analysisMode)
                {
                    case AssayFlag.AQ:
                        {
                            IPolymorphismWellAnalysisSetup wellAnalysisSetup = PririRa.BusinessLayer.Analysis.AQ.AQ_1_0.Analysis.GetWellAnalysisSetup(_runDocument, cell.CellNumber);
                            if (wellAnalysisSetup == null)
                            {
                                transferAction = CheckIfTransferIsValid(wellSetup, new PririRa.BusinessLayer.Analysis.AQ.AQ_1_0.Analysis(), agreenAssaySetup, cpnAssaySetup, cpgAssaySetup);
                            }

                            break;
                        }
                    case AssayFlag.GT:
                        {
                            IPolymorphismWellAnalysisSetup wellAnalysisSetup = PririRa.BusinessLayer.Analysis.GT.GT_1_0.Analysis.GetWellAnalysisSetup(_runDocument, cell.CellNumber);
                            if (wellAnalysisSetup == null)
                            {
                                transferAction = CheckIfTransferIsValid(wellSetup, new PririRa.BusinessLayer.Analysis.GT.GT_1_0.Analysis(), cpnAssaySetup, agreenAssaySetup, cpgAssaySetup);
                            }

                            break;
                        }

                    case AssayFlag.Meth:
                        {
                            IPolymorphismWellAnalysisSetup wellAnalysisSetup = MethBL.Analysis.GetWellAnalysisSetup(_runDocument, cell.CellNumber);
                            if (wellAnalysisSetup == null)
                            {
                                // CpG is checked first, and any other result is checked again with
                                // CpN. A locked well stays Locked either way, because the lock is
                                // tested before any analysis is consulted.
                                transferAction = CheckIfTransferIsValid(wellSetup, new MethBL.CpG_1_0.CpGAnalysis(), cpgAssaySetup, agreenAssaySetup, cpnAssaySetup);
                                if (transferAction != AssaySetupTransferAction.Valid)
                                {
                                    transferAction = CheckIfTransferIsValid(wellSetup, new MethBL.CpN_1_0.CpNAnalysis(), cpgAssaySetup, agreenAssaySetup, cpnAssaySetup);
                                }
                            }

                            break;
                        }

                    case AssayFlag.SQA:
                        {
                            // Here SQA looks at the setup taken from the well setup, not the
                            // current analysis setup. Without one, the cell is Locked if its well
                            // setup is locked and Valid otherwise, so an SQA well is never
                            // reported as Invalid.
                            if (sqaAssaySetup == null)
                            {
                                transferAction = IsLocked(wellSetup) ? AssaySetupTransferAction.Locked : AssaySetupTransferAction.Valid;
                            }

                            break;
                        }
                    case AssayFlag.PLUGIN:
                        {
                            // Plug-in wells are Invalid when no factory is set or when it returns
                            // no current setup; nothing can be copied for them.
                            if (_analysisPlugIn != null)
                            {
                                IWellAnalysisSetup wellAnalysisSetup = _analysisPlugIn.GetWellAnalysisSetup(_runDocument, cell.CellNumber);
                                if (wellAnalysisSetup == null)
                                {
                                    transferAction = AssaySetupTransferAction.Invalid;
                                }
                            }
                            else
                            {
                                transferAction = AssaySetupTransferAction.Invalid;
                            }

                            break;
                        }
                }

                switch (transferAction)
                {
                    case AssaySetupTransferAction.Valid:
                        cellsWithValidS2A.Add(cell);
                        break;
                    case AssaySetupTransferAction.Invalid:
                        cellsWithInvalidS2A.Add(PririRa.Utils.PlateFormat.WellName(_runDocument.PlateFormat, cell.CellNumber));
                        break;
                    case AssaySetupTransferAction.Locked:
                        cellsWithLockedS2A.Add(PririRa.Utils.PlateFormat.WellName(_runDocument.PlateFormat, cell.CellNumber));
                        break;
                }
            }

            // Locked wells are reported before the other unusable wells, each group in its own OK
            // dialog.
            if (cellsWithLockedS2A.Count > 0)
            {
                ShowLockedWellsMessageBox(caption, cellsWithLockedS2A);
            }

            if (cellsWithInvalidS2A.Count > 0)
            {
                // The total count is passed so the message can tell whether every requested well
                // lacks a usable setup.
                string message = FormatInfoMessage(cellsToAnalyze.Count, cellsWithInvalidS2A);

                PyroSmartButtonMessageBox missingSetupErrorMessageBox = new PyroSmartButtonMessageBox(PyroSmartMessageBoxButtons.OK);
                missingSetupErrorMessageBox.ShowDialog(message, caption);
            }

            return cellsWithValidS2A;
        }

        /// <summary>
        /// Returns true when the target setup already has an S2A. Otherwise every non-null source
        /// is offered in turn until one of them is copied.
        /// </summary>
        private bool TransferSetup(string caption, PyroSmartButtonMessageBox transferS2AMessageBox, PririRa.BusinessLayer.Analysis.IApplicationAnalysisWithS2A applicationAnalysis, IPolymorphismWellAnalysisSetup toWellSetup, int wellID, params IPolymorphismWellAnalysisSetup[] fromWellSetups)
        {
            bool result = false;

            if (toWellSetup == null || string.IsNullOrEmpty(toWellSetup.GetS2A()))
            {
                foreach (IPolymorphismWellAnalysisSetup fromWellSetup in fromWellSetups)
                {
                    // Null sources are skipped without a dialog. Once one copy succeeds, the
                    // remaining sources are passed over, so the user is asked at most once per
                    // non-null source.
                    if (fromWellSetup != null && !result)
                    {
                        result = TransferS2AAndDispensationOrder(transferS2AMessageBox, caption, wellID, applicationAnalysis, fromWellSetup, toWellSetup);
                    }
                }
            }
            else if (!string.IsNullOrEmpty(toWellSetup.GetS2A()))
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Decides, without dialogs, whether a well can get a setup of applicationAnalysis's kind.
        /// A target that already has an S2A is Valid. Otherwise a locked well is Locked; if not
        /// locked, only the first non-null source counts, and its S2A must pass the analysis's
        /// validation. Example: with sources (null, a Meth setup whose S2A fails validation, an AQ
        /// setup), the result is Invalid and the AQ setup is never looked at.
        /// </summary>
        private static AssaySetupTransferAction CheckIfTransferIsValid(IWellSetup wellSetup, PririRa.BusinessLayer.Analysis.IApplicationAnalysisWithS2A applicationAnalysis, IPolymorphismWellAnalysisSetup toWellAssaySetup, params IPolymorphismWellAnalysisSetup[] fromWellAssaySetups)
        {
            AssaySetupTransferAction transferAction = AssaySetupTransferAction.Valid;

            if (toWellAssaySetup == null || string.IsNullOrEmpty(toWellAssaySetup.GetS2A()))
            {
                if (IsLocked(wellSetup))
                {
                    transferAction = AssaySetupTransferAction.Locked;
                }
                else
                {
                    IPolymorphismWellAnalysisSetup existingWellSetup = null;
                    foreach (IPolymorphismWellAnalysisSetup wellsetup in fromWellAssaySetups)
                    {
                        if (wellsetup != null)
                        {
                            existingWellSetup = wellsetup;
                            break;
                        }
                    }

                    if (existingWellSetup != null)
                    {
                        string transferS2A = GetS2AIfValid(applicationAnalysis, existingWellSetup);
                        transferAction = string.IsNullOrEmpty(transferS2A) ? AssaySetupTransferAction.Invalid : AssaySetupTransferAction.Valid;
                    }
                    else
                    {
                        transferAction = AssaySetupTransferAction.Invalid;
                    }
                }
            }

            return transferAction;
        }

        /// <summary>
        /// A missing well setup counts as unlocked.
        /// </summary>
        private static bool IsLocked(IWellSetup setup)
        {
            return setup != null && setup.Locked;
        }

        /// <summary>
        /// Joins the well names as readable text: one name stands alone, two give "A1 and B2", and
        /// three give "A1, B2 and C3". The count picks the singular or plural localized text, and
        /// the joined list is formatted into it.
        /// </summary>
        private static void ShowLockedWellsMessageBox(string caption, IList<string> wellNames)
        {
            string wellsList = string.Empty;
            for (int i = 0; i < wellNames.Count; ++i)
            {
                if (i == 0)
                {
                    wellsList = wellNames[i];
                }
                else if (i == (wellNames.Count - 1))
                {
                    wellsList = wellsList + " and " + wellNames[i];
                }
                else
                {
                    wellsList = wellsList + ", " + wellNames[i];
                }
            }

            string message = wellNames.Count == 1 ? LocalizedUserMessages.LockedWellMissingSetupSingularis : LocalizedUserMessages.LockedWellMissingSetupPluralis;

            PyroSmartButtonMessageBox lockedWellErrorMessageBox = new PyroSmartButtonMessageBox(PyroSmartMessageBoxButtons.OK);
            lockedWellErrorMessageBox.ShowDialog(string.Format(message, wellsList), caption);
        }

        /// <summary>
        /// Builds the info text for wells without a usable setup. The list must not be empty,
        /// because its first entry is read unconditionally. When every requested well is listed, an
        /// all-wells text without names is used. Otherwise 2 to 10 names are joined as "A1, B1 and
        /// C1", more than 10 give a text without names, and a single name uses the singular text.
        /// Each variant ends with the EnterS2AMessage text.
        /// </summary>
        private static string FormatInfoMessage(int nrOfWells, List<string> wellsLackingValidS2A)
        {
            StringBuilder message = new StringBuilder(); ;

            if (wellsLackingValidS2A.Count == nrOfWells)
            {
                if (wellsLackingValidS2A.Count > 1)
                {
                    message.AppendLine(LocalizedUserMessages.MissingValidS2AInAllWellsPluralis);
                }
                else
                {
                    message.AppendLine(LocalizedUserMessages.MissingValidS2AInAllWellsSingularis);
                }
            }
            else
            {
                StringBuilder wellsList;
                wellsList = new StringBuilder();
                wellsList.Append(wellsLackingValidS2A[0]);
                // Adds the middle names only; the last name is added with " and " below. For a
                // single name the loop does not run.
                for (int i = 1; i < wellsLackingValidS2A.Count - 1; ++i)
                {
                    wellsList.Append(", " + wellsLackingValidS2A[i]);
                }

                if (wellsLackingValidS2A.Count > 1 && wellsLackingValidS2A.Count <= 10)
                {
                    wellsList.Append(" and " + wellsLackingValidS2A[wellsLackingValidS2A.Count - 1]);
                    message.AppendLine(string.Format(LocalizedUserMessages.MissingValidS2APluralis, wellsList));
                }
                else if (wellsLackingValidS2A.Count > 10)
                {
                    message.AppendLine(LocalizedUserMessages.MissingValidS2ATooMuchPluralis);
                }
                else
                {
                    message.AppendLine(string.Format(LocalizedUserMessages.MissingValidS2ASingularis, wellsList));
                }
            }

            message.Append(LocalizedUserMessages.EnterS2AMessage);
            return message.ToString();
        }

        /// <summary>
        /// Offers to copy one source's S2A and dispensation order into the well as a new analysis
        /// setup of analysis's kind. No dialog appears when the source S2A is empty or fails the
        /// analysis's validation. The question names the well and the source's mode, plus a note
        /// when the analysis type's full name contains one of two fragments. Only a Yes reply
        /// creates and stores the setup; any other reply, including Cancel, returns false.
        /// </summary>
        private bool TransferS2AAndDispensationOrder(PyroSmartButtonMessageBox transferS2AMessageBox, string caption, int wellIdx, PririRa.BusinessLayer.Analysis.IApplicationAnalysisWithS2A analysis, IPolymorphismWellAnalysisSetup fromWellAS, IPolymorphismWellAnalysisSetup toWellAS)
        {
            bool transferS2A = false;

            PyroSmartMessageBoxResult reply = PyroSmartMessageBoxResult.No;
            StringBuilder copyS2AQuestion = new StringBuilder();

            copyS2AQuestion.AppendLine(string.Format(LocalizedUserMessages.MissingS2AMessage, PririRa.Utils.PlateFormat.WellName(_runDocument.PlateFormat, wellIdx)));

            string transferS2A_temp = GetS2AIfValid(analysis, fromWellAS);
            string transferDispOrder = fromWellAS.GetDispOrder();

            if (!string.IsNullOrEmpty(transferS2A_temp))
            {
                copyS2AQuestion.Append(string.Format(LocalizedUserMessages.CopyS2AQuestion, AssayTypeConversion.ConvertFromAssayTypeToModeType(fromWellAS.Type)));

                // The note depends on the runtime type name, upper-cased for a case-insensitive
                // match, so renaming those classes changes which note appears.
                if (analysis.GetType().FullName.ToUpper().Contains("BASE.AUTOSEQUENCEDATA_GTASSAYSETUP"))
                {
                    copyS2AQuestion.Append(LocalizedUserMessages.CPGAnalysisUsed);
                }

                if (analysis.GetType().FullName.ToUpper().Contains("BASE.GTASSAYSETUP_AUTOSEQUENCEDATA"))
                {
                    copyS2AQuestion.Append(LocalizedUserMessages.CPNAnalysisUsed);
                }

                reply = transferS2AMessageBox.ShowDialog(copyS2AQuestion.ToString(), caption);

                if ((reply == PyroSmartMessageBoxResult.Yes))
                {
                    // GetNewSetup builds the setup from the validated S2A. The dispensation order
                    // is copied only when the new setup reports a non-empty S2A, but the setup is
                    // stored either way.
                    IPolymorphismWellAnalysisSetup newWellAS = (IPolymorphismWellAnalysisSetup)analysis.GetNewSetup(transferS2A_temp);

                    if (newWellAS != null)
                    {
                        if (!string.IsNullOrEmpty(newWellAS.GetS2A()))
                        {
                            newWellAS.SetDispOrder(transferDispOrder);
                        }

                        RunDocument.SetCurrentWellAnalysisSetup(newWellAS, wellIdx, string.Empty);

                        transferS2A = true;
                    }
                }
            }

            return transferS2A;
        }

        /// <summary>
        /// Creates a setup of analysis's kind from the source's dispensation order and stores it as
        /// the well's current setup, with no dialog. fromWellAS must be non-null, which the SQA
        /// branch ensures by checking before each call. A null result from GetNewSetup leaves the
        /// run unchanged and returns false.
        /// </summary>
        private bool TransferDispensationOrder(int wellIdx, PririRa.BusinessLayer.Analysis.IApplicationAnalysisWithoutS2A analysis, IWellAnalysisSetup fromWellAS, IWellAnalysisSetup toWellAS)
        {
            bool transferDispOrder = false;


            string transferDispOrderTemp = fromWellAS.GetDispOrder();

            IWellAnalysisSetup newWellAS = (IWellAnalysisSetup)analysis.GetNewSetup(transferDispOrderTemp);

            if (newWellAS != null)
            {
                RunDocument.SetCurrentWellAnalysisSetup(newWellAS, wellIdx, string.Empty);

                transferDispOrder = true;
            }

            return transferDispOrder;
        }

        /// <summary>
        /// Returns the source's S2A only when it is non-empty and accepted by
        /// ValidateSequenceToAnalyze. A null source, an empty S2A and a rejected sequence all yield
        /// null, which callers test with IsNullOrEmpty.
        /// </summary>
        private static string GetS2AIfValid(PririRa.BusinessLayer.Analysis.IApplicationAnalysisWithS2A analysis, IPolymorphismWellAnalysisSetup fromWellAS)
        {
            string transferS2A = null;

            if (fromWellAS != null)
            {
                string s2a = fromWellAS.GetS2A();

                if (!string.IsNullOrEmpty(s2a) && analysis.ValidateSequenceToAnalyze(s2a))
                {
                    transferS2A = s2a;
                }
            }

            return transferS2A;
        }

        /// <summary>
        /// Result of PromtForMissingValidAssaySetup for each well. Valid wells go on to the
        /// transfer prompts, Invalid ones are named in the info message, and Locked ones in the
        /// locked-wells message.
        /// </summary>
        private enum AssaySetupTransferAction
        {
            Valid,
            Invalid,
            Locked
        }
    }
}
