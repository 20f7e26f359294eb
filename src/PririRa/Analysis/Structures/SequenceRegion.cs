using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using PririRa.Utils;
using PririRa.Exceptions;

namespace PririRa.Analysis.Structures
{

	/// <summary>
	/// Contains all information about a SequenceRegion.
	/// </summary>
	[Serializable()]
	public abstract partial class SequenceRegion : SubSequence, IConstrainable<IConstraint<Sequence>>
    {
        protected string m_dispensationOrder;
        protected SequenceDispensation[] _sequenceDispensations = null;
        protected List<IConstraint<Sequence>> m_constraints;
        protected bool m_isComplete = false;     // Indicates whether an analysis is complete or not
        protected Sequence m_sequence;
        protected TheoreticalAlternative[] m_theoreticalAlternatives;
        private List<IRegionResult> m_regionResults = new List<IRegionResult>();

        public SequenceRegion(Sequence sequenceToAnalyze, string dispensationOrder)
            : base(sequenceToAnalyze.ToString())
        {
            m_dispensationOrder = dispensationOrder;
            m_sequence = sequenceToAnalyze;
            Initialize();
        }

		
        #region Methods

        /// <summary>
        /// Calculates the start position in the dispensation order.
        /// </summary>
        /// <returns>The start position in the dispensation order.</returns>
        public int GetDispensationStartPosition()
        {
            // Only SequenceRegion neighbours are allowed before a region; any other SubSequence
            // type in the chain throws rather than being skipped.
            if (this.Previous == null)
            {
                return 0;
            }
            else if (this.Previous is SequenceRegion)
            {
                return ((SequenceRegion)this.Previous).GetDispensationStartPosition() +
                    ((SequenceRegion)this.Previous).Length;
            }
            else
            {
                throw new SequenceException(
                    GlobalResources.Analysis.AnalysisExceptions.IllegalTypeInTheoHist);
            }
        }

        /// <summary>
        /// Returns the average sum of all the 
        /// <code> TheoreticalAlternatives </code>.
        /// </summary>
        /// <returns>The average sum of all the 
        /// <code> TheoreticalAlternatives </code>.</returns>
        public double GetPeakSum()
        {
            double returnSum = 0;
            // Divides by the array length, which SetTheoreticalAlternatives keeps at least 1, so
            // the average never divides by zero once initialized.
            foreach (TheoreticalAlternative theoAlt in m_theoreticalAlternatives)
            {
                returnSum += theoAlt.GetPeakSum();
            }
            return returnSum / m_theoreticalAlternatives.Length;
        }

        public int GetNrOfVariablePositions()
        {
            int numberOfVarPos = 0;

            if (Sequence != null)
            {
                foreach (SubSequence subSeq in Sequence.SubSequences)
                {
                    if (subSeq is Polymorphism)
                    {
                        numberOfVarPos++;
                    }
                }
            }

            return numberOfVarPos;
        }
        #endregion


		#region SequenceRegion Private methods

        private void Initialize()
        {
            SetAlleles();
            SetTheoreticalAlternatives();            
        }

        private void SetAlleles()
        {
            // Each dispensation is fed to the combinations in dispensation-order order; the order
            // matters because the allele strings are built up by those calls.
            AlleleCombinations alleleComb = new AlleleCombinations(m_sequence);
            _sequenceDispensations = new SequenceDispensation[
                m_dispensationOrder.Length];

            // Dispensate each dispensation in the correct order
            int idx = 0;
            foreach (char dispensation in m_dispensationOrder)
            {
                alleleComb.Dispensate(dispensation);

                // One SequenceDispensation per character, indexed 0..Length-1; the enumerator and
                // indexer rely on this array matching DispensationOrder.Length.
                _sequenceDispensations[idx] = new
                    SequenceDispensation(this, idx);
                idx++;
            }

            // Replaces the base allele collection built by the SubSequence constructor.
            base.Alleles = alleleComb.GetAllelesAsStrings();
            AlleleSequences = alleleComb.GetAllelesSequences();
        }

