/*
 * Builds nucleotide dispensation orders for bisulfite-converted (methylation) sequences, then
 * rewrites them. Calculate has the inherited generator produce an order and then splices bisulfite
 * treatment controls into it; the three rule overrides at the end change single dispensation
 * choices. The rewriting passes walk a theoretical histogram of the sequence against the order.
 * GetStretches maps one dispensation to matching slices of the analyzed sequence, the
 * pre-treatment sequence and the order, and the pass replaces the run of identical dispensations
 * there with a new string. Each splice changes the length, so callers carry a ref offSet
 * (characters added minus removed) and indices taken from the unmodified order still land in the
 * right place of the growing one. In the direction switches, forward uses "A" as the converted
 * nucleotide with ForwardBisulfiteControl, reverse uses "T" with ReverseBisulfiteControl, and any
 * other direction leaves the order unchanged.
 */
using System;
using SequencePosition = PririRa.Analysis.Structures.SequencePosition;
using System.Collections.Generic;
using System.Text;
using PririRa.Analysis.AnalysisSteps.DispensationOrderGeneration;
using PririRa.Analysis.AnalysisSteps.MethylationAnalysis.Structure;
using PririRa.Analysis.Structures;
using System.Text.RegularExpressions;
using PririRa.Exceptions;
using PririRa.Utils;


namespace PririRa.Analysis.AnalysisSteps.MethylationAnalysis.DispensationOrderGeneration
{
    /// <summary>
    /// Declares no fields of its own; each method keeps its state in locals and in the ref offset
    /// arguments passed between the splicing helpers.
    /// </summary>
    public abstract class MethDispensationOrderGenerationAnalysis : DispensationOrderGenerationAnalysis
    {
        /// <summary>
        /// Replacement tokens for forward multi-shot orders: MCD alone, twice, or after MCT, chosen
        /// by homopolymer height, and MCD for the dispensation after a MethRegion that may hold
        /// unconverted sequence. Each token is three characters, so every replacement grows the
        /// order and the caller's offSet.
        /// </summary>
        public static string MethCatchupDoubleShot { get { return "MCD"; } }
        public static string MethCatchupTripleShot { get { return "MCT"; } }

        /// <summary>
        /// Call this to calcuate dispensation order
        /// </summary>
        public MethDispensationOrderGenerationResult Calculate(MethDispensationOrderGenerationInData inData, MethDispensationOrderGenerationParameters parameters)
        {
            // abortTerms come from the base generator and reach the result unchanged; the control
            // insertion below never adds to them.
            List<string> abortTerms;
            string result = base.GenerateDispOrder((Sequence)inData.SequenceToAnalyze, out abortTerms, parameters);

            // Controls are placed after generation because their positions are computed against
            // the finished order's theoretical histogram; SequenceBeforeBisulfiteTreatment is the
            // sbbt compared with the analyzed sequence to find possibly unconverted positions.
            result = InsertBisulfiteTreatmentControls(inData.SequenceToAnalyze, result, inData.SequenceBeforeBisulfiteTreatment, parameters);

            return new MethDispensationOrderGenerationResult(result, abortTerms);
        }

        /// <summary>
        /// Inserts multi shot steps in forward direction after each incorporation step if all bases were incorporated.
        /// </summary>
        /// <param name="sequence">Sequence</param>
        /// <param name="dispensationOrder">Corresponding dispensation order</param>
        /// <param name="multiShotDispensationOrder">Corresponding multi shot dispensation order</param>
        /// <param name="parameters">Parameters for the CpN dispensation order</param>
        /// <returns>Changed multi shot dispensation order</returns>
        public static string InsertMultiShotForRestartCatchUpInFwdSequece(string sequence, string dispensationOrder, string multiShotDispensationOrder,
            MethDispensationOrderGenerationParameters parameters)
        {
            // Walks the theoretical histogram of the plain order peak by peak until the first peak
            // at or beyond RestartCatchUpLimit, and collects the distinct non-C bases that give a
            // peak. Once two have been collected, the next peak with a new non-C base triggers one
            // catch-up, spliced in place of the previous peak's multi-shot token, and the walk
            // ends. Example: peaks G, T, A put the catch-up at T. If either order is empty the
            // plain dispensationOrder is returned, not the multi-shot one.
            if (dispensationOrder.Length > 0 && multiShotDispensationOrder.Length > 0)
            {
                try
                {
                    var incorporatedBases = new List<char>();
                    var homoPolymerRuleFired = false;
                    // The histogram is built from the plain order; the multi-shot order is only
                    // read through dispIndex and written through the catch-up splice.
                    var theoreticalHistogram = new TheoreticalHistogram(new Sequence(sequence), dispensationOrder);
                    // dispIndex counts every histogram entry, zero-intensity ones included, so it
                    // stays the index into dispensationOrder used to look up the matching
                    // multi-shot token.
                    var dispIndex = 0;
                    var newMultiShotDispensationOrder = multiShotDispensationOrder;
                    SequenceDispensation prevPeakDisp = null;
                    var prevPeakMultiShot = String.Empty;
                    // Number of distinct incorporated bases after which the catch-up rule arms.
                    // The count is checked before the current peak's base is added, so the rule
                    // arms at the peak after the second distinct base.
                    var maxHomopolymerHeight = 2;
                    // Once set, this flag stays set for the rest of the walk.
                    var homopolymerRuleDoneAfterCatchUp = false;
                    // Holds whether the previous peak had a negative ideal intensity. Such a peak
                    // suppresses the catch-up but still ends the walk.
                    var outOfPhaseRuleDoneAfterCatchUp = false;
                    foreach (SequenceDispensation peakDispensation in theoreticalHistogram)
                    {
                        // Looked up before the break checks; it becomes prevPeakMultiShot only for
                        // peaks with nonzero intensity.
                        var multiDisp = AnalysisUtils.GetMultiDispensationAtDispIndex(dispIndex, dispensationOrder, newMultiShotDispensationOrder);
                        // The fired flag is set in the previous iteration, so the walk ends at the
                        // start of the next one. The first peak at or past the limit stops the
                        // loop, and no later peak is examined.
                        if (homoPolymerRuleFired || peakDispensation.GlobalPosition >= parameters.RestartCatchUpLimit)
                            break;
                        if (peakDispensation.GetIdealIntensity() != 0)
                        {
                            var currDisp = peakDispensation.Dispensation;
                            if ((incorporatedBases.Count == maxHomopolymerHeight) && !homopolymerRuleDoneAfterCatchUp)
                                homopolymerRuleDoneAfterCatchUp = true;
                            // Fires only for a new non-C base that follows an earlier peak with a
                            // non-empty multi-shot token. C is excluded here and from
                            // incorporatedBases alike.
                            if (homopolymerRuleDoneAfterCatchUp && prevPeakDisp != null && !String.IsNullOrEmpty(prevPeakMultiShot) &&
                                !incorporatedBases.Contains(currDisp) && currDisp != 'C')
                            {
                                // The catch-up is inserted only for a positive current peak whose
                                // predecessor was not negative. Every path into this block ends
                                // the walk, so at most one catch-up is ever inserted.
                                if (!outOfPhaseRuleDoneAfterCatchUp && peakDispensation.GetIdealIntensity() > 0)
                                    newMultiShotDispensationOrder = GenerateAndInsertCatchUp(dispensationOrder, multiShotDispensationOrder, theoreticalHistogram,
                                        newMultiShotDispensationOrder, incorporatedBases, prevPeakDisp, prevPeakMultiShot);
                                homoPolymerRuleFired = true;
                            }

                            // incorporatedBases keeps first-seen order, which later fixes the
                            // order of the "C"+base pairs in the catch-up string.
                            if (!incorporatedBases.Contains(currDisp) && currDisp != 'C')
                                incorporatedBases.Add(currDisp);
                            prevPeakDisp = peakDispensation;
                            prevPeakMultiShot = multiDisp;
                            // Read at the next peak that has nonzero intensity, since
                            // zero-intensity peaks skip this block and leave the flag as it was.
                            outOfPhaseRuleDoneAfterCatchUp = peakDispensation.GetIdealIntensity() < 0;
                        }
                        dispIndex++;
                    }
                    return newMultiShotDispensationOrder;
                }
                catch (AnalysisException ex)
                {
                    // Only the message is carried over; the inner exception is not attached to the
                    // new one.
                    throw new DispensationOrderException(ex.Message);
                }
            }
            return dispensationOrder;
        }

