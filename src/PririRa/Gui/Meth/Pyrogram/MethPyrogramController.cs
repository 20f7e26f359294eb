/*
 * Connects one well's methylation analysis data to a methylation pyrogram plot and keeps the
 * user's pending edits to it. LoadWellData fills two pieces of shared state: the latest analysis
 * result and a current setup, which comes from that result or, when there is no result, from the
 * run document. The plot helpers read both to draw region markings, reference and
 * bisulfite-control peaks, result strings and theoretical-peak histograms. Peak edits change the
 * current setup and set Dirty until ApplyAnalysisSetupAndReanalyze succeeds. Quality edits change
 * the result and set Edited until Commit writes the result back to the run document.
 */
using System;
using System.Collections.Generic;
using PririRa.BusinessLayer.Analysis.Meth.Meth_1_0;
using PririRa.Gui.Base;
using PririRa.Gui.UserControls.PyroPlot;
using PririRa.Interfaces;
using PririRa.Utils;
using PririRa.Gui.Meth.UserControls.PyroPlot;

namespace PririRa.Gui.Meth.Pyrogram
{
    using Utils = PririRa.Utils;
    using Analysis = PririRa.BusinessLayer.Analysis.Meth.Meth_1_0.Analysis;
	public class MethPyrogramController : BasePyrogramController
	{
        /// <summary>
        /// Latest analysis result for the well, or null when none exists yet; it backs
        /// MethWellAnalysisResult.
        /// </summary>
        protected IMethylationWellAnalysisResult _last_result;
		/// <summary>
		/// Setup that peak edits change and that reanalysis sends back to the well setup; it backs
		/// MethWellAnalysisSetup.
		/// </summary>
		protected IMethylationWellAnalysisSetup _current_setup;

        public MethPyrogramController(int wellNr, AnalysisPolymorphismController analysisController)
			: base(wellNr, analysisController)  
		{       
        }
        public override void LoadWellData()
        {
            if (WellNr < 0)
            { // this also complies to "AllWells" and no well data has to be loaded, so return
                return;
            }      
            // Both stay null when there is no analysis controller, so a controller-less instance
            // ends with no well data and no result.
            IMethylationWellAnalysisResult result = null;
                       
            IWellData wellData = null;

            if (AnalysisController != null)
            {
                wellData = AnalysisController.RunDocument.GetWellData(this.WellNr);
                result = (IMethylationWellAnalysisResult)AnalysisController.GetLatestAnalysisResult(this.WellNr);
            }

            MethWellAnalysisResult = result as IMethylationWellAnalysisResult;
            if (MethWellAnalysisResult != null)
            {
                // _last_result is the value just assigned through MethWellAnalysisResult, so the
                // setup is the one that produced this result.
                MethWellAnalysisSetup = _last_result.GetPolymorphismSetup() as IMethylationWellAnalysisSetup;
            }
            else
            {
                IMethylationWellAnalysisSetup setup = null;
                if (AnalysisController != null)
                {
                    setup = Analysis.GetWellAnalysisSetup(AnalysisController.RunDocument, this.WellNr);
                }
                // Only replaces the current setup when the run document has one, so an earlier
                // setup is kept otherwise.
                if (setup != null)
                {
                    MethWellAnalysisSetup = setup;
                }
            }

            _wellData = wellData;
        }

		/// <summary>
		/// Prefers the setup stored with the latest result and falls back to the run document's
		/// setup for this well.
		/// </summary>
		private IMethylationWellAnalysisSetup GetLatestCpGWellAnalysisSetup()
		{
			IMethylationWellAnalysisSetup setup;
			if (MethWellAnalysisResult != null)
			{
				setup = MethWellAnalysisResult.GetPolymorphismSetup() as IMethylationWellAnalysisSetup;
			}
			else
			{
				setup = Analysis.GetWellAnalysisSetup(AnalysisController.RunDocument, WellNr);
			}

			return setup;
		}
		
		public override bool[] ReferencePeaks
		{
			set 
			{
                // The new flags are only staged on the setup; Dirty tells the view that a
                // reanalysis is pending.
                MethWellAnalysisSetup.ReferencePeaks = value;
				Dirty = true; 
			}
		}

		public override bool[] BisulfiteTreatmentControls
		{
			set
			{
				MethWellAnalysisSetup.BisulfiteTreatmentControls = value;
				Dirty = true;
			}
		}

		private void RevertEditing()
		{
			if(AnalysisController != null)
			{
				// Throws away quality edits by reloading the stored result from the analysis
				// controller.
				MethWellAnalysisResult = (IMethylationWellAnalysisResult)AnalysisController.GetLatestAnalysisResult(_wellNr);
			}
			Edited = false;
		}

