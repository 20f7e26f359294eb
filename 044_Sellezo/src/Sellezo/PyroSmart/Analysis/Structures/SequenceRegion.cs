/*
 * Turns a sequence and a dispensation order into a region whose length is the number of
 * dispensations, not bases. Construction feeds each order character to AlleleCombinations,
 * creating one SequenceDispensation per position, then builds one TheoreticalAlternative per
 * resulting allele sequence. SequenceDispensation objects later read their values back from those
 * alternatives by position. CreateRegion picks the concrete subclass from a RegionType, regions
 * link into a chain through Previous and Next, Validate checks the region's text against
 * constraints, and TransferDataToCopy moves per-position factors onto a copy.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Collections.Specialized;
using Sellezo.PyroSmart.Exceptions;
using Sellezo.PyroSmart.Analysis.Properties;

namespace Sellezo.PyroSmart.Analysis.Structures
{

    [Serializable]
    public abstract class SequenceRegion : SubSequence, IConstrainable<IConstraint<Sequence>>, IEnumerable
    {
        #region  Declarations, Enums

        /// <summary>
        /// Its length defines this region's Length, so it also shifts the start positions of later
        /// subsequences in the chain.
        /// </summary>
        protected string m_dispensationOrder;
        /// <summary>
        /// One entry per dispensation, indexed by position in m_dispensationOrder.
        /// </summary>
        protected SequenceDispensation[] _sequenceDispensations;
        protected Sequence m_sequence;
        protected List<IConstraint<Sequence>> m_constraints = new List<IConstraint<Sequence>>();
        protected TheoreticalAlternative[] m_theoreticalAlternatives;
        protected bool m_isComplete = true;
        private List<IRegionResult> m_regionResults = new List<IRegionResult>();

        #endregion

        #region Constructors and Init

        public SequenceRegion(Sequence sequenceToAnalyze, string dispensationOrder)
            : base(sequenceToAnalyze.ToString())
        {
            // Must be set before Initialize, because SequenceDispensation's constructor checks its
            // position against Length, which reads the dispensation order.
            m_dispensationOrder = dispensationOrder;
            m_sequence = sequenceToAnalyze;
            Initialize();
        }

        /// <summary>
        /// Constant maps to InPhaseRegion; any value outside the listed cases throws
        /// SequenceException. dispensationFinished is stored as IsComplete after construction.
        /// </summary>
        public static SequenceRegion CreateRegion(Sequence sequenceToAnalyze, string dispensationOrder, RegionType type, bool dispensationFinished)
        {
            SequenceRegion target;
            switch (type)
            {
                case RegionType.Constant:
                    target = new InPhaseRegion(sequenceToAnalyze, dispensationOrder);
                    break;
                case RegionType.Control:
                    target = new ConversionControlRegion(sequenceToAnalyze, dispensationOrder);
                    break;
                case RegionType.SNP:
                    target = new SNPRegion(sequenceToAnalyze, dispensationOrder);
                    break;
                case RegionType.CpG:
                    target = new CpGRegion(sequenceToAnalyze, dispensationOrder);
                    break;
                case RegionType.Haplotype:
                    target = new HaplotypeRegion(sequenceToAnalyze, dispensationOrder);
                    break;
                case RegionType.InDel:
                    target = new InDelRegion(sequenceToAnalyze, dispensationOrder);
                    break;
                case RegionType.Mixed:
                    target = new MixedRegion(sequenceToAnalyze, dispensationOrder);
                    break;
                case RegionType.Undefined:
                    target = new UnDefinedRegion(sequenceToAnalyze, dispensationOrder);
                    break;
                default:
                    throw new SequenceException(ExceptionMessages.UnrecogizedRegionType);
            }
            (target as SequenceRegion).IsComplete = dispensationFinished;
            return target;
        }
        /// <summary>
        /// Returns the number of base-dispensations before this region
        /// </summary>
        /// <returns></returns>
        public int GetDispensationStartPosition()
        {
            // Recursive sum of the Lengths of all preceding regions: with previous regions of 4
            // and 3 dispensations this returns 7. Any subsequence in the chain that is not a
            // region throws.
            if (Previous == null)
            {
                return 0;
            }
            if (Previous is SequenceRegion)
            {
                return ((SequenceRegion)Previous).GetDispensationStartPosition() + ((SequenceRegion)Previous).Length;
            }
            throw new SequenceException(ExceptionMessages.IllegalTypeInTheoHist);
        }
        /// <summary>
        /// Gets the sum of all the peaks of every theoretical alternative
        /// </summary>
        /// <returns></returns>
        public double GetPeakSum()
        {
            double retVal = 0;
            foreach (TheoreticalAlternative thaNow in m_theoreticalAlternatives)
            {
                retVal += thaNow.GetPeakSum(); 
            }
            // Averages the per-alternative sums; SetTheoreticalAlternatives allocates at least one
            // slot. Two alternatives summing to 4 and 6 give 5.
            return retVal / m_theoreticalAlternatives.Length; // theoreticalAlternatives.Lenght >= 1 since this method uses theoreticalAlternatives
        }

        /// <summary>
        /// Set up alleles and theoretical alternatives
        /// </summary>
        private void Initialize()
        {
            // Alleles must be set first because SetTheoreticalAlternatives reads AlleleSequences.
            SetAlleles();
            SetTheoreticalAlternatives();
        }

        private void SetAlleles()
        {
            AlleleCombinations acr = new AlleleCombinations(m_sequence);
            _sequenceDispensations = new SequenceDispensation[m_dispensationOrder.Length];
            int dispCount = 0;
            foreach (char c in m_dispensationOrder)
            {
                // Characters are fed to AlleleCombinations in dispensation order; the alleles and
                // allele sequences are read out only after the whole order has been dispensed.
                acr.Dispensate(c);
                _sequenceDispensations[dispCount] = new SequenceDispensation(this, dispCount);
                dispCount++;
            }
            // Replaces the single allele the base constructor added with the combinations found by
            // dispensing.
            m_alleles = acr.GetAllelesAsStrings();
            AlleleSequences = acr.GetAllelesSequences();
        }

        private string GetVariablePositionsFromSequence(Sequence sequence)
        {
            // Joins the text of every Polymorphism subsequence of an allele sequence, giving that
            // alternative's variable positions.
            StringBuilder sb = new StringBuilder();
            foreach (SubSequence sub in sequence.SubSequences)
            {
                if (sub is Polymorphism)
                {
                    sb.Append(sub.ToString());
                }
            }
            return sb.ToString();
        }

        private void SetTheoreticalAlternatives()
        {
            // Math.Max keeps at least one slot, so a region with no allele sequences still gets
            // one alternative, built below from an empty sequence.
            m_theoreticalAlternatives = new TheoreticalAlternative[Math.Max(AlleleSequences.Count,1)];
            int strCount = 0;
            TheoreticalAlternative thaNow;
            foreach (Sequence seq in AlleleSequences)
            {
                thaNow = new TheoreticalAlternative(DispensationOrder, seq.ToString());
                thaNow.VariablePositions = this.GetVariablePositionsFromSequence(seq);
                m_theoreticalAlternatives[strCount] = thaNow;
                strCount++;
            }
            if (AlleleSequences.Count == 0)
            {
                thaNow = new TheoreticalAlternative(DispensationOrder, "");
                m_theoreticalAlternatives[0] = thaNow;
            }
        }
        #endregion

        #region methods


        /// <summary>
        /// Gets an enumerator that enumerates the SequenceDispensations
        /// </summary>
        /// <returns></returns>
        public override IEnumerator GetEnumerator()
        {
            // Yields dispensations instead of the characters the base enumerator gives, so foreach
            // over a region visits SequenceDispensation objects.
            for (int index = 0; index < Length; index++)
            {
                yield return _sequenceDispensations[index];
            }
        }
        #endregion

        #region properties

        #region Dependent Props

        /// <summary>
        /// Gets the Sequence object to which this region belongs
        /// </summary>
        public Sequence Sequence
        {
            get { return m_sequence; }
        }
        /// <summary>
        /// Gets the dispensation order
        /// </summary>
        public string DispensationOrder
        {
            get { return m_dispensationOrder; }
        }

        /// <summary>
        /// Gets the number of dispensations in this region
        /// </summary>
        public override int Length
        {
            // Counts dispensations rather than bases, so GetStartPosition and GlobalPosition add
            // up dispensation counts along the chain.
            get { return DispensationOrder.Length; }
        }

        #endregion

        #region Independent Props

        /// <summary>
        /// Sets or indicates whether all base-dispensations in this region are available
        /// </summary>
        public bool IsComplete
        {
            get { return m_isComplete; }
            set {m_isComplete = value;}
        }

        /// <summary>
        /// Gets all Theoretical Alternatives for this region
        /// </summary>
        public TheoreticalAlternative[] TheoreticalAlternatives
        {
            get { return m_theoreticalAlternatives; }
        }

        public SequenceDispensation this[int idx]
        {
            get { return _sequenceDispensations[idx]; }
        }

        public List<IRegionResult> RegionResults
        {
            get { return m_regionResults; }
        }

        #endregion
        #endregion

        #region implement IConstrainable<Constraint<Sequence>>
        #region methods

        public bool Validate(out ConstraintError error,params IConstraint<Sequence>[] constraints)
        {
            // Failing constraints contribute their areas and messages. The areas are sorted with
            // SequenceAreaComparer and the messages joined with newlines into one ConstraintError.
            // With no constraints, or all passing, error is null and the result is true.
            List<SequenceArea> outOfConstraintAreas = new List<SequenceArea>();
            StringCollection outInfo = new StringCollection();
            ConstraintResult res;
            foreach (IConstraint<Sequence> cons in  constraints)
            {
                // Each constraint receives a new Sequence built from the region's representation
                // string, not m_sequence.
                if (!cons.Validate(new Sequence(this.m_representation), out res))
                {
                    outOfConstraintAreas.AddRange(res.Areas);
                    outInfo.Add(res.ErrorMessage);
                }
            }
            outOfConstraintAreas.Sort(new SequenceAreaComparer());
            if (outInfo.Count > 0)
            {
                StringBuilder errorInfo = new StringBuilder();
                errorInfo.Append(outInfo[0]);
                for (int idx = 1; idx < outInfo.Count; idx++)
                {
                    errorInfo.Append("\n" + outInfo[idx]);
                }
                error = new ConstraintError(errorInfo.ToString(), outOfConstraintAreas);
                return false;
            }
            error = null;
            return true;
        }

        /// <summary>
        /// Same check with the error details discarded.
        /// </summary>
        public bool Validate(params IConstraint<Sequence>[] constraints)
        {
            ConstraintError error;
            return Validate(out error, constraints);
        }

        #endregion
        #endregion

        #region Protected members

        protected void TransferDataToCopy(SequenceRegion copy)
        {
            // The constraint list is shared with the copy, not copied.
            copy.m_constraints = m_constraints;    
            copy.m_isComplete = m_isComplete;
            copy.m_representationMode = m_representationMode;
            // Assumes the copy was built from the same sequence and dispensation order, so its
            // alternatives and their lengths match this region's; otherwise indexing into this
            // region's alternatives goes out of range.
            for (int idx = 0; idx < copy.m_theoreticalAlternatives.Length; idx++)
            {
                TheoreticalAlternative thaCopy = copy.m_theoreticalAlternatives[idx];
                for (int srec_idx = 0; srec_idx < thaCopy.Length; srec_idx++)
                {
                    thaCopy.SetCompressionFactor(srec_idx, this.m_theoreticalAlternatives[idx].GetCompressionFactor(srec_idx));
                    thaCopy.SetScaleFactor(srec_idx, this.m_theoreticalAlternatives[idx].GetScaleFactor(srec_idx));
                    thaCopy.SetNonSpecificSignalSubstraction(srec_idx, this.m_theoreticalAlternatives[idx].GetNonSpecificSignalSubstraction(srec_idx));
                }
            }    
        }

        #endregion
    }
}
