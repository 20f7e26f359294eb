/*
 * Computes quality verdicts for methylation assay results. A pyrogram-wide check runs first; then
 * each methylation region of the analyzed theoretical histogram is walked, and every CpN site in
 * it goes through a fixed chain of checks, most of them delegated to the variable-position quality
 * helpers. Each check adds qualities and warnings onto the site's AnalysisResult.Quality. A
 * reference-pattern quality is carried by ref from one analyzed site to the next across regions,
 * so site order matters. Bisulfite conversion is judged by comparing measured control peak heights
 * with expected heights derived from scale factors and limits.
 */
using System;
using System.Text;
using PririRa.Analysis.AnalysisSteps.VariablePositionCalculateQuality;
using System.Collections.Generic;
using PririRa.Analysis.Structures;
using PririRa.Utils;
using PririRa.Analysis.AnalysisSteps.MethylationAnalysis.Structure;
using PririRa.GlobalResources;
using PririRa.Analysis.AnalysisSteps.CalculateQuality;
using PririRa.Analysis.AnalysisSteps.AQAnalysis.CalculateQuality;

namespace PririRa.Analysis.AnalysisSteps.MethylationAnalysis.CalculateQuality
{
	public class MethCalculateQualityAnalysis : AQCalculateQualityAnalysis
	{
		/// <summary>
		/// The quality work is written into the CpN results inside
		/// inData.AnalyzedTheoreticalHistogram, and the returned result is built from that same
		/// histogram afterwards, so CalculateMethQuality must run first.
		/// </summary>
		public static MethCalculateQualityResult Calculate(MethCalculateQualityInData inData, 
                                                           MethCalculateQualityParameters parameters)
		{
			CalculateMethQuality(inData, parameters);
			return new MethCalculateQualityResult(inData.AnalyzedTheoreticalHistogram);
		}
		
		/// <summary>
		/// Calculates the quality of the result for all the CpN sites, by going through the 
		/// seqregions 
		/// </summary>
		private static void CalculateMethQuality(MethCalculateQualityInData inData, 
                                                 MethCalculateQualityParameters parameters)
		{		
            #region CalculatePyrogramQuality
			// Filled by the pyrogram-level check and later handed to the preceding-peaks check of
			// every analyzed site.
			int[] dispErrorPositions;
			CalculateQualityAnalysis.CallCheckPyrogramQuality(inData, parameters, inData.RealPeaks, out dispErrorPositions); 
			#endregion

			// Computed once per call and shared by all sites, as input to the quality-window and
			// preceding-peaks checks.
			bool[] missingPeakPositions =	VariablePositionCalculateQualityAnalysis.
                                                    GetMissingPeakPositions(inData, parameters);
			// Starts as None for the first analyzed site and is not reset between regions, so a
			// site sees the reference-pattern quality of the last analyzed site, possibly from an
			// earlier region.
			Quality previuosRefPatterQuality = Quality.None;
			
            foreach (SequenceRegion region in inData.AnalyzedTheoreticalHistogram.Regions)
			{
                // Regions that are not MethRegion instances are skipped entirely and contribute no
                // site checks.
                MethRegion cpgRegion = region as MethRegion;

				if (cpgRegion != null)
				{
					#region Calculate quality on cpNSite
					// Only CpN subsequences are gathered, in the order the region's sequence lists
					// them; other subsequence types get no quality calculation here.
					List<CpN> cpnsInTheRegion = new List<CpN>();
					int i = 0;
                    foreach (SubSequence subSeq in cpgRegion.Sequence.SubSequences)
					{
						if (subSeq is CpN)
						{
							cpnsInTheRegion.Add((CpN)subSeq);
							i++;
						}
					}
					
					foreach (CpN cpnSite in cpnsInTheRegion)
					{
					    // Sites are processed strictly in order because each call may overwrite
					    // the shared previous reference-pattern quality.
					    CalculateQualityOnSingleCpNSite(inData, parameters, cpnSite, region, cpgRegion, 
					                                    missingPeakPositions, 
					                                    ref previuosRefPatterQuality, dispErrorPositions);
					}
					
					#endregion
				}					
			}
		}
		
