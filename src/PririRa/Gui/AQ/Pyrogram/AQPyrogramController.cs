/*
 * Acts as the per-well controller for allele-quantification pyrogram views. LoadWellData must run
 * first, because it fills the well data, the latest result and the analysis setup that the other
 * methods read. Reference-peak edits set Dirty until ApplyAnalysisSetupAndReanalyze succeeds, and
 * quality edits set Edited until Commit writes the result back to the run document. The display
 * helpers trim the setup and result arrays to the dispensation order before handing them to an
 * AQPyrogramControl. Result rows show each allele's frequency as a rounded percentage, or a
 * placeholder string for insufficient, unsupported or unanalyzed sites.
 */
using System;
using System.Collections.Generic;
using System.Text;

using PririRa.Gui.Base;
using PririRa.Gui.AQ.UserControls.PyroPlot;
using PririRa.Utils;
using PririRa.Interfaces;
using PririRa.BusinessLayer.Analysis.AQ.AQ_1_0;
using PririRa.BusinessLayer.Analysis;
using PririRa.Gui.UserControls.PyroPlot;
using System.Windows.Forms;
using System.Xml.Serialization;
using AQAnalysis = PririRa.BusinessLayer.Analysis.AQ.AQ_1_0.Analysis;

namespace PririRa.Gui.AQ.Pyrogram
{
    public class AQPyrogramController : BasePyrogramController
	{
		/// <summary>
		/// Optional assay type from the constructor, null unless passed in, and read and written
		/// only through AssayType.
		/// </summary>
		private string assayType;

        public AQPyrogramController(int wellNr, AnalysisPolymorphismController analysisController, string assayType = null)
            : base(wellNr, analysisController)
		{
			this.assayType = assayType;
		}

        #region WellData

        /// <summary>
        /// Load all needed well data from the DataController
        /// </summary>
		public override void LoadWellData()
		{
			// A negative well number, or a controller that is not an AQAnalysisController, returns
			// early and leaves the previous result, setup and well data in place.
			if (_wellNr < 0 || AQAnalysisController == null)
			{
				return;
			}
			IAQWellAnalysisResult lastResult = null;
			IWellData wellData = null;

			if (AnalysisController != null)
			{
				wellData = AnalysisController.RunDocument.GetWellData(_wellNr);
				// Throws InvalidCastException if the controller returns a non-null result that is
				// not an IAQWellAnalysisResult.
				lastResult = (IAQWellAnalysisResult)AQAnalysisController.GetLatestAnalysisResult(this._wellNr);
			}

			// The result may be null when the well has not been analyzed yet, which drives the
			// fallback below.
			this.AQWellAnalysisResult = lastResult;

			if (this.AQWellAnalysisResult != null)
			{
				// The setup comes from the result itself, so it matches what produced the result;
				// the "as" cast yields null if that setup is not an AQ setup.
				this.AQWellAnalysisSetup = this.AQWellAnalysisResult.GetPolymorphismSetup() as IAQWellAnalysisSetup;
			}
			else
			{
				// Without a result, the run document's default setup for this well is used; if
				// that is also null, the setup field keeps whatever value it had before.
				IAQWellAnalysisSetup defaultSetup = AQAnalysis.GetWellAnalysisSetup(this.AnalysisController.RunDocument, this.WellNr);
				if (defaultSetup != null)
				{
					this.AQWellAnalysisSetup = defaultSetup;
				}
			}

			this._wellData = wellData;
		}

        /// <summary>
        /// Resolves the setup the same way LoadWellData does, from the result first and the run
        /// document second, but only returns it and leaves AQWellAnalysisSetup unchanged.
        /// </summary>
        private IAQWellAnalysisSetup GetLatestAQWellAnalysisSetup()
        {
            IAQWellAnalysisSetup wellAnalysisSetup;
            if (this.AQWellAnalysisResult != null)
            {
                wellAnalysisSetup = this.AQWellAnalysisResult.GetPolymorphismSetup() as IAQWellAnalysisSetup;
            }
            else
            {
                wellAnalysisSetup = AQAnalysis.GetWellAnalysisSetup(this.AnalysisController.RunDocument, this.WellNr);
            }

            return wellAnalysisSetup;
        }
        #endregion

