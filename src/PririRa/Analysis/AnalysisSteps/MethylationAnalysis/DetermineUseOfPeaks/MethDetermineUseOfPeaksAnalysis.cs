using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using PririRa.Analysis.AnalysisSteps.DetermineUseOfPeaks;
using PririRa.Analysis.AnalysisSteps.DispensationOrderGeneration;
using PririRa.Analysis.AnalysisSteps.MethylationAnalysis.DispensationOrderGeneration;
using PririRa.Analysis.AnalysisSteps.MethylationAnalysis.Structure;
using PririRa.Analysis.Structures;
using PririRa.Utils;

namespace PririRa.Analysis.AnalysisSteps.MethylationAnalysis.DetermineUseOfPeaks
{
    /// <summary>
    /// Determines the use of peaks for methylation analyses, including
    /// quality peaks and bisulfite treatment controls.
    /// </summary>
    public class MethDetermineUseOfPeaksAnalysis : DetermineUseOfPeaksAnalysis
    {
        /// <summary>
        /// Constructs a new instance of MethDetermineUseOfPeaksAnalysis
        /// class.
        /// </summary>
        public MethDetermineUseOfPeaksAnalysis()
        {

        }

        /// <summary>
        /// This method calculates the DetermineUseOfPeaksAnalysis with the
        /// Methylation extension.
        /// This means including the calculation for the QualityPeaks and the
        /// BisulfiteControls.
        /// </summary>
        /// <param name="inData">All needed MethDetermineUseOfPeaksAnalysis
        /// inData.</param>
        /// <param name="parameters">All parameters needed by the Analysis to
        /// leverage the user defined settings.</param>
        /// <returns>The result of the Use of peaks decision.</returns>
        public static MethDetermineUseOfPeaksResult Calculate(
            MethDetermineUseOfPeaksInData inData,
            MethDetermineUseOfPeaksParameters parameters)
        {
            // Calculate merges four independent decisions (scale peaks, quality peaks, bisulfite
            // controls and the catch-up restart position) into one result. Each array is indexed
            // by dispensation position, but the arrays are not guaranteed to share a length, so
            // every later write is bounds-checked.
            bool[] scalePeaks;
            bool[] allQualityPeaks;
            bool[] allPeaksWithinAndBetweenQWins;
            MethTheoreticalHistogram theoreticalHistogramInclBS;
            bool[] possibleBSControls;

            scalePeaks = GetScalePeaks(inData.TheoreticalHistogram,
                inData.RealPeaks,
                parameters);

            GetAllMethQualityPeaks(inData,
                parameters,
                out allQualityPeaks,
                out allPeaksWithinAndBetweenQWins);

            possibleBSControls = GetBisulfiteTreatmentControls(
                inData,
                parameters,
                out theoreticalHistogramInclBS);

            // Check if BisulfiteControls shall be used according to the
            // parameter setting
            for (int i = 0; i < possibleBSControls.Length; i++)
            {
                // A user-defined flag can only switch a control off. Positions beyond the user
                // array, or every position when the array is null, keep what
                // GetBisulfiteTreatmentControls found. For example, with user flags {true, false}
                // and found controls {true, true, true}, the result is {true, false, true}.
                bool enableBisulfiteControlsInThisPos = (
                    parameters.UserDefinedBisulfiteControls != null &&
                    i < parameters.UserDefinedBisulfiteControls.Length)
                    ? parameters.UserDefinedBisulfiteControls[i]
                    : true;
                possibleBSControls[i] &= enableBisulfiteControlsInThisPos;
            }

            // Get position where dispensation order is restarted for
            // catch-up dispensations at the end of multi-shot dispensations
            int restartCatchUpPos = GetRestartCatchUpPosition(
                inData.TheoreticalHistogram,
                inData.MultiShotDispensationOrder);

            // If position exists
            if (restartCatchUpPos >= 0)
            {
                // Remove quality peaks in this position
                if (restartCatchUpPos < allQualityPeaks.Length)
                {
                    // The restart dispensation of a multi-shot catch-up is removed from every
                    // role. Each of the three arrays is guarded separately because their lengths
                    // can differ from the histogram length.
                    allQualityPeaks[restartCatchUpPos] = false;
                }

                // Remove scale peaks in this position
                if (restartCatchUpPos < scalePeaks.Length)
                {
                    scalePeaks[restartCatchUpPos] = false;
                }

                // Remove BS controls in this position
                if (restartCatchUpPos < possibleBSControls.Length)
                {
                    possibleBSControls[restartCatchUpPos] = false;
                }
            }

            // The histogram returned here is the one rebuilt with bisulfite controls inserted, not
            // inData.TheoreticalHistogram. Scale and quality peaks, however, were computed on the
            // original histogram.
            MethDetermineUseOfPeaksResult result = new
                MethDetermineUseOfPeaksResult(
                    scalePeaks,
                    allQualityPeaks,
                    allPeaksWithinAndBetweenQWins,
                    possibleBSControls,
                    theoreticalHistogramInclBS);

            return result;
        }

        /// <summary>
        /// This method returns the position of restart for the
        /// catch-up dispensations at the end of multi-shot dispensations
        /// in dispensation order
        /// </summary>
        /// <param name="theoreticalHistogram">Theoretical Histogram</param>
        /// <param name="multiShotDispensationOrder">Multi Shot Dispensation
        /// Order subregion needs to fit in to be considered multi shot
        /// </param>
        /// <returns>position of restart for the catch-up dispensations at
        /// the end of multi-shot dispensations in dispensation order
        /// </returns>
        private static int GetRestartCatchUpPosition(
            TheoreticalHistogram theoreticalHistogram,
            string multiShotDispensationOrder)
        {
            // The method returns -1 when there is no histogram or no multi-shot order. Calculate
            // treats any negative value as "no restart position".
            if (theoreticalHistogram != null &&
                !string.IsNullOrEmpty(multiShotDispensationOrder))
            {
                // Go through all distinct disp positions
                // Get string
                string dispensationOrder =
                    theoreticalHistogram.GetDispensationOrder();

                // The return value is discarded, so this call has effect only through whatever
                // GetRepresentation does internally.
                theoreticalHistogram.GetRepresentation();

                // idx counts dispensations in enumeration order, and it must stay in step with
                // dispensationOrder for GetMultiDispensationAtDispIndex to look at the right
                // position.
                int idx = 0;
                foreach (
                    SequenceDispensation disp in theoreticalHistogram)
                {
                    // Check if sub disp is a multi shot
                    string subDispensationOrder =
                        AnalysisUtils.GetMultiDispensationAtDispIndex(
                            idx, dispensationOrder, multiShotDispensationOrder);

                    // If sub disp is a multi shot
                    if (subDispensationOrder.Length > 1)
                    {
                        // Check if sub disp is a catchup
                        string catchUpDispensationsDouble =
                            MethDispensationOrderGenerationAnalysis.MethCatchupDoubleShot;

                        // The method returns the first multi-shot sub-order that is not one of the
                        // three known catch-up patterns. A sub-order of length 1 is a single shot
                        // and is never returned.
                        string catchUpDispensationsTriple =
                            MethDispensationOrderGenerationAnalysis.MethCatchupTripleShot;

                        string unknownCatchUpDispensations =
                            DispensationOrderGenerationAnalysis.ADispMultiShot;

                        // Do not use double or triple catch-up dispensations
                        // and Unknown Catchup Disp N times
                        if (subDispensationOrder != catchUpDispensationsDouble &&
                            subDispensationOrder != catchUpDispensationsTriple &&
                            subDispensationOrder != unknownCatchUpDispensations)
                        {
                            // Return index of start
                            return idx;
                        }
                    }

                    // idx advances only after the check, so the value returned is the zero-based
                    // position of the first dispensation of the sub-order.
                    idx++;
                }
            }

            // Return invalid
            return -1;
        }