        /// <summary>
        /// Builds the catch-up string for the previous peak and splices it over that peak's
        /// multi-shot token. The string is the peak's base and "C", then "CC" when the token was
        /// "CC", then "C"+base for each other incorporated base, then one more "C" unless the next
        /// histogram entry is C or the peak is last, then a closing "C". Example: previous peak T
        /// with token "T", incorporated [G, T], next entry A gives T, C, CG, C, C, that is
        /// "TCCGCC", replacing one character.
        /// </summary>
        private static string GenerateAndInsertCatchUp(
            string dispensationOrder,
            string multiShotDispensationOrder,
            TheoreticalHistogram theoreticalHistogram,
            string newMultiShotDispensationOrder,
            List<char> incorporatedBases,
            SequenceDispensation prevPeakDisp,
            string prevPeakMultiShot)
        {
            var prevPeakDispChar = prevPeakDisp.Dispensation;
            var sb = new StringBuilder();
            sb.Append(prevPeakDispChar);
            sb.Append("C");
            if (prevPeakMultiShot == "CC")
                sb.Append("CC");
            for (var i = 0; i < incorporatedBases.Count; i++)
            {
                if (incorporatedBases[i] != prevPeakDispChar)
                    sb.Append("C" + incorporatedBases[i]);
            }
            // The bounds check keeps the lookup of the following entry inside the histogram; for
            // the last peak only the closing "C" follows.
            if (prevPeakDisp.GlobalPosition < theoreticalHistogram.Length - 1)
            {
                var nextBase = theoreticalHistogram[prevPeakDisp.GlobalPosition + 1].Dispensation;
                if (nextBase != 'C')
                    sb.Append("C");
            }
            sb.Append("C");
            // The index is converted against the unmodified multi-shot order. This matches
            // newMultiShotDispensationOrder because the caller splices at most one catch-up.
            // GlobalPosition serves directly as the dispensation index here and as the histogram
            // index above.
            var multiDispIdx = AnalysisUtils.ConvertFromDispIndexToMultiDispIndex(prevPeakDisp.GlobalPosition, dispensationOrder, multiShotDispensationOrder);
            newMultiShotDispensationOrder = newMultiShotDispensationOrder.Remove(multiDispIdx, prevPeakMultiShot.Length);
            newMultiShotDispensationOrder = newMultiShotDispensationOrder.Insert(multiDispIdx, sb.ToString());
            return newMultiShotDispensationOrder;
        }

        /// <summary>
        /// Inserts the direction's control character at idx. An idx equal to the order length
        /// appends it. An idx outside 0 to Length returns the order unchanged, as does a direction
        /// that is neither forward nor reverse.
        /// </summary>
        public static string InsertBisulfiteTreatmentControl(ConvertedSequence sequence, string dispensationOrder, int idx, MethDispensationOrderGenerationParameters parameters)
        {
            if (idx < 0 || idx > dispensationOrder.Length)
                return dispensationOrder;
            // The direction alone chooses which parameter character is inserted; the sequence
            // content is not consulted.
            SequenceDirection dispOrderDirection = sequence.GetDirection();
            char controlAdn;

            switch (dispOrderDirection)
            {
                case SequenceDirection.Forward:
                    controlAdn = parameters.ForwardBisulfiteControl;
                    break;
                case SequenceDirection.Reverse:
                    controlAdn = parameters.ReverseBisulfiteControl;
                    break;
                default:
                    return dispensationOrder;
            }
            return dispensationOrder.Insert(idx, controlAdn.ToString());
        }

        /// <summary>
        /// Rewrites the single stretch at dispIdx through InsertDispensationsForUnconvertedStretch
        /// when the dispensations there cannot tell its alleles apart. The same order is passed as
        /// both original and working order. The offset starts at zero and its final value is
        /// dropped, so only this one splice is applied.
        /// </summary>
        public string InsertBisulfiteTreatmentControlUsingSbbt(ConvertedSequence sequence, string dispensationOrder, string sbbt, int dispIdx,
            MethDispensationOrderGenerationParameters parameters)
        {
            if (dispIdx < 0 || dispIdx > dispensationOrder.Length)
                return dispensationOrder;
            var directionSequence = sequence.GetDirection();
            var theoreticalHistogram = new MethTheoreticalHistogram(sequence, dispensationOrder);
            var s2a = sequence.IupacRepresentation;
            // A null or empty sbbt becomes an empty string, which makes GetStretches build the
            // pre-treatment stretch from the analyzed sequence.
            var sbbtSlashedRepresentation = !String.IsNullOrEmpty(sbbt) ? new Sequence(sbbt).IupacRepresentation : String.Empty;
            char bisulfiteControl;
            string convertedNucleotide;

            switch (directionSequence)
            {
                case SequenceDirection.Forward:
                    bisulfiteControl = parameters.ForwardBisulfiteControl;
                    convertedNucleotide = "A";
                    break;
                case SequenceDirection.Reverse:
                    bisulfiteControl = parameters.ReverseBisulfiteControl;
                    convertedNucleotide = "T";
                    break;
                default:
                    return dispensationOrder;
            }
            // ruleNr here only supplies the zero-initialised ref offset the callee needs.
            var ruleNr = 0;
            return InsertDispensationsForUnconvertedStretch(parameters, dispensationOrder, s2a, dispIdx, convertedNucleotide, dispensationOrder,
                ref ruleNr,
                sbbtSlashedRepresentation, bisulfiteControl.ToString());
        }

