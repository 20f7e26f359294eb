using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Sellezo.PyroSmart.Exceptions;
using Sellezo.PyroSmart.Analysis.Structures;
using Properties = Sellezo.PyroSmart.Analysis.Properties;

namespace Sellezo.PyroSmart.Analysis.Structures
{
    /// <summary>
    /// Histogram of expected intensities per dispensation, with per-entry scale factor, compression
    /// factor and non-specific signal kept in lists parallel to the base data.
    /// </summary>
    [Serializable]
    public class TheoreticalAlternative: Histogram, ICloneable
    {
        /// <summary>
        /// These three lists must stay the same length as the histogram; Add and InitVectors keep
        /// them aligned.
        /// </summary>
        private List<double> m_scaleFactors;
        private List<double> m_compressionFactors;
        private List<double> m_nonSpecificSignalSubstraction;
        private string m_variablePositions = string.Empty;

        #region :: Constructors ::
        public TheoreticalAlternative()
        {
            this.InitVectors(0);
        }

        public TheoreticalAlternative(double intensity, char dispensation):
            base(intensity, dispensation)
        {
            this.InitVectors(1);
        }

        public TheoreticalAlternative(double[] intensities, string dispensations):
            base(intensities, dispensations)
        {
            if (dispensations != null)
            {
                this.InitVectors(dispensations.Length);
            }
            else
            {
                this.InitVectors(0);
            }
        }

        public TheoreticalAlternative(double[] intensities, char[] dispensations):
            base(intensities, dispensations)
        {
            if (dispensations != null)
            {
                this.InitVectors(dispensations.Length);
            }
            else
            {
                this.InitVectors(0);
            }
        }

        public TheoreticalAlternative(List<double> intensities, List<char> dispensations):
            base(intensities, dispensations)
        {
            if (dispensations != null)
            {
                this.InitVectors(dispensations.Count);
            }
            else
            {
                this.InitVectors(0);
            }
        }

        public TheoreticalAlternative(string dispensations, string allele)
        {
            m_variablePositions = allele;
            // The base histogram is filled first and InitVectors then sizes the factor lists to
            // dispensations.Length; a null dispensation order throws inside
            // CreateIdealTheoreticalHistogram before that check is reached.
            this.CreateIdealTheoreticalHistogram(dispensations, allele);
            if (dispensations != null)
            {
                this.InitVectors(dispensations.Length);
            }
            else
            {
                this.InitVectors(0);
            }
        }
        #endregion

        #region :: Histogram Methods ::
        public override void Add(double intensity, char dispensation)
        {
            base.Add(intensity, dispensation);
            // Neutral defaults: scale 1, compression 1 and subtraction 0 leave the compensated
            // intensity equal to the raw one.
            m_scaleFactors.Add(1);
            m_compressionFactors.Add(1);
            m_nonSpecificSignalSubstraction.Add(0);
        }
        #endregion

        #region :: Public Methods ::
        /// <summary>
        /// Gets the scale factor for the intensity value at <paramref name="idx"/>.
        /// </summary>
        /// <param name="idx">
        /// The index to use to retrieve the value.
        /// </param>
        /// <returns>
        /// The value of the scale factor.
        /// </returns>
        public double GetScaleFactor(int idx)
        {
            return this.m_scaleFactors[idx];
        }

        /// <summary>
        /// Sets the scale factor for the intensity value at <paramref name="idx"/>.
        /// </summary>
        /// <param name="idx">
        /// The index to use to set the value.
        /// </param>
        /// <param name="value">
        /// The new value of the scale factor.
        /// </param>
        public void SetScaleFactor(int idx, double value)
        {
            this.m_scaleFactors[idx] = value;
        }

        /// <summary>
        /// Gets the compression factor for the intensity value at <paramref name="idx"/>.
        /// </summary>
        /// <param name="idx">
        /// The index to use to retrieve the value.
        /// </param>
        /// <returns>
        /// The value of the compression factor.
        /// </returns>
        public double GetCompressionFactor(int idx)
        {
            return this.m_compressionFactors[idx];
        }

        /// <summary>
        /// Sets the compression factor for the intensity value at <paramref name="idx"/>.
        /// </summary>
        /// <param name="idx">
        /// The index to use to set the value.
        /// </param>
        /// <param name="value">
        /// The new value of the compression factor.
        /// </param>
        public void SetCompressionFactor(int idx, double value)
        {
            this.m_compressionFactors[idx] = value;
        }

        /// <summary>
        /// Gets the non specific signal subtraction for the intensity value at <paramref name="idx"/>.
        /// </summary>
        /// <param name="idx">
        /// The index to use to retrieve the intensity value.
        /// </param>
        /// <returns>
        /// The non specific signal value.
        /// </returns>
        public double GetNonSpecificSignalSubstraction(int idx)
        {
            return this.m_nonSpecificSignalSubstraction[idx];
        }

        /// <summary>
        /// Sets the non specific signal subtraction for the intensity value at <paramref name="idx"/>.
        /// </summary>
        /// <param name="idx">
        /// The index to use to set the intensity value.
        /// </param>
        /// <param name="value">
        /// The new value of the non specific signal.
        /// </param>
        public void SetNonSpecificSignalSubstraction(int idx, double value)
        {
            this.m_nonSpecificSignalSubstraction[idx] = value;
        }