        /// <summary>
        /// This returns the PossibleBisulfiteControlsPositions, as defined in
        /// the MethDetermineUseOfPeaksParameters.
        /// The output are bool[], which will mark the positions in the given
        /// sequence where a BisulfiteControl is possible.
        /// </summary>
        /// <param name="sequenceToAnalyze">s2a</param>
        /// <param name="sequenceBeforeBisulfiteTreatment">
        /// sequence before bisulfite treatment</param>
        /// <param name="dispensationOrder">dispensationOrder</param>
        /// <param name="parameters">MethDetermineUseOfPeaksParameters</param>
        /// <returns>The positions where we have a possible BisulfiteControl,
        /// acording to the given parameters.</returns>
        public static bool[] GetPossibleBisulfiteControlsPositions(
            string sequenceToAnalyze,
            string sequenceBeforeBisulfiteTreatment,
            string dispensationOrder,
            IMethBisulfiteControlParameters parameters)
        {
            // Wraps the plain string in a CpNSequence. This makes the CpN branch in
            // GetAllPossibleBisulfiteControlsPositions apply, so the 'C' exclusion there never
            // triggers through this overload.
            return GetPossibleBisulfiteControlsPositions(
                new CpNSequence(sequenceToAnalyze),
                sequenceBeforeBisulfiteTreatment,
                dispensationOrder,
                parameters);
        }

        /// <summary>
        /// This returns the BisulfiteTreatmentControls, as found in the
        /// TheoreticalHistogram and SequenceBeforeBisulfiteTreatment.
        /// The output are bool[], which will mark the BisulfiteControl
        /// positions.
        /// </summary>
        /// <param name="inData">
        /// MethDetermineUseOfPeaksInData</param>
        /// <param name="parameters">MethDetermineUseOfPeaksParameters
        /// </param>
        /// <returns>The positions where we have a theoretical
        /// BisulfiteControl.</returns>
        public static bool[] GetBisulfiteTreatmentControls(
            MethDetermineUseOfPeaksInData inData,
            MethDetermineUseOfPeaksParameters parameters)
        {
            // This overload discards the rebuilt s2a and returns only the control positions.
            string sequenceToAnalyze =
                inData.TheoreticalHistogram.GetRepresentation();
            string dispensationOrder =
                inData.TheoreticalHistogram.GetDispensationOrder();

            string s2aIncludingBS;
            return GetBisulfiteTreatmentControls(
                new CpNSequence(sequenceToAnalyze),
                inData.SequenceBeforeBisulfiteTreatment,
                dispensationOrder,
                parameters,
                out s2aIncludingBS);
        }

        /// <summary>
        /// This returns the BisulfiteTreatmentControls, as found in the
        /// sequenceToAnalyze and sequenceBeforeBisulfiteTreatment.
        /// The output are bool[], which will mark the BisulfiteControl
        /// positions.
        /// </summary>
        /// <param name="sequenceToAnalyze">s2a</param>
        /// <param name="iupacIupacSequenceBeforeBisulfiteTreatment">
        /// incomplete sequence before bisulfite</param>
        /// <param name="dispensationOrder">dispensationOrder</param>
        /// <param name="parameters">MethDetermineUseOfPeaksParameters
        /// </param>
        /// <param name="s2aIncludingBisulfiteControls">
        /// s2a including bisulfite controls</param>
        /// <returns>The positions where we have a theoretical
        /// BisulfiteControl.</returns>
        public static bool[] GetBisulfiteTreatmentControls(
            string sequenceToAnalyze,
            string iupacIupacSequenceBeforeBisulfiteTreatment,
            string dispensationOrder,
            MethDetermineUseOfPeaksParameters parameters,
            out string s2aIncludingBisulfiteControls)
        {
            // Also wraps the s2a as a CpNSequence, with the same effect on the 'C' exclusion as
            // the overload above.
            return GetBisulfiteTreatmentControls(
                new CpNSequence(sequenceToAnalyze),
                iupacIupacSequenceBeforeBisulfiteTreatment,
                dispensationOrder,
                parameters,
                out s2aIncludingBisulfiteControls);
        }