        /// <summary>
        /// Applies the unconverted-stretch rewrite at every dispensation that starts a run of the
        /// converted nucleotide in the theoretical histogram. All calls share offSet, so each
        /// splice shifts the positions used by later ones while i still indexes the original order.
        /// Example with converted A: dispensations "GATAAC" trigger at index 1 and 3, but not at 4,
        /// which continues the run started at 3.
        /// </summary>
        protected virtual string InsertDispensationsForUnconvertedPositions(ConvertedSequence sequence, string dispensationOrder, string sbbt,
            MethDispensationOrderGenerationParameters parameters)
        {
            var directionSequence = sequence.GetDirection();
            var s2a = sequence.IupacRepresentation;
            var sbbtSlashedRepresentation = !String.IsNullOrEmpty(sbbt) ? new Sequence(sbbt).IupacRepresentation : String.Empty;
            string convertedNucleotide;
            string bisulfiteControl;
            switch (directionSequence)
            {
                case SequenceDirection.Forward:
                    bisulfiteControl = parameters.ForwardBisulfiteControl.ToString();
                    convertedNucleotide = "A";
                    break;
                case SequenceDirection.Reverse:
                    bisulfiteControl = parameters.ReverseBisulfiteControl.ToString();
                    convertedNucleotide = "T";
                    break;
                default:
                    return dispensationOrder;
            }
            // Built once from the unmodified order and indexed by i, so every lookup refers to an
            // original dispensation and not to the rewritten one.
            var hist = new MethTheoreticalHistogram(s2a, dispensationOrder);
            string resultingDispOrder = dispensationOrder;
            var prevNucleotide = String.Empty;
            var curNucleotide = String.Empty;
            var offSet = 0;

            for (var i = 0; i < dispensationOrder.Length; i++)
            {
                curNucleotide = hist[i].Dispensation.ToString();
                if (curNucleotide == convertedNucleotide && prevNucleotide != curNucleotide)
                    resultingDispOrder = InsertDispensationsForUnconvertedStretch(parameters, dispensationOrder, s2a, i, convertedNucleotide,
                        resultingDispOrder, ref offSet, sbbtSlashedRepresentation, bisulfiteControl);
                prevNucleotide = curNucleotide;
            }
            return resultingDispOrder;
        }

        /// <summary>
        /// Tries rule 0, then rule 1, then rule 2, each pass starting again from the unmodified
        /// order with offSet reset, and stops after the first pass that places a control. In a
        /// pass, forward MethRegions that may hold unconverted sequence get one extra converted
        /// nucleotide after them. In other regions, each start of a converted-nucleotide run within
        /// BisulfiteControlDispensationSpan dispensations is offered to the rule-based insertion
        /// until one succeeds. If no rule succeeds, the rule-2 pass is returned, which may still
        /// carry the MethRegion insertions.
        /// </summary>
        protected virtual string InsertBisulfiteTreatmentControls(ConvertedSequence sequence, string dispensationOrder, string sbbt,
            MethDispensationOrderGenerationParameters parameters)
        {
            var directionSequence = sequence.GetDirection();
            string bisulfiteControl;
            string convertedNucleotide;
            var s2a = sequence.IupacRepresentation;
            ConvertedSequence s2aSequence;
            // The rebuilt sequence stays CpG when the input is CpG; every other kind becomes CpN.
            if (sequence is CpGSequence)
                s2aSequence = new CpGSequence(s2a);
            else
                s2aSequence = new CpNSequence(s2a);
            var sbbtSlashedRepresentation = !String.IsNullOrEmpty(sbbt) ? new Sequence(sbbt).IupacRepresentation : String.Empty;
            switch (directionSequence)
            {
                case SequenceDirection.Forward:
                    bisulfiteControl = parameters.ForwardBisulfiteControl.ToString();
                    convertedNucleotide = "A";
                    break;
                case SequenceDirection.Reverse:
                    bisulfiteControl = parameters.ReverseBisulfiteControl.ToString();
                    convertedNucleotide = "T";
                    break;
                default:
                    return dispensationOrder;
            }
            var resultingDispOrder = dispensationOrder;
            var theorHist = new MethTheoreticalHistogram(s2aSequence, dispensationOrder);
            var controlInserted = false;
            for (var ruleNr = 0; ruleNr <= 2 && !controlInserted; ruleNr++)
            {
                // Each rule pass discards the previous pass's edits, so MethRegion insertions are
                // redone under every rule.
                resultingDispOrder = dispensationOrder;
                var offSet = 0;
                int cumDispensations = 0;
                var prevDispNucleotide = string.Empty;
                foreach (SequenceRegion region in theorHist.Regions)
                {
                    // The MethRegion is checked as a whole from its first dispensation.
                    // cumDispensations is advanced past it before inserting, so the extra
                    // converted nucleotide lands right after the region's dispensations. Example:
                    // a region of 4 dispensations starting at 10 with offSet 0 inserts at 14, and
                    // offSet becomes 1.
                    if (region is MethRegion && (directionSequence == SequenceDirection.Forward))
                    {
                        // special rule for MethRegions in fwd sequences
                        var doesMethRegionContainUnconvSeq = DoesRegionContainPossiblyUnconvertedSequence(region, convertedNucleotide,
                            resultingDispOrder, s2a, cumDispensations, offSet, sbbtSlashedRepresentation, bisulfiteControl);
                        cumDispensations += region.DispensationOrder.Length;
                        if (doesMethRegionContainUnconvSeq)
                        {
                            resultingDispOrder = resultingDispOrder.Insert(cumDispensations + offSet, convertedNucleotide);
                            offSet++;
                        }
                        continue;
                    }

                    foreach (SequenceDispensation sd in region)
                    {
                        var curDispNucleotide = sd.Dispensation.ToString();

                        // The span is measured in original dispensations. Without a pre-treatment
                        // sequence no control is ever placed here, so all three passes run.
                        if (cumDispensations < parameters.BisulfiteControlDispensationSpan &&
                            !String.IsNullOrEmpty(sbbtSlashedRepresentation) &&
                            curDispNucleotide == convertedNucleotide &&
                            prevDispNucleotide != curDispNucleotide &&
                            !controlInserted)
                        {
                            // The original order is passed for run matching and the working order
                            // for splicing. An empty return means the rule rejected this stretch,
                            // and the pass goes on to the next run start.
                            var resultingDispOrderInternal = InsertBisulfiteTreatmentControl(parameters, dispensationOrder, s2a, cumDispensations,
                                convertedNucleotide, resultingDispOrder, ref offSet, sbbtSlashedRepresentation, bisulfiteControl, ruleNr);
                            if (!String.IsNullOrEmpty(resultingDispOrderInternal))
                            {
                                controlInserted = true;
                                resultingDispOrder = resultingDispOrderInternal;
                            }
                        }
                        prevDispNucleotide = curDispNucleotide;
                        cumDispensations++;
                    }
                }
            }
            return resultingDispOrder;
        }