		/// <param name="previuosRefPatternQuality"> 
		/// The quality of the previous cpnSite. Use to determine if the quality of this site has
		/// met the acceptance criteria for the assay.
		/// </param>
		private static void CalculateQualityOnSingleCpNSite(MethCalculateQualityInData inData, 
                                                            MethCalculateQualityParameters parameters, 
		                                                    CpN cpnOfTheRegion, SequenceRegion region, 
                                                            MethRegion cpgRegion, 
		                                                    bool[] missingPeakPositions, 
                                                            ref Quality previuosRefPatternQuality, 
                                                            int[] dispErrorPositions)
		{
			#region CalculateCpnSiteQuality

            // Sites with no result, or whose quality is Disabled, NotAnalyzed or Info, get no
            // checks and leave the carried reference-pattern quality unchanged.
            if (cpnOfTheRegion.AnalysisResult != null && 
                cpnOfTheRegion.AnalysisResult.Quality.Quality != Quality.Disabled 
                && cpnOfTheRegion.AnalysisResult.Quality.Quality != Quality.NotAnalyzed
                && cpnOfTheRegion.AnalysisResult.Quality.Quality != Quality.Info)
            {
				#region
				
				inData.SignalToNoiseValues.GetRange(region.GetDispensationStartPosition(), region.Length);
				
				// Ok is added as the baseline before any check runs; the later checks may add
				// Warning or Error qualities on top of it.
				cpnOfTheRegion.AnalysisResult.Quality.AddQuality(Quality.Ok);
				
                #region Variable Position

                VariablePositionCalculateQualityAnalysis.CalculateRLUQuality(cpnOfTheRegion, cpgRegion, parameters);

                // Uses the overload that reads the histogram including bisulfite controls; its
                // returned quality is passed by ref into the quality-window check below, which may
                // change it.
                Quality bisulfiteControlQuality = CalculateBisulfiteConversionQuality(cpnOfTheRegion, inData.AnalyzedTheoreticalHistogram,
                    inData.TheoreticalHistogramInclBisulfiteControls, inData.SignalValues, inData.SignalToNoiseValues, inData.RealPeaks,
                    inData.BisulfiteControls, parameters);

				VariablePositionCalculateQualityAnalysis.CalculateWidePeaksQuality(cpnOfTheRegion, inData.PeakWidths, 
					inData.QualityPeaks, parameters);

				VariablePositionCalculateQualityAnalysis.CalculateOverallBaseLineDriftQualityForVarPos(inData, 
					cpnOfTheRegion, cpgRegion, parameters);
				
				VariablePositionCalculateQualityAnalysis.CalculateReferencePeaksQuality(inData, parameters, 
					cpnOfTheRegion);

				VariablePositionCalculateQualityAnalysis.CalculateTemplateNoiseQuality(cpnOfTheRegion, 
					inData.AnalyzedTheoreticalHistogram, inData.RealPeakLevel, parameters);

                Quality warningRefPatternQuality, refPatternQuality;
				VariablePositionCalculateQualityAnalysis.CalculateQualityWindowQuality(inData, cpnOfTheRegion, 
					cpgRegion, missingPeakPositions, ref bisulfiteControlQuality, previuosRefPatternQuality, parameters, 
					out warningRefPatternQuality, out refPatternQuality);

				// Hands this site's reference-pattern outcome to the next analyzed site, which may
				// be in a later region.
				previuosRefPatternQuality = refPatternQuality;

				VariablePositionCalculateQualityAnalysis.CalculatePreceedingPeaksQuality(inData, cpnOfTheRegion, 
					cpgRegion, dispErrorPositions, missingPeakPositions, parameters);
                
                // The pattern quality is computed before normalization because normalization
                // receives it by ref and may alter it.
                Quality patternQuality = CalculatePatternQuality(cpnOfTheRegion, parameters);

                Quality overallNormQuality = VariablePositionCalculateQualityAnalysis.CalculateNormalizationQuality(
                        cpnOfTheRegion, cpgRegion, ref patternQuality, parameters);
                
                // Keeps whichever of the two qualities ranks higher in the Quality enum order, and
                // passes it by ref to the polymorphism check.
                Quality LastDesignedDispPolyQuality = (overallNormQuality >= patternQuality) ? overallNormQuality : patternQuality;
				
				VariablePositionCalculateQualityAnalysis.CalculateVarPosPolymorphismSpf(cpnOfTheRegion, cpgRegion,
					inData.SignalValues, ref LastDesignedDispPolyQuality, parameters);
				
				#endregion

				#endregion
			}
			#endregion
		}
		