        /// <summary>
        /// Get s2a including the bisulfite control
        /// </summary>
        /// <param name="dispensationOrder">disp order</param>
        /// <param name="sequenceToAnalyze">s2a</param>
        /// <param name="dispIdx">disp idx</param>
        /// <param name="possibleBisulfiteControlsPositions">
        /// possibleBisulfiteControlsPositions</param>
        /// <param name="sequenceBeforeBisulfiteTreatment">
        /// sequence before bisulfite treatment</param>
        /// <param name="theoreticalHistogram">theoreticalHistogram
        /// s2a to analyze</param>
        /// <param name="bisulfiteControl">bisulfite control</param>
        /// <param name="bisulfiteControlPosition">bisulfiteControlPosition
        /// </param>
        /// <param name="newSequenceToAnalyze">
        /// new sequence to analyze</param>
        /// <param name="bisulfiteControlsPositions">bisulfite control position
        /// in any case</param>
        /// <param name="offSet">offset</param>
        /// <returns>s2a to analyze containing bisulfite control</returns>
        protected static string GetS2AIncludingBisulfiteControls(
            string dispensationOrder,
            string sequenceToAnalyze,
            ref int dispIdx,
            bool[] possibleBisulfiteControlsPositions,
            ref string sequenceBeforeBisulfiteTreatment,
            TheoreticalHistogram theoreticalHistogram,
            char bisulfiteControl,
            char bisulfiteControlPosition,
            string newSequenceToAnalyze,
            ref bool[] bisulfiteControlsPositions,
            ref int offSet)
        {
            // Only positions already marked as possible start a stretch. dispIdx is passed by ref
            // so that the caller's loop can skip the whole stretch once it has been replaced.
            if (possibleBisulfiteControlsPositions[dispIdx])
            {
                // dispIdx is marking the position of the BisulfiteControl
                int tmpDispIdxStart = dispIdx;
                // The stretch grows in both directions over dispensations that are either the
                // control nucleotide or the control-position nucleotide with ideal intensity 0.
                // Such blank dispensations can still hold the inserted control.
                int tmpDispIdxEnd = dispIdx;

                SequenceDispensation currDisp;
                // iterate to start
                for (int i = dispIdx - 1; i >= 0; i--)
                {
                    currDisp = theoreticalHistogram[i];
                    // The && binds tighter than ||, so a control-nucleotide dispensation is always
                    // accepted, while a control-position dispensation is accepted only when it is
                    // blank.
                    if (!(currDisp.Dispensation == bisulfiteControl ||
                        currDisp.Dispensation == bisulfiteControlPosition &&
                        currDisp.GetIdealIntensity() == 0))
                    {
                        // exit loop -> valid start position
                        break;
                    }

                    tmpDispIdxStart = i;
                }

                // iterate to end
                for (int i = dispIdx + 1;
                    i < dispensationOrder.Length; i++)
                {
                    // The loop is bounded by dispensationOrder.Length. This assumes the histogram
                    // has at least that many dispensations.
                    currDisp = theoreticalHistogram[i];
                    if (!(currDisp.Dispensation == bisulfiteControl ||
                        currDisp.Dispensation == bisulfiteControlPosition &&
                        currDisp.GetIdealIntensity() == 0))
                    {
                        // exit loop -> valid end position
                        break;
                    }

                    tmpDispIdxEnd = i;
                }

                // The length is inclusive. For example, start 4 and end 6 give a stretch of 3
                // dispensations.
                int tmpStretchLength = tmpDispIdxEnd - tmpDispIdxStart + 1;

                // Map bisulfite control position p2a to s2a
                ValuePair<int, int> s2aValidStretch =
                    MappingFunctions.MapDispOrderStretchToS2A(
                    dispensationOrder,
                    sequenceToAnalyze,
                    tmpDispIdxStart,
                    tmpStretchLength);

                // Complete stretch before bisulfite treatment
                string sbbtStretch;
                string s2aStretch;
                int innerStartPos;
                int innerStretchLength;

                // Check if sequenceBeforeBisulfiteTreatment is valid to
                // get sequence before bisulfite treatment stretch from
                if (!String.IsNullOrEmpty(sequenceBeforeBisulfiteTreatment) &&
                    sequenceBeforeBisulfiteTreatment.Length >
                    s2aValidStretch.Value1 + s2aValidStretch.Value2)
                {
                    // Get sequence before bisulfite treatment stretch
                    ValuePair<int, int> tmpValidStretchP =
                        s2aValidStretch;

                    // The same s2a coordinates are used to cut the sequence before bisulfite
                    // treatment. This relies on that sequence being aligned base for base with
                    // s2a.
                    innerStartPos = tmpValidStretchP.Value1;
                    innerStretchLength = tmpValidStretchP.Value2;

                    // Math.Min clips the cut at the end of each string. The two stretches may
                    // therefore differ in length, and that case is rejected by the length test
                    // further down.
                    sbbtStretch = sequenceBeforeBisulfiteTreatment.Substring(
                        innerStartPos,
                        Math.Min(innerStretchLength,
                        sequenceBeforeBisulfiteTreatment.Length -
                        innerStartPos));

                    // Get s2a stretch sbbtStretch was extracted from too
                    s2aStretch = sequenceToAnalyze.Substring(
                        innerStartPos,
                        Math.Min(innerStretchLength,
                        sequenceToAnalyze.Length - innerStartPos));
                }
                else
                {
                    // Get s2a stretch from sequenceToAnalyze
                    innerStartPos = s2aValidStretch.Value1;
                    // Without usable pre-treatment data, the unconverted stretch is assumed to be
                    // the s2a stretch with every control-position base turned back into the
                    // control base.
                    innerStretchLength = s2aValidStretch.Value2;

                    s2aStretch = sequenceToAnalyze.Substring(
                        innerStartPos,
                        innerStretchLength);

                    // Replace bisulfiteControlPosition with
                    // bisulfiteControl

                    // Get sequence before bisulfite treatment stretch
                    sbbtStretch = s2aStretch.Replace(
                        bisulfiteControlPosition,
                        bisulfiteControl);
                }

                // Check if after mapping the stretch, the BisulfiteControl can
                // be placed unambiguously in the sequence before bisulfite
                // treatment
                string tmpRegEx = "[^(" + IUPACCodes.Hap + ")]";
                MatchCollection mcStretch =
                    new Regex(tmpRegEx).Matches(s2aStretch);

                // ToSlashed is applied before matching, so match indices refer to the slashed
                // text. With IUPAC ambiguity codes present, those indices may not line up with
                // s2aStretch.
                MatchCollection bisulfiteControlMatches =
                    new Regex(bisulfiteControl.ToString()).Matches(
                    IUPACCodes.ToSlashed(sbbtStretch));

                // If stretch length 1:1 (Expected behavior)
                if (s2aStretch.Length == sbbtStretch.Length &&
                    s2aStretch != sbbtStretch &&
                    mcStretch.Count == 0 &&
                    bisulfiteControlMatches.Count > 0)
                {
                    int bisulfiteControlPositionInAllele = -1;

                    // With more than one control base in the stretch, a position is taken only
                    // when the stretch starts with the control. Any other ambiguity leaves -1, and
                    // the stretch is skipped without changes.
                    if (bisulfiteControlMatches.Count == 1)
                    {
                        bisulfiteControlPositionInAllele =
                            bisulfiteControlMatches[0].Index;
                    }
                    else if (sbbtStretch[0] == bisulfiteControl)
                    {
                        bisulfiteControlPositionInAllele = 0;
                    }

                    // If BisulfiteControl found by RegEx
                    if (bisulfiteControlPositionInAllele >= 0 &&
                        bisulfiteControlPositionInAllele < s2aStretch.Length)
                    {
                        // Insert bisulfiteControl at correct position
                        string stretchWithBisulfiteControl = s2aStretch;

                        // Replace allele at this position
                        stretchWithBisulfiteControl =
                            stretchWithBisulfiteControl.Remove(
                            bisulfiteControlPositionInAllele,
                            1);

                        // Insert at this position
                        stretchWithBisulfiteControl =
                            stretchWithBisulfiteControl.Insert(
                            bisulfiteControlPositionInAllele,
                            bisulfiteControl.ToString());

                        // Create tmp meth histogram to analyze this stretch
                        // and get rest dispensation order

                        // Create sequence code
                        // e.g.
                        // CpN
                        // CGN
                        // TAN

                        StringBuilder seqCodeSb = new StringBuilder();
                        // The code has the form "[converted][unconverted]", two alleles of equal
                        // length. For example, "TG" together with "CG" gives "[TG][CG]".
                        seqCodeSb.Append("[");

                        seqCodeSb.Append(s2aStretch);

                        seqCodeSb.Append("]");

                        seqCodeSb.Append("[");

                        seqCodeSb.Append(stretchWithBisulfiteControl);

                        seqCodeSb.Append("]");

                        string seqCode = seqCodeSb.ToString();

                        string restStretchSequenceCodeBuilder = seqCode;
                        // The trial histogram is built from the stretch start to the end of the
                        // dispensation order. This checks whether both alleles can be dispensed
                        // from that point on.
                        string restStretchDispensationOrder =
                            dispensationOrder.Substring(tmpDispIdxStart);

                        MethTheoreticalHistogram tmpMethTheoreticalHistogram;
                        int idxIncludingBSC = 0;

                        try
                        {
                            // Any exception while building the histogram counts as "does not fit",
                            // and the stretch is then handled by RemoveUnconvertedSequence.
                            tmpMethTheoreticalHistogram = new
                                MethTheoreticalHistogram(
                                restStretchSequenceCodeBuilder,
                                restStretchDispensationOrder);

                            // Check if at least one allele is still valid
                            if (tmpMethTheoreticalHistogram != null &&
                                tmpMethTheoreticalHistogram.Regions.Count > 0)
                            {
                                // If not increase idx
                                while (idxIncludingBSC <
                                    tmpMethTheoreticalHistogram.Length &&
                                    tmpMethTheoreticalHistogram.Regions[
                                        idxIncludingBSC].Alleles.Count == 0)
                                {
                                    idxIncludingBSC++;
                                }
                            }
                        }
                        catch
                        {
                            tmpMethTheoreticalHistogram = null;
                        }

                        if (tmpMethTheoreticalHistogram != null &&
                            tmpMethTheoreticalHistogram.Regions.Count > 0 &&
                            tmpMethTheoreticalHistogram.Regions[
                                idxIncludingBSC] is HaplotypeRegion)
                        {
                            // BS position fit in histogram

                            HaplotypeRegion hap =
                                tmpMethTheoreticalHistogram.Regions[
                                idxIncludingBSC] as HaplotypeRegion;

                            // The haplotype region must not need more dispensations than the
                            // original stretch had. Otherwise inserting it would shift the
                            // dispensations that follow.
                            if (hap != null &&
                                hap.DispensationOrder.Length <=
                                tmpStretchLength)
                            {
                                // BS position fit in histogram

                                // Update s2a to analyze with new position

                                // Remove prev stretch in s2a
                                newSequenceToAnalyze =
                                    newSequenceToAnalyze.Remove(
                                    innerStartPos + offSet,
                                    innerStretchLength);

                                // Insert new stretch in s2a
                                newSequenceToAnalyze =
                                    newSequenceToAnalyze.Insert(
                                    innerStartPos + offSet,
                                    seqCode);

                                // Update Offset
                                offSet = offSet + (
                                    seqCode.Length -
                                    innerStretchLength);

                                // Continue the outer loop after the end of
                                // the stretch
                                dispIdx = tmpDispIdxEnd;

                                // Get real BS control positions considering
                                // possible gaps between BS controls
                                int offsetInHaplotypeRegion =
                                    tmpDispIdxStart +
                                    hap.GetStartPosition();

                                // Only the first control of each run of consecutive control
                                // dispensations is flagged, so adjacent repeats count as one
                                // control.
                                for (int j = offsetInHaplotypeRegion;
                                    j < offsetInHaplotypeRegion +
                                    hap.Length; j++)
                                {
                                    // The new dispensation is at the same
                                    // position in the HaplotypeRegion as j,
                                    // since there is still a dispensation
                                    // for each element j

                                    // The offset is always the Offset from
                                    // the included prior rest dispensations

                                    // Check if this is a BisulfiteControl and
                                    // if it either is the first or does not
                                    // follow a BisulfiteControl
                                    if (hap[j - offsetInHaplotypeRegion
                                        ].Dispensation == bisulfiteControl &&
                                        (j - offsetInHaplotypeRegion <= 0 ||
                                        hap[j - 1 - offsetInHaplotypeRegion
                                        ].Dispensation != bisulfiteControl))
                                    {
                                        bisulfiteControlsPositions[j] = true;
                                    }
                                }
                            }
                            else
                            {
                                // BS position didn't fit into histogram

                                // Remove potential unconverted cytosine
                                sequenceBeforeBisulfiteTreatment =
                                    RemoveUnconvertedSequence(
                                    sequenceBeforeBisulfiteTreatment,
                                    bisulfiteControl,
                                    bisulfiteControlPosition,
                                    innerStartPos,
                                    innerStretchLength,
                                    sbbtStretch);
                            }
                        }
                        else
                        {
                            // BS position didn't fit into histogram

                            // Remove potential unconverted cytosine
                            sequenceBeforeBisulfiteTreatment =
                                RemoveUnconvertedSequence(
                                sequenceBeforeBisulfiteTreatment,
                                bisulfiteControl,
                                bisulfiteControlPosition,
                                innerStartPos,
                                innerStretchLength,
                                sbbtStretch);
                        }
                    }
                }
            }

            // When nothing is inserted, the input string is returned unchanged.
            return newSequenceToAnalyze;
        }