        /// <summary>
        /// Places a control for the stretch at dispIdx under the given rule, or returns an empty
        /// string when it cannot. The analyzed stretch may contain nothing but the control
        /// character, and the slashed pre-treatment stretch must hold at least one control. Rule 0
        /// allows one control and a stretch length of 1; rule 1 allows one control at any length;
        /// rule 2 allows any count.
        /// </summary>
        protected static string InsertBisulfiteTreatmentControl(MethDispensationOrderGenerationParameters parameters, string dispensationOrder, string sequenceToAnalyze,
            int dispIdx, string convertedNucleotide, string newDispensationOrder,
            ref int offSet, string sequenceBeforeBisulfiteTreatment, string bisulfiteControl, int ruleNr)
        {
            string s2a;
            string sbbt;
            string dispStretch;

            GetStretches(newDispensationOrder, sequenceToAnalyze, dispIdx, offSet, sequenceBeforeBisulfiteTreatment, bisulfiteControl, convertedNucleotide,
                out s2a, out sbbt, out dispStretch);

            // The character class matches any character other than the control, so a zero count
            // means the stretch holds only control characters or is empty.
            var regex = new Regex(@"[^" + bisulfiteControl + "]");
            var nrOfOtherBisulfiteControls = regex.Matches(s2a).Count;

            var nrOfControls = 0;
            var nrOfOtherControlsAllowed = Int32.MaxValue;
            var maxHomopolymerSpan = Int32.MaxValue;
            switch (ruleNr)
            {
                case 0:
                    maxHomopolymerSpan = 1;
                    nrOfOtherControlsAllowed = 1;
                    break;
                case 1:
                    nrOfOtherControlsAllowed = 1;
                    break;
                case 2:
                    break;
            }
            if (nrOfOtherBisulfiteControls == 0 && sbbt.Length > 0)
            {
                var reg = new Regex(bisulfiteControl.ToString());
                var matches = reg.Matches(IUPACCodes.ToSlashed(sbbt));
                nrOfControls = matches.Count;
                if (nrOfControls > 0 && nrOfControls <= nrOfOtherControlsAllowed && s2a.Length <= maxHomopolymerSpan)
                {
                    var matchFirstLast = false;
                    // One control must sit at the first or last position, and several must start
                    // at position 0. The match indices come from the slashed sbbt but are compared
                    // with the analyzed stretch length.
                    if (matches.Count == 1)
                        matchFirstLast = matches[0].Index == 0 || matches[0].Index == s2a.Length - 1;
                    else
                        matchFirstLast = matches[0].Index == 0;
                    // add if sequence spans the first or last disposation
                    if (matchFirstLast)
                    {
                        // Starts with one converted nucleotide, doubled when the stretch holds at
                        // least MinPeakMultiplicityForDoubleDispensation converted or control
                        // bases. The control goes in front when sbbt starts with it, otherwise
                        // behind when sbbt ends with it and it is the only one. Example: a stretch
                        // of one control, sbbt starting with the control, threshold 2: one base is
                        // counted, so the result is the control followed by one converted
                        // nucleotide.
                        var newBisulfiteTreatmentControl = convertedNucleotide;
                        // check nr of letters in stretch => these need to be inserted in BSTC as well
                        var offSetChildNrOfBases = 0;
                        foreach (var c in s2a)
                        {
                            var cString = c.ToString();
                            if (cString == convertedNucleotide || cString == bisulfiteControl)
                                offSetChildNrOfBases++;
                        }
                        if (offSetChildNrOfBases >= parameters.MinPeakMultiplicityForDoubleDispensation)
                            newBisulfiteTreatmentControl += convertedNucleotide;
                        if (sbbt[0].ToString() == bisulfiteControl)
                            newBisulfiteTreatmentControl = bisulfiteControl + newBisulfiteTreatmentControl;
                        else if (sbbt[sbbt.Length - 1].ToString() == bisulfiteControl && nrOfControls == 1)
                            newBisulfiteTreatmentControl = newBisulfiteTreatmentControl + bisulfiteControl;
                        var replaceLen = 1;
                        // replaceLen covers the dispensation at dispIdx + offSet and every
                        // following one equal to the original dispensation at dispIdx, so a run
                        // like "AA" is replaced as a whole.
                        for (var i = dispIdx + offSet + 1; i < newDispensationOrder.Length; i++)
                        {
                            if (newDispensationOrder[i] != dispensationOrder[dispIdx])
                                break;
                            replaceLen++;
                        }
                        newDispensationOrder = newDispensationOrder.Remove(dispIdx + offSet, replaceLen);
                        newDispensationOrder = newDispensationOrder.Insert(dispIdx + offSet, newBisulfiteTreatmentControl);
                        // Example: replacing a run of 2 with a 2-character string leaves offSet
                        // unchanged, and a 3-character string adds 1.
                        offSet += (newBisulfiteTreatmentControl.Length - replaceLen);
                        return newDispensationOrder;
                    }
                }
            }
            // The empty string tells InsertBisulfiteTreatmentControls to try the next run start or
            // the next rule.
            return String.Empty;
        }

        /// <summary>
        /// Removes the character at idx only if it is the direction's control. Unlike insertion,
        /// idx must lie below the length. Other characters, other directions and out-of-range
        /// indices return the order as given.
        /// </summary>
        public static string RemoveBisulfiteTreatmentControl(ConvertedSequence sequence, string dispensationOrder, int idx, MethDispensationOrderGenerationParameters parameters)
        {
            if (idx < 0 || idx >= dispensationOrder.Length)
                return dispensationOrder;
            SequenceDirection dispOrderDirection = sequence.GetDirection();

            switch (dispOrderDirection)
            {
                case SequenceDirection.Forward:
                    if (dispensationOrder[idx] == parameters.ForwardBisulfiteControl)
                        return dispensationOrder.Remove(idx, 1);
                    break;
                case SequenceDirection.Reverse:
                    if (dispensationOrder[idx] == parameters.ReverseBisulfiteControl)
                        return dispensationOrder.Remove(idx, 1);
                    break;
            }
            return dispensationOrder;
        }