		private void RevertSetupChanges()
		{
			// Restores the setup that produced the current result; with no result the setup is
			// cleared.
			if(MethWellAnalysisResult != null)
			{
				MethWellAnalysisSetup = MethWellAnalysisResult.GetPolymorphismSetup() as IMethylationWellAnalysisSetup;
			}
			else
			{
				MethWellAnalysisSetup = null;
			}
            
            Dirty = false;
		}

		public override void ApplyAnalysisSetupAndReanalyze()
		{
            IMethylationWellAnalysisSetup setup = GetLatestCpGWellAnalysisSetup();

            IWellSetup well_setup = AnalysisController.RunDocument.GetWellSetup(WellNr);
            // Brings the setup's dispensation order in line with the well setup before analysis,
            // so the two always match.
            if (MethWellAnalysisSetup.GetDispOrder() != well_setup.DispensationOrder)
            {
                MethWellAnalysisSetup.SetDispOrder(well_setup.DispensationOrder);
            }
            MethWellAnalysisSetup.ClearWarnings();

		    // override any previous setup with the new latest setup of the controller.
		    well_setup.AddOrReplaceWellAnalysisSetup(MethWellAnalysisSetup);

			// analyzes and displays an error message if something goes wrong...
		    bool success = AnalysisController.AnalyzeAndApplyChangeWithQuery(WellNr, well_setup);
		    // Dirty is only cleared on success, so a failed analysis leaves the staged setup
		    // changes pending.
		    if (success == true)
            {
                Dirty = false;
            }
		}

		public IMethylationWellAnalysisResult MethWellAnalysisResult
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

		public IMethylationWellAnalysisSetup MethWellAnalysisSetup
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

		public override void EditRegionQuality(int index, Quality quality)
		{
            MethWellAnalysisResult.EditRegionQuality(index, quality);
			// Edited follows the result's own edit state, so setting a quality back to its
			// original value clears the flag.
			if(MethWellAnalysisResult.IsEdited() == false) 
			{ // resetting to the original value
				Edited = false;
			}
			else
			{
				Edited = true;
			}
		}

		public override void EditPolymorphismQuality(int index, Quality quality)
		{
            MethWellAnalysisResult.EditPolymorphismQuality(index, quality);
			if(MethWellAnalysisResult.IsEdited() == false) 
			{ // resetting to the original value
				Edited = false;
			}
			else
			{
				Edited = true;
			}
		}

		public override Quality GetPolymorphismQuality(int varPos)
		{
            // Returns the original quality stored in the result, not a user-edited one.
            return _last_result.GetOriginalQuality(varPos);
        }

        public override string GetS2A()
        {
            // return if you can, or return empty string...
            if (MethWellAnalysisSetup != null)
            {
                return MethWellAnalysisSetup.GetS2A();
            }

            // An empty string is returned when there is no setup.
            return String.Empty;
        }

        public string GetSBBT()
        {
            if (MethWellAnalysisSetup != null)
            {
                return MethWellAnalysisSetup.SequenceBeforeBisulfiteTreatment;
            }

            return String.Empty;
        }

		/// <summary>
		/// Maps a site's quality to a display string: the three not-available qualities get fixed
		/// texts, and any other quality shows the methylation as a whole percentage.
		/// </summary>
		protected override string GetIndividualResultString(int polyIdx, int[] polyIndicesInRegion, BusinessLayer.Analysis.IPolymorphismWellAnalysisResult result, Quality quality, string resultString)
		{
			IMethylationWellAnalysisResult mRes = result as IMethylationWellAnalysisResult;
			if(mRes != null) 
			{
				switch(quality) 
				{
				case Quality.NA_insufficientdata:
					resultString = AnalysisUtils.InsufficientDataString;
					break;
				
				case Quality.NA_notsupported:
					resultString = AnalysisUtils.NotSupportedSiteString;
					break;

				case Quality.NA_notanalyzed:
					resultString = AnalysisUtils.UnAnalyzedSiteString;
					break;
				
				default :
					// polyIdx indexes into polyIndicesInRegion, which gives the site's index in
					// the whole result.
					decimal? methylation = mRes.GetPolymorphismMethylation(polyIndicesInRegion[polyIdx]);
				    // When there is no methylation value, the resultString passed in is returned
				    // unchanged.
				    if (null != methylation) 
                    {
                        // Example: 0.125 becomes 12.5, and rounding away from zero gives 13, shown
                        // as "13%".
                        decimal percentage = Math.Round((decimal)methylation * 100,0,MidpointRounding.AwayFromZero);
                        resultString = percentage + "%";
                    }

					break;
				}
			}

			return resultString;
		}