        /// <summary>
        /// This returns the BisulfiteTreatmentControls, as found in the
        /// TheoreticalHistogram and SequenceBeforeBisulfiteTreatment.
        /// The output are bool[], which will mark the BisulfiteControl
        /// positions.
        /// </summary>
        /// <param name="inData">
        /// MethDetermineUseOfPeaksInData</param>
        /// <param name="parameters">MethDetermineUseOfPeaksParameters
        /// </param>
        /// <param name="theoreticalHistogramInclBisulfiteControls">
        /// Theoretical histogram including bisulfite controls</param>
        /// <returns>The positions where we have a theoretical
        /// BisulfiteControl.</returns>
        public static bool[] GetBisulfiteTreatmentControls(
            MethDetermineUseOfPeaksInData inData,
            MethDetermineUseOfPeaksParameters parameters,
            out MethTheoreticalHistogram
            theoreticalHistogramInclBisulfiteControls)
        {
            // The rebuilt s2a is paired with the original dispensation order. Insertions must
            // therefore never need more dispensations than the order has.
            string dispensationOrder =
                inData.TheoreticalHistogram.GetDispensationOrder();

            string s2aIncludingBS;
            bool[] possibleBisulfiteControlsPositions =
                GetBisulfiteTreatmentControls(
                    new CpNSequence(inData.TheoreticalHistogram.GetRepresentation()),
                    inData.SequenceBeforeBisulfiteTreatment,
                    dispensationOrder,
                    parameters,
                    out s2aIncludingBS);

            // Building this histogram can throw if the rebuilt s2a does not fit the order. Nothing
            // here catches it.
            theoreticalHistogramInclBisulfiteControls = new MethTheoreticalHistogram(s2aIncludingBS, dispensationOrder);

            return possibleBisulfiteControlsPositions;
        }