        /// <summary>
        /// Turns a plain order into a multi-shot order. Forward sequences are walked region by
        /// region, with dispIdx counting original dispensations and offSet tracking growth. Any
        /// other direction is handed whole to the base ConvertADispensationToMultiShots. An
        /// AnalysisException yields null, and an empty order is returned as is.
        /// </summary>
        public static string ConvertDispensationOrderToMultiShotDispensationOrder(
            ConvertedSequence sequence,
            string dispensationOrder,
            string sbbt,
            MethDispensationOrderGenerationParameters parameters)
        {
            if (dispensationOrder.Length > 0)
            {
                try
                {
                    // The histogram supplies the regions and per-dispensation intensities; edits
                    // go only into resultingDispOrder, so later regions still see the original
                    // dispensations.
                    var hist = new MethTheoreticalHistogram(sequence, dispensationOrder);
                    var direction = sequence.GetDirection();
                    var resultingDispOrder = dispensationOrder;
                    var s2a = sequence.IupacRepresentation;
                    if (direction == SequenceDirection.Forward)
                    {
                        var bsChar = parameters.ForwardBisulfiteControl;
                        var bs = bsChar.ToString();
                        var convertedNuc = "A";
                        // Token choices for the double-shot rule: bs10 below height 4, bs11 at
                        // height 4, bs21 at 5 or more.
                        var bs10 = MethCatchupDoubleShot;
                        var bs11 = MethCatchupDoubleShot + MethCatchupDoubleShot;
                        var bs21 = MethCatchupTripleShot + MethCatchupDoubleShot;
                        var methBisulfiteControl = MethCatchupDoubleShot;
                        var sbbtSlashedRepresenation = !String.IsNullOrEmpty(sbbt) ? new Sequence(sbbt).IupacRepresentation : String.Empty;
                        var dispIdx = 0;
                        var offSet = 0;
                        foreach (SequenceRegion region in hist.Regions)
                        {
                            if (region is MethRegion)
                            {
                                // Checked before the region's own A dispensations are expanded, so
                                // it sees the order as it stood when the region was reached.
                                var doesMethRegionContainUnconvSeq = DoesRegionContainPossiblyUnconvertedSequence(region, convertedNuc, resultingDispOrder, s2a,
                                    dispIdx, offSet, sbbtSlashedRepresenation, bs);
                                foreach (SequenceDispensation sd in region)
                                {
                                    // A dispensations that give a peak, or sit in an
                                    // UnDefinedRegion, are expanded by the base helper, which also
                                    // advances offSet.
                                    if (sd.Dispensation == 'A')
                                        if ((sd.GetIdealIntensity() != 0) || (sd.Region is UnDefinedRegion))
                                            resultingDispOrder = DispensationOrderGenerationAnalysis.InsertMultiShotForADispenation(resultingDispOrder, dispIdx, ref offSet);
                                    dispIdx++;
                                }
                                // After the region, if it may hold unconverted sequence and the
                                // next working-order dispensation is the converted nucleotide,
                                // that single A becomes MCD and offSet grows by 2.
                                if (doesMethRegionContainUnconvSeq)
                                    if (dispIdx + offSet < resultingDispOrder.Length)
                                        if (resultingDispOrder[dispIdx + offSet].ToString() == convertedNuc)
                                        {
                                            var replaceStr = methBisulfiteControl;
                                            resultingDispOrder = resultingDispOrder.Remove(dispIdx + offSet, 1);
                                            resultingDispOrder = resultingDispOrder.Insert(dispIdx + offSet, replaceStr);
                                            offSet += replaceStr.Length - 1;
                                        }
                            }
                            else
                            {
                                var prevDispStr = String.Empty;
                                var nextDispStr = String.Empty;
                                var curDispStr = String.Empty;
                                foreach (SequenceDispensation sd in region)
                                {
                                    curDispStr = sd.Dispensation.ToString();
                                    nextDispStr = String.Empty;
                                    // Finds the first dispensation after the current one that
                                    // differs from it. The loop stops before the last character,
                                    // so that character is never taken, and nextDispStr stays
                                    // empty when only repeats follow.
                                    for (var dispIdxNext = dispIdx + offSet + 1; dispIdxNext < resultingDispOrder.Length - 1; dispIdxNext++)
                                    {
                                        if (resultingDispOrder[dispIdxNext].ToString() != curDispStr)
                                        {
                                            nextDispStr = resultingDispOrder[dispIdxNext].ToString();
                                            break;
                                        }
                                    }

                                    // double shot rule
                                    if (curDispStr == convertedNuc && prevDispStr != curDispStr && nextDispStr != bs)
                                    {
                                        // Double-shot rule: at the start of an A run not directly
                                        // followed by the control, the stretch is rewritten only
                                        // when the pre-treatment stretch holds a control and the
                                        // dispensation stretch has no "CCACCAC" pattern. When this
                                        // branch is entered but those checks fail, the A is left
                                        // as is rather than falling through to the single-A
                                        // expansion below.
                                        string s2aStretch;
                                        string sbbtStretch;
                                        string dispStretch;
                                        GetStretches(resultingDispOrder, s2a, dispIdx, offSet, sbbtSlashedRepresenation, bs, convertedNuc, out s2aStretch, out sbbtStretch, out dispStretch);
                                        if (!String.IsNullOrEmpty(s2aStretch))
                                        {
                                            var regex = new Regex(bs);
                                            var nrOfOtherBisulfiteControls = regex.Matches(IUPACCodes.ToSlashed(sbbtStretch)).Count;
                                            var reg3Cs = new Regex("CC" + convertedNuc + "CC" + convertedNuc + "C");
                                            var nrOf3Cs = reg3Cs.Matches(dispStretch).Count;
                                            if (nrOfOtherBisulfiteControls > 0 && nrOf3Cs == 0)
                                            {
                                                var mushotHomopolymerHghtOfObtainedStretch = GetHomopolymerHeight(convertedNuc, s2aStretch, dispStretch);
                                                var mushot = String.Empty;
                                                var nrOfReplacements = 1;
                                                // Example: height 3 replaces one dispensation with
                                                // MCD (offSet +2); height 4 replaces up to two with
                                                // MCDMCD; height 6 replaces up to two with MCTMCD.
                                                if (mushotHomopolymerHghtOfObtainedStretch < 4)
                                                {
                                                    mushot = bs10;
                                                    nrOfReplacements = 1;
                                                }
                                                else if (mushotHomopolymerHghtOfObtainedStretch < 5)
                                                {
                                                    mushot = bs11;
                                                    nrOfReplacements = 2;
                                                }
                                                else
                                                {
                                                    mushot = bs21;
                                                    nrOfReplacements = 2;
                                                }
                                                var replaceSpanDelete = 1;
                                                for (var dispIdxExt = dispIdx + offSet + 1; dispIdxExt < resultingDispOrder.Length; dispIdxExt++)
                                                {
                                                    if (resultingDispOrder[dispIdxExt] != dispensationOrder[dispIdx])
                                                        break;
                                                    replaceSpanDelete++;
                                                }
                                                // No more than the run of dispensations equal to the
                                                // original one at dispIdx is removed. With a run of
                                                // 1 and height 4, one A becomes MCDMCD and offSet
                                                // grows by 5.
                                                nrOfReplacements = Math.Min(nrOfReplacements, replaceSpanDelete);
                                                resultingDispOrder = resultingDispOrder.Remove(dispIdx + offSet, nrOfReplacements);
                                                resultingDispOrder = resultingDispOrder.Insert(dispIdx + offSet, mushot);
                                                offSet += mushot.Length - nrOfReplacements;
                                            }
                                        }
                                    }
                                    else if (sd.Dispensation == 'A')
                                    {
                                        // A dispensations that did not meet the double-shot
                                        // conditions are expanded the same way as those in
                                        // MethRegions.
                                        if ((sd.GetIdealIntensity() != 0) || (sd.Region is UnDefinedRegion))
                                            resultingDispOrder = DispensationOrderGenerationAnalysis.InsertMultiShotForADispenation(resultingDispOrder, dispIdx, ref offSet);
                                    }

                                    prevDispStr = sd.Dispensation.ToString();
                                    dispIdx++;
                                }
                            }
                        }
                    }
                    else
                    {
                        // rev
                        resultingDispOrder = DispensationOrderGenerationAnalysis.ConvertADispensationToMultiShots(s2a, resultingDispOrder);
                    }
                    return resultingDispOrder;
                }
                catch (AnalysisException)
                {
                    // Null signals failure here, whereas
                    // InsertMultiShotForRestartCatchUpInFwdSequece rethrows as
                    // DispensationOrderException.
                    return null;
                }
            }
            return dispensationOrder;
        }