        #region Protected properties
		/// <summary>
		/// Sets the reference peaks of the AQWellAnalysisSetup
		/// </summary>
		public override bool[] ReferencePeaks
		{
			set
			{
				// Writes straight into the current setup object, so this throws
				// NullReferenceException when no setup is loaded.
				AQWellAnalysisSetup.ReferencePeaks = value;
				// Dirty marks setup changes that have not yet been reanalyzed;
				// ApplyAnalysisSetupAndReanalyze clears it only on success.
				this.Dirty = true;
			}
		}
		#endregion

		#region Public methods
		private void RevertEditing()
		{
			if (AnalysisController != null)
			{
				// Reloading the latest stored result drops any in-memory quality edits made
				// through EditRegionQuality or EditPolymorphismQuality.
				AQWellAnalysisResult = (IAQWellAnalysisResult)this.AQAnalysisController.GetLatestAnalysisResult(this._wellNr);
			}

			this.Edited = false;
		}

		private void RevertSetupChanges()
		{
			if (this.AQWellAnalysisResult != null)
			{
				this.AQWellAnalysisSetup = this.AQWellAnalysisResult.GetPolymorphismSetup() as IAQWellAnalysisSetup;
			}
			else
			{
				// With no result there is no setup to restore from, so the setup becomes null and
				// setup-dependent display steps are skipped.
				this.AQWellAnalysisSetup = null;
			}

			this.Dirty = false;
		}
 
		/// <summary>
		/// Analyze well with current changes to analysissetup
		/// </summary>
		public override void ApplyAnalysisSetupAndReanalyze()
		{
            GetLatestAQWellAnalysisSetup();

			IWellSetup currentWellSetup = AnalysisController.RunDocument.GetWellSetup(this.WellNr);
			// The well setup's dispensation order is copied into the analysis setup before it is
			// attached, so both agree when the well is reanalyzed.
			AQWellAnalysisSetup.SetDispOrder(currentWellSetup.DispensationOrder);
			currentWellSetup.AddOrReplaceWellAnalysisSetup(AQWellAnalysisSetup);

			// Old warnings are cleared so that only warnings from the coming analysis remain on
			// the setup.
			this.AQWellAnalysisSetup.ClearWarnings();

			// When this returns false, the setup stays attached to the well setup but Dirty
			// remains true, so the change still counts as pending.
			bool success = AnalysisController.AnalyzeAndApplyChangeWithQuery(this.WellNr, currentWellSetup);
			if (success)
			{
				this.Dirty = false;
			}
        }
        #endregion

        #region Protected properties

		public string AssayType
		{
			get
			{
				return this.assayType;
			}
			set
			{
				this.assayType = value;
			}
		}

		protected AQAnalysisController AQAnalysisController
		{
			get
			{
				// Null when AnalysisController is null or of another controller type; LoadWellData
				// returns early in that case.
				return AnalysisController as AQAnalysisController;
			}
		}

		/// <summary>
		/// Protected backing field, so subclasses can replace the result even though the property
		/// setter is private.
		/// </summary>
		protected IAQWellAnalysisResult _last_result;
        /// <summary>
        /// The latest AQ analysisresult for the current well
        /// </summary>
		public IAQWellAnalysisResult AQWellAnalysisResult
		{
			get
			{
				return _last_result;
			}
			private set
			{
				_last_result = value;
			}
		}

        protected IAQWellAnalysisSetup _current_setup;
        /// <summary>
        /// The current AQ analysissetup for the current analysisresult
        /// </summary>
		public IAQWellAnalysisSetup AQWellAnalysisSetup
		{
			get
			{
				return _current_setup;
			}
			private set
			{
				_current_setup = value;
			}
		}
        #endregion

        #region Edit quality and frequency
        /// <summary>
        /// Edit quality of analysisresult
        /// </summary>
        /// <param name="index">The index of the sequencing region (not the dispensation region)</param>
        /// <param name="quality">Quality to set</param>
        public override void EditRegionQuality(int index, Quality quality)
        {
            // Edited follows IsEdited on the result rather than being set unconditionally, so
            // setting a quality back to its original value can clear Edited again.
            AQWellAnalysisResult.EditRegionQuality(index, quality);
            if (!AQWellAnalysisResult.IsEdited())
            {
                this.Edited = false;
                return;
            }

            this.Edited = true;
        }

