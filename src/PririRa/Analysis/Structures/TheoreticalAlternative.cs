using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace PririRa.Analysis.Structures
{
    /// <summary>
    /// This class represents an theoretical peak height alternative
    /// of a sequence. In the first instance it is a scaled histogram.
    /// </summary>
    [Serializable]
    public class TheoreticalAlternative : Histogram, ICloneable
    {
        #region Member Variables

        /// <summary>
        /// The three factor lists run parallel to the intensities, one entry per dispensation, and
        /// must stay as long as the histogram.
        /// </summary>
        private List<double> m_scaleFactors = null;

        private List<double> m_compressionFactors = null;

        private List<double> m_nonSpecificSignalSubstraction = null;

        private string m_variablePositions;

        private string m_allele;

        private Sequence m_alleleSequence;

        #endregion Member Variables

        #region Public Methods

        public TheoreticalAlternative()
            : base()
        {
            m_variablePositions = String.Empty;

            // An empty histogram gets empty factor lists.
            InitVectors(0);
        }

        /// <summary>
        /// Init a theoretical histogram.
        /// </summary>
        /// <param name="intensity">The Peakheight.</param>
        /// <param name="dispensation">The dispensation.</param>
        public TheoreticalAlternative(double intensity, char dispensation)
            : base(intensity, dispensation)
        {
            m_variablePositions = String.Empty;

            // One dispensation, so each list gets one neutral entry.
            InitVectors(1);
        }
        /// <summary>
        /// Initialize the theoretical histogram with the double values.
        /// </summary>
        /// <param name="intensities">the height values.</param>
        /// <param name="dispensations">the dispensation.</param>
        public TheoreticalAlternative(double[] intensities, string dispensations)
            : base(intensities, dispensations)
        {
            m_variablePositions = String.Empty;

            if (dispensations != null)
            {
                // A null dispensation string gives empty lists even though the base may still hold
                // data.
                InitVectors(dispensations.Length);
            }
            else
            {
                InitVectors(0);
            }
        }
        /// <summary>
        /// Initialize the theoretical histogram with the double values.
        /// </summary>
        /// <param name="intensities">the height values.</param>
        /// <param name="dispensations">the dispensation.</param>
        public TheoreticalAlternative(double[] intensities, char[] dispensations)
            : base(intensities, dispensations)
        {
            m_variablePositions = String.Empty;

            if (dispensations != null)
            {
                InitVectors(dispensations.Length);
            }
            else
            {
                InitVectors(0);
            }
        }
        /// <summary>
        /// Initialize the theoretical histogram with the double values.
        /// </summary>
        /// <param name="intensities">the intensity values.</param>
        /// <param name="dispensations">the dispensation.</param>
        public TheoreticalAlternative(List<double> intensities, List<char> dispensations)
            : base(intensities, dispensations)
        {
            m_variablePositions = String.Empty;

            if (dispensations != null)
            {
                InitVectors(dispensations.Count);
            }
            else
            {
                InitVectors(0);
            }
        }

        /// <summary>
        /// Initialize the theoretical histogram with the given allele and dispensation order.
        /// </summary>
        /// <param name="dispensations">The dispensation order of the one/two round assay.</param>
        /// <param name="allele">The allele used to create the histogram.</param>
        public TheoreticalAlternative(string dispensations, string allele)
        {
            m_variablePositions = String.Empty;

            // Overwrites the empty string just set; the allele doubles as the variable positions
            // and is also kept as the allele the histogram is built from.
            m_variablePositions = allele;
            m_allele = allele;

            // Builds the histogram before the vectors so InitVectors can size them to match; a
            // null dispensation order would throw here before the null check below.
            CreateIdealTheoreticalHistogram(dispensations, allele);

            if (dispensations != null)
            {
                InitVectors(dispensations.Length);
            }
            else
            {
                InitVectors(0);
            }
        }

        /// <summary>
        /// This method adds a new TheoreticalAlternative element.
        /// </summary>
        /// <param name="intensity">the peakheight/intensity.</param>
        /// <param name="dispensation">the dispensation for this peakheight.</param>
        public override void Add(double intensity, char dispensation)
        {
            base.Add(intensity, dispensation);

            // Neutral defaults (scale 1, compression 1, offset 0) keep the lists the same length
            // as the histogram.
            m_scaleFactors.Add(1.0);
            m_compressionFactors.Add(1.0);
            m_nonSpecificSignalSubstraction.Add(0.0);
        }

        /// <summary>
        /// This method retrieves a scale factor from the predefined vector.
        /// </summary>
        /// <param name="idx">the index</param>
        /// <returns>the scale factor for the idx</returns>
        public double GetScaleFactor(int idx)
        {
            return m_scaleFactors[idx];
        }

        /// <summary>
        /// This method sets a scale factor for a position in the sequence.
        /// </summary>
        /// <param name="idx">the index of the position in the corresponding sequence.</param>
        /// <param name="value">the scale factor.</param>
        public void SetScaleFactor(int idx, double value)
        {
            m_scaleFactors[idx] = value;
        }

        /// <summary>
        /// This method retrieves a compression factor from the predefined vector.
        /// </summary>
        /// <param name="idx">the index</param>
        /// <returns>the corresponding compression factor for the idx</returns>
        public double GetCompressionFactor(int idx)
        {
            return m_compressionFactors[idx];
        }

        /// <summary>
        /// This method sets a compression factor for a position in the sequence.
        /// </summary>
        /// <param name="idx">the index of the position in the corresponding sequence.</param>
        /// <param name="value">the compression factor.</param>
        public void SetCompressionFactor(int idx, double value)
        {
            m_compressionFactors[idx] = value;
        }

        /// <summary>
        /// This method retrieves a nonspecificsignal factor from the predefined vector.
        /// </summary>
        /// <param name="idx">the index</param>
        /// <returns>the nonspecificsignal factor for the idx</returns>
        public double GetNonSpecificSignalSubstraction(int idx)
        {
            return m_nonSpecificSignalSubstraction[idx];
        }

        /// <summary>
        /// This method sets a factor for extrapolated background signal for a position in the sequence.
        /// </summary>
        /// <param name="idx">the index of the position in the corresponding sequence.</param>
        /// <param name="value">the nonspecificsignal factor.</param>
        public void SetNonSpecificSignalSubstraction(int idx, double value)
        {
            m_nonSpecificSignalSubstraction[idx] = value;
        }

        /// <summary>
        /// This method retrieves the compensated RelativeFluorescenceUnit for the position idx in the sequence.
        /// </summary>
        /// <param name="idx">the position</param>
        /// <returns>the corresponding compensated RelativeFluorescenceUnit</returns>
        public double GetCompensatedIntensity(int idx)
        {
            // Offset is added before scaling, e.g. (2.0 + 0.1) * 0.9 * 1.0 = 1.89.
            return 
                ( GetIntensity(idx) + m_nonSpecificSignalSubstraction[idx] ) * 
                m_scaleFactors[idx] * 
                m_compressionFactors[idx];
        }

        public double GetIdealIntensity(int idx)
        {
            // Adds only the non-specific offset, without scale or compression.
            return GetIntensity(idx) + m_nonSpecificSignalSubstraction[idx];
        }

        #endregion Public Methods

        #region Misc

        /// <summary>
        /// This method converts the object into a string.
        /// </summary>
        /// <returns>the string representation of the object</returns>
        public override String ToString()
        {
            StringBuilder strBuilder = new StringBuilder();

            if (this.Length > 0)
            {
                // Values are rounded to one decimal and formatted in the current culture, so the
                // decimal separator varies.
                strBuilder.Append(Math.Round(this[0], 1).ToString(System.Globalization.CultureInfo.CurrentCulture));

                for (int i = 1; i < this.Length; i++)
                {
                    strBuilder.Append(' ');
                    strBuilder.Append(Math.Round(this[i], 1).ToString(System.Globalization.CultureInfo.CurrentCulture));
                }
            }

            return strBuilder.ToString();
        }

        #endregion Misc

        #region Private Methods

        /// <summary>
        /// This method initializes all scale factors to 1.
        /// </summary>
        /// <param name="length">the initial length of the vector</param>
        private void InitVectors(int length)
        {
            // Old factor values are discarded, and every entry is reset to its neutral value.
            m_compressionFactors = new List<double>();
            m_scaleFactors = new List<double>();
            m_nonSpecificSignalSubstraction = new List<double>();

            for (int i = 0; i < length; i++)
            {
                m_compressionFactors.Add(1.0);
                m_scaleFactors.Add(1.0);
                m_nonSpecificSignalSubstraction.Add(0.0);
            }
        }

        /// <summary>
        /// Creates an ideal histogram using the dispensation order and the allele.
        /// </summary>
        /// <param name="dispensationOrder">dispensation order</param>
        /// <param name="allele">target</param>
        private void CreateIdealTheoreticalHistogram(string dispensationOrder, string allele)
        {
            // Every base of the allele adds one unit to the current peak; only consecutive matches
            // against the same dispensation are summed.
            double intensityIncrease = 1.0;
            int j = 0;

            foreach (char dispensation in dispensationOrder)
            {
                double intensity = 0;
                // Walks the allele greedily: a homopolymer run is absorbed by one dispensation,
                // e.g. order "ACGT" with allele "AAG" gives 2 0 1 0.
                while (j < allele.Length)
                {
                    if (dispensation == allele[j])
                    {
                        intensity = intensity + intensityIncrease;
                        j++;
                    }
                    else
                    {
                        break;
                    }
                }

                // Every dispensation gets a peak, zero when it does not match; leftover allele
                // bases past the order are ignored.
                base.Add(intensity, dispensation);
            }
        }

        #endregion Private Methods

        #region Properties

        public Dictionary<char, double> NucleotideSums
        {
            get
            {
                Dictionary<char, double> intensities = null;

                intensities = new Dictionary<char, double>();
                intensities.Add('A', 0.0);
                intensities.Add('C', 0.0);
                intensities.Add('G', 0.0);
                intensities.Add('T', 0.0);

                for (int i = 0; i < Length; i++)
                {
                    char nuc = GetDispensation(i);
                    // Any dispensation other than A, C, G or T throws SequenceException.
                    switch (nuc)
                    {
                        case 'C':
                        case 'G':
                        case 'T':
                        case 'A':
                            intensities[nuc] += GetIntensity(i);

                            break;
                        default:
                            throw new PririRa.Exceptions.SequenceException(PririRa.GlobalResources.Analysis.AnalysisExceptions.InvalidNucleotide + " " + nuc);
                    }
                }

                return intensities;
            }
        }

        public string VariablePositions
        {
            get
            {
                return m_variablePositions;
            }

            set
            {
                m_variablePositions = value;
            }
        }

        public string Allele
        {
            get
            {
                return m_allele;
            }
            set
            {
                m_allele = value;
            }
        }

        public Sequence AlleleSequence
        {
            get
            {
                return m_alleleSequence;
            }
            set
            {
                m_alleleSequence = value;
            }
        }

        #endregion Properties

        #region ICloneable Members

        public override object Clone()
        {
            TheoreticalAlternative alternative = null;
           
            // The intensities and dispensations are copied into new lists, so the clone does not
            // share them with the source.
            alternative = new TheoreticalAlternative(new List<double>(m_intensities), new List<char>(m_dispensations));

            alternative.m_variablePositions = this.m_variablePositions;
            alternative.Allele = this.Allele;
            // The allele sequence is deep-cloned, unlike the analysis results that polymorphism
            // clones share.
            alternative.AlleleSequence = (this.AlleleSequence != null) ? (this.AlleleSequence.Clone() as Sequence) : null;

            // The constructor reset the factors to neutral values, so they are copied over here
            // one position at a time.
            for (int i = 0; i < alternative.Length; i++)
            {
                alternative.SetCompressionFactor(i, this.GetCompressionFactor(i));
                alternative.SetScaleFactor(i, this.GetScaleFactor(i));
                alternative.SetNonSpecificSignalSubstraction(i, this.GetNonSpecificSignalSubstraction(i));
            }
  
            return alternative;
        }
        #endregion
    }
}