        #region protected helper functions

        /// <summary>
        /// Reports whether any start of a converted-nucleotide run in the region maps to a stretch
        /// where a converted base of the analyzed sequence faces a control in the pre-treatment
        /// sequence. Each stretch is taken at dispIdx + offSet, the position passed in. The
        /// characters are compared index by index, which relies on both stretches having the same
        /// length. Example with A and control c: analyzed "GA" against pre-treatment "Gc" returns
        /// true.
        /// </summary>
        public static bool DoesRegionContainPossiblyUnconvertedSequence(SequenceRegion seqReg, string convertedNucleotide, string newDispensationOrder, string sequenceToAnalyze,
            int dispIdx, int offSet, string sequenceBeforeBisulfiteTreatment, string bisulfiteControl)
        {
            var prevDispNuc = string.Empty;
            var doesMethRegionContainUnconvSeq = false;
            foreach (SequenceDispensation sd in seqReg)
            {
                var curDispNuc = sd.Dispensation.ToString();
                if (curDispNuc == convertedNucleotide && prevDispNuc != curDispNuc)
                {
                    string s2aStretch;
                    string sbbtStretch;
                    string dispStretch;
                    GetStretches(newDispensationOrder, sequenceToAnalyze, dispIdx, offSet, sequenceBeforeBisulfiteTreatment, bisulfiteControl, convertedNucleotide,
                        out s2aStretch, out sbbtStretch, out dispStretch);
                    // The scan stops at the first matching position, but the outer loop keeps
                    // visiting the region's remaining dispensations.
                    for (var i = 0; i < s2aStretch.Length; i++)
                    {
                        if (s2aStretch[i].ToString() == convertedNucleotide)
                        {
                            if (sbbtStretch[i].ToString() == bisulfiteControl)
                            {
                                doesMethRegionContainUnconvSeq = true;
                                break;
                            }
                        }
                    }
                }
                prevDispNuc = sd.Dispensation.ToString();
            }
            return doesMethRegionContainUnconvSeq;
        }

        /// <summary>
        /// Returns the largest count of converted-nucleotide characters in any allele when the
        /// stretch forms exactly one histogram region, and 0 otherwise. The counter is not reset by
        /// other characters, so allele "AGAA" with A gives 3.
        /// </summary>
        private static int GetHomopolymerHeight(string convertedNucleotide, string s2aStretch, string dispStretch)
        {
            int maxHomo = 0;
            var histTmp = new MethTheoreticalHistogram(s2aStretch, dispStretch);
            if (histTmp.Regions.Count == 1)
            {
                var region = histTmp.Regions[0];
                foreach (var allele in region.Alleles)
                {
                    var curRunningNr = 0;
                    for (var k = 0; k < allele.Length; k++)
                    {
                        if (allele[k].ToString() == convertedNucleotide)
                            curRunningNr++;
                        maxHomo = Math.Max(curRunningNr, maxHomo);
                    }
                }
            }
            return maxHomo;
        }

        /// <summary>
        /// Rewrites the stretch at dispIdx only when the slashed analyzed stretch holds at most one
        /// control and CheckIfSufficientDispensationsExist says the current dispensations do not
        /// suffice. Otherwise the working order is returned unchanged. offSet moves by the splice,
        /// so the caller's later indices stay aligned.
        /// </summary>
        protected static string InsertDispensationsForUnconvertedStretch(
            MethDispensationOrderGenerationParameters parameters,
            string dispensationOrder,
            string sequenceToAnalyze,
            int dispIdx,
            string convertedNucleotide,
            string newDispensationOrder,
            ref int offSet,
            string sequenceBeforeBisulfiteTreatment,
            string bisulfiteControl)
        {
            string s2aStretch;
            string sbbtStretch;
            string dispStretch;
            GetStretches(newDispensationOrder, sequenceToAnalyze, dispIdx,
                offSet, sequenceBeforeBisulfiteTreatment, bisulfiteControl, convertedNucleotide, out s2aStretch, out sbbtStretch, out dispStretch);

            var regex = new Regex(bisulfiteControl);
            var nrOfBscInAlignmentSequence = regex.Matches(IUPACCodes.ToSlashed(s2aStretch)).Count;
            if (nrOfBscInAlignmentSequence <= 1)
            {
                var suffExist = CheckIfSufficientDispensationsExist(s2aStretch, sbbtStretch, dispStretch, bisulfiteControl, parameters);
                if (!suffExist)
                    newDispensationOrder = GetNewDispensationOrder(newDispensationOrder, dispIdx, bisulfiteControl, convertedNucleotide, s2aStretch, sbbtStretch, dispStretch,
                        parameters, dispensationOrder, ref offSet);
            }
            return newDispensationOrder;
        }

        /// <summary>
        /// Replaces the run at dispIdx + offSet that equals the original dispensation at dispIdx
        /// with a control-bearing stretch from GetDispOrderStretchIncludingControls, and moves
        /// offSet by the change in length. An empty analyzed stretch leaves the order alone.
        /// Example with control c: run "AA" replaced by "AcA" adds 1 to offSet.
        /// </summary>
        protected static string GetNewDispensationOrder(string newDispensationOrder, int dispIdx, string bisulfiteControl, string convertedNucleotide,
            string s2aStretch, string sbbtStretch, string dispStretch, MethDispensationOrderGenerationParameters parameters, string dispensationOrder, ref int offSet)
        {
            if (!String.IsNullOrEmpty(s2aStretch))
            {
                var regex = new Regex(bisulfiteControl);
                var nrOfControls = regex.Matches(IUPACCodes.ToSlashed(sbbtStretch)).Count;
                var newDispOrderStretch = GetDispOrderStretchIncludingControls(s2aStretch, convertedNucleotide, bisulfiteControl, sbbtStretch, dispStretch,
                    parameters, sbbtStretch, nrOfControls);
                var replaceLenReplace = 1;
                for (var i = dispIdx + offSet + 1; i < newDispensationOrder.Length; i++)
                {
                    if (newDispensationOrder[i] != dispensationOrder[dispIdx])
                        break;
                    replaceLenReplace++;
                }
                newDispensationOrder = newDispensationOrder.Remove(dispIdx + offSet, replaceLenReplace);
                newDispensationOrder = newDispensationOrder.Insert(dispIdx + offSet, newDispOrderStretch);
                offSet += (newDispOrderStretch.Length - replaceLenReplace);
            }
            return newDispensationOrder;
        }