        /// <summary>
        /// Edit quality of analysisresult
        /// </summary>
        /// <param name="index">The index of the polymorphism</param>
        /// <param name="quality">Quality to set</param>
        public override void EditPolymorphismQuality(int index, Quality quality)
        {
            AQWellAnalysisResult.EditPolymorphismQuality(index, quality);
            if (!AQWellAnalysisResult.IsEdited())
            {
                this.Edited = false;
                return;
            }

            this.Edited = true;
        }

		public override Quality GetPolymorphismQuality(int varPos)
		{
			// Returns the quality before any user edits, not the edited one.
			return _last_result.GetOriginalQuality(varPos);
		}
        #endregion

		/// <summary>
		/// Retrieve S2A from AQWellAnalysisSetup
		/// </summary>
		/// <returns></returns>
		public override string GetS2A()
		{
			if (AQWellAnalysisSetup != null)
			{
				return AQWellAnalysisSetup.GetS2A();
			}
			else
			{
				// With no setup loaded there is no S2A, and callers get an empty string instead of
				// null.
				return string.Empty;
			}
		}

        #region BasePyrogramController Members
		/// <summary>
		/// get individual result string
		/// </summary>
		/// <param name="polyIdx"></param>
		/// <param name="polyIndicesInRegion"></param>
		/// <param name="result"></param>
		/// <param name="quality"></param>
		/// <param name="resultString"></param>
		/// <returns></returns>
		protected override string GetIndividualResultString(int polyIdx, int[] polyIndicesInRegion, IPolymorphismWellAnalysisResult result, Quality quality, string resultString)
		{
			// A result that is not an AQ result falls through, and the caller's resultString is
			// returned unchanged.
			IAQWellAnalysisResult aqresult = result as IAQWellAnalysisResult;
			if (aqresult != null)
			{
				switch (quality)
				{
					case Quality.InsufficientData:
						resultString = AnalysisUtils.InsufficientDataString;
						break;

					case Quality.NotSupported:
						resultString = AnalysisUtils.NotSupportedSiteString;
						break;

					case Quality.NotAnalyzed:
						resultString = AnalysisUtils.UnAnalyzedSiteString;
						break;

					default:
					{
						//result get formated with maximum length. 
						StringBuilder frequencyResult = new StringBuilder();
						// polyIndicesInRegion maps the row index polyIdx to the setup's
						// polymorphism index.
						string[] alleles = AQWellAnalysisSetup.GetPolymorphismAlleles(polyIndicesInRegion[polyIdx]);
						int maxStringLength = 0;
						foreach (string allele in alleles)
						{
							// The longest allele length sizes the deletion marker for an empty
							// allele, so that row lines up with the others; for example, alleles
							// "AG" and "" give a two-character deletion string.
							maxStringLength = allele.Length > maxStringLength ? allele.Length : maxStringLength;
						}

						foreach (string allele in alleles)
						{
							// Each allele adds one line, such as "C 27 %" and then "T 73 %";
							// alleles without a frequency add nothing.
							AppendFrequencyResultForAllele(frequencyResult, aqresult, polyIndicesInRegion[polyIdx], allele, maxStringLength);
						}

						resultString = frequencyResult.ToString();
						break;
					}
				}
			}
			return resultString;
		}

		/// <summary>
		/// Get the result string for average row
		/// </summary>
		/// <param name="polyIndicesInRegion"></param>
		/// <param name="result"></param>
		/// <param name="polyIdx"></param>
		/// <param name="quality"></param>
		/// <param name="resultString"></param>
		/// <returns></returns>
		protected override string GetAverageResultString(int[] polyIndicesInRegion, IPolymorphismWellAnalysisResult result, int polyIdx, Quality quality, string resultString)
		{
			IAQWellAnalysisResult aqresult = result as IAQWellAnalysisResult;
			if (aqresult != null)
			{
				switch (quality)
				{
					case Quality.InsufficientData:
						resultString = AnalysisUtils.InsufficientDataString;
						break;

					case Quality.NotSupported:
						resultString = AnalysisUtils.NotSupportedSiteString;
						break;

					case Quality.NotAnalyzed:
						resultString = AnalysisUtils.UnAnalyzedSiteString;
						break;

					default:
						// The average row shows only quality placeholders and never frequencies,
						// so an acceptable quality gives an empty string.
						resultString = string.Empty;
						break;
				}
			}
			return resultString;
		}