        /// <summary>
        /// This returns the BisulfiteTreatmentControls, as found in the
        /// TheoreticalHistogram and SequenceBeforeBisulfiteTreatment.
        /// The output are bool[], which will mark the BisulfiteControl
        /// positions.
        /// </summary>
        /// <param name="sequenceToAnalyze">s2a</param>
        /// <param name="iupacIupacSequenceBeforeBisulfiteTreatment">
        /// incomplete bisulfite incomplete sequence</param>
        /// <param name="dispensationOrder">disp order</param>
        /// <param name="parameters">MethDetermineUseOfPeaksParameters
        /// </param>
        /// <param name="s2aIncludingBisulfiteControls">
        /// s2a including bisulfite controls</param>
        /// <returns>The positions where we have a theoretical
        /// BisulfiteControl.</returns>
        public static bool[] GetBisulfiteTreatmentControls(
            ConvertedSequence sequenceToAnalyze,
            string iupacIupacSequenceBeforeBisulfiteTreatment,
            string dispensationOrder,
            MethDetermineUseOfPeaksParameters parameters,
            out string s2aIncludingBisulfiteControls)
        {
            // Get all possible BSControl positions (not considering sequence
            // before bisulfite treatment)
            bool[] possibleBisulfiteControlsPositions =
                GetAllPossibleBisulfiteControlsPositions(
                    sequenceToAnalyze,
                    iupacIupacSequenceBeforeBisulfiteTreatment,
                    dispensationOrder,
                    parameters);

            // Despite its name, the array passed on is the list of all candidate positions. The
            // return value marks the positions actually realised in the rebuilt s2a.
            return GetBisulfiteTreatmentControls(
                sequenceToAnalyze,
                iupacIupacSequenceBeforeBisulfiteTreatment,
                dispensationOrder,
                possibleBisulfiteControlsPositions,
                parameters,
                out s2aIncludingBisulfiteControls);
        }

        /// <summary>
        /// This returns the BisulfiteTreatmentControls, as found in the
        /// sequenceToAnalyze and sequenceBeforeBisulfiteTreatment.
        /// The output are bool[], which will mark the BisulfiteControl
        /// positions.
        /// </summary>
        /// <param name="sequenceToAnalyze">s2a</param>
        /// <param name="dispensationOrder">disp order</param>
        /// <param name="parameters">MethDetermineUseOfPeaksParameters
        /// </param>
        /// <returns>The positions where we have a theoretical
        /// BisulfiteControl.</returns>
        protected static bool[] GetBisulfiteTreatmentControls(
            ConvertedSequence sequenceToAnalyze,
            string dispensationOrder,
            MethDetermineUseOfPeaksParameters parameters)
        {
            // Candidates here are in-phase dispensations of the control nucleotide, chosen by
            // direction. If the direction is neither Forward nor Reverse, every position stays
            // false.
            bool[] possibleBisulfiteControlsPositions =
                new bool[dispensationOrder.Length];
            TheoreticalHistogram theoreticalHistogram =
                new TheoreticalHistogram(
                sequenceToAnalyze,
                dispensationOrder);

            SequenceDirection direction =
                sequenceToAnalyze.GetDirection();

            // Get bisulfite control
            char bisulfiteControl = '\0';

            switch (direction)
            {
                    // Forward case
                case SequenceDirection.Forward:
                    bisulfiteControl = parameters.ForwardBisulfiteControl;
                    break;

                    // Reverse case
                case SequenceDirection.Reverse:
                    bisulfiteControl = parameters.ReverseBisulfiteControl;
                    break;

                default:
                    break;
            }

            // Check if sequence was treated with bisulfite
            if (bisulfiteControl != '\0')
            {
                int counter = 0;

                // Iterate over disp order and s2a
                foreach (SequenceDispensation dispensation in
                    theoreticalHistogram)
                {
                    // Check for InPhaseRegions in all direction cases
                    // and for blank dispensations
                    if (dispensation.Region is InPhaseRegion &&
                        dispensation.Dispensation == bisulfiteControl)
                    {
                        possibleBisulfiteControlsPositions[counter] = true;
                    }

                    counter++;
                }
            }

            return possibleBisulfiteControlsPositions;
        }

        /// <summary>
        /// This returns the PossibleBisulfiteControlsPositions, as defined in
        /// the MethDetermineUseOfPeaksParameters, without considering
        /// BisulfiteControls which were already used -> are already found
        /// in sequence before bisulfite treatment.
        /// </summary>
        /// <param name="sequenceToAnalyze">s2a</param>
        /// <param name="sequenceBeforeBisulfiteTreatment">
        /// sbbt</param>
        /// <param name="dispensationOrder">dispensation order</param>
        /// <param name="parameters">MethDetermineUseOfPeaksParameters
        /// </param>
        /// <returns>The positions where we have a possible BisulfiteControl,
        /// acording to the given parameters.</returns>
        protected static bool[] GetPossibleBisulfiteControlsPositions(
            ConvertedSequence sequenceToAnalyze,
            string sequenceBeforeBisulfiteTreatment,
            string dispensationOrder,
            IMethBisulfiteControlParameters parameters)
        {
            // Get all possible BSControl positions (not considering sequence
            // before bisulfite treatment)
            bool[] possibleBisulfiteControlsPositions =
                GetAllPossibleBisulfiteControlsPositions(
                    sequenceToAnalyze,
                    sequenceBeforeBisulfiteTreatment,
                    dispensationOrder,
                    parameters);

            // Get positions that will not work
            string tmpS2A;
            // Despite its name, this array holds the controls that did fit. Clearing them from the
            // candidates leaves only the positions where no control was placed.
            bool[] controlsAtNotWorkingPosition =
                GetBisulfiteTreatmentControls(
                    sequenceToAnalyze,
                    sequenceBeforeBisulfiteTreatment,
                    dispensationOrder,
                    possibleBisulfiteControlsPositions,
                    parameters,
                    out tmpS2A);

            // Remove not working positions from all BS control
            // positions -> leaves only working positions
            int minLength = Math.Min(
                controlsAtNotWorkingPosition.Length,
                possibleBisulfiteControlsPositions.Length);

            for (int i = 0; i < minLength; i++)
            {
                // if not working pos
                if (controlsAtNotWorkingPosition[i])
                {
                    // remove from possibleBisulfiteControlsPositions
                    possibleBisulfiteControlsPositions[i] = false;
                }
            }

            return possibleBisulfiteControlsPositions;
        }