        /// <summary>
        /// Maps the single dispensation at dispIdx + offSet to a start and length in the analyzed
        /// sequence, maps that span back to the dispensation range covering it, and cuts out the
        /// matching slices. The pre-treatment slice comes from the supplied sbbt only when it is
        /// non-empty and extends strictly past the span's end. Otherwise it is built from the
        /// analyzed slice by turning converted nucleotides into the control.
        /// </summary>
        protected static void GetStretches(string newDispensationOrder, string sequenceToAnalyze, int dispIdx, int offSet, string sequenceBeforeBisulfiteTreatment, string bisulfiteControl, string convertedNucleotide,
            out string s2aStretch, out string sbbtStretch, out string dispStretch)
        {
            var stretchS2A = MappingFunctions.MapDispOrderStretchToS2A(newDispensationOrder, sequenceToAnalyze, dispIdx + offSet, 1);
            var stretchDisp = MappingFunctions.MapS2AStretchToDispOrder(newDispensationOrder, sequenceToAnalyze, stretchS2A.Value1, stretchS2A.Value2);
            dispStretch = newDispensationOrder.Substring(stretchDisp.Value1, stretchDisp.Value2);
            s2aStretch = sequenceToAnalyze.Substring(stretchS2A.Value1, stretchS2A.Value2);
            if (!String.IsNullOrEmpty(sequenceBeforeBisulfiteTreatment) && sequenceBeforeBisulfiteTreatment.Length > (stretchS2A.Value1 + stretchS2A.Value2))
                sbbtStretch = sequenceBeforeBisulfiteTreatment.Substring(stretchS2A.Value1, stretchS2A.Value2);
            else
            {
                var s2aStretchSlashed = IUPACCodes.ToSlashed(s2aStretch);
                // The first replacement is skipped when the slashed stretch already contains the
                // control; the second one, on the IUPAC form, is applied in every case.
                if (!s2aStretchSlashed.Contains(bisulfiteControl))
                    s2aStretchSlashed = s2aStretchSlashed.Replace(convertedNucleotide, bisulfiteControl);
                sbbtStretch = new Sequence(s2aStretchSlashed).IupacRepresentation;
                sbbtStretch = sbbtStretch.Replace(convertedNucleotide, bisulfiteControl);
            }
        }

        /// <summary>
        /// Builds replacement dispensations from a base of one converted nucleotide, doubled when
        /// the stretch holds at least MinPeakMultiplicityForDoubleDispensation converted or control
        /// bases. With no controls the base is returned, and with several, base + control +
        /// converted. With one control, converted bases on both sides of it give that same form,
        /// only after it gives control + base, and only before it gives base + control. If neither
        /// holds, the converted base's place in the dispensation stretch decides, then the
        /// control's own position, defaulting to base + control.
        /// </summary>
        protected static string GetDispOrderStretchIncludingControls(string s2aStretch, string convertedNucleotide, string bisulfiteControl,
            string sbbtStretch, string dispStretch, MethDispensationOrderGenerationParameters parameters, string sbbtStretchWithoutVarPos, int nrOfControls)
        {
            var newBisulfiteTreatment = convertedNucleotide;
            // count the converted and control bases in the sequenced region
            var offSetChildNrOfBases = 0;
            foreach (var c in s2aStretch)
            {
                var cString = c.ToString();
                if (cString == convertedNucleotide || cString == bisulfiteControl)
                    offSetChildNrOfBases++;
            }
            if (offSetChildNrOfBases >= parameters.MinPeakMultiplicityForDoubleDispensation)
                newBisulfiteTreatment += convertedNucleotide;
            if (nrOfControls > 0)
            {
                var newBsTreatment2 = newBisulfiteTreatment + bisulfiteControl + convertedNucleotide;
                var newBsTreatmentTypeC = bisulfiteControl + newBisulfiteTreatment;
                var newBsTreatmentTypeT = newBisulfiteTreatment + bisulfiteControl;
                if (nrOfControls > 1)
                    newBisulfiteTreatment = newBsTreatment2;
                else
                {
                    // Example with control c and converted A: pre-treatment stretch "cA" has the
                    // control at 0, an A after it and none before, so the result is control first,
                    // "cA".
                    var controlPos = IUPACCodes.IndexOf(bisulfiteControl, sbbtStretchWithoutVarPos);
                    var nukAfterControl = IUPACCodes.IndexOf(convertedNucleotide, sbbtStretchWithoutVarPos, controlPos + 1) >= 0;
                    var nukBeforeControl = IUPACCodes.IndexOf(convertedNucleotide, sbbtStretchWithoutVarPos.Substring(0, controlPos)) >= 0;
                    if (nukBeforeControl && nukAfterControl)
                        newBisulfiteTreatment = newBsTreatment2;
                    else if (nukAfterControl) // beginning
                        newBisulfiteTreatment = newBsTreatmentTypeC;
                    else if (nukBeforeControl) // end
                        newBisulfiteTreatment = newBsTreatmentTypeT;
                    else
                    {
                        var dispIdxOfNuc = dispStretch.IndexOf(convertedNucleotide);
                        if (dispIdxOfNuc == dispStretch.Length - 1)
                            newBisulfiteTreatment = newBsTreatmentTypeT;
                        else if (dispIdxOfNuc == 0)
                            newBisulfiteTreatment = newBsTreatmentTypeC;
                        else
                        {
                            if (controlPos == sbbtStretch.Length - 1)
                                newBisulfiteTreatment = newBsTreatmentTypeT;
                            else if (controlPos == 0)
                                newBisulfiteTreatment = newBsTreatmentTypeC;
                            else
                                newBisulfiteTreatment = newBsTreatmentTypeT;
                        }
                    }
                }
            }
            return newBisulfiteTreatment;
        }

        /// <summary>
        /// Returns true when the two stretches match. Otherwise it writes every allele, plus a copy
        /// with the control at each control position of the pre-treatment stretch inside the
        /// allele, as an alternation like "(AA)|(cA)". It returns true only if the first region
        /// with alleles in that alternation's histogram is a HaplotypeRegion. More than
        /// MaxNrOfOutOfPhaseAlleles copies also counts as sufficient.
        /// </summary>
        protected static bool CheckIfSufficientDispensationsExist(string s2aStretch, string sbbtStretch, string dispStretch, string bisulfiteControl,
            MethDispensationOrderGenerationParameters parameters)
        {
            var result = true;
            if (sbbtStretch != s2aStretch)
            {
                var stretchOfInterest = new StringBuilder();
                var theoreticalHistogram = new MethTheoreticalHistogram(s2aStretch, dispStretch);
                var sum = 0;
                foreach (var region in theoreticalHistogram.Regions)
                {
                    foreach (var allele in region.Alleles)
                    {
                        if (!String.IsNullOrEmpty(allele))
                        {
                            if (stretchOfInterest.Length != 0)
                                stretchOfInterest.Append("|");
                            stretchOfInterest.Append("(" + allele + ")");
                            var nextAsIdx = -1;
                            while (nextAsIdx < sbbtStretch.Length - 1)
                            {
                                nextAsIdx = IUPACCodes.IndexOf(bisulfiteControl, sbbtStretch, nextAsIdx + 1);
                                if (nextAsIdx < 0 || nextAsIdx >= allele.Length)
                                    break;
                                // Remove-and-insert swaps exactly one character. Unlike
                                // GetDispensationOrderForRegion, the copy is kept even when it
                                // equals the allele, and sum counts it.
                                var s = allele.Remove(nextAsIdx, 1);
                                s = s.Insert(nextAsIdx, bisulfiteControl.ToString());
                                stretchOfInterest.Append("|(" + s + ")");
                                sum++;
                            }
                        }
                    }
                }
                if (sum > parameters.MaxNrOfOutOfPhaseAlleles)
                    return true;
                var stretch = stretchOfInterest.ToString();
                HaplotypeRegion haplotypeRegion = null;
                // An exception while building the histogram or indexing its regions leaves
                // haplotypeRegion null, which makes the result false.
                try
                {
                    var regionIdx = 0;
                    var hist = new MethTheoreticalHistogram(stretch, dispStretch);
                    if (hist.Regions.Count > 0)
                        while (regionIdx < hist.Length && hist.Regions[regionIdx].Alleles.Count == 0)
                            regionIdx++;
                    haplotypeRegion = hist.Regions[regionIdx] as HaplotypeRegion;
                }
                catch (Exception)
                {
                }
                result = (haplotypeRegion != null);
            }
            return result;
        }