        /// <summary>
        /// Gets the intensity value at <paramref name="idx"/> compensated by scale and compression
        /// factors as well as with the added non-specific signal (such as primer dimers).
        /// </summary>
        /// <param name="idx">
        /// The index to use to retrieve the values.
        /// </param>
        /// <returns>
        /// The compensated intensity value.
        /// </returns>
        public double GetCompensatedIntensity(int idx)
        {
            // Example: intensity 2, non-specific 0.5, scale 1.2 and compression 0.9 give
            // (2+0.5)*1.2*0.9 = 2.7.
            return (this.GetIntensity(idx) + m_nonSpecificSignalSubstraction[idx]) * m_scaleFactors[idx] * m_compressionFactors[idx];
        }

        /// <summary>
        /// Gets the intensity value at <paramref name="idx"/> compensated
        /// with the added non-specific signal (such as primer dimers).
        /// </summary>
        /// <param name="idx">
        /// The index to use to retrieve the values.
        /// </param>
        /// <returns>
        /// The ideal intensity value.
        /// </returns>
        public double GetIdealIntensity(int idx)
        {
            return this.GetIntensity(idx) + m_nonSpecificSignalSubstraction[idx];
        }
        /// <summary>
        /// Returns a string representation of the values within this instance.
        /// </summary>
        /// <returns>
        /// Returns a string representation of the values within this instance.
        /// </returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            if (this.Length > 0)
            {
                // Rounded to one decimal and formatted with the current culture, so the decimal
                // separator varies between locales.
                sb.Append(Math.Round(this[0], 1).ToString(CultureInfo.CurrentCulture));

                for (int i = 1; i < this.Length; i++)
                {
                    sb.Append(' ');
                    sb.Append(Math.Round(this[i], 1).ToString(CultureInfo.CurrentCulture));
                }
            }

            return sb.ToString();
        }
        #endregion


        #region :: Private Methods ::
        /// <summary>
        /// This method is a helper to the constructors to initialize the member variables containing
        /// scale and compression factors.
        /// </summary>
        /// <param name="length">
        /// The initial length of the probability factor lists.
        /// </param>
        private void InitVectors(int length)
        {
            this.m_compressionFactors = new List<double>();
            this.m_scaleFactors = new List<double>();
            this.m_nonSpecificSignalSubstraction = new List<double>();
            for (int i = 0; i < length; i++)
            {
                this.m_compressionFactors.Add(1);
                this.m_scaleFactors.Add(1);
                this.m_nonSpecificSignalSubstraction.Add(0);
            }
        }

        /// <summary>
        /// Each dispensation takes the run of matching bases at the current point in the allele.
        /// Example: order "ACGT" with allele "AAG" gives 2, 0, 1, 0. Bases not reached in the order
        /// are ignored.
        /// </summary>
        private void CreateIdealTheoreticalHistogram(string dispensationOrder, string allele)
        {
            double nucleotideWorth = 1.0;
            int count = 0;

            foreach (char dispensation in dispensationOrder)
            {
                double intensity = 0;
                while (count < allele.Length && dispensation == allele[count])
                {
                    intensity += nucleotideWorth;
                    count += 1;
                }
                // Calls base.Add directly so the factor lists are not grown here; InitVectors
                // sizes them afterwards.
                base.Add(intensity, dispensation);
            }
        }
        #endregion

        #region :: Properties ::
        public Dictionary<char, double> NucleotideSums
        {
            get
            {
                Dictionary<char, double> retVal = new Dictionary<char, double>();

                retVal.Add('A', 0);
                retVal.Add('C', 0);
                retVal.Add('G', 0);
                retVal.Add('T', 0);

                for (int i = 0; i < this.Length; i++)
                {
                    char dispensation = this.GetDispensation(i);
                    switch (dispensation)
                    {
                    case 'A':
                    case 'C':
                    case 'G':
                    case 'T':
                        retVal[dispensation] = retVal[dispensation] + this.GetIntensity(i);
                        break;
                    default:
                        // Any dispensation other than A, C, G or T makes the property throw.
                        throw new SequenceException(Properties.ExceptionMessages.InvalidNucleotide + " " + dispensation);
                    }
                }

                return retVal;
            }
        }

        /// <summary>
        /// Gets/sets the variable positions and alleles of the theoretical alternative
        /// </summary>
        public string VariablePositions
        {
            get { return m_variablePositions; }
            set { m_variablePositions = value; }
        }
        #endregion

        #region :: ICloneable Interface ::
        /// <summary>
        /// Creates a copy of the theoretical alternative.
        /// </summary>
        /// <returns>
        /// A copy of the theoretical alternative.
        /// </returns>
        public override object Clone()
        {
            // Copies the intensities and dispensations into new lists, then copies each factor, so
            // the clone and the original do not share mutable lists.
            TheoreticalAlternative retVal = new TheoreticalAlternative(new List<double>(m_intensities), new List<char>(m_dispensations));
            retVal.m_variablePositions = m_variablePositions;
            for (int i = 0; i < retVal.Length; ++i)
            {
                retVal.SetCompressionFactor(i, this.GetCompressionFactor(i));
                retVal.SetScaleFactor(i, this.GetScaleFactor(i));
                retVal.SetNonSpecificSignalSubstraction(i, this.GetNonSpecificSignalSubstraction(i));
            }

            return retVal;
        }
        #endregion
    }
}
