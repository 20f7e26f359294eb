namespace PririRa.Analysis.AnalysisSteps.DispensationOrderGeneration
{
    /// <summary>
    /// A provider for all the default parameters needed by the dispensation order generation step.
    /// </summary>
    public interface IDispensationOrderGenerationDefaultParameterProvider
    {
        /// <summary>
        /// Gets the shortest distance between blanks.
        /// </summary>
        /// <value>
        /// The shortest distance between blanks.
        /// </value>
        int ShortestDistanceBetweenBlanks { get; }

        /// <summary>
        /// Gets the minimal number of constant peaks. There must be at least one subsequent extra round of engineered alleles after this number of incorporations, to make sure that no sequencing is to be performed after the variable region.
        /// </summary>
        /// <value>
        /// The minimal number of constant peaks.
        /// </value>
        int MinimalNumberOfConstantPeaks { get; }

        /// <summary>
        /// Gets maximal the number of trailing constant peaks. Any number of rounds of engineered alleles without incorporation may be left out from the beginning of the extra round and after the constant peak in increments of three. This number states the maximum number that may be left out.
        /// </summary>
        /// <value>
        /// The maximal the number of trailing constant peaks.
        /// </value>
        int MaximalNumberOfTrailingConstantPeaks { get; }

        /// <summary>
        /// Gets the maximum reference peak multiplicity for which to generate a different dispensation order for the same allele. This limit shall prevents the situation where the homopolymers get too short relative to their multiplicity to be useful.
        /// </summary>
        /// <value>
        /// The maximum reference peak multiplicity.
        /// </value>
        int MaxReferencePeakMultiplicity { get; }

        /// <summary>
        /// Gets the minimum peak multiplicity for which to generate a new dispensation order, where two full nucleotide dispensations are used instead of just one when going through a short homopolymer for the first time.
        /// </summary>
        /// <value>
        /// The minimum peak multiplicity for double dispensation.
        /// </value>
        int MinPeakMultiplicityForDoubleDispensation { get; }

        /// <summary>
        /// Gets the maximum number of out of phase alleles to include, because the effect of the upstream polymerase variations is not strong enough to keep them in phase.
        /// </summary>
        /// <value>
        /// The maximum number of out of phase alleles.
        /// </value>
        int MaxNrOfOutOfPhaseAlleles { get; }

        /// <summary>
        /// Gets the dispensation order length warning limit.
        /// </summary>
        /// <value>
        /// The dispensation order length warning limit.
        /// </value>
        int DispensationOrderLengthWarningLimit { get; }

        /// <summary>
        /// Gets the long out of phase stretch limit. There is a possibility that the dispensation order for in/del context needs to contain repetitive subsections, in its attempt to minimize the number or rounds for analyzing the sequence. If in/dels are very long this can lead to very large extra rounds. This setting specifies the limit in XPeaks after which in/del context shall not be done but instead just an ordinary reference dispensation order generated.
        /// </summary>
        /// <value>
        /// The long out of phase stretch limit.
        /// </value>
        int LongOutOfPhaseStretchLimit { get; }

        /// <summary>
        /// Gets the nr of unique dispensation in long in dels. This limit specifies the maximum number of times any specific dispensation is allowed in a long in/del context, in order to prevent it from being too repetitive.
        /// </summary>
        /// <value>
        /// The nr of unique dispensation in long in dels.
        /// </value>
        int NrOfUniqueDispensationInLongInDels { get; }

        /// <summary>
        /// Gets the in delhomopolymer warning limit. This limit specifies the homopolymer frequency size that should issue a warning if exceeded, since the quality of dispensation order generation decreases with increasing homopolymer sizes above the limit.
        /// </summary>
        /// <value>
        /// The in delhomopolymer warning limit.
        /// </value>
        int InDelHomopolymerWarningLimit { get; }
    }
}