        /// <summary>
        /// Get the frequency result string for the allele - percentage string : for example C 27.07 %
        /// </summary>
        /// <param name="frequencyResult"></param>
        /// <param name="result"></param>
        /// <param name="polymorphismIndex"></param>
        /// <param name="allele"></param>
        /// <param name="maxLength"></param>
		private static void AppendFrequencyResultForAllele(StringBuilder frequencyResult, IAQWellAnalysisResult result, int polymorphismIndex, string allele, int maxLength)
		{
			decimal? frequency = result.GetAlleleFrequency(polymorphismIndex, allele);

            // A missing frequency skips the allele entirely rather than printing an empty
            // percentage.
            if (frequency == null)
                return;

            string frequencyAllele = allele;
            
            if (frequencyAllele.Length == 0)
                frequencyAllele = AnalysisUtils.GetDeletionString(maxLength);
            
            StringBuilder resultline = new StringBuilder();
            resultline.Append(frequencyAllele);
            resultline.Append(" ");
			// The frequency is a fraction, scaled to a percentage and rounded to a whole number
			// with midpoints away from zero: 0.2707 becomes 27.07 and then 27, and 0.125 becomes
			// 12.5 and then 13.
			decimal value = Math.Round((Decimal)frequency * 100, 0, MidpointRounding.AwayFromZero);

            resultline.Append(value.ToString());
            resultline.Append(" %");

            if (resultline.Length > 0)
            {
                frequencyResult.AppendLine(resultline.ToString());
            }
		}

        #endregion

        #region PyroPlot / Pyrogram mechanisms
        /// <summary>
        /// Reload the pyrogram to show a new dispensation signal dispensation
        /// </summary>
        /// <param name="pyrogram"></param>
		public override void ReloadAnalysisResults(PyrogramControl pyrogram)
		{
			// Only the results layer is reloaded, not regions or reference peaks; a control that
			// is not an AQPyrogramControl is ignored.
			AQPyrogramControl aqpyrogram = pyrogram as AQPyrogramControl;
			if (aqpyrogram != null)
			{
				Load_AnalysisResult_To_Pyrogram_Helper(aqpyrogram, true);
			}
		}

        /// <summary>
        /// Load the regions setup to pyrogram helper method
        /// </summary>
        /// <param name="pyrogram"></param>
        /// <param name="highlight_variable_region"></param>
        private void Load_AnalysisSetup_To_Pyrogram_Helper(AQPyrogramControl pyrogram, bool highlight_variable_region)
		{
            // Both the setup and the well data are required, since the dispensation order drives
            // every array length below.
            if (AQWellAnalysisSetup != null && WellData != null)
			{
				string disporder;
				string backdisporder;
				// Only the first converted order is used here; its length is the number of
				// dispensations the control displays.
				AnalysisUtils.ConvertDispensationOrders(WellData.GetDispensationOrder(), out disporder, out backdisporder);

				if (highlight_variable_region)
				{
					// Regions are pushed only when highlighting is requested; otherwise the
					// control keeps whatever regions it had.
					int[] regions = AQWellAnalysisSetup.WhatRegionIsTheDispensationPartOf();
					DispensationRegionType[] regionTypes = AQWellAnalysisSetup.RegionTypes();
					pyrogram.SetRegions(regionTypes, regions);
				}

                bool[] refpeaks = AQWellAnalysisSetup.ReferencePeaks;
                bool[] referencePeaks;
				// Equal-length flags are passed as they are, and longer ones are cut to the first
				// disporder.Length entries, so 12 flags over 10 dispensations keep the first 10;
				// shorter arrays set no reference peaks at all.
				if (refpeaks.Length == disporder.Length)
				{
                    referencePeaks = refpeaks;
                    pyrogram.SetReferencePeaks(referencePeaks);
				}
				else if (refpeaks.Length > disporder.Length)
				{
                    referencePeaks = new bool[disporder.Length];
                    for (int i = 0; i < referencePeaks.Length; ++i)
						referencePeaks[i] = refpeaks[i];
					pyrogram.SetReferencePeaks(referencePeaks);
				}

                // Which dispensations may be chosen as reference peaks is derived from the S2A
                // string and the dispensation order, so an empty S2A is passed when no setup
                // exists.
                pyrogram.SetAllowedReferencePeaks(AQAnalysis.EnableDispensationsForSelectionAsReferencePeak(GetS2A(), disporder));
			}
		}