		/// <summary>
		/// Only a MethAnalysisResult has a PatternDeviation; it is checked against the
		/// stringency-adapted pattern limits, adding long and short failed-pattern messages with
		/// Warning severity. Any other result type, or a null result, yields Ok with no warning.
		/// </summary>
		private static Quality CalculatePatternQuality(CpN cpnOfTheRegion, MethCalculateQualityParameters parameters)
		{
			if (cpnOfTheRegion.AnalysisResult != null && cpnOfTheRegion.AnalysisResult is MethAnalysisResult)
			{
				return VariablePositionCalculateQualityAnalysis.AddWarningAtPosition(cpnOfTheRegion.AnalysisResult.Quality, 
					((MethAnalysisResult)cpnOfTheRegion.AnalysisResult).PatternDeviation, 
					parameters.GetStringencyAdaptedPatternLimits(),
					WarningMessageServices.GetAnalysisWarningMessage(
					WarningMessageServices.AnalysisWarning.FailedPatternQuality),
					Convert.ToInt32(WarningMessageServices.AnalysisWarning.FailedPatternQuality),
					WarningMessageServices.GetAnalysisWarningMessage(
					WarningMessageServices.AnalysisWarning.FailedPatternQualityShort),
					Convert.ToInt32(WarningMessageServices.AnalysisWarning.FailedPatternQualityShort),
					WarningSeverity.Warning, WarningType.General, true, 
					false,parameters.SaveIgnoredWarnings);
			}
			else
			{
				return Quality.Ok;
			}
		}
		