        /// <summary>
        /// Writes the alleles and their control-swapped copies as an alternation, like
        /// CheckIfSufficientDispensationsExist, but skips copies equal to the allele and applies no
        /// cap. A CpN generator then produces an order for the alternation. Matching stretches
        /// return dispStretch unchanged.
        /// </summary>
        protected static string GetDispensationOrderForRegion(string s2aStretch, string sbbtStretch, string dispStretch, string bisulfiteControl,
                                                            MethDispensationOrderGenerationParameters parameters)
        {
            var newDispensationOrder = dispStretch;
            if (sbbtStretch != s2aStretch)
            {
                var stretchOfInterest = new StringBuilder();
                // [..] load all alleles into theoretical histogram
                var theoreticalHistogram = new MethTheoreticalHistogram(s2aStretch, dispStretch);
                foreach (var region in theoreticalHistogram.Regions)
                {
                    foreach (var allele in region.Alleles)
                    {
                        if (!String.IsNullOrEmpty(allele))
                        {
                            if (stretchOfInterest.Length != 0)
                                stretchOfInterest.Append("|");
                            stretchOfInterest.Append("(" + allele + ")");
                            var nextAsIdx = -1;
                            while (nextAsIdx < sbbtStretch.Length - 1)
                            {
                                nextAsIdx = IUPACCodes.IndexOf(bisulfiteControl, sbbtStretch, nextAsIdx + 1);
                                if (nextAsIdx < 0 || nextAsIdx >= allele.Length)
                                    break;
                                var s = allele.Remove(nextAsIdx, 1);
                                s = s.Insert(nextAsIdx, bisulfiteControl.ToString());
                                if (s != allele)
                                    stretchOfInterest.Append("|(" + s + ")");
                            }
                        }
                    }
                }
                var stretch = stretchOfInterest.ToString();
                var generator = new CpNDispensationOrderGenerationAnalysis();
                var newDispStretch = generator.GenerateDispOrder(stretch, parameters);
                // The first character of the generated order is dropped before it is returned.
                newDispensationOrder = newDispStretch.Remove(0, 1);
            }
            return newDispensationOrder;
        }

        #endregion

        #region abstract function that apply the rules

        /// <summary>
        /// Example: with MinPeakMultiplicityForDoubleDispensation at 2, two incorporated bases
        /// repeat the previous dispensation, and one leaves the base generator's suggestion in
        /// place.
        /// </summary>
        protected override char ApplyHomopolymerRule(int nrOfIncorporatedBases, char previousDispensation,
            char initialSuggestion, DispensationOrderGenerationParameters parameters)
        {
            var suggestion = initialSuggestion;
            // apply homopolymer rule
            // Repeat the last dispensed nucleotide if the number of preceding homoplymeric
            // dispensations reaches the configured multiplicity.
            if (nrOfIncorporatedBases >= parameters.MinPeakMultiplicityForDoubleDispensation)
                suggestion = previousDispensation;
            return suggestion;
        }

        /// <summary>
        /// Suggests 'A' at a CpN subsequence followed by a conserved subsequence, when its allele
        /// collection has more than one entry, including "/" and "ref", and the position after the
        /// next one holds 'A'. Otherwise the suggestion stands. The last subsequence never
        /// qualifies because it has no successor.
        /// </summary>
        protected override char ApplyOutOfPhaseRule(Sequence sequenceToAnalyze,
            SequencePosition nextDispensationPosition, char initialSuggestion)
        {
            var suggestion = initialSuggestion;
            // The alleles are read before the bounds check, so SubSequenceIndex must already index
            // an existing subsequence.
            var allelesCollection = sequenceToAnalyze.SubSequences[nextDispensationPosition.SubSequenceIndex].Alleles;
            if (nextDispensationPosition.SubSequenceIndex < sequenceToAnalyze.SubSequences.Count - 1 && // next subseq exist
                sequenceToAnalyze.SubSequences[nextDispensationPosition.SubSequenceIndex] is CpN && // current subseq is meth
                sequenceToAnalyze.SubSequences[nextDispensationPosition.SubSequenceIndex + 1] is ConservedSequence &&
                allelesCollection.Count > 1 && allelesCollection.Contains("/"))
                if (allelesCollection.Contains("ref"))
                {
                    // A null next-but-one position leaves the suggestion unchanged rather than
                    // reading past the sequence end.
                    SequencePosition nextButOnePosition = sequenceToAnalyze.GetNextPosition(nextDispensationPosition);
                    if ((nextButOnePosition != null) && (sequenceToAnalyze[nextButOnePosition] == 'A'))
                        suggestion = 'A';
                }
            return suggestion;
        }

        /// <summary>
        /// Changes only CpN subsequences with more than one allele. "CG" together with "ref" gives
        /// 'T'; otherwise "CG/CG/CGC" together with "CC" gives 'G'. The first match wins.
        /// </summary>
        protected override char ApplyOrderRule(Sequence sequenceToAnalyze,
            SequencePosition nextDispensationPosition,
            char initialSuggestion)
        {
            var suggestion = initialSuggestion;
            if (sequenceToAnalyze.SubSequences[nextDispensationPosition.SubSequenceIndex] is CpN)
            {
                var allelesCollection = sequenceToAnalyze.SubSequences[nextDispensationPosition.SubSequenceIndex].Alleles;
                if (allelesCollection.Count > 1 && allelesCollection.Contains("CG") && allelesCollection.Contains("ref"))
                    suggestion = 'T';
                else if (allelesCollection.Count > 1 && allelesCollection.Contains("CG/CG/CGC") && allelesCollection.Contains("CC"))
                    suggestion = 'G';
            }
            return suggestion;
        }

        /// <summary>
        /// No blank dispensations are avoided for any variable region; a new empty array is
        /// returned on each call.
        /// </summary>
        protected override char[] GetAvoidedBlanks(SequenceRegion variableRegion)
        {
            return new char[0];
        }

        #endregion
    }
}