        /// <summary>
        /// Load the analysis results to pyrogram helper method
        /// </summary>
        /// <param name="pyrogram"></param>
        /// <param name="highlight_variable_region"></param>
		private void Load_AnalysisResult_To_Pyrogram_Helper(AQPyrogramControl pyrogram, bool highlight_variable_region)
		{
            // Without a result or well data nothing is drawn, so the control keeps its previous
            // results.
            if (AQWellAnalysisResult != null && WellData != null)
            {
                List<List<int>> dispIndexList;
                List<List<string>> variableList;
                List<List<int>> dispIndexListForWhole;
                List<List<Quality>> qualityList;
                List<List<string>> mutationalFrequenciesList;
                List<List<bool>> adjacentList;
                // Fills six parallel list structures from the result, which SetResults takes in a
                // different argument order than GetResult returns them.
                GetResult(AQWellAnalysisResult, out dispIndexList, out dispIndexListForWhole, out variableList, out qualityList, out mutationalFrequenciesList, out adjacentList);
                pyrogram.SetResults(dispIndexList, variableList, dispIndexListForWhole, qualityList, mutationalFrequenciesList, adjacentList);

                string disporder;
                string backdisporder;
                AnalysisUtils.ConvertDispensationOrders(WellData.GetDispensationOrder(), out disporder, out backdisporder);
                int[] moments = WellData.GetDispensationMomentsWithoutES();
                decimal[] heights = AQWellAnalysisResult.GetCompensatedTheoreticalPeakHeights();
                int length = AQWellAnalysisResult.AnalyzableDispensationOrderLength();
                // Dispensation moments beyond the analyzable length are dropped, so 20 moments
                // with an analyzable length of 18 keep the first 18; a shorter array is left as it
                // is.
                if (moments.Length > length)
                {
                    int[] tmp_moments = new int[length];
                    for (int i = 0; i < length; ++i)
                        tmp_moments[i] = moments[i];
                    moments = tmp_moments;
                }

                // Histograms are drawn only when the result has theoretical peak heights.
                if (heights.Length > 0)
                     pyrogram.SetHistograms(moments, heights);
            }
        }

        /// <summary>
        /// Load pyrogram helper method
        /// </summary>
        /// <param name="pyrogram"></param>
        /// <param name="highlight_variable_region"></param>
        /// <param name="includeWellName"></param>
        protected override void LoadPyrogramHelper(PyrogramControl pyrogram, bool highlight_variable_region, bool includeWellName)
		{
            // The base class loads the shared pyrogram content first; the AQ setup and then the AQ
            // results are layered on top only for an AQ control.
            base.LoadPyrogramHelper(pyrogram, highlight_variable_region, includeWellName);
            AQPyrogramControl aqpyrogram = pyrogram as AQPyrogramControl;
            if (aqpyrogram != null)
            {
                this.Load_AnalysisSetup_To_Pyrogram_Helper(aqpyrogram, highlight_variable_region);
                this.Load_AnalysisResult_To_Pyrogram_Helper(aqpyrogram, highlight_variable_region);
            }
        }

        /// <summary>
        /// Load pyrogram helper method
        /// </summary>
        /// <param name="pyrogramView"></param>
        /// <param name="highlight_variable_region"></param>
        protected override void LoadPyrogramHelper(BasePyrogramView pyrogramView, bool highlight_variable_region)
        {
            base.LoadPyrogramHelper(pyrogramView, highlight_variable_region);
            // This overload reaches the control through the view's Pyrogram and otherwise matches
            // the overload above.
            AQPyrogramControl aqpyrogram = pyrogramView.Pyrogram as AQPyrogramControl;
            if (aqpyrogram != null)
            {
                this.Load_AnalysisSetup_To_Pyrogram_Helper(aqpyrogram, highlight_variable_region);
                this.Load_AnalysisResult_To_Pyrogram_Helper(aqpyrogram, highlight_variable_region);
            }
        }
        #endregion

        #region IWellAnalysisController Members

		public override void Commit()
		{
			// Stores the current in-memory result, including quality edits, in the run document;
			// Dirty is left untouched, so pending setup changes stay pending.
			AnalysisController.RunDocument.AddWellAnalysisResult(this.WellNr, AQWellAnalysisResult);
            this.Edited = false;
        }

        #endregion
    }
}