		/// <returns>Quality.Error if a bisulfite control peak is far out of its range,
		/// otherwise Quality.Ok</returns>
		private static Quality CalculateBisulfiteConversionQuality(CpN cpnOfTheRegion, 
                                                                   TheoreticalHistogram analyzedTheoreticalHistogram, 
		                                                           Histogram signalValues, int[] realPeaks, 
		                                                           bool[] bisulfiteControls, 
                                                                   MethCalculateQualityParameters parameters)
		{
			// Walks every dispensation of the analyzed histogram and checks each bisulfite control
			// position that has a real peak (value 1) and lies within the signal range.
			Quality bisulfiteControlQuality = Quality.Ok;
			StringBuilder outOfRngBisulftPos = new StringBuilder();
			StringBuilder zoomedBisulftPos = new StringBuilder();

			int failRangePositions = 0;
			int failZoomPositions = 0;
			
			foreach (SequenceDispensation s in analyzedTheoreticalHistogram)
			{
				int position = s.GlobalPosition;
                //Since in analysis a Bisulfite Control Position is not marked as Polymorphism but as independent ref code,
                //we can not check isPolymorhism
                if (bisulfiteControls[position] && position < signalValues.Length && position < realPeaks.Length
                    && realPeaks[position] == 1)
				{
				    double scaleFactor = s.GetScaleFactor();
                    // Expected limits are the scale factor times the configured limit pair; for
                    // example, a scale factor of 2 with limits 0.1 and 0.3 gives an expected range
                    // of 0.2 to 0.6.
                    double expectedRefPeakHeightL = scaleFactor * parameters.BisulfiteConversionControlLimits.Value1;
                    double expectedRefPeakHeightU = scaleFactor * parameters.BisulfiteConversionControlLimits.Value2;
				    // Appends the position to the out-of-range or zoomed list and bumps the
				    // matching counter; these lists alone decide the outcome below.
				    VariablePositionCalculateQualityAnalysis.CheckAndSetDispensationWarnings(expectedRefPeakHeightL, expectedRefPeakHeightU, position,
				        signalValues[position], outOfRngBisulftPos, zoomedBisulftPos, ref failRangePositions,
				        ref failZoomPositions, true);
				}	
			}

			// Zoomed positions take precedence: any of them makes the result Error with warning
			// 4006. Only when none exist do out-of-range positions add warning 4020, so at most
			// one warning is added per call.
			if (zoomedBisulftPos.Length > 0)
			{
				bisulfiteControlQuality = Quality.Error;							   
				cpnOfTheRegion.AnalysisResult.Quality.AddQuality(Quality.Error);
				
				cpnOfTheRegion.AnalysisResult.Quality.AddWarning(
					new Warning(WarningMessageServices.GetAnalysisWarningMessage(
					WarningMessageServices.AnalysisWarningMeth.BisulfiteConversionWarn4006)+ Environment.NewLine + "C => T:" + zoomedBisulftPos +
					Environment.NewLine,Convert.ToInt32(
					WarningMessageServices.AnalysisWarningMeth.BisulfiteConversionWarn4006)));
			}
			else if (outOfRngBisulftPos.Length > 0)
			{
				// An out-of-range-only outcome marks the site with Warning but still returns Ok to
				// the caller.
				bisulfiteControlQuality = Quality.Ok;
				cpnOfTheRegion.AnalysisResult.Quality.AddQuality(Quality.Warning);
				
				cpnOfTheRegion.AnalysisResult.Quality.AddWarning(
					new Warning(
						WarningMessageServices.GetAnalysisWarningMessage(
						WarningMessageServices.AnalysisWarningMeth.BisulfiteConversionWarn4020) +
						Environment.NewLine + "C => T:" + outOfRngBisulftPos + Environment.NewLine,
						Convert.ToInt32(WarningMessageServices.AnalysisWarningMeth.BisulfiteConversionWarn4020)));
			}
			return bisulfiteControlQuality;
		}

