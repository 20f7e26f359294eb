/*
 * Generates and validates dispensation orders for CpG methylation assays on top of
 * MethDispensationOrderGenerationAnalysis. Public entry points take plain text, wrap it in a
 * CpGSequence and delegate to the base class or to the four-argument validator. The base generator
 * calls back into GetPreferredBlankOrder, which picks the forward or reverse blank order, and into
 * InsertDispensationsForUnconvertedPositions. That callback walks a theoretical histogram of the
 * current order and inserts bisulfite control dispensations, except at the C of a CpG when no SBBT
 * is given. All ValidateDispOrder overloads end in one method that builds a
 * MethTheoreticalHistogram and runs a set of constraints on it.
 */
using System;
using System.Collections.Generic;
using PririRa.Analysis.AnalysisSteps.MethylationAnalysis.Structure;
using PririRa.Analysis.AnalysisSteps.DispensationOrderGeneration;
using PririRa.Analysis.Structures;
using PririRa.Utils;
using PririRa.Exceptions;
using PririRa.Analysis.AnalysisSteps.MethylationAnalysis.SequenceToAnalyzeGeneration;

namespace PririRa.Analysis.AnalysisSteps.MethylationAnalysis.DispensationOrderGeneration
{
    public class CpGDispensationOrderGenerationAnalysis:
    MethDispensationOrderGenerationAnalysis
    {
        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public CpGDispensationOrderGenerationAnalysis():base()
        {
        }
        #endregion

        #region Overrides from AnalysisStep

        #region Overrides from DispensationOrderGenerationAnalysis 

        /// <summary>
        /// Generates the dispensation order from the (nucleotide) sequence and the _lastAnalyzedResult that
        /// have to 
        /// be provided. The parameters can be either set before (Parameters property) or
        /// given after (parameters)
        /// </summary>
        /// <param name="sequence">(Nucleotide) sequence, as text, to take in mind for DO generation</param>
        /// <param name="parameters">Parameters that can modify the generation of the DO.
        /// The Parameters specified as default parameters in the DO generation step are overruled</param>
        /// <exception cref="DispensationOrderException">Parameters are not existing or null or empty results</exception>
        public override string GenerateDispOrder(string sequence, DispensationOrderGenerationParameters parameters)
        {
            // The base generator also reports dispensations discarded for primer binding; this
            // entry point ignores them.
            List<string> discardedDispForPrimerBinding;
            return base.GenerateDispOrder(new CpGSequence(sequence), out discardedDispForPrimerBinding, parameters);
        }

        /// <summary>
        /// Gets the preferred blank order which should be used for this nucleotide commensurable
        /// </summary>
        /// <param name="sequenceToanalyze">Sequence for which the preferred blank order should by chosen</param>
        /// <param name="parameters">Parameter containing the preferred blank orders</param>
        /// <returns></returns>
        protected override string GetPreferredBlankOrder(Analysis.Structures.Sequence sequenceToanalyze, DispensationOrderGenerationParameters parameters)
        {
            MethDispensationOrderGenerationParameters mDispParameters;
            CpGSequence cpgSequence;

            // Both the parameters and the sequence must have the methylation-specific types.
            // Either failing cast raises the same DispensationOrderException.
            mDispParameters = parameters as MethDispensationOrderGenerationParameters;
            if (mDispParameters == null)
            {
                throw new PririRa.Exceptions.DispensationOrderException(GlobalResources.AnalysisMeth.AnalysisExceptionsMeth.WrongParamToDispOrder);
            }

            cpgSequence = sequenceToanalyze as CpGSequence;
            if (cpgSequence == null)
            {
                throw new PririRa.Exceptions.DispensationOrderException(GlobalResources.AnalysisMeth.AnalysisExceptionsMeth.WrongParamToDispOrder);
            }
            SequenceDirection direction = cpgSequence.GetDirection();
            // Any direction other than Reverse, including one the sequence cannot determine, gets
            // the forward blank order.
            if (direction != SequenceDirection.Reverse)
            {
                return mDispParameters.PreferredForwardBlankOrder;
            }

            return mDispParameters.PreferredReverseBlankOrder;
        }

        /// <summary>
        /// Inserts dispensations in unconverted stretches
        /// </summary>
        /// <param name="sequence"></param>
        /// <param name="dispensationOrder"></param>
        /// <param name="sbbt"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        protected override string InsertDispensationsForUnconvertedPositions(ConvertedSequence sequence, string dispensationOrder, string sbbt, MethDispensationOrderGenerationParameters parameters)
        {
            string enzymeControlsDisp;
            string sbbtAsIUPAC,
                enzymeControlsDispAsIUPAC,
                seqIupac;
            string currentDispensation;
            char bc;
            // Passed by reference to every InsertDispensationsForUnconvertedStretch call, so
            // successive insertions share one running count.
            int counter = 0;
            bool insertControls;
            MethTheoreticalHistogram disp;
            // Starts as the unmodified order and grows with each insertion. The loop itself always
            // indexes the original order.
            string dispensationOrderForControls = dispensationOrder,
                        lastExaminedDispensation = "";
            SequenceDirection d = sequence.GetDirection();

            seqIupac = sequence.IupacRepresentation;
            // A null or empty SBBT becomes an empty string. Only in that case is the CpG skip
            // further down applied.
            sbbtAsIUPAC = string.IsNullOrEmpty(sbbt) ? string.Empty : new Analysis.Structures.Sequence(sbbt).IupacRepresentation;

            // Only Forward and Reverse have a bisulfite control parameter. Any other direction
            // returns the order unchanged.
            switch (d)
            {
                case SequenceDirection.Forward:
                    bc = parameters.ForwardBisulfiteControl;
                    enzymeControlsDisp = bc.ToString();
                    // The control character goes through IUPACCodes.FromIUPAC so it is compared in
                    // the same form as the histogram's dispensations.
                    enzymeControlsDispAsIUPAC = IUPACCodes.FromIUPAC(enzymeControlsDisp.ToCharArray()[0]).ToString();
                    break;
                case SequenceDirection.Reverse:
                    bc = parameters.ReverseBisulfiteControl;
                    enzymeControlsDisp = bc.ToString();
                    enzymeControlsDispAsIUPAC = IUPACCodes.FromIUPAC(enzymeControlsDisp.ToCharArray()[0]).ToString();
                    break;
                default:
                    return dispensationOrder;
            }
            // The histogram is built once, from the original order and the IUPAC sequence. Its
            // index j stays aligned with the original order even after insertions lengthen
            // dispensationOrderForControls.
            disp = new MethTheoreticalHistogram(seqIupac, dispensationOrder);

            for (int j = 0; j < dispensationOrder.Length; j++)
            {
                SequenceDispensation sd = disp[j];
                currentDispensation = sd.Dispensation.ToString();
                // Holds the next dispensation only if that one gives a peak. It is empty for the
                // last dispensation or when the next one yields no signal.
                string currentDispensationNextOrgDisp = j < disp.Length - 1 && disp[j + 1].GetIdealIntensity() > 0 ? disp[j + 1].Dispensation.ToString() : string.Empty;
                insertControls = true;

                // Look if the current dispensation is the first cytosine of a CpG
                if (string.IsNullOrEmpty(sbbtAsIUPAC) && sd.GetIdealIntensity() > 0)
                {
                    switch (d)
                    {
                        case SequenceDirection.Forward:
                            if (currentDispensationNextOrgDisp == Constants.G)
                            {
                                insertControls = false;
                            }
                            break;
                        case SequenceDirection.Reverse:
                            if (lastExaminedDispensation == Constants.C)
                            {
                                insertControls = false;
                            }
                            break;
                        default:
                            break;
                    }
                }

                // Controls are inserted only at the first of consecutive identical control
                // dispensations. With control T and original order "ATTG", only the first T
                // triggers an insertion.
                if (currentDispensation == enzymeControlsDispAsIUPAC && lastExaminedDispensation != currentDispensation)
                {
                    if (insertControls)
                    {
                        dispensationOrderForControls = InsertDispensationsForUnconvertedStretch(parameters, dispensationOrder, seqIupac, j, enzymeControlsDispAsIUPAC,
                            dispensationOrderForControls, ref counter,
                            sbbtAsIUPAC, enzymeControlsDisp
                            );
                    }
                }

                // Updated on every dispensation, including ones with no peak. The reverse CpG test
                // therefore sees the directly preceding dispensation, not the preceding peak.
                lastExaminedDispensation = sd.Dispensation.ToString();
            }

            return dispensationOrderForControls;
        }

        /// <summary>
        /// Static convenience wrapper that turns the text into a CpGSequence before calling the
        /// base conversion.
        /// </summary>
        public static string ConvertDispensationOrderToMultiShotDispensationOrder(string sequence, string dispensationOrder, string sbbt, MethDispensationOrderGenerationParameters parameters)
        {
            return MethDispensationOrderGenerationAnalysis.ConvertDispensationOrderToMultiShotDispensationOrder(new CpGSequence(sequence), dispensationOrder, sbbt, parameters);
        }

        /// <summary>
        /// Validates the dispensation order.
        /// </summary>
        public override bool ValidateDispOrder(string sequence, string dispensationOrder, DispensationOrderGenerationParameters parameters, out ConstraintError error)
        {
            // Validation without an SBBT: passes an empty SBBT down the overload chain.
            return ValidateDispOrder(sequence, string.Empty, dispensationOrder, parameters, out error);
        }

        /// <summary>
        /// Validates the dispensation order.
        /// </summary>
        public bool ValidateDispOrder(string sequence, string sbbt, string dispensationOrder, DispensationOrderGenerationParameters parameters, out ConstraintError error)
        {
            return ValidateDispOrder(new CpGSequence(sequence), sbbt, dispensationOrder, parameters, out error);
        }

        /// <summary>
        /// Validates the dispensation order.
        /// </summary>
        protected override bool ValidateDispOrder(PririRa.Analysis.Structures.Sequence sequence, string dispensationOrder, DispensationOrderGenerationParameters parameters, out ConstraintError error)
        {
            // The override used by the base class also validates without an SBBT.
            return ValidateDispOrder(sequence, string.Empty, dispensationOrder, parameters, out error);
        }


        /// <summary>
        /// Validates the dispensation order.
        /// </summary>
        protected bool ValidateDispOrder(Analysis.Structures.Sequence sequence, string sbbt, string dispensationOrder, DispensationOrderGenerationParameters parameters, out ConstraintError error)
        {
            error = null;
            MethTheoreticalHistogram disp;

            try
            {
                // The histogram constructor can throw AnalysisException, for example for an order
                // that does not fit the sequence. The catch below turns that into a failed
                // validation.
                disp = new MethTheoreticalHistogram(sequence, dispensationOrder, sbbt);
                // An empty sequence is checked only for order length. A non-empty one is checked
                // against the CpG histogram, reference peak count, order length, out-of-phase
                // stretch length and the BC constraint.
                return sequence.Length > 0
                    ?
                    // for a new sequence and a wrong dispensation order the sequence is empty,
                    // so ignore tests with this sequence otherwise an exception will be thrown
                    disp.Validate(out error,
                        new CpGTheoreticalHistogramConstraint(),
                        new NrOfConstantPeaksConstraint(parameters.MinimalNumberOfReferencePeaks),
                        new DispensationOrderLengthConstraint(parameters.DispensationOrderLengthWarningLimit),
                        new OutOfPhaseLengthConstraint(parameters.LongOutOfPhaseStretchLimit),
                        new BCConstraint()
                        )
                    : disp.Validate(out error,
                        new DispensationOrderLengthConstraint(parameters.DispensationOrderLengthWarningLimit));
            }
            catch (AnalysisException ex)
            {
                // The exception message becomes the error text, with no positions attached.
                error = new ConstraintError(ex.Message, null);
                return false;
            }
        }

        #endregion

        #endregion
    }
}