        private string GetVariablePositionsFromSequence(Sequence sequence)
        {
            StringBuilder sb = new StringBuilder();
            foreach (SubSequence subSeq in sequence.SubSequences)
            {
                if (subSeq is Polymorphism)
                {
                    sb.Append(subSeq.ToString());
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Sized at least 1 so that a region with no allele sequences still has one empty
        /// alternative and averages stay defined.
        /// </summary>
        private void SetTheoreticalAlternatives()
        {
            m_theoreticalAlternatives = new TheoreticalAlternative[
                Math.Max(AlleleSequences.Count, 1)];

            int idx = 0;
            TheoreticalAlternative theoreticalAlternative;
            foreach (Sequence sequence in AlleleSequences)
            {
                theoreticalAlternative = new
                    TheoreticalAlternative(
                                    this.DispensationOrder, sequence.ToString());
                theoreticalAlternative.VariablePositions =
                    GetVariablePositionsFromSequence(sequence);
                theoreticalAlternative.Allele = sequence.ToString();
                theoreticalAlternative.AlleleSequence = sequence;
                m_theoreticalAlternatives[idx] = theoreticalAlternative;
                idx++;
            }

            // Fallback alternative with an empty allele; VariablePositions, Allele and
            // AlleleSequence are left unset on it.
            if (AlleleSequences.Count == 0)
            {
                theoreticalAlternative = new TheoreticalAlternative(
                                                    this.DispensationOrder, "");
                m_theoreticalAlternatives[0] = theoreticalAlternative;
            }
        }
        #endregion


        #region Public Properties

        public override IEnumerator GetEnumerator()
        {
            // Uses Length, i.e. the dispensation order length, not the representation length used
            // by the base enumerator.
            for (int i = 0; i < Length; i++)
            {
                yield return _sequenceDispensations[i];
            }
        }

        public Sequence Sequence
        {
            get { return m_sequence; }
        }

        public string DispensationOrder
        {
            get { return m_dispensationOrder; }
        }

        public override int Length
        {
            get { return DispensationOrder.Length; }
        }

		/// <summary>
		/// Gets or sets whether or not this Sequence Region has been fully analyzed
		/// </summary>
		public bool IsComplete
		{
			get { return m_isComplete; }
			set { m_isComplete = value; }
		}


        /// <summary>
		/// Returns the calculated <code>TheoreticalAlternative</code>s for this type of
		/// <code>SequenceRegion</code>
        /// </summary>
        public TheoreticalAlternative[] TheoreticalAlternatives
        {
            get { return m_theoreticalAlternatives; }
        }

        /// <summary>
        /// Indexer that can be used to fetch a SequenceDispensation.
        /// </summary>
        /// <param name="idx">The index of a nucleotide.</param>
        /// <returns>
        /// The SequenceDispensation for the nucleotide
        /// at position <code>idx</code>.
        /// </returns>
        public SequenceDispensation this[int idx]
        {
            get { return _sequenceDispensations[idx]; }
        }

        /// <summary>
        /// Returns all types of results for the SequenceRegion. Eg.
        /// <see cref="PyroMark.Analysis.Structures.SequencingResult">SequencingResult
        /// </see>, <see cref="AlleleFrequencyResult">AlleleFrequencyResult</see> etc.
        /// </summary>
        public List<IRegionResult> RegionResults
        {
            get{ return m_regionResults; }
        }

        #endregion


        #region IConstrainable<IConstraint<Sequence>> Members

        /// <summary>
        /// Verifies this <code>SequenceRegion</code> against a specified collection of
        /// <code>IConstraint</code>.
        /// </summary>
        /// <param name="error">
        /// If validation fails, this argument will recieve a
        /// ConstraintValidationError with a list of areas and a description of the error
        /// condition.
        /// </param>
        /// <param name="constraints">
        /// An array of <code>IConstraint</code>s that this 
        /// <code>SequenceRegion</code> will be tested against.
        /// </param>
        /// <returns>
        /// Returns true if the <code>SequenceRegion</code> passes the validation 
        /// test, otherwise false.
        /// </returns>
        public bool Validate(out ConstraintError error,
            params IConstraint<Sequence>[] constraints)
        {

            IConstraint<Sequence> constraint;
            ConstraintResult constraintValidationResult;

            List<SequenceArea> listOfValidationAreas = new List<SequenceArea>();
            StringCollection stringCollection = new StringCollection();

            for (int i = 0; i < constraints.Length; i++)
            {
                constraint = constraints[i];
                // Each constraint is checked against a fresh Sequence built from the
                // representation, not against m_sequence.
                if (!constraint.Validate(new Sequence(m_representation), out 
                                         constraintValidationResult))
				{
					listOfValidationAreas.AddRange(
                        constraintValidationResult.Areas);
					stringCollection.Add(
                        constraintValidationResult.ErrorMessage);
				}
			}

            // Areas from all failing constraints are merged and sorted so they are reported in
            // sequence order.
            listOfValidationAreas.Sort(new SequenceAreaComparer());

			if (stringCollection.Count > 0)
			{
				StringBuilder errorMessageBuilder = new StringBuilder();

				errorMessageBuilder.Append(stringCollection[0]);
				// Messages are joined with newlines in constraint order, first one without a
				// leading separator.
				for (int i=1; i<stringCollection.Count; i++)
				{
					errorMessageBuilder.Append("\n" + stringCollection[i]);
				}

				error = new ConstraintError(
                    errorMessageBuilder.ToString(), listOfValidationAreas);
				return false;
			}

            error = null;
            return true;
        }

        /// <summary>
        /// Verifies this <code>SequenceRegion</code> against a specified collection of
        /// <see cref="IConstraint"/>.
        /// </summary>
        /// <param name="constraints">
        /// An array of <code>IConstraint</code>s that this 
        /// <code>SequenceRegion</code> will be tested against.
        /// </param>
        /// <returns><code>true</code> if the <code>SequenceRegion</code> passes the 
        /// validation test, otherwise <code>false</code>.</returns>
        public bool Validate(params IConstraint<Sequence>[] constraints)
        {
            ConstraintError error;
            return Validate(out error, constraints);
        }
        
        /// <summary>
        /// Transfers the necessary data from this to copy.
        /// </summary>
        /// <param name="copy">The SequenceRegion to copy to.</param>
        public void TransferDataToCopy(SequenceRegion copy)
        {
            // The constraint list is shared by reference, not copied.
            copy.m_constraints = m_constraints;
            copy.m_isComplete = m_isComplete;
            copy.m_representationMode = m_representationMode;

            // Set compression- and scalefactors
            TheoreticalAlternative theoAlt;
            // Assumes the copy has the same number of alternatives, each at least as long as the
            // matching source one, since the copy is built from the same sequence and dispensation
            // order.
            for (int i = 0; i < copy.m_theoreticalAlternatives.Length; i++)
            {
                theoAlt = copy.m_theoreticalAlternatives[i];
                for (int j = 0; j < theoAlt.Length; j++)
                {
                    theoAlt.SetCompressionFactor(j,
                        m_theoreticalAlternatives[i].GetCompressionFactor(j));
                    theoAlt.SetScaleFactor(j,
                        m_theoreticalAlternatives[i].GetScaleFactor(j));
                    theoAlt.SetNonSpecificSignalSubstraction(j,
                        m_theoreticalAlternatives[i].GetNonSpecificSignalSubstraction(j));
                }
            }
        }
        #endregion
    }
}