		/// <summary>
		/// Works like GetIndividualResultString, but the percentage gets the "Ø " prefix, e.g.
		/// 0.125 is shown as "Ø 13%".
		/// </summary>
		protected override string GetAverageResultString(int[] polyIndicesInRegion, BusinessLayer.Analysis.IPolymorphismWellAnalysisResult result, int polyIdx, Quality quality, string resultString)
		{
			IMethylationWellAnalysisResult mRes = result as IMethylationWellAnalysisResult;
			if(mRes != null) 
			{
				switch(quality) 
				{
				case Quality.NA_insufficientdata:
					resultString = AnalysisUtils.InsufficientDataString;
					break;
				
				case Quality.NA_notsupported:
					resultString = AnalysisUtils.NotSupportedSiteString;
					break;

				case Quality.NA_notanalyzed:
					resultString = AnalysisUtils.UnAnalyzedSiteString;
					break;
				
				default :
                    decimal? methylation = mRes.GetPolymorphismMethylation(polyIndicesInRegion[polyIdx]);
                    if (null != methylation) 
					{
                        decimal percentage = Math.Round((decimal)methylation * 100,0,MidpointRounding.AwayFromZero);
                        resultString = "Ø " + percentage.ToString() + "%"; 
					}
					break;
				}
			}

			return resultString;
		}

		public override void ReloadAnalysisResults(PririRa.Gui.UserControls.PyroPlot.PyrogramControl pyrogram)
		{
			MethPyrogramControl cPyrogram = pyrogram as MethPyrogramControl;
			// Any other kind of pyrogram control is ignored.
			if(cPyrogram != null)
			{
				Load_AnalysisResult_To_Pyrogram_Helper(cPyrogram, true);
			}

		}

		/// <summary>
		/// Puts the setup's markings on the plot: variable regions when asked, the reference and
		/// bisulfite-control peak flags, and which dispensations may be picked for each. Nothing
		/// happens without both a setup and well data.
		/// </summary>
		private void Load_AnalysisSetup_To_Pyrogram_Helper(MethPyrogramControl pyrogram, bool highlight_variable_region)
		{
			if(MethWellAnalysisSetup != null && WellData != null)
			{
				string multiShotDispensationOrder = MethWellAnalysisSetup.GetMultiShotDispensationOrder();

				string setupDispensationString;
				string unusedDispensationString;
				AnalysisUtils.ConvertDispensationOrders(WellData.GetDispensationOrder(), out setupDispensationString, out unusedDispensationString);
				
				if (highlight_variable_region)
				{
					int[] polymorphismToPlotMap = MethWellAnalysisSetup.WhatRegionIsTheDispensationPartOf();
					Utils.DispensationRegionType[] regionTypes = MethWellAnalysisSetup.RegionTypes();
					pyrogram.SetRegions(regionTypes, polymorphismToPlotMap);
				}

				// Set reference peaks (CpG peaks).
				bool[] refPeaks = MethWellAnalysisSetup.ReferencePeaks;

				bool[] shiftedRefPeaks = new bool[0];

				// Flags are cut down to the dispensation string length, e.g. 12 flags for 10
				// dispensations keeps the first 10. When there are fewer flags than dispensations,
				// no flags are set at all.
				if (refPeaks.Length == setupDispensationString.Length)
				{
					shiftedRefPeaks = refPeaks;
					pyrogram.SetReferencePeaks(shiftedRefPeaks);
				}
				else if (refPeaks.Length > setupDispensationString.Length)
				{
					shiftedRefPeaks = new bool[setupDispensationString.Length];
					for (int idx = 0; idx < shiftedRefPeaks.Length; idx++)
					{
						shiftedRefPeaks[idx] = refPeaks[idx];
					}
					pyrogram.SetReferencePeaks(shiftedRefPeaks);
				}

                // Which dispensations the user may pick as reference peaks comes from the S2A
                // string, the dispensation string and the multi-shot dispensation order.
                pyrogram.SetAllowedReferencePeaks(Analysis.EnableDispensationsForSelectionAsReferencePeak(GetS2A(), setupDispensationString, multiShotDispensationOrder));

				bool[] treatmentControls = MethWellAnalysisSetup.BisulfiteTreatmentControls;

				if (treatmentControls.Length == setupDispensationString.Length)
				{
					pyrogram.SetIndividualBisulfiteTreatmentControls(treatmentControls);
				}
				else if (treatmentControls.Length > setupDispensationString.Length)
				{
					bool[] shortenedTreatmentControls = new bool[setupDispensationString.Length];
					for (int idx = 0; idx < shortenedTreatmentControls.Length; idx++)
					{
						shortenedTreatmentControls[idx] = treatmentControls[idx];
					}
					pyrogram.SetIndividualBisulfiteTreatmentControls(shortenedTreatmentControls);
				}

				// A MethEntryController for this well decides which bisulfite controls may be
				// picked. Otherwise only the setup's current controls are allowed.
				Interfaces.IEntryController entryController = AnalysisController.GetWellSetupController(WellNr);
			    if (entryController is MethEntryController)
			    {
			        pyrogram.SetAllowedIndividualBisulfiteTreatmentControls(((MethEntryController) entryController).AllowedBisulfiteTreatmentControls());
			    }
			    else
			    {
			        pyrogram.SetAllowedIndividualBisulfiteTreatmentControls(MethWellAnalysisSetup.BisulfiteTreatmentControls);
			    }
			}
		}