        /// <summary>
        /// 
        /// compares the actual heights measured with expected ref peak heights 
        /// we cant use signal processing since this data is not kept once peaks are determined
        /// </summary>
        private static Quality CalculateBisulfiteConversionQuality(CpN cpnOfTheRegion, TheoreticalHistogram analyzedTheoreticalHistogram,
                                                                  TheoreticalHistogram theoreticalHistogramInclBisulfiteControls, Histogram signalValues, Histogram signalToNoiseValues, int[] realPeaks, 
                                                                   bool[] bisulfiteControls, MethCalculateQualityParameters parameters)
        {
            Quality bisulfiteControlQuality = Quality.Ok;
            // Both histograms must have equal length so that a dispensation index means the same
            // position in each. Otherwise, or without a control array, the result is Ok and no
            // warning is added.
            if (analyzedTheoreticalHistogram.Length != theoreticalHistogramInclBisulfiteControls.Length || bisulfiteControls == null)
            {
                return bisulfiteControlQuality;
            }
            StringBuilder outOfRngBisulftPos = new StringBuilder();
            StringBuilder zoomedBisulftPos = new StringBuilder();

            int failRangePositions = 0;
            int failZoomPositions = 0;


            foreach (SequenceRegion region in theoreticalHistogramInclBisulfiteControls.Regions)
            {
                // Only haplotype regions are examined; their alternatives supply the expected
                // signal at the control dispensation.
                HaplotypeRegion monoblock = region as HaplotypeRegion;
                
                if (monoblock != null)
                {
                    int regionStartPos = region.GetDispensationStartPosition();
                    // The end position is exclusive, so the scan covers exactly region.Length
                    // dispensations.
                    int regionEndPos = regionStartPos + region.Length;
                    int bisulfiteDispPos = -1;
                    //monoblock have a fixed length and no varaition in length
                    
                    for(int i = regionStartPos;i<regionEndPos;i++)                        
                    {
                        // Finds the first control dispensation in the region that has a real peak;
                        // at most one control per region is checked.
                        if (bisulfiteControls[i] && i < realPeaks.Length && realPeaks[i] == 1 && bisulfiteControls[i])
                        {
                            bisulfiteDispPos = i;
                            break;
                        }
                    }

                    //Bisulfite control dispensation within region
                    if (bisulfiteDispPos >= 0)
                    {
                        TheoreticalAlternative[] htAlternatives = monoblock.TheoreticalAlternatives;
                          
                        int regionLength = monoblock.Length;

                        double bcValue = 0;
                        // Offset of the control dispensation inside the region, used to index each
                        // alternative.
                        int denom = bisulfiteDispPos - regionStartPos;
                     
                        // Sums each alternative's value at that offset. For example, two
                        // alternatives holding 1 and 0 there give a bcValue of 1. An offset at or
                        // beyond regionLength adds nothing.
                        foreach (TheoreticalAlternative alt in htAlternatives)
                        {

                            for (int j = 0;j<regionLength;j++)
                            {
                                if (j == denom)
                                {
                                    bcValue += alt[j];
                                }
                            }
                           
                        }
                         
                        // Reads the scale factor from the analyzed histogram at the same index,
                        // which is valid because of the length check above.
                        double scaleFactor = analyzedTheoreticalHistogram[bisulfiteDispPos].GetScaleFactor();
                       
                        // The expected range is additionally multiplied by bcValue: with scale
                        // factor 2, limits 0.1 and 0.3, and bcValue 1, the range is 0.2 to 0.6. A
                        // bcValue of 0 collapses both bounds to 0.
                        double expectedRefPeakHeightL = scaleFactor * parameters.BisulfiteConversionControlLimits.Value1 * bcValue;
                        double expectedRefPeakHeightU = scaleFactor * parameters.BisulfiteConversionControlLimits.Value2 * bcValue;
                           
                        VariablePositionCalculateQualityAnalysis.CheckAndSetDispensationWarnings(expectedRefPeakHeightL, expectedRefPeakHeightU, bisulfiteDispPos,
                            signalValues[bisulfiteDispPos], outOfRngBisulftPos, zoomedBisulftPos, ref failRangePositions,
                            ref failZoomPositions, true);
                        
                    }

                }

            }


          
            // Applies the same outcome rule as the other overload: zoomed positions give Error
            // with warning 4006, otherwise out-of-range positions give a Warning with 4020 while
            // Ok is returned.
            if (zoomedBisulftPos.Length > 0)
            {
                bisulfiteControlQuality = Quality.Error;
                cpnOfTheRegion.AnalysisResult.Quality.AddQuality(Quality.Error);

                cpnOfTheRegion.AnalysisResult.Quality.AddWarning(
                    new Warning(WarningMessageServices.GetAnalysisWarningMessage(
                    WarningMessageServices.AnalysisWarningMeth.BisulfiteConversionWarn4006)
                    + Environment.NewLine + "C => T:" + zoomedBisulftPos + Environment.NewLine,
                    Convert.ToInt32(WarningMessageServices.AnalysisWarningMeth.BisulfiteConversionWarn4006)));
            }
            else if (outOfRngBisulftPos.Length > 0)
            {
                bisulfiteControlQuality = Quality.Ok;
                cpnOfTheRegion.AnalysisResult.Quality.AddQuality(Quality.Warning);

                cpnOfTheRegion.AnalysisResult.Quality.AddWarning(new Warning(
                    WarningMessageServices.GetAnalysisWarningMessage(
                        WarningMessageServices.AnalysisWarningMeth.BisulfiteConversionWarn4020) +
                        Environment.NewLine + "C => T:" + outOfRngBisulftPos + Environment.NewLine,
                        Convert.ToInt32(WarningMessageServices.AnalysisWarningMeth.BisulfiteConversionWarn4020)));
            }
            return bisulfiteControlQuality;
        }
	}
}