        /// <summary>
        /// A candidate is a non-blank dispensation of the control-position nucleotide. It is kept
        /// when the pre-treatment sequence either is missing or contains the control base at the
        /// mapped position.
        /// </summary>
        protected static bool[] GetAllPossibleBisulfiteControlsPositions(
            ConvertedSequence sequenceToAnalyze,
            string sequenceBeforeBisulfiteTreatment,
            string dispensationOrder,
            IMethBisulfiteControlParameters parameters)
        {
            // Init output bool[] possibleBisulfiteControlsPositions
            // default = false
            int dispOrderLength = dispensationOrder.Length;
            bool[] possibleBisulfiteControlsPositions =
                new bool[dispOrderLength];

            // Get s2a iupac
            string s2aIupac = sequenceToAnalyze.IupacRepresentation;

            // Check if sbbt is valid and get an iupac sequence
            string sbbtIupac =
                !String.IsNullOrEmpty(sequenceBeforeBisulfiteTreatment)
                ? new Sequence(sequenceBeforeBisulfiteTreatment).IupacRepresentation
                : String.Empty;

            // All work in this method uses the IUPAC form of s2a, so the mapping indices refer to
            // that string, not the original.
            MethTheoreticalHistogram theoreticalHistogram =
                new MethTheoreticalHistogram(s2aIupac, dispensationOrder);

            SequenceDirection direction =
                    sequenceToAnalyze.GetDirection();

            // Check for forward or reverse direction
            if (direction == SequenceDirection.Forward ||
                direction == SequenceDirection.Reverse)
            {
                // Go through hist and find positions
                SequenceDispensation prevDisp = null;
                SequenceDispensation currDisp = null;

                // index of the dispensation in the histogram
                for (int i = 0; i < dispOrderLength; i++)
                {
                    SequenceDispensation dispensation =
                        theoreticalHistogram[i];

                    // Check if position forward for BS control
                    // or reverse for BS control

                    if (dispensation.GetIdealIntensity() > 0)
                    {
                        prevDisp = currDisp;
                        currDisp = dispensation;

                        string s2aTmp = string.Empty;

                        // Get dispensation start position
                        ValuePair<int, int> analogInformationOffset =
                            MappingFunctions.MapDispOrderStretchToS2A(
                            dispensationOrder,
                            s2aIupac,
                            currDisp.GlobalPosition,
                            1);

                        // s2aTmp is the s2a base just after the mapped dispensation. It stays
                        // empty at the end of s2a, and in that case the position is marked without
                        // any cross-check.
                        if (analogInformationOffset.Value1 +
                            analogInformationOffset.Value2 < s2aIupac.Length)
                        {
                            s2aTmp = s2aIupac.Substring(
                                analogInformationOffset.Value1 +
                                analogInformationOffset.Value2,
                                1);
                        }

                        // Forward case
                        if (direction == SequenceDirection.Forward)
                        {
                            if (currDisp.Dispensation ==
                                parameters.ForwardBisulfiteControlPosition)
                            {
                                if (String.IsNullOrEmpty(s2aTmp))
                                {
                                    possibleBisulfiteControlsPositions[
                                        currDisp.GlobalPosition] = true;
                                }
                                else if (
                                    sequenceToAnalyze is CpNSequence ||
                                    s2aTmp != "C")
                                {
                                    // If s2a is non CpN sequence and s2a is
                                    // 'C', BS control 'C's in s2a will not be
                                    // detected correctly nor processed
                                    // correctly in
                                    // GetS2AIncludingBSC

                                    EnableBisulfiteControls(
                                        dispensationOrder,
                                        s2aIupac,
                                        currDisp,
                                        parameters,
                                        possibleBisulfiteControlsPositions,
                                        sbbtIupac,
                                        parameters.ForwardBisulfiteControl);
                                }
                            }
                        }
                        // Reverse case
                        else if (currDisp.Dispensation ==
                            parameters.ReverseBisulfiteControlPosition)
                        {
                            // In the reverse case the neighbour checked is the previous
                            // dispensation with a signal, not the next s2a base. A first
                            // dispensation with a signal is accepted without any check.
                            if (prevDisp == null)
                            {
                                possibleBisulfiteControlsPositions[
                                    currDisp.GlobalPosition] = true;
                            }
                            else if (
                                sequenceToAnalyze is CpNSequence ||
                                prevDisp.Dispensation != 'C')
                            {
                                // If s2a is non CpN sequence and s2a is
                                // 'C', BS control 'C's in s2a will not be
                                // detected correctly nor processed
                                // correctly in
                                // GetS2AIncludingBSC

                                EnableBisulfiteControls(
                                    dispensationOrder,
                                    s2aIupac,
                                    currDisp,
                                    parameters,
                                    possibleBisulfiteControlsPositions,
                                    sbbtIupac,
                                    parameters.ReverseBisulfiteControl);
                            }
                        }
                    }
                }
            }

            return possibleBisulfiteControlsPositions;
        }

        /// <summary>
        /// This returns the BisulfiteTreatmentControls, as found in the
        /// sequenceToAnalyze.
        /// The output are bool[], which will mark the BisulfiteControl
        /// positions.
        /// </summary>
        /// <param name="sequenceToAnalyze">s2a</param>
        /// <param name="sequenceBeforeBisulfiteTreatment">incomplete
        /// bisulfite incomplete sequence</param>
        /// <param name="dispensationOrder">disp order</param>
        /// <param name="possibleBisulfiteControlsPositions">
        /// possible bisulfite control positions</param>
        /// <param name="parameters">MethDetermineUseOfPeaksParameters
        /// </param>
        /// <param name="s2aIncludingBisulfiteControls">
        /// s2a including bisulfite controls</param>
        /// <returns>The positions where we have a theoretical
        /// BisulfiteControl.</returns>
        protected static bool[] GetBisulfiteTreatmentControls(
            ConvertedSequence sequenceToAnalyze,
            string sequenceBeforeBisulfiteTreatment,
            string dispensationOrder,
            bool[] possibleBisulfiteControlsPositions,
            IMethBisulfiteControlParameters parameters,
            out string s2aIncludingBisulfiteControls)
        {
            // Init output bool[] bisulfiteControlsPositions
            // default = false
            int dispOrderLength = dispensationOrder.Length;
            // This histogram is shared by every stretch search. It is never rebuilt after
            // insertions, so the search always uses the original layout.
            MethTheoreticalHistogram theoreticalHistogram =
                new MethTheoreticalHistogram(
                    sequenceToAnalyze,
                    dispensationOrder);

            bool[] bisulfiteControlsPositions = new
                bool[possibleBisulfiteControlsPositions.Length];

            // Get s2a iupac
            string s2aIupac = sequenceToAnalyze.IupacRepresentation;

            // Check if sbbt is valid and get an iupac sequence
            string sbbtIupac =
                !String.IsNullOrEmpty(sequenceBeforeBisulfiteTreatment)
                ? new Sequence(sequenceBeforeBisulfiteTreatment).IupacRepresentation
                : String.Empty;

            // Temporary output s2a including bisulfite controls
            s2aIncludingBisulfiteControls = s2aIupac;

            SequenceDirection direction =
                sequenceToAnalyze.GetDirection();

            // Offset to keep track of insertions
            int offset = 0;

            // Check for forward or reverse direction
            if (direction == SequenceDirection.Forward ||
                direction == SequenceDirection.Reverse)
            {
                // Go through hist and find positions
                for (int i = 0; i < dispOrderLength; i++)
                {
                    // Forward case
                    if (direction == SequenceDirection.Forward)
                    {
                        // The direction does not change inside the loop, so these branches differ
                        // only in which parameter pair they pass.
                        char bisulfiteControl =
                            parameters.ForwardBisulfiteControl;
                        char bisulfiteControlPosition =
                            parameters.ForwardBisulfiteControlPosition;

                        s2aIncludingBisulfiteControls =
                            GetS2AIncludingBisulfiteControls(
                                dispensationOrder,
                                s2aIupac,
                                ref i,
                                possibleBisulfiteControlsPositions,
                                ref sbbtIupac,
                                theoreticalHistogram,
                                bisulfiteControl,
                                bisulfiteControlPosition,
                                s2aIncludingBisulfiteControls,
                                ref bisulfiteControlsPositions,
                                ref offset);
                    }
                    // Reverse case
                    else if (direction == SequenceDirection.Reverse)
                    {
                        char bisulfiteControl =
                            parameters.ReverseBisulfiteControl;
                        char bisulfiteControlPosition =
                            parameters.ReverseBisulfiteControlPosition;

                        s2aIncludingBisulfiteControls =
                            GetS2AIncludingBisulfiteControls(
                                dispensationOrder,
                                s2aIupac,
                                ref i,
                                possibleBisulfiteControlsPositions,
                                ref sbbtIupac,
                                theoreticalHistogram,
                                bisulfiteControl,
                                bisulfiteControlPosition,
                                s2aIncludingBisulfiteControls,
                                ref bisulfiteControlsPositions,
                                ref offset);
                    }
                }
            }

            return bisulfiteControlsPositions;
        }

