/*
 * Runs analysis on wells of a run plate, choosing the wells, preparing their analysis setups and
 * driving the work on a background thread behind a modal progress dialog. Each public entry point
 * stores the requested assay type and fills the shared _cells_to_analyze list: all enabled wells
 * filtered by existing setup, selected wells passed through prompts that copy or reject setups, or
 * a given list of wells with an explicit setup. AnalyzeWellsWithProgress then queues
 * HandleAnalyzeWells, which analyzes each listed cell through AnalyzeWell, refreshes the plate
 * view and raises WellUpdated. The View and RunDocument properties must be set before any analyze
 * call, since every path reads them.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Sellezo.PyroSmart.BusinessLayer.BusinessObjects;
using Sellezo.PyroSmart.Exceptions;
using Sellezo.PyroSmart.Gui.Base.Properties;
using Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl;
using Sellezo.PyroSmart.Gui.Utils;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.BusinessLayer.Analysis;
using AQ_1_0 = Sellezo.PyroSmart.BusinessLayer.Analysis.AQ.AQ_1_0;
using CpG_1_0 = Sellezo.PyroSmart.BusinessLayer.Analysis.CpG.CpG_1_0;
using SQA_1_0 = Sellezo.PyroSmart.BusinessLayer.Analysis.SQA.SQA_1_0;

namespace Sellezo.PyroSmart.Gui.Base
{
	public class AnalysisProvider
	{
		/// <summary>
		/// Source of the plate navigator, its cells and per-cell status display; read on both the
		/// UI thread and the worker thread.
		/// </summary>
		protected IAnalysisView _view;
		private IRun runDocument;
		/// <summary>
		/// Raised from AnalyzeWell with the cell number after each analyzed well, which happens on
		/// the thread-pool thread, so handlers that touch controls must marshal to the UI thread
		/// themselves.
		/// </summary>
		public event WellAnalyzeUpdatedEventHandler WellUpdated;
		/// <summary>
		/// Work list handed from the UI thread to HandleAnalyzeWells; the worker enumerates it, so
		/// it must not be replaced or changed while an analysis runs.
		/// </summary>
		protected List<Cell> _cells_to_analyze = new List<Cell>();
		/// <summary>
		/// Non-null only while a setup is being pushed onto wells; AnalyzeWell writes it into each
		/// well before analyzing.
		/// </summary>
		protected IWellAnalysisSetup _setupToUseForAnalysis;
        /// <summary>
        /// Assay type read by the worker when it calls AnalyzeWell; starts as All and is reset to
        /// All after an explicit-setup run.
        /// </summary>
        private AssayTypeFlag assaytype;
        public AnalysisProvider()
        {
            assaytype = AssayTypeFlag.All;
        }

		/// <summary>
		/// Analyzes the given well indices with an explicit setup, skipping disabled wells but,
		/// unlike the other paths, applying no setup filter or transfer prompt.
		/// </summary>
		private void AllTypesAnalysisController_AnalyzeChanged(IWellAnalysisSetup setupToUseForAnalysis, int[] wellsToAnalyze, AssayTypeFlag assayType)
		{
			this.SetupToUseForAnalysis = setupToUseForAnalysis;
            assaytype = assayType;
			try
			{
				_cells_to_analyze.Clear();
				// Each well index is used directly as a position in the navigator's Cells list, so
				// an index outside that list makes the List indexer throw before any well is
				// analyzed.
				List<Cell> cells = _view.PlateNavigator.Cells;
				foreach (int wellToAnalyze in wellsToAnalyze)
				{
					Cell cell = cells[wellToAnalyze];
					if (cell.Enabled)
					{
						_cells_to_analyze.Add(cell);
					}
				}
                AnalyzeWellsWithProgress();
			}
			finally
			{
				// The finally block clears the shared state even when analysis throws, so a later
				// analyze-all or analyze-selected call does not reuse this setup or assay type.
				_cells_to_analyze.Clear();
				this.SetupToUseForAnalysis = null;
                assaytype = AssayTypeFlag.All;
			}
		}

        /// <summary>
        /// Keeps only cells whose well has a setup and whose relevant analysis setup is complete,
        /// so analyze-all never prompts. For AQ and CpG that setup needs both an S2A and a
        /// dispensation order; for SQA only a dispensation order. Any other flag, such as All,
        /// matches no case and yields an empty list.
        /// </summary>
        private List<Cell> GetWellsWithAppropriateAssaySetup(AssayTypeFlag mainApplication, List<Cell> cellsToAnalyze)
        {
            List<Cell> cellsToReturn = new List<Cell>();
			foreach (Cell cell in cellsToAnalyze)
			{
				IWellSetup wellSetup = RunDocument.GetWellSetup(cell.CellNumber);

				if (wellSetup != null)
				{
					IPolymorphismWellAnalysisSetup assaySetupAQ = AQ_1_0.Analysis.GetWellAnalysisSetup(runDocument, cell.CellNumber);
                    IPolymorphismWellAnalysisSetup assaySetupCpG = CpG_1_0.Analysis.GetWellAnalysisSetup(runDocument, cell.CellNumber);
                    IWellAnalysisSetup assaySetupSQA = SQA_1_0.Analysis.GetWellAnalysisSetup(runDocument, cell.CellNumber);

					switch (mainApplication)
					{
						case AssayTypeFlag.AQ:
							if (assaySetupCpG == null || string.IsNullOrEmpty(assaySetupCpG.GetS2A()) || string.IsNullOrEmpty(assaySetupCpG.GetDispOrder()))
							{
								// Inside the switch, continue moves on to the next cell of the
								// foreach, leaving this one out.
								continue;
							}
							cellsToReturn.Add(cell);
							break;
						case AssayTypeFlag.CpG:
							if (assaySetupAQ == null || string.IsNullOrEmpty(assaySetupAQ.GetS2A()) || string.IsNullOrEmpty(assaySetupAQ.GetDispOrder()))
							{
								continue;
							}
							cellsToReturn.Add(cell);
							break;
                        case AssayTypeFlag.SQA:
                            if (assaySetupSQA == null || string.IsNullOrEmpty(assaySetupSQA.GetDispOrder()))
                            {
                                continue;
                            }
						    cellsToReturn.Add(cell);
						    break;
					}
				}
			}
            return cellsToReturn;
        }

		/// <summary>
		/// Picks the message from the stored assaytype field: AQ and CpG get the variable-position
		/// wording, every other type the general one.
		/// </summary>
		public void DisplayMissingAnalysisSetupMessage(AssayTypeFlag assayType)
		{
			switch (assaytype)
            {
                case AssayTypeFlag.AQ:
                case AssayTypeFlag.CpG:
                    PyroSmartMessageBox.Show(LocalizedUserMessages.NoAnalysisCanBeMade_VarPos);
                    break;
                default:
                    PyroSmartMessageBox.Show(LocalizedUserMessages.NoAnalysisCanBeMade);
                    break;
            }

		}

        /// <summary>
        /// Stores the type first because the worker thread reads the field, not the argument.
        /// </summary>
        public bool AnalyzeAllWells(AssayTypeFlag assayType)
        {
            assaytype = assayType;
            return HandleAnalyzeAllWells(assayType);
        }

        public bool AnalyzeSelectedWells(AssayTypeFlag assayType)
        {
            assaytype = assayType;
            return HandleAnalyzeSelectedWellsClick(assaytype);
        }

        /// <summary>
        /// Copies and sorts the indices so wells are analyzed in ascending order without reordering
        /// the caller's array; duplicates are kept, so a well listed twice is analyzed twice.
        /// </summary>
        public void AnalyzeChangedWells(IWellAnalysisSetup setupToUseForAnalysis, int[] wellsToAnalyze, AssayTypeFlag assayType)
        {
            List<int> idx = new List<int>();
            idx.AddRange(wellsToAnalyze);
            idx.Sort();
            wellsToAnalyze = idx.ToArray();
            AllTypesAnalysisController_AnalyzeChanged(setupToUseForAnalysis, wellsToAnalyze, assayType);
        }

        /// <summary>
        /// Returns false without showing a dialog when no cells remain. Otherwise the progress form
        /// is passed as the work-item state, and ShowDialog blocks the calling UI thread until the
        /// dialog closes, after which the whole view is updated.
        /// </summary>
        private bool AnalyzeWellsWithProgress()
		{
			if (_cells_to_analyze.Count > 0)
			{
				ProgressForm progressForm = new ProgressForm(LocalizedUserMessages.InterruptAnalysis);
				progressForm.Text = LocalizedUserMessages.ProgressText;
				ThreadPool.QueueUserWorkItem(HandleAnalyzeWells, progressForm);
				progressForm.ShowDialog((UserControl)_view);
				_view.UpdateView();
				return true;
			}
			return false;
		}

		/// <summary>
		/// Collects every enabled cell regardless of selection, then narrows the list to wells that
		/// already carry a complete setup for the stored assay type.
		/// </summary>
		private bool HandleAnalyzeAllWells(AssayTypeFlag assayType)
		{
			_cells_to_analyze.Clear();
			List<Cell> cells = _view.PlateNavigator.Cells;
			foreach (Cell cell in cells)
			{
				if (cell.Enabled)
				{
					_cells_to_analyze.Add(cell);
				}
			}
            _cells_to_analyze = GetWellsWithAppropriateAssaySetup(assaytype, _cells_to_analyze);
			return AnalyzeWellsWithProgress();
		}

		/// <summary>
		/// Sorting with CellOrderComparer fixes the order in which selected wells are prompted for
		/// and analyzed.
		/// </summary>
		private bool HandleAnalyzeSelectedWellsClick(AssayTypeFlag toApplication)
		{
			_cells_to_analyze.Clear();
			List<Cell> list = _view.PlateNavigator.GetSelectedCells();
			list.Sort(new CellOrderComparer());
			foreach (Cell cell in list)
			{
				if (cell.Enabled && cell.Selected)
				{
					_cells_to_analyze.Add(cell);
				}
			}
			// May show message boxes and write new setups into the run document before any
			// analysis starts; only cells that end up with a usable setup are analyzed.
			_cells_to_analyze = TransferAssaySetupWhereApplicable(toApplication, _cells_to_analyze);
			return AnalyzeWellsWithProgress();
		}

		/// <summary>
		/// Lets Control.Invoke run Refresh on the UI thread when the worker thread calls it.
		/// </summary>
		private delegate void RefreshCallback();
		/// <summary>
		/// Worker-thread loop over _cells_to_analyze. For each cell it clears the status,
		/// refreshes, analyzes, advances progress, shows the new status and refreshes again,
		/// checking for abort before and after. A failing well is logged and its message collected
		/// so the remaining wells still run; after the loop all collected messages are raised as
		/// one PyroSmartException, which the outer catch reports once.
		/// </summary>
		private void HandleAnalyzeWells(object status)
		{
			StringBuilder exceptionMessage = new StringBuilder();
			// The progress form arrives as the work-item state and is used through its
			// IProgressCallback interface.
			IProgressCallback progressCallback = status as IProgressCallback;
			try
			{
				// Progress runs from 0 to the cell count, and currentStep starts at 1, so after
				// the last of, say, 3 wells the bar reaches 3 of 3.
				progressCallback.Begin(0, _cells_to_analyze.Count);
				int currentStep = 1;
				if (progressCallback.IsAborting)
				{
					return;
				}
				foreach (Cell cell in _cells_to_analyze)
				{
					try
					{
						if (progressCallback.IsAborting)
						{
							return;
						}
						_view.ClearCellStatus(cell.CellNumber);
						// The navigator is a control owned by the UI thread, so Refresh is
						// marshalled through Invoke whenever this runs on another thread.
						if (_view.PlateNavigator.InvokeRequired)
						{
							RefreshCallback cb = new RefreshCallback(_view.PlateNavigator.Refresh);
							_view.PlateNavigator.Invoke(cb, new object[] { });
						}
						else
						{
							_view.PlateNavigator.Refresh();
						}
						progressCallback.SetText(string.Format("Analyzing well: {0}", PlateFormat.WellName(RunDocument.PlateFormat, cell.CellNumber)));
						AnalyzeWell(cell, assaytype);
						// Progress is not advanced once an abort was requested, so the bar stays
						// where the user stopped it.
						if (!progressCallback.IsAborting)
						{
							progressCallback.StepTo(currentStep++);
						}
						_view.UpdateCellStatus(cell.CellNumber);
						if (_view.PlateNavigator.InvokeRequired)
						{
							RefreshCallback cb = new RefreshCallback(_view.PlateNavigator.Refresh);
							_view.PlateNavigator.Invoke(cb, new object[] { });
						}
						else
						{
							_view.PlateNavigator.Refresh();
						}
						if (progressCallback.IsAborting)
						{
							return;
						}
					}
					catch (Exception ex)
					{
						HandledExceptionManager.SaveExceptionToEventLog(string.Format("Well {0}: Unexpected error occured when analyzing well.", PlateFormat.WellName(RunDocument.PlateFormat, cell.CellNumber)), ex);
						exceptionMessage.AppendLine(string.Format("Well {0}: {1}", PlateFormat.WellName(RunDocument.PlateFormat, cell.CellNumber), ex.Message));
					}
				}
				if (exceptionMessage.Length > 0)
				{
					throw new PyroSmartException(exceptionMessage.ToString());
				}
			}
			catch (ThreadAbortException)
			{
			}
			catch (ThreadInterruptedException)
			{
			}
			catch (Exception ex)
			{
				HandledExceptionManager.HandleException("Unexpected error occured when analyzing wells.", ApplicationInfo.ProductName, ex);
			}
			finally
			{
				// End runs on every exit path, including the early returns on abort, so the modal
				// progress dialog is always told the run is over.
				if (progressCallback != null)
				{
					progressCallback.End();
				}
			}
		}

		/// <summary>
		/// Before analyzing, pushes SetupToUseForAnalysis onto the well when one is set, ignoring
		/// any failure so the well is still analyzed with what it has. The assay type then chooses
		/// which analyses run: All runs both the AQ and the CpG analysis, AQ runs the CpG analysis,
		/// CpG runs the AQ analysis and SQA runs the SQA analysis.
		/// </summary>
		private void AnalyzeWell(Cell cell, AssayTypeFlag type)
		{
			if (cell.Enabled)
			{
				try
				{
                    if (this.SetupToUseForAnalysis != null)
                    {
                        this.RunDocument.SetCurrentWellAnalysisSetup(this.SetupToUseForAnalysis, cell.CellNumber, string.Empty);
                    }
				}
				catch
				{
					// Ignore can't set invalid well setup
				}
				switch (type)
				{
					case AssayTypeFlag.All:
                        AQ_1_0.Analysis.AnalyzeWellWithDefaultSetup(RunDocument, cell.CellNumber);
                        CpG_1_0.Analysis.AnalyzeWellWithDefaultSetup(RunDocument, cell.CellNumber);
						break;
					case AssayTypeFlag.AQ:
                        CpG_1_0.Analysis.AnalyzeWellWithDefaultSetup(RunDocument, cell.CellNumber); 
						break;
					case AssayTypeFlag.CpG:
                        AQ_1_0.Analysis.AnalyzeWellWithDefaultSetup(RunDocument, cell.CellNumber);
						break;
                    case AssayTypeFlag.SQA:
                        SQA_1_0.Analysis.AnalyzeWellWithDefaultSetup(RunDocument, cell.CellNumber);
                        break;
				}
				WellUpdated(cell.CellNumber);
			}
		}

		/// <summary>
		/// Two stages for the selected-wells path: first drop wells that are locked or lack a
		/// transferable valid S2A, then offer setup transfers for the rest. An empty input returns
		/// an empty list without any dialog.
		/// </summary>
		private List<Cell> TransferAssaySetupWhereApplicable(
			AssayTypeFlag toApplication,
			List<Cell> cellsToAnalyze)
		{
			List<Cell> cellsWithAssaySetup = new List<Cell>();
			if (cellsToAnalyze.Count > 0)
			{
				string caption = "Analysis";
                cellsWithAssaySetup = this.PromtForMissingValidAssaySetup(toApplication, cellsToAnalyze, caption);
                cellsWithAssaySetup = this.PromtForTransferringAssaySetup(toApplication, cellsWithAssaySetup, caption);
			}
			return cellsWithAssaySetup;
		}

        /// <summary>
        /// First pass reads every cell's AQ, CpG and SQA setups once into parallel arrays and
        /// counts wells missing an S2A for the target; second pass decides per cell whether it ends
        /// up with a usable setup, prompting where a copy is possible.
        /// </summary>
        private List<Cell> PromtForTransferringAssaySetup(
            AssayTypeFlag toApplication,
            List<Cell> cellsToAnalyze,
            string caption)
        {
        	List<Cell> cellsWithAssaySetup = new List<Cell>();

            PyroSmartButtonMessageBox transferS2AMessageBox;

			// The array copy keeps indices stable so arrays indexed by k line up with the cell
			// they were read for.
			Cell[] arrCellsToAnalyze = cellsToAnalyze.ToArray();
			IPolymorphismWellAnalysisSetup[] arrAssaySetupAQ = new IPolymorphismWellAnalysisSetup[cellsToAnalyze.Count];
            IPolymorphismWellAnalysisSetup[] arrAssaySetupCpG = new IPolymorphismWellAnalysisSetup[cellsToAnalyze.Count];
            IWellAnalysisSetup[] arrAssaySetupSQA = new IWellAnalysisSetup[cellsToAnalyze.Count];
			int[] arrCellNumber = new int[cellsToAnalyze.Count];
			int nWellsWithoutS2A = 0;
			int i = 0;
			foreach (Cell cell in arrCellsToAnalyze)
			{
				i++;
				arrAssaySetupAQ[i - 1] = AQ_1_0.Analysis.GetWellAnalysisSetup(RunDocument, cell.CellNumber);
                arrAssaySetupCpG[i - 1] = CpG_1_0.Analysis.GetWellAnalysisSetup(RunDocument, cell.CellNumber);
                arrAssaySetupSQA[i - 1] = SQA_1_0.Analysis.GetWellAnalysisSetup(RunDocument, cell.CellNumber);
				arrCellNumber[i - 1] = cell.CellNumber;
				switch (toApplication)
				{
					case AssayTypeFlag.AQ:
                        if (arrAssaySetupCpG[i - 1] == null || string.IsNullOrEmpty(arrAssaySetupCpG[i - 1].GetS2A()))
						{
							nWellsWithoutS2A++;
						}
						break;
					case AssayTypeFlag.CpG:
                        if (arrAssaySetupAQ[i - 1] == null || string.IsNullOrEmpty(arrAssaySetupAQ[i - 1].GetS2A()))
						{
							nWellsWithoutS2A++;
						}
						break;
				}
			}
			// The to-all buttons are added only when more than one well will need a prompt; with 0
			// or 1 such wells a plain Yes/No box is built. SQA targets never raise this count.
			if (nWellsWithoutS2A > 1)
			{
				transferS2AMessageBox = new PyroSmartButtonMessageBox(
					PyroSmartMessageBoxButtons.Yes | 
					PyroSmartMessageBoxButtons.YesToAll | 
					PyroSmartMessageBoxButtons.No | 
					PyroSmartMessageBoxButtons.NoToAll);
			}
			else
			{
				transferS2AMessageBox = new PyroSmartButtonMessageBox(PyroSmartMessageBoxButtons.Yes | PyroSmartMessageBoxButtons.No);
			}

			// The same message box instance is handed to every transfer prompt in this loop.
			for (int k = 0; k < cellsToAnalyze.Count; k++)
			{
				bool transferred = false;
				switch (toApplication)
				{
					// For an AQ target the CpG setup is checked; a missing S2A there leads to an
					// offer to build a CpG setup from the AQ setup's S2A and dispensation order,
					// while an existing S2A keeps the cell without a prompt.
					case AssayTypeFlag.AQ:
                        if (arrAssaySetupCpG[k] == null || string.IsNullOrEmpty(arrAssaySetupCpG[k].GetS2A()))
						{
							if (arrAssaySetupAQ[k] != null)
							{
								transferred = TransferS2AAndDispensationOrder(transferS2AMessageBox, caption, arrCellNumber[k], new CpG_1_0.Analysis(), arrAssaySetupAQ[k], arrAssaySetupCpG[k]);
							}
						}
                        else if (!string.IsNullOrEmpty(arrAssaySetupCpG[k].GetS2A()))
						{
							transferred = true;
						}
						break;
					case AssayTypeFlag.CpG:
                        if (arrAssaySetupAQ[k] == null || string.IsNullOrEmpty(arrAssaySetupAQ[k].GetS2A()))
						{
							if (arrAssaySetupCpG[k] != null)
							{
								transferred = TransferS2AAndDispensationOrder(transferS2AMessageBox, caption, arrCellNumber[k], new AQ_1_0.Analysis(), arrAssaySetupCpG[k], arrAssaySetupAQ[k]);
							}
						}
                        else if (!string.IsNullOrEmpty(arrAssaySetupAQ[k].GetS2A()))
						{
							transferred = true;
						}
						break;
                    // With no SQA setup, a new one is built from the AQ setup's dispensation
                    // order, or from the CpG one when no AQ setup exists, without asking. An
                    // existing SQA setup keeps the cell only when it has a dispensation order.
                    case AssayTypeFlag.SQA:
                        if (arrAssaySetupSQA[k] == null)
                        {
                            if (arrAssaySetupAQ[k] != null)
                            {
                                transferred = TransferDispensationOrder(arrCellNumber[k], new SQA_1_0.Analysis(), arrAssaySetupAQ[k], arrAssaySetupSQA[k]);
                            }
                            else if (arrAssaySetupCpG[k] != null)
                            {
                                transferred = TransferDispensationOrder(arrCellNumber[k], new SQA_1_0.Analysis(), arrAssaySetupCpG[k], arrAssaySetupSQA[k]);
                            }
                        }
                        else if (!string.IsNullOrEmpty(arrAssaySetupSQA[k].GetDispOrder()))
                        {
                            transferred = true;
                        }
                        break;
				}
				// Cells where the prompt was declined or no setup could be built are left out and
				// therefore not analyzed.
				if (transferred)
				{
					cellsWithAssaySetup.Add(arrCellsToAnalyze[k]);
				}
			}

            return cellsWithAssaySetup;
        }

        /// <summary>
        /// A well without any setup counts as unlocked.
        /// </summary>
        private static bool IsLocked(IWellSetup setup)
        {
            return setup != null && setup.Locked;
        }

        /// <summary>
        /// Joins well names as "A1" for one, "A1 and B2" for two and "A1, B2 and C3" for three,
        /// then shows them in the singular or plural locked-well message.
        /// </summary>
        private static void ShowLockedWellsMessageBox(string caption, IList<string> wellNames)
        {
            string wells = string.Empty;
            for (int i = 0; i < wellNames.Count; i++)
            {
                const string comma = ", ";

                if (i == 0)
                {
                    wells = wellNames[i];
                }
                else if (i == wellNames.Count - 1)
                {
                    wells += " and " + wellNames[i];
                }
                else
                {
                    wells += comma + wellNames[i];
                }
            }

            string msg = wellNames.Count == 1 ?
                LocalizedUserMessages.LockedWellMissingSetupSingularis : LocalizedUserMessages.LockedWellMissingSetupPluralis;

            PyroSmartButtonMessageBox mbox = new PyroSmartButtonMessageBox(PyroSmartMessageBoxButtons.OK);
			mbox.ShowDialog(string.Format(msg, wells), caption);
        }

	    /// <summary>
	    /// Classifies each cell as Valid, Invalid or Locked. Cells whose target-side setup already
	    /// has an S2A stay Valid by default. A missing S2A on a locked well makes it Locked; on an
	    /// unlocked well it is Valid only if the other setup's S2A passes the target analysis's
	    /// validation. For SQA, a missing SQA setup is Locked on a locked well and Valid otherwise,
	    /// so the transfer step can still build one.
	    /// </summary>
	    private List<Cell> PromtForMissingValidAssaySetup(
            AssayTypeFlag toApplication,
            List<Cell> cellsToAnalyze,
            string caption)
        {
         	List<Cell> cellsWithAssaySetup = new List<Cell>();
			List<String> wellsLackingValidS2A = new List<string>();
            List<String> lockedWells = new List<string>();
            IWellSetup[] arrWellSetup = new IWellSetup[cellsToAnalyze.Count]; 
			// i advances alongside the foreach to fill arrWellSetup in the same order as
			// cellsToAnalyze.
			int i = 0;
			foreach (Cell cell in cellsToAnalyze)
			{
				AssaySetupTransferAction action = AssaySetupTransferAction.Valid;
				IPolymorphismWellAnalysisSetup assaySetupAQ = AQ_1_0.Analysis.GetWellAnalysisSetup(runDocument, cell.CellNumber);
				IPolymorphismWellAnalysisSetup assaySetupCpG = CpG_1_0.Analysis.GetWellAnalysisSetup(runDocument, cell.CellNumber);
			    arrWellSetup[i] = RunDocument.GetWellSetup(cell.CellNumber);
				switch (toApplication)
				{
					case AssayTypeFlag.AQ:
                        if (assaySetupCpG == null || string.IsNullOrEmpty(assaySetupCpG.GetS2A()))
						{
							if (IsLocked(arrWellSetup[i]))
							{
								action = AssaySetupTransferAction.Locked;
							}
							else
							{
								string validS2A = GetS2AIfValid(new CpG_1_0.Analysis(), assaySetupAQ);
								action = string.IsNullOrEmpty(validS2A) ? AssaySetupTransferAction.Invalid : AssaySetupTransferAction.Valid;
							}
						}
						break;
					case AssayTypeFlag.CpG:
                        if (assaySetupAQ == null || string.IsNullOrEmpty(assaySetupAQ.GetS2A()))
						{
							if (IsLocked(arrWellSetup[i]))
							{
								action = AssaySetupTransferAction.Locked;
							}
							else
							{
								string validS2A = GetS2AIfValid(new AQ_1_0.Analysis(), assaySetupCpG);
								action = string.IsNullOrEmpty(validS2A) ? AssaySetupTransferAction.Invalid : AssaySetupTransferAction.Valid;
							}
						}
						break;
                    case AssayTypeFlag.SQA:
                        IWellAnalysisSetup assaySetupSQA = SQA_1_0.Analysis.GetWellAnalysisSetup(RunDocument, cell.CellNumber);
                        if (assaySetupSQA == null)
                        {
                            action = IsLocked(arrWellSetup[i]) ? AssaySetupTransferAction.Locked : AssaySetupTransferAction.Valid;
                        }
                        break;
				}
				switch (action)
				{
					case AssaySetupTransferAction.Valid:
						cellsWithAssaySetup.Add(cell);
						break;
					case AssaySetupTransferAction.Invalid:
					    wellsLackingValidS2A.Add(PlateFormat.WellName(RunDocument.PlateFormat, cell.CellNumber));
						break;
                    case AssaySetupTransferAction.Locked:
                        lockedWells.Add(PlateFormat.WellName(RunDocument.PlateFormat, cell.CellNumber));
                        break;
				}
				i++;
			}

            // Locked wells are reported before wells lacking a valid S2A, as separate OK dialogs;
            // neither list reaches the returned cells.
            if (lockedWells.Count > 0)
            {
                ShowLockedWellsMessageBox(caption, lockedWells);
            }

            if (wellsLackingValidS2A.Count > 0)
            {
                string infoMessage = FormatInfoMessage(cellsToAnalyze, wellsLackingValidS2A);

                PyroSmartButtonMessageBox infoMessageBox = new PyroSmartButtonMessageBox(PyroSmartMessageBoxButtons.OK);
                infoMessageBox.ShowDialog(infoMessage, caption);
            }
            return cellsWithAssaySetup;
        }

        /// <summary>
        /// When every cell lacks a valid S2A the general all-wells message is used; otherwise the
        /// names are listed, for example "A1, B2 and C3": the loop appends ", B2" for i = 1 only,
        /// and the last name is added with " and ". The caller passes a non-empty name list, which
        /// the first Append relies on.
        /// </summary>
        private static string FormatInfoMessage(List<Cell> cellsToAnalyze, List<String> wellsLackingValidS2A)
        {
            StringBuilder infoMessage = new StringBuilder();
            if (wellsLackingValidS2A.Count == cellsToAnalyze.Count)
            {
                if (wellsLackingValidS2A.Count > 1)
                {
                    infoMessage.AppendLine(LocalizedUserMessages.MissingValidS2AInAllWellsPluralis);
                }
                else
                {
                    infoMessage.AppendLine(LocalizedUserMessages.MissingValidS2AInAllWellsSingularis);
                }
            }
            else
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(wellsLackingValidS2A[0]);
                for (int i = 1; i < wellsLackingValidS2A.Count - 1; i++)
                {
                    sb.Append(", " + wellsLackingValidS2A[i]);
                }
                if (wellsLackingValidS2A.Count > 1)
                {
                    sb.Append(" and " + wellsLackingValidS2A[wellsLackingValidS2A.Count - 1]);
                    infoMessage.AppendLine(string.Format(LocalizedUserMessages.MissingValidS2APluralis, sb));
                }
                else
                {
                    infoMessage.AppendLine(string.Format(LocalizedUserMessages.MissingValidS2ASingularis, sb));
                }
            }

        	// The prompt to enter an S2A is appended in both cases.
        	infoMessage.Append(LocalizedUserMessages.EnterS2AMessage);
            return infoMessage.ToString();
        }

        /// <summary>
        /// Offers to build a target setup from the source setup's S2A, asking only when that S2A
        /// passes the target analysis's validation; without a valid S2A nothing is shown and false
        /// is returned. On Yes, a new setup is created from the S2A and stored for the well; the
        /// source dispensation order is copied only when the new setup reports a non-empty S2A.
        /// </summary>
        private bool TransferS2AAndDispensationOrder(
		    PyroSmartButtonMessageBox transferS2AMessageBox, 
			string caption, 
			int wellIdx,
			IApplicationAnalysisWithS2A analysis,
			IPolymorphismWellAnalysisSetup fromWellAS,
			IPolymorphismWellAnalysisSetup toWellAS)
		{
			bool transferred = false;
			PyroSmartMessageBoxResult pyroSmartMessageBoxResult = PyroSmartMessageBoxResult.No;
			StringBuilder transferMsg = new StringBuilder();
			transferMsg.AppendLine(string.Format(LocalizedUserMessages.MissingS2AMessage, PlateFormat.WellName(RunDocument.PlateFormat, wellIdx)));

			string s2a = GetS2AIfValid(analysis, fromWellAS);
		    string dispOrder = fromWellAS.GetDispOrder();
			if (!string.IsNullOrEmpty(s2a))
			{
				transferMsg.Append(string.Format(LocalizedUserMessages.CopyS2AQuestion, fromWellAS.Type));
			    transferS2AMessageBox.Width = 300;
				pyroSmartMessageBoxResult = transferS2AMessageBox.ShowDialog(transferMsg.ToString(), caption);
				// Only Yes transfers here; every other result, including No and NoToAll, leaves
				// the well without a new setup.
				if (pyroSmartMessageBoxResult == PyroSmartMessageBoxResult.Yes)
				{
					IPolymorphismWellAnalysisSetup tmpSetup = analysis.GetNewSetup(s2a);
					if (tmpSetup != null)
					{
						if (!string.IsNullOrEmpty(tmpSetup.GetS2A()))
						{
							tmpSetup.SetDispOrder(dispOrder);
						}

						RunDocument.SetCurrentWellAnalysisSetup(tmpSetup, wellIdx, String.Empty);
						transferred = true;
					}
				}
			}
			return transferred;
		}

		/// <summary>
		/// Builds and stores a target setup from the source setup's dispensation order without
		/// asking; returns false when the analysis builds no setup.
		/// </summary>
		private bool TransferDispensationOrder(
            int wellIdx,
            IApplicationAnalysisWithoutS2A analysis,
			IWellAnalysisSetup fromWellAS,
			IWellAnalysisSetup toWellAS)
		{
			bool transferred = false;
			string dispOrder = fromWellAS.GetDispOrder();
		    IWellAnalysisSetup setup = analysis.GetNewSetup(dispOrder);
		    if (setup != null)
		    {
                RunDocument.SetCurrentWellAnalysisSetup(setup, wellIdx, String.Empty);
                transferred = true;
            }
			return transferred;
		}

		/// <summary>
		/// Returns null when there is no source setup, its S2A is empty, or the target analysis
		/// rejects the sequence, so callers treat null or empty as "nothing to transfer".
		/// </summary>
		private static string GetS2AIfValid(IApplicationAnalysisWithS2A analysis, IPolymorphismWellAnalysisSetup fromWellAS)
		{
            string validS2A = null;
            if (fromWellAS != null)
            {
                string s2a = fromWellAS.GetS2A();
                if (!string.IsNullOrEmpty(s2a) && analysis.ValidateSequenceToAnalyze(s2a))
                {
                    validS2A = s2a;
                }
            }
            return validS2A;
		}

        /// <summary>
        /// Outcome of PromtForMissingValidAssaySetup's per-cell check: Valid cells go on, Invalid
        /// and Locked ones are only named in messages.
        /// </summary>
        private enum AssaySetupTransferAction
        {
            Valid,
            Invalid,
            Locked
        }

        /// <summary>
        /// Set and cleared by AllTypesAnalysisController_AnalyzeChanged; while non-null AnalyzeWell
        /// writes it into each analyzed well.
        /// </summary>
        public IWellAnalysisSetup SetupToUseForAnalysis
		{
			get { return _setupToUseForAnalysis; }
			set { _setupToUseForAnalysis = value; }
		}

		public IAnalysisView View
		{
			get { return _view; }
			set { _view = value; }
		}

		public IRun RunDocument
		{
			get { return runDocument; }
			set { runDocument = value; }
		}

        /// <summary>
        /// Backed by the same field the worker reads, so changing it during a run changes the
        /// analysis used for the remaining wells.
        /// </summary>
        public AssayTypeFlag AssayType
		{
            get { return assaytype; }
            set { assaytype = value; }
		}
	}
}