		/// <summary>
		/// Puts the analysis result on the plot: per-region result strings, qualities and edit
		/// flags from the base class, plus a histogram of compensated theoretical peak heights.
		/// Nothing happens without both a result and well data.
		/// </summary>
		private void Load_AnalysisResult_To_Pyrogram_Helper(MethPyrogramControl pyrogram, bool highlight_variable_region)
		{
			if(MethWellAnalysisResult != null && WellData != null)
			{
				List<List<int>> plotStart, plotStop;
				List<List<string>> allStrings;
				List<List<Utils.Quality>> allQuals;
				List<List<string>> overallStrings;
				List<List<bool>> allEdited;
				base.GetResult(MethWellAnalysisResult, 
					out plotStart, out plotStop, out allStrings, out allQuals, 
					out overallStrings, out allEdited);

				pyrogram.SetResults(plotStart, allStrings, plotStop, allQuals, overallStrings, allEdited);

				string setupDispensationString;
				string unusedDispensationString;
				AnalysisUtils.ConvertDispensationOrders(WellData.GetDispensationOrder(), 
					out setupDispensationString, out unusedDispensationString);

			    int[] peakMoments = WellData.GetDispensationMomentsWithoutES();

				decimal[] theoreticalPeakHeights = MethWellAnalysisResult.GetCompensatedTheoreticalPeakHeights();
				int dispensationOrderLength = MethWellAnalysisResult.AnalyzableDispensationOrderLength();
				// Dispensation moments past the analyzable length are dropped, e.g. 30 moments
				// with an analyzable length of 24 keeps the first 24, so they line up with the
				// theoretical heights.
				if (peakMoments.Length > dispensationOrderLength)
				{
					int[] shortenedPeakMoments = new int[dispensationOrderLength];
					for (int idx0 = 0; idx0 < dispensationOrderLength; idx0++)
					{
						shortenedPeakMoments[idx0] = peakMoments[idx0];
					}
					peakMoments = shortenedPeakMoments;
				}
                
				// No histogram is drawn when the result has no theoretical peak heights.
				if (theoreticalPeakHeights.Length > 0)
				{
                    pyrogram.SetHistograms(peakMoments, theoreticalPeakHeights);
				}
			}
		}

		protected override void LoadPyrogramHelper(PyrogramControl pyrogram, bool highlight_variable_region, bool includeWellName)
		{
			// The base class loads the common plot data first, and then the setup is applied
			// before the result.
			base.LoadPyrogramHelper(pyrogram, highlight_variable_region, includeWellName);
			MethPyrogramControl cPyrogram = pyrogram as MethPyrogramControl;

			if(cPyrogram != null)
			{
				Load_AnalysisSetup_To_Pyrogram_Helper(cPyrogram, highlight_variable_region);
				Load_AnalysisResult_To_Pyrogram_Helper(cPyrogram, highlight_variable_region);
			}
		}

		protected override void LoadPyrogramHelper(BasePyrogramView pyrogramView, bool highlight_variable_region)
		{
			base.LoadPyrogramHelper(pyrogramView, highlight_variable_region);
			MethPyrogramControl cPyrogram = pyrogramView.Pyrogram as MethPyrogramControl;

			if(cPyrogram != null)
			{
				Load_AnalysisSetup_To_Pyrogram_Helper(cPyrogram, highlight_variable_region);
				Load_AnalysisResult_To_Pyrogram_Helper(cPyrogram, highlight_variable_region);
			}
		}

		public override void Commit()
		{
			// Stores the possibly edited result as the well's analysis result in the run document,
			// which makes the quality edits permanent.
			AnalysisController.RunDocument.AddWellAnalysisResult(WellNr, MethWellAnalysisResult);
			Edited = false;
		}
	} 
}
