/*
 * Binds a pyrogram view to one well of the analysis controller's run document. The constructor
 * stores the well number and controller, then caches that well's data. The LoadPyrogram overloads
 * clear the target and go through the virtual LoadPyrogramHelper, which first plots intensities,
 * baseline, reagents and peak heights and then sets the title or the view's well and S2A labels.
 * GetResult walks an analysis result region by region and fills six parallel nested lists, one
 * entry per result cell. Commit, quality edits, result strings and S2A text are empty virtual
 * hooks here, and ApplyAnalysisSetupAndReanalyze calls Commit before reanalysing the well.
 */
namespace PririRa.Gui.Base
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Text;

	using PririRa.BusinessLayer;
	using PririRa.BusinessLayer.Analysis;
	using PririRa.Gui.UserControls.PyroPlot;
	using PririRa.Interfaces;
	using PririRa.Utils;

	public partial class BasePyrogramController : IBasePyrogramController
	{
		#region Internal Data

		/// <summary>
		/// Cached data for WellNr, assigned only through LoadWellData; it stays null when no
		/// analysis controller is set, and then Load_Welldata_To_Pyrogram_Helper draws nothing.
		/// </summary>
		protected IWellData _wellData;


		protected readonly int _wellNr;

		/// <summary>
		/// Setting this true through Dirty also marks the analysis controller dirty; setting it
		/// false leaves the controller's flag as it was.
		/// </summary>
		protected bool _dirty = false;

		protected bool _edited = false;

		protected AnalysisPolymorphismController _analysisController = null;

		#endregion

		#region Construction and Loading

		#region Construction and Loading

		/// <summary>
		/// AnalysisController must be assigned before LoadWellData, which reads it; because
		/// LoadWellData is virtual, a derived override runs here before the derived constructor
		/// body.
		/// </summary>
		protected internal BasePyrogramController(int wellNr, AnalysisPolymorphismController analysisController)
		{
			_wellNr = wellNr;
			AnalysisController = analysisController;

			LoadWellData();
		}

		/// <summary>
		/// Replaces the cache with what the run document holds now for WellNr, or with null when
		/// there is no analysis controller.
		/// </summary>
		public virtual void LoadWellData()
		{
			IWellData wellData = null;

			if (AnalysisController != null)
			{
				wellData = AnalysisController.RunDocument.GetWellData(WellNr);
			}

			_wellData = wellData;
		}

		#endregion

		#endregion

		#region Interface Methods

		#region IBasePyrogramController

		/// <summary>
		/// The base ignores the assigned value; only overriding setters store reference peaks or
		/// bisulfite controls.
		/// </summary>
		public virtual bool[] ReferencePeaks
		{
			set { }
		}

		public virtual bool[] BisulfiteTreatmentControls
		{
			set { }
		}

		#endregion

		#endregion

		#region Properties

		public AnalysisPolymorphismController AnalysisController
		{
            get { return _analysisController; }
            private set { _analysisController = value; }
		}

		public int WellNr
		{
			get { return _wellNr; }
		}

		public IWellData WellData
		{
            get { return _wellData; }
            private set { _wellData = value; }
		}

		public bool Dirty
		{
			get
			{
				return _dirty;
			}
			// Only a true value is passed on, so clearing Dirty here never clears the analysis
			// controller's flag.
			protected set
			{
				_dirty = value;

				if (_dirty)
				{
					AnalysisController.Dirty = _dirty;
				}
			}
		}

		public bool Edited
		{
			get
			{
				return _edited;
			}
			protected set
			{
				_edited = value;
			}
		}

		#endregion

		#region Public Methods

		public double[] GetBaseLineOffsets(int wellNr)
		{
			return AnalysisController.RunDocument.GetBaseLineOffsets(wellNr);
		}

		public double[] GetSignalValues()
		{
			return AnalysisController.RunDocument.GetSignalValues(WellNr);
		}

		public double GetSSignalValue()
		{
			return AnalysisController.RunDocument.GetSSignalValue(WellNr);
		}

		public virtual string GetS2A()
		{
			return "";
		}

		/// <summary>
		/// Returns the cached data of this controller's own well whatever wellNr is passed.
		/// </summary>
		public IWellData GetWellData(int wellNr)
		{
			return _wellData;
		}

		#region Load Pyrogram

		/// <summary>
		/// Only PyrogramControl plots are loaded, with the well name and the highlight flag on; any
		/// other PyroPlotControl is left unchanged.
		/// </summary>
		public void TransferWellDataToPlot(PyroPlotControl pyroPlot)
		{
			PyrogramControl pyrogram = pyroPlot as PyrogramControl;
			if (pyrogram != null)
			{
				this.LoadPyrogram(pyrogram, true);
			}
		}

		/// <summary>
		/// Clearing first makes the plot show only this well's data even when it is loaded again.
		/// </summary>
		public void LoadPyrogram(PyrogramControl pyrogram, bool includeWellName)
		{
			if (pyrogram != null)
			{
				pyrogram.Clear();
				this.LoadPyrogramHelper(pyrogram, true, includeWellName);
			}
		}

		public void LoadPyrogram(BasePyrogramView pyrogramView)
		{
			if (pyrogramView != null)
			{
				pyrogramView.Pyrogram.Clear();
				this.LoadPyrogramHelper(pyrogramView, true);
			}
		}

		public void LoadPyrogramWihthoutHighLightRegion(PyrogramControl pyrogram, bool includeWellName)
		{
			if (pyrogram != null)
			{
				pyrogram.Clear();
				this.LoadPyrogramHelper(pyrogram, false, includeWellName);
			}
		}

		public void LoadPyrogramWihthoutHighLightRegion(BasePyrogramView pyrogramView)
		{
			if (pyrogramView != null)
			{
				pyrogramView.Pyrogram.Clear();
				this.LoadPyrogramHelper(pyrogramView, false);
			}
		}

		/// <summary>
		/// The baseline and peak positions use the dispensation moments without the escape
		/// sequence, while reagent labels use the full list.
		/// </summary>
		protected void Load_Welldata_To_Pyrogram_Helper(PyrogramControl pyrogram, bool highlight_variable_region)
		{
			if (WellData != null)
			{
				string dispensationOrder;
				string reagents;
				AnalysisUtils.ConvertDispensationOrders(WellData.GetDispensationOrder(), out dispensationOrder, out reagents);

				double[] intensities = WellData.GetInstensities();
				int[] timestamps = WellData.GetIntensityTimestamps();

				double[] baseLine = this.GetBaseLineOffsets(this.WellNr);
				int[] dispensationMoments = WellData.GetDispensationMoments();
				int[] dispensationMoments_without_escapeSeq = WellData.GetDispensationMomentsWithoutES();
				// These indices are taken before trimming; trimming only cuts samples from the
				// tail, from the last dispensation moment plus 60000 on, so positions before that
				// cut keep their meaning.
				int[] indicesDispensationMoments = AnalysisUtils.GetDispIndices(dispensationMoments_without_escapeSeq, timestamps);
				double[] signalValues = this.GetSignalValues();

				// With no dispensation moments the baseline, reagents and peak heights are
				// skipped, but the raw intensities are still plotted untrimmed.
				if (dispensationMoments.Length > 0)
				{
					pyrogram.SetBaseLine(dispensationMoments_without_escapeSeq, baseLine);
					pyrogram.SetReagents(dispensationMoments, reagents);
					pyrogram.SetPeakHeights(signalValues);
				}

				RemoveAbundantDispensations(ref intensities, ref timestamps, dispensationMoments);
				pyrogram.SetIntensities(timestamps, intensities, indicesDispensationMoments);
			}
		}

		#endregion

		#region S2A

		/// <summary>
		/// Gives the plate format's name for the well, then ": ", then the S2A text; since the base
		/// GetS2A returns an empty string, the base header ends in ": ".
		/// </summary>
		public string GetWellAndS2AHeader()
		{
			var sb = new StringBuilder();
			sb.Append(PlateFormat.WellName(AnalysisController.RunDocument.PlateFormat, WellNr));
			sb.Append(": ");
			sb.Append(GetS2A());

			return sb.ToString();
		}

		public string GetS2AHeader()
		{
			var sb = new StringBuilder();
			sb.Append(GetS2A());

			return sb.ToString();
		}

		/// <summary>
		/// The title either carries the well name or shows only the S2A text.
		/// </summary>
		protected void Load_Info_To_Pyrogram_Helper(PyrogramControl pyrogram, bool includeWellName)
		{
			if (includeWellName)
			{
				pyrogram.Title = GetWellAndS2AHeader();
			}
			else
			{
				pyrogram.Title = GetS2AHeader();
			}
		}

		protected void Load_Info_To_Pyrogram_Helper(BasePyrogramView pyrogramView)
		{
			pyrogramView.Well = PlateFormat.WellName(AnalysisController.RunDocument.PlateFormat, WellNr);
			pyrogramView.S2A = GetS2A();
		}

		#endregion

		/// <summary>
		/// Well data is loaded before the labels; overrides can add to either step.
		/// </summary>
		protected virtual void LoadPyrogramHelper(PyrogramControl pyrogram, bool highlight_variable_region, bool includeWellName)
		{
			this.Load_Welldata_To_Pyrogram_Helper(pyrogram, highlight_variable_region);
			this.Load_Info_To_Pyrogram_Helper(pyrogram, includeWellName);
		}

		protected virtual void LoadPyrogramHelper(BasePyrogramView pyrogramView, bool highlight_variable_region)
		{
			var pyrogram = pyrogramView.Pyrogram;
			this.Load_Welldata_To_Pyrogram_Helper(pyrogram, highlight_variable_region);
			this.Load_Info_To_Pyrogram_Helper(pyrogramView);
		}

		#endregion

		#region Private methods

		/// <summary>
		/// Keeps the leading samples whose timestamp is below the last dispensation moment plus
		/// 60000 and stops at the first one at or past it, so later samples are dropped even if
		/// smaller. Example: last moment 100000 gives a limit of 160000; a sample at 159990 stays,
		/// one at 160000 and all after it go. The ref arrays are replaced with new ones; with no
		/// moments or unequal lengths nothing changes.
		/// </summary>
		private static void RemoveAbundantDispensations(ref double[] intensities, ref int[] timestamps, int[] dispensationMoments)
		{
			const int MaxTimeAfterLastDispensionToSupportPeakFind = 60000;
			if (dispensationMoments.Length > 0 && timestamps.Length==intensities.Length)
			{
				var newTimestamps = new List<int>();
				var newIntensities = new List<double>();
				int maxTime = dispensationMoments[dispensationMoments.Length - 1] + MaxTimeAfterLastDispensionToSupportPeakFind;
				for (int i = 0; i<timestamps.Length; i++)
				{
					if (timestamps[i] >= maxTime)
					{
						break;
					}

					newTimestamps.Add(timestamps[i]);
					newIntensities.Add(intensities[i]);
				}

				timestamps = newTimestamps.ToArray();
				intensities = newIntensities.ToArray();
			}
		}
		#endregion

		#region GetResult

		/// <summary>
		/// Each index n of the six lists describes the same result cell. Regions with no
		/// dispensations or no polymorphisms add nothing. position counts sites: both helpers
		/// advance it by the region's polymorphism count, e.g. regions of 2 and 3 take it from 1 to
		/// 3 to 6.
		/// </summary>
		public void GetResult(
			IPolymorphismWellAnalysisResult result,
			out List<List<int>> dispensionIndices,
			out List<List<int>> polyIndexes,
			out List<List<string>> results,
			out List<List<Quality>> qualities,
			out List<List<string>> toolTipTexts,
			out List<List<bool>> isEdited)
		{
			dispensionIndices = new List<List<int>>();
			polyIndexes = new List<List<int>>();
			qualities = new List<List<Quality>>();
			results = new List<List<string>>();
			toolTipTexts = new List<List<string>>();
			isEdited = new List<List<bool>>();

			int nrRegions = result.GetNrRegions();
			int position = 1;
			for (int k = 0; k < nrRegions; ++k)
			{
				int[] regionIndices = result.WhatDispensationsArePartOfThisRegion(k);
				if (regionIndices != null && regionIndices.Length > 0)
				{
					int[] polyIndicesInRegion = result.GetIndexesForPolymorphismsInRegion(k);
					if (polyIndicesInRegion.Length > 0)
					{
						// Individual regions give one cell per polymorphism; any other type gives
						// a single cell for the whole region.
						ResultType resultType = result.GetRegionResultType(k);
						if (resultType == ResultType.Individual)
						{
							position = this.AddIndividualResultsForRegion(result, regionIndices, polyIndicesInRegion, position, ref dispensionIndices, ref polyIndexes, ref qualities, ref results, ref toolTipTexts, ref isEdited);
						}
						else
						{
							position = this.AddAverageResultsForRegion(result, regionIndices, polyIndicesInRegion, position, ref dispensionIndices, ref polyIndexes, ref qualities, ref results, ref toolTipTexts, ref isEdited);
						}
					}
				}
			}
		}
		/// <summary>
		/// Each polymorphism gets its own single-element inner lists. Its tooltip is its name with
		/// each warning on a new line, and its dispensation list holds regionIndices[j] only when
		/// the region has that many dispensations, otherwise it stays empty.
		/// </summary>
		protected int AddIndividualResultsForRegion(
			IPolymorphismWellAnalysisResult result,
			int[] regionIndices,
			int[] polyIndicesInRegion,
			int position,
			ref List<List<int>> dispensionIndexes,
			ref List<List<int>> polyIndexes,
			ref List<List<Quality>> qualities,
			ref List<List<string>> results,
			ref List<List<string>> toolTipTexts,
			ref List<List<bool>> isEdited)
		{
			Quality quality;
			bool edited;
			string resultString = AnalysisUtils.UnAnalyzedSiteString;
			for (int j = 0; j < polyIndicesInRegion.Length; ++j)
			{
				List<int> dispensionIndicesPolymorphism = new List<int>();
				List<int> polyIndexes2 = new List<int>();
				List<Quality> qualities2 = new List<Quality>();
				List<string> results2 = new List<string>();
				List<string> toolTipTexts2 = new List<string>();
				List<bool> isEdited2 = new List<bool>();

				 edited = result.IsEdited(polyIndicesInRegion[j]);
				 quality = result.GetPolymorphismQuality(polyIndicesInRegion[j]);
				IRegionWarning[] warnings = result.GetPolymorphismWarnings(polyIndicesInRegion[j]);
				if (regionIndices.Length > j)
				{
					dispensionIndicesPolymorphism.Add(regionIndices[j]);
				}

				string polyName = result.GetPolymorphismName(polyIndicesInRegion[j]);
				var sbName = new StringBuilder();
				sbName.Append(polyName);
				foreach (var warning in warnings)
				{
					sbName.Append(Environment.NewLine + warning.Message);
				}
				string toolTipText = sbName.ToString();

				// The previous polymorphism's string is passed in, so the base hook returns
				// UnAnalyzedSiteString for every site.
				resultString = GetIndividualResultString(j, polyIndicesInRegion, result, quality, resultString);

				polyIndexes2.Add(polyIndicesInRegion[j]);
				qualities2.Add(quality);
				results2.Add(resultString);
				toolTipTexts2.Add(toolTipText.ToString());
				isEdited2.Add(edited);

				dispensionIndexes.Add(dispensionIndicesPolymorphism);
				polyIndexes.Add(polyIndexes2);
				qualities.Add(qualities2);
				results.Add(results2);
				toolTipTexts.Add(toolTipTexts2);
				isEdited.Add(isEdited2);

				position++;
			}
			return position;
		}

		/// <summary>
		/// Builds one cell for the whole region: quality and edited flag come from the first
		/// polymorphism, the dispensation list holds only regionIndices[0], and polyIndexes holds
		/// every polymorphism. Names are joined with "," and a line break, and warnings are added
		/// only for the last polymorphism, e.g. A and B with warning W give "A,", "B", "W" on three
		/// lines.
		/// </summary>
		protected int AddAverageResultsForRegion(
			IPolymorphismWellAnalysisResult result,
			int[] regionIndices,
			int[] polyIndicesInRegion,
			int position,
			ref List<List<int>> dispensionIndexes,
			ref List<List<int>> polyIndexes,
			ref List<List<Quality>> qualities,
			ref List<List<string>> results,
			ref List<List<string>> toolTipTexts,
			ref List<List<bool>> isEdited)
		{
			var dispensionIndicesPolymorphism = new List<int>();
			var polyIndexes2 = new List<int>();
			var qualities2 = new List<Quality>();
			var results2 = new List<string>();
			var toolTipTexts2 = new List<string>();
			var isEdited2 = new List<bool>();

			string resultString = AnalysisUtils.UnAnalyzedSiteString;
			Quality quality;
			bool edited;

			{
				// The caller only comes here for a non-empty polymorphism list.
				int i = polyIndicesInRegion[0];
				quality = result.GetPolymorphismQuality(i);
				edited = result.IsEdited(polyIndicesInRegion[0]);	
				var toolTipText = new StringBuilder();
				dispensionIndicesPolymorphism.Add(regionIndices[0]);

				for (int j = 0; j < polyIndicesInRegion.Length; ++j)
				{
					polyIndexes2.Add(polyIndicesInRegion[j]);

					string polyName = result.GetPolymorphismName(polyIndicesInRegion[j]);

					var warnings = result.GetPolymorphismWarnings(polyIndicesInRegion[j]);
					var thisToolTipText = new StringBuilder();
					thisToolTipText.Append(polyName);
					// position grows here for every polymorphism but the last and once more after
					// the loop, a total of the polymorphism count.
					if (j < polyIndicesInRegion.Length - 1)
					{
						thisToolTipText.Append("," + Environment.NewLine);
						++position;
					}
					else
					{
						foreach (var warning in warnings)
						{
							thisToolTipText.Append(Environment.NewLine + warning.Message);
						}
					}
					toolTipText.Append(thisToolTipText.ToString());

					// Each call gets the previous string; only the value after the last
					// polymorphism is stored.
					resultString = GetAverageResultString(polyIndicesInRegion, result, j, quality, resultString);
				}

				qualities2.Add(quality);
				results2.Add(resultString);
				toolTipTexts2.Add(toolTipText.ToString());
				isEdited2.Add(edited);

				dispensionIndexes.Add(dispensionIndicesPolymorphism);
				polyIndexes.Add(polyIndexes2);
				qualities.Add(qualities2);
				results.Add(results2);
				toolTipTexts.Add(toolTipTexts2);
				isEdited.Add(isEdited2);

				++position;
			}

			return position;
		}

		/// <summary>
		/// Keeps the messages of the warnings at the highest severity, one per line, after site
		/// labels counted from position. Example: position 3 with three indices gives "Site 3,",
		/// "Site 4,", "Site 5" on separate lines and leaves position at 5, the last site, not past
		/// it.
		/// </summary>
		protected static string GenerateResultToolStripText(IPolymorphismWellAnalysisResult result, int[] polyIndices, IRegionWarning[] polyWarnings, ref int position)
		{
			var replacementResult = new StringBuilder();
			if (polyWarnings.Length > 0)
			{
				WarningSeverity severity = BaseAnalysisController.GetHighestSeverity(polyWarnings);
				foreach (var warning in polyWarnings)
				{
					if (warning.Severity == severity)
					{
						if (replacementResult.Length > 0)
						{
							replacementResult.Append(Environment.NewLine);
						}
						replacementResult.Append(warning.Message);
					}
				}
			}

			var polyIndex = new StringBuilder("Site ");
			polyIndex.Append(position.ToString());
			for (int j = 1; j < polyIndices.Length; j++)
			{
				++position;
				polyIndex.Append("," + Environment.NewLine + "Site " + position.ToString());
			}

			string toolTipText = polyIndex.ToString() + (!String.IsNullOrEmpty(replacementResult.ToString()) ? Environment.NewLine + replacementResult.ToString() : string.Empty);
			return toolTipText;
		}

		#endregion

		#region Commit
		public virtual void Commit()
		{
		}

		/// <summary>
		/// Commits the edits made in the pyrogram to the well's analysis setup and analyzes the well again.
		/// </summary>
		public virtual void ApplyAnalysisSetupAndReanalyze()
		{
			// The well setup is read after Commit, so whatever an override of Commit changes is
			// what gets passed; only this well is reanalysed.
			Commit();
			AnalysisController.AnalyzeAndApplyAnalysisSetupUpdate(AnalysisController.RunDocument.GetWellSetup(WellNr), WellNr, new int[] { WellNr });
			// This clears only the local flag, because the Dirty setter passes on only true.
			Dirty = false;
		}

		/// <summary>
		/// Quality edits and result strings of the analysis types; the AQ and GT pyrogram
		/// controllers override them, the base changes nothing.
		/// </summary>
		public virtual void EditRegionQuality(int index, Quality quality)
		{
		}

		public virtual void EditPolymorphismQuality(int index, Quality quality)
		{
		}

		public virtual Quality GetPolymorphismQuality(int varPos)
		{
			return Quality.None;
		}

		/// <summary>
		/// Both result-string hooks return the incoming string unchanged in the base, so cells keep
		/// UnAnalyzedSiteString.
		/// </summary>
		protected virtual string GetIndividualResultString(int polyIdx, int[] polyIndicesInRegion, IPolymorphismWellAnalysisResult result, Quality quality, string resultString)
		{
			return resultString;
		}

		protected virtual string GetAverageResultString(int[] polyIndicesInRegion, IPolymorphismWellAnalysisResult result, int polyIdx, Quality quality, string resultString)
		{
			return resultString;
		}

		public virtual void ReloadAnalysisResults(PyrogramControl pyrogram)
		{

		}
		#endregion

	}
}
