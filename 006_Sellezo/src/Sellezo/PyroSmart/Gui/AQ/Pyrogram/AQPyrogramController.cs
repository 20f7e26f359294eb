/*
 * Drives one well's pyrogram view for AQ-style analysis, or SNP when the assay type says so.
 * LoadWellData pulls the well data, the latest analysis result and its setup from the analysis
 * controller and run document into _wellData, _last_result and _current_setup. The loading helpers
 * then read that shared state to draw regions, reference peaks, per-region result text and
 * histogram bars on an AQPyrogramControl. So LoadWellData must run before the helpers, which skip
 * their work while that state is null. Setup edits raise Dirty until a reanalysis succeeds;
 * quality edits raise Edited until Commit stores the result.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Sellezo.PyroSmart.BusinessLayer.Analysis;
using Sellezo.PyroSmart.BusinessLayer.Analysis.AQ.AQ_1_0;
using Sellezo.PyroSmart.BusinessLayer.BusinessObjects;
using Sellezo.PyroSmart.Gui.Base;
using Sellezo.PyroSmart.Gui.UserControls.PyroChart;
using Sellezo.PyroSmart.Gui.UserControls.PyroPlot;
using Sellezo.PyroSmart.Gui.UserControls.PyroSchedule;
using Sellezo.PyroSmart.Interfaces;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.Gui.AQ.UserControls.PyroPlot;

namespace Sellezo.PyroSmart.Gui.AQ.Pyrogram
{
	public class AQPyrogramController : BasePyrogramController
	{
		#region fields
		/// <summary>
		/// Latest analysis result for this well; stays null until LoadWellData finds one.
		/// </summary>
		protected IAQWellAnalysisResult _last_result = null;	
		#endregion

		/// <summary>
		/// Setup being viewed or edited. It comes from the result when there is one, else from
		/// Analysis.GetWellAnalysisSetup, and ReferencePeaks and ApplyAnalysisSetupAndReanalyze
		/// write into it.
		/// </summary>
		protected IAQWellAnalysisSetup _current_setup = null;
		
		#region constructors
		/// <summary>
		/// Defaults the assay type to AQ.
		/// </summary>
		public AQPyrogramController(int wellNr, AnalysisPolymorphismController analysisController) : this(wellNr, analysisController, AssayType.AQ)
		{
		}

		/// <summary>
		/// Decides in GetResult whether a region shows a result pattern (SNP) or per-allele
		/// frequencies (any other type).
		/// </summary>
		private AssayType assayType = AssayType.AQ;
		public AQPyrogramController(int wellNr, AnalysisPolymorphismController analysisController, AssayType assayType)
			: base(wellNr, analysisController)
		{
			this.assayType = assayType;
		}
		#endregion
		
		#region properties
		protected AQAnalysisController AQAnalysisController
		{
			// Null when the base controller is not an AQAnalysisController, which makes
			// LoadWellData return without loading anything.
			get { return AnalysisController as AQAnalysisController; }
		}
		public IAQWellAnalysisResult AQWellAnalysisResult
		{
			get { return _last_result; }
			private set { _last_result = value; }
		}
		public IAQWellAnalysisSetup AQWellAnalysisSetup
		{
			get { return _current_setup; }
			private set { _current_setup = value; }
		}
		#endregion properties

		#region implements abstract BasePyrogramController
		/// <summary>
		/// A negative well number or a non-AQ controller leaves every field unchanged. If neither a
		/// result nor a fallback setup is found, the previous setup is kept rather than cleared.
		/// </summary>
		public override void LoadWellData()
		{
			if (WellNr < 0 || AQAnalysisController == null)
			{
				return; 
			}
						
			IAQWellAnalysisResult theAnalysisResult = null;
			IWellData theWellData = null;

			if (this.AnalysisController != null)
			{
				theWellData = this.AnalysisController.RunDocument.GetWellData(WellNr);
				theAnalysisResult = (IAQWellAnalysisResult) this.AQAnalysisController.GetLatestAnalysisResult(this.WellNr);
			}

			// If there are available analysis data, then use this information.
			AQWellAnalysisResult = theAnalysisResult;
			if (AQWellAnalysisResult != null)
			{
				AQWellAnalysisSetup = AQWellAnalysisResult.GetPolymorphismSetup() as IAQWellAnalysisSetup;
			}			
			else
			{
				// Fallback for wells that have no result yet, so the setup can still be shown and
				// edited.
				IAQWellAnalysisSetup theSetup = Analysis.GetWellAnalysisSetup(this.AnalysisController.RunDocument, this.WellNr);
				// If there is no analysis data this may be because the user has defined a plate with wells that should not be handled. If we have not get an IAnalysisSetup that indicate we can not find any area of interest.
				if (theSetup != null)
				{
					AQWellAnalysisSetup = theSetup;
				}
			}
			_wellData = theWellData;
		}

		/// <summary>
		/// Uses the same choice as LoadWellData: the result's setup when a result exists, else the
		/// run document's setup. Unlike LoadWellData, it can return null.
		/// </summary>
		private IAQWellAnalysisSetup GetLatestAQWellAnalysisSetup()
		{
			IAQWellAnalysisSetup result;
			if (AQWellAnalysisResult != null)
			{
				result = AQWellAnalysisResult.GetPolymorphismSetup() as IAQWellAnalysisSetup;
			}
			else
			{
				result = Analysis.GetWellAnalysisSetup(this.AnalysisController.RunDocument, this.WellNr);
			}
			return result;
		}

		/// <summary>
		/// One flag per dispensation. The current setup must be non-null here, and Dirty marks the
		/// change for ApplyAnalysisSetupAndReanalyze.
		/// </summary>
		public override bool[] ReferencePeaks
		{
            set {
                AQWellAnalysisSetup.ReferencePeaks = value;
                Dirty = true; 
            } 
		}
		#endregion

		#region commands

		/// <summary>
		/// Drops quality edits by re-reading the latest stored result, then clears Edited.
		/// </summary>
		private void RevertEditing()
		{
			if (AnalysisController != null)
			{
				AQWellAnalysisResult = (IAQWellAnalysisResult) AQAnalysisController.GetLatestAnalysisResult(this._wellNr);
			}
			Edited = false;
		}
		/// <summary>
		/// Returns the setup to the result's copy, or to null when there is no result, and clears
		/// Dirty.
		/// </summary>
		private void RevertSetupChanges()
		{
			if (AQWellAnalysisResult != null)
			{
				AQWellAnalysisSetup = AQWellAnalysisResult.GetPolymorphismSetup() as IAQWellAnalysisSetup;
			}
			else
			{
				AQWellAnalysisSetup = null;
			}
			Dirty = false;
		}

		/// <summary>
		/// Copies the well's dispensation order into the edited setup and stores the setup on the
		/// well setup, replacing any existing one. It then asks the controller to reanalyze. Dirty
		/// is cleared only when that returns true, so a declined or failed reanalysis keeps the
		/// edit marked as pending.
		/// </summary>
		public override void ApplyAnalysisSetupAndReanalyze()
		{
			IAQWellAnalysisSetup thelatestSetup = GetLatestAQWellAnalysisSetup();
			IWellSetup theWellSetup = this.AnalysisController.RunDocument.GetWellSetup(this.WellNr);
			AQWellAnalysisSetup.SetDispOrder(theWellSetup.DispensationOrder);
			theWellSetup.AddOrReplaceWellAnalysisSetup(AQWellAnalysisSetup);

			bool ok = this.AnalysisController.AnalyzeAndApplyChangeWithQuery(this.WellNr, theWellSetup);
			if (ok)
			{
				Dirty = false;
			}
		}

        public AssayType AssayType
        {
            get { return assayType; }
            set { assayType = value; }
        }
        #endregion

        #region helpers
        /// <summary>
        /// Appends one "allele: NN%" line; a null frequency appends nothing. The stored frequency
        /// is a fraction, so 0.125 becomes 12.5 and rounds away from zero to 13.
        /// </summary>
        private static void AppendFrequencyResultForAllele(StringBuilder frequencyResult,
            IAQWellAnalysisResult result, int polymorphismIndex, string allele, int maxLength)
        {
            decimal? frequency = result.GetAlleleFrequency(polymorphismIndex, allele);

            if (frequency != null)
            {
                // An empty allele is a deletion; it is shown as the deletion string sized to the
                // longest allele.
                if (allele.Length == 0)
                    allele = AnalysisUtils.GetDeletionString(maxLength);
                StringBuilder sb = new StringBuilder();
                sb.Append(allele);
                sb.Append(": ");
                sb.Append(Math.Round(frequency.Value * 100, 0, MidpointRounding.AwayFromZero).ToString());
                sb.Append("%");
                if (sb.Length > 0)
                    frequencyResult.AppendLine(sb.ToString());
            }
        }
        #endregion

        #region not tested
        /// <summary>
        /// Edited follows the result's own IsEdited, so setting a region back to its original
        /// quality clears the flag again.
        /// </summary>
        public override void EditRegionQuality(int index, Quality quality)
		{
            AQWellAnalysisResult.EditRegionQuality(index, quality);

			if (!AQWellAnalysisResult.IsEdited())
			{
				Edited = false;
			}
			else
			{
				Edited = true;
			}
		}
		public override Quality GetRegionQuality(int varPos)
		{
			return AQWellAnalysisResult.GetOriginalQuality(varPos);
		}

        /// <summary>
        /// An empty string when no setup is loaded.
        /// </summary>
        public override string GetS2A()
        {
            if(AQWellAnalysisSetup != null)
                return AQWellAnalysisSetup.GetS2A();
            return string.Empty;
        }

        /// <summary>
        /// Fills five parallel lists with one entry per region that has at least one dispensation
        /// and one polymorphism; other regions are skipped. Only the region's first dispensation
        /// and first polymorphism are used. The counter index starts at 1, is passed by ref to
        /// GenerateResultToolStripText, and goes up once per emitted entry. For example, three
        /// regions where the middle one has no polymorphism give two entries.
        /// </summary>
        public void GetResult(IAQWellAnalysisResult result, out List<int> dispensionIndices,
            out List<string> results, out List<Quality> qualities, out List<string> toolTipTexts, out List<bool> isEdited, AssayType type)
        {
            dispensionIndices = new List<int>();
            qualities = new List<Quality>();
            results = new List<string>();
            toolTipTexts = new List<string>();
            isEdited = new List<bool>();
            int nrRegions = result.GetNrRegions();

            int index = 1;

            for (int ix = 0; ix < nrRegions; ix++)
            {
                int[] dispensations = result.WhatDispensationsArePartOfThisRegion(ix);
                if ((dispensations != null) && (dispensations.Length > 0))
                {
                    int[] polymorphisms = result.GetIndexesForPolymorphismsInRegion(ix);
                    if (polymorphisms.Length > 0)
                    {
                        dispensionIndices.Add(dispensations[0]);

                        int polymorphismIndex = polymorphisms[0];
                        Quality quality;
                        IRegionWarning[] warnings;
                        bool edited;
                        // SNP regions use the pattern quality, carry no warnings and never count
                        // as edited.
                        if (type == AssayType.SNP)
                        {
                            quality = result.GetPolymorphismPatternQuality(polymorphismIndex);
                            warnings = new IRegionWarning[0];
                            edited = false;
                        }
                        else
                        {
                            quality = result.GetPolymorphismQuality(polymorphismIndex);
                            warnings = result.GetAllQuantificationWarnings(polymorphismIndex);
                            edited = result.IsEdited(polymorphismIndex);
                        }
                        string toolTipText = GenerateResultToolStripText(result, polymorphisms, warnings, ref index);

                        string resultString;
                        // InsufficientData, Unsupported and Unanalyzed show fixed strings instead
                        // of a result.
                        switch (quality)
                        {
                            case Quality.InsufficientData:
                                resultString = AnalysisUtils.InsufficientDataString;
                                break;
                            case Quality.Unsupported:
                                resultString = AnalysisUtils.NotSupportedSiteString;

                                break;
                            case Quality.Unanalyzed:
                                resultString = AnalysisUtils.UnAnalyzedSiteString;

                                break;
                            default: // Quality OK, Warning or Error
                                if (type == AssayType.SNP)
                                {
                                    resultString = result.GetPolymorphismResultPattern(polymorphismIndex);
                                }
                                else
                                {
                                    StringBuilder frequencyResult = new StringBuilder();
                                    // Alleles come from the current setup, not the result. The
                                    // first loop finds the longest allele, so for "A", "" and "TG"
                                    // maxLength is 2 and the deletion string is two wide.
                                    string[] alleles = AQWellAnalysisSetup.GetPolymorphismAlleles(polymorphismIndex);
                                    int maxLength = 0;
                                    foreach (string allele in alleles)
                                    {
                                        maxLength = allele.Length > maxLength ? allele.Length : maxLength;
                                    }
                                    foreach (string allele in alleles)
                                    {
                                        AppendFrequencyResultForAllele(frequencyResult, result, polymorphismIndex, allele, maxLength);
                                    }
                                    resultString = frequencyResult.ToString();
                                }
                                break;
                        }
                        qualities.Add(quality);
                        results.Add(resultString);
                        toolTipTexts.Add(toolTipText);
                        isEdited.Add(edited);
                        index++;
                    }
                }
            }
        }

        #endregion not tested      

		/// <summary>
		/// Refreshes only the result layer, and only for AQ pyrogram controls.
		/// </summary>
		public override void ReloadAnalysisResults(PyrogramControl pyrogram)
		{
			AQPyrogramControl aqPyrogram = pyrogram as AQPyrogramControl;
			if (aqPyrogram != null)
			{
				Load_AnalysisResult_To_Pyrogram_Helper(aqPyrogram, true);
			}
		}

		/// <summary>
		/// Draws the setup layer. It shows region types when highlighting is asked for, then
		/// reference peaks matched to the dispensation count, then which dispensations may be
		/// picked as reference peaks from the S2A string.
		/// </summary>
		private void Load_AnalysisSetup_To_Pyrogram_Helper(AQPyrogramControl pyrogram, bool highlight_variable_region)
		{
			if (AQWellAnalysisSetup != null && WellData != null)
			{
				string color_string;
				string nr_string;
				AnalysisUtils.ConvertDispensationOrders(WellData.GetDispensationOrder(), out color_string, out nr_string);

				if (highlight_variable_region)
				{
					int[] region_nrs = AQWellAnalysisSetup.WhatRegionIsTheDispensationPartOf();
					DispensationRegionType[] region_types = AQWellAnalysisSetup.RegionTypes();
					pyrogram.SetRegions(region_types, region_nrs);
				}

                bool[] olda = AQWellAnalysisSetup.ReferencePeaks;
                bool[] newref;
                // Equal lengths are sent as they are. Extra flags are cut, so 12 flags for 10
                // dispensations keep the first 10. A shorter array is not sent at all.
                if (olda.Length == color_string.Length)
                {
                    newref = olda;
                    pyrogram.SetReferencePeaks(newref);
                }
                else if (olda.Length > color_string.Length)
                {
                    newref = new bool[color_string.Length];
                    for (int i = 0; i < newref.Length; i++)
                    {
                        newref[i] = olda[i];
                    }

                    pyrogram.SetReferencePeaks(newref);
                }

				pyrogram.SetAllowedReferencePeaks(Analysis.EnableDispensationsForSelectionAsReferencePeak(GetS2A(), color_string));
			}
		}

		/// <summary>
		/// Draws the result layer: result text per region, then histogram bars of the compensated
		/// theoretical peak heights at the dispensation moments.
		/// </summary>
		private void Load_AnalysisResult_To_Pyrogram_Helper(AQPyrogramControl pyrogram, bool highlight_variable_region)
		{
			if (AQWellAnalysisResult != null && WellData != null)
			{
                List<int> dispensionIndices;
                List<string> results;
                List<Quality> qualities;
                List<string> toolTipTexts;
                List<bool> isEdited;
                GetResult(AQWellAnalysisResult, out dispensionIndices, out results, out qualities, out toolTipTexts, out isEdited, AssayType);

				pyrogram.SetResults(dispensionIndices, results, qualities, toolTipTexts, isEdited);


				string color_string;
				string nr_string;
				AnalysisUtils.ConvertDispensationOrders(WellData.GetDispensationOrder(), out color_string, out nr_string);

                int[] dispIndexes = WellData.GetDispensationMomentsWithoutES();

				decimal[] compPeakHeights = AQWellAnalysisResult.GetCompensatedTheoreticalPeakHaights();
                int pl = AQWellAnalysisResult.AnalyzableDispensationOrderLength();

                // Keeps only the analyzable dispensations so bars line up with the heights; 15
                // moments with an analyzable length of 12 keep the first 12.
                if (dispIndexes.Length > pl)
                {
                    int[] resDispIndexes = new int[pl];
                    for (int i = 0; i < pl; i++)
                        resDispIndexes[i] = dispIndexes[i];
                    dispIndexes = resDispIndexes;
                }
				// No heights means no histogram call.
				if (compPeakHeights.Length > 0)
				{
					pyrogram.SetHistograms(dispIndexes, compPeakHeights);
				}
			}
		}

		/// <summary>
		/// The base pyrogram loads first; then the setup layer, then the result layer are drawn on
		/// top.
		/// </summary>
		protected override void LoadPyrogramHelper(PyrogramControl pyrogram, bool highlight_variable_region, bool includeWellName)
		{
			base.LoadPyrogramHelper(pyrogram, highlight_variable_region, includeWellName);
		
			AQPyrogramControl aqPyrogram = pyrogram as AQPyrogramControl;
			if(aqPyrogram != null)
			{
				Load_AnalysisSetup_To_Pyrogram_Helper(aqPyrogram, highlight_variable_region);
				Load_AnalysisResult_To_Pyrogram_Helper(aqPyrogram, highlight_variable_region);
			}		
		}
		
		/// <summary>
		/// Same order as the control overload, reaching the control through the view.
		/// </summary>
		protected override void LoadPyrogramHelper(BasePyrogramView pyrogramView, bool highlight_variable_region)
		{
			base.LoadPyrogramHelper(pyrogramView, highlight_variable_region);
			AQPyrogramControl aqPyrogram = pyrogramView.Pyrogram as AQPyrogramControl;
			if (aqPyrogram != null)
			{
				Load_AnalysisSetup_To_Pyrogram_Helper(aqPyrogram, highlight_variable_region);
				Load_AnalysisResult_To_Pyrogram_Helper(aqPyrogram, highlight_variable_region);
			}
		}

		/// <summary>
		/// Saves the possibly edited result into the run document for this well and clears Edited.
		/// </summary>
		public override void Commit()
		{
			AnalysisController.RunDocument.AddWellAnalysisResult(WellNr, AQWellAnalysisResult);
            Edited = false;
        }
    }



}