        /// <summary>
        /// This is used for a failsafe mechanism in the
        /// LengthThresholdFilterAnalysis.
        /// </summary>
        /// <param name="bisulfiteControlsPositions">bisulfite control
        /// positions</param>
        /// <returns>new control position</returns>
        protected static bool[] SuggestControlPosition(
            bool[] bisulfiteControlsPositions)
        {
            // For example, {F,T,T,F,T} becomes {F,T,T,F,F}. Only the first run of true values is
            // kept, and input that is all false gives all false.
            bool[] failSafeControlsPositions =
                new bool[bisulfiteControlsPositions.Length];

            // Case: all false! No position is checked available!
            for (int i = 0; i < bisulfiteControlsPositions.Length; i++)
            {
                if (bisulfiteControlsPositions[i])
                {
                    // Set all continuous (Following) positions to true
                    // until we find a false position
                    for (int j = i; j < bisulfiteControlsPositions.Length; j++)
                    {
                        if (!bisulfiteControlsPositions[j])
                        {
                            break;
                        }

                        failSafeControlsPositions[j] = true;
                    }

                    break;
                }
            }

            return failSafeControlsPositions;
        }

        private static string RemoveUnconvertedSequence(
            string sequenceBeforeBisulfiteTreatment,
            char bisulfiteControl,
            char bisulfiteControlPosition,
            int startPos,
            int stretchLength,
            string sbbtStretch)
        {
            // Update sequence before bisulfite treatment
            if (!String.IsNullOrEmpty(
                    sequenceBeforeBisulfiteTreatment) &&
                    sequenceBeforeBisulfiteTreatment.Length > startPos)
            {
                // Replace bisulfiteControl with bisulfiteControlPosition
                sbbtStretch = sbbtStretch.Replace(
                    bisulfiteControl,
                    bisulfiteControlPosition);

                // When the stretch runs past the end of the pre-treatment sequence, only the
                // overlapping part is replaced, so that sequence never grows.
                if (startPos + stretchLength <=
                    sequenceBeforeBisulfiteTreatment.Length)
                {
                    // Replace sequence before Bisulfite treatment
                    sequenceBeforeBisulfiteTreatment =
                        sequenceBeforeBisulfiteTreatment.Remove(
                            startPos,
                            stretchLength);
                    sequenceBeforeBisulfiteTreatment =
                        sequenceBeforeBisulfiteTreatment.Insert(
                        startPos,
                        sbbtStretch);
                }
                else
                {
                    // Replace sequence before Bisulfite treatment
                    int stretchLengthTMP =
                        sequenceBeforeBisulfiteTreatment.Length -
                        startPos;

                    // sbbtStretch is assumed to be at least as long as the remaining tail. This
                    // holds because it was cut from the same sequence at the same start.
                    sequenceBeforeBisulfiteTreatment =
                        sequenceBeforeBisulfiteTreatment.Remove(
                            startPos,
                            stretchLengthTMP);
                    sequenceBeforeBisulfiteTreatment =
                        sequenceBeforeBisulfiteTreatment.Insert(
                        startPos,
                        sbbtStretch.Substring(0, stretchLengthTMP));
                }
            }

            return sequenceBeforeBisulfiteTreatment;
        }

        private static void EnableBisulfiteControls(
            string dispensationOrder,
            string iupacSequenceToAnalyze,
            SequenceDispensation currDisp,
            IMethBisulfiteControlParameters parameters,
            bool[] bisulfiteControlsPositions,
            string sequenceBeforeBisulfiteTreatment,
            char bisulfiteControl)
        {
            // If parameter set -> set to treated position

            // Cross-check with incomplete bs data
            // Get s2a position for this dispensation
            if (!String.IsNullOrEmpty(
                sequenceBeforeBisulfiteTreatment))
            {
                // Value1 is the s2a start and Value2 the length mapped to this single
                // dispensation. A homopolymer can map to several bases, and any one control base
                // among them is enough.
                ValuePair<int, int> offset =
                    MappingFunctions.MapDispOrderStretchToS2A(
                    dispensationOrder,
                    iupacSequenceToAnalyze,
                    currDisp.GlobalPosition,
                    1);

                // Check if incomplete bs seq contains Position at all
                // if yes
                if (sequenceBeforeBisulfiteTreatment.Length >=
                    offset.Value1 + offset.Value2)
                {
                    // get substring at offset
                    string tmpXValue =
                        sequenceBeforeBisulfiteTreatment.Substring(
                            offset.Value1,
                            offset.Value2);

                    // Check if the unconverted sequence is correct
                    if (tmpXValue.Contains(
                        bisulfiteControl.ToString()))
                    {
                        // Set quality flag for this position
                        bisulfiteControlsPositions[
                            currDisp.GlobalPosition] = true;
                    }
                }
            }
            // Else
            else
            {
                // Set quality flag for this position
                bisulfiteControlsPositions[
                    currDisp.GlobalPosition] = true;
            }
        }

        private static char? GetBisulfiteTreatmentControlNucleotide(
            TheoreticalHistogram theoreticalHistogram,
            IMethBisulfiteControlParameters parameters)
        {
            SequenceDirection direction =
                GetSequenceDirection(theoreticalHistogram);

            // The result stays null for an Unknown direction, and callers then mark no controls.
            char? nucl = null;

            if (direction == SequenceDirection.Forward)
            {
                nucl = parameters.ForwardBisulfiteControl;
            }
            else if (direction == SequenceDirection.Reverse)
            {
                nucl = parameters.ReverseBisulfiteControl;
            }

            return nucl;
        }

        private static SequenceDirection GetSequenceDirection(
            TheoreticalHistogram theoreticalHistogram)
        {
            // Only the first MethRegion sets the direction, and later regions are ignored. Without
            // any MethRegion the result is Unknown.
            SequenceDirection directionFromOutOfPhaseRegion =
                SequenceDirection.Unknown;

            foreach (SequenceRegion region in
                theoreticalHistogram.Regions)
            {
                if (region is MethRegion)
                {
                    MethRegion methRegion = (MethRegion)region;
                    directionFromOutOfPhaseRegion =
                        methRegion.GetDirection();

                    // Abort after first found direction in out of phase
                    // region
                    break;
                }
            }

            return directionFromOutOfPhaseRegion;
        }

        private static bool[] GetBisulfiteTreatmentControls(
            TheoreticalHistogram theoreticalHistogram,
            MethDetermineUseOfPeaksParameters parameters)
        {
            // Init bool[] resulting in same length as disp hist
            bool[] bisulfiteTreatmentControls = new
                bool[theoreticalHistogram.Length];

            char? bisulfiteTreatmentControlNucleotide =
                GetBisulfiteTreatmentControlNucleotide(theoreticalHistogram,
                parameters);

            if (bisulfiteTreatmentControlNucleotide is Char)
            {
                List<SequenceDispensation> blankDispensations =
                    theoreticalHistogram.GetBlankDispensations(
                    Convert.ToChar(bisulfiteTreatmentControlNucleotide));

                bool[] tmpUserDefBisulfiteControls = parameters.
                    UserDefinedBisulfiteControls;

                foreach (SequenceDispensation blankDisp in blankDispensations)
                {
                    int glPos = blankDisp.GlobalPosition;
                    // Blank dispensations of the control nucleotide are flagged. The user array
                    // can only turn a flag off, and missing entries default to true.
                    bisulfiteTreatmentControls[glPos] =
                        tmpUserDefBisulfiteControls != null &&
                        glPos < tmpUserDefBisulfiteControls.Length
                            ? tmpUserDefBisulfiteControls[glPos]
                            : true;
                }
            }

            return bisulfiteTreatmentControls;
        }

        /// <summary>
        /// This method determines the qualityPeaks, including QualityPeaks
        /// created by the WithinQualityWindows and after the
        /// MethylationFilter.
        /// </summary>
        /// <param name="inData">All needed inData.</param>
        /// <param name="parameters">All parameters needed by the Analysis to
        /// leverage the user defined settings.</param>
        /// <param name="allQualityPeaks">
        /// The List of peaks judged as QualityPeaks.</param>
        /// <param name="allPeaksWithinAndBetweenQWins">
        /// The List of peaks judged as within QualityWindows.</param>
        protected static void GetAllMethQualityPeaks(MethDetermineUseOfPeaksInData inData,
            DetermineUseOfPeaksParameters parameters,
            out bool[] allQualityPeaks,
            out bool[] allPeaksWithinAndBetweenQWins)
        {
            // WithinQualityWindows

            TheoreticalHistogram histogram = inData.TheoreticalHistogram;
            // A sequence that is not a ConvertedSequence is treated as Forward, which keeps the
            // T-peak exclusion below active for it.
            ConvertedSequence convAssay =
                inData.SequenceToAnalyze as ConvertedSequence;
            SequenceDirection direction =
                convAssay != null ? convAssay.GetDirection() :
                SequenceDirection.Forward;

            allQualityPeaks = new bool[histogram.Length];
            allPeaksWithinAndBetweenQWins = new bool[histogram.Length];

            foreach (SequenceRegion region in histogram.Regions)
            {
                OutOfPhaseRegion outOfPhaseRegion = region
                    as OutOfPhaseRegion;
                if (outOfPhaseRegion != null)
                {
                    List<SequenceDispensation> qualityWindowPeaks =
                        outOfPhaseRegion.GetQualityWindowPeaks(
                        parameters.UserDefinedQualityPeaks,
                        parameters.NrOfIncludedDispensationsAfterVariableRegion,
                        parameters.MinimumNumberOfPeaksInWindow,
                        parameters.MaxPeakHeightForQualityPeaks);

                    foreach (SequenceDispensation
                        qualityWindowPeak in qualityWindowPeaks)
                    {
                        // Quality-window peaks are set in both arrays. The second array also
                        // covers every dispensation of each out-of-phase region.
                        allQualityPeaks[qualityWindowPeak.GlobalPosition] =
                            true;
                        allPeaksWithinAndBetweenQWins[
                            qualityWindowPeak.GlobalPosition] = true;
                    }

                    foreach (SequenceDispensation disp in
                        outOfPhaseRegion)
                    {
                        allPeaksWithinAndBetweenQWins[disp.GlobalPosition]
                            = true;
                    }
                }
            }

            // T qualitypeaks with 0 are apolar controls for the
            // methylated nucleotide. Normally the T qualitypeak has a
            // height >=7. Some assays yield as well a ~0 qualitypeak as
            // an artifact. Setting them to not be quality peaks can
            // avoid a appearing false Methylation controll.
            // Additionally the T value will probably not be as helpful
            // as the others for scalling purposes.
            foreach (SequenceRegion region in histogram.Regions)
            {
                // This runs after the window loop so that it can override a T peak that the
                // windows marked. The peak stays in the within-windows array but loses its quality
                // flag.
                MethRegion methRegion = region as MethRegion;
                if (methRegion != null &&
                    region is OutOfPhaseRegion &&
                    direction != SequenceDirection.Reverse)
                {
                    InPhaseRegion inPhaseRegion =
                        methRegion.Next is InPhaseRegion
                        ? (InPhaseRegion)methRegion.Next
                        : null;
                    if (inPhaseRegion != null &&
                        inPhaseRegion.DispensationOrder.Length > 0 &&
                        inPhaseRegion[0].Dispensation == 'T' &&
                        inPhaseRegion[0].GetIdealIntensity() == 0)
                    {
                        allQualityPeaks[inPhaseRegion[0].GlobalPosition]
                            = false;
                        allPeaksWithinAndBetweenQWins[
                            inPhaseRegion[0].GlobalPosition] = true;
                    }
                }
            }
        }
    }
}
