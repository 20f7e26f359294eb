using System;
using System.Collections.Generic;

namespace PririRa.Analysis.AnalysisSteps.GTAnalysis
{
    /// <summary>
    /// Stores the result of a genotype calculation
    /// </summary>
    [Serializable]
    public class GenotypeResult
    {

        #region private fields
        /// <summary>
        /// Stores the genotype of the calculation.
        /// </summary>
        private string genotype;

        /// <summary>
        /// Stores the ambiguous genotypes.
        /// </summary>
        private List<string> ambiguousGenotypes;

        /// <summary>
        /// Stores the qDiff value
        /// </summary>
        private double qDiff;

        /// <summary>
        /// Stores the qScore value
        /// </summary>
        private double qScore;
        #endregion

        #region ctors

        /// <summary>
        /// Creates an instance of GenotypeResult with default values
        /// </summary>
        public GenotypeResult()
        {
            // NaN marks scores that have not been calculated; NaN compares unequal to every value,
            // including another NaN.
            Genotype = string.Empty;
            QDiff = double.NaN;
            QScore = double.NaN;
        }


        /// <summary>
        /// Creates an instance of GenotypeResult
        /// </summary>
        public GenotypeResult(string genotype, double qDiff, double score)
        {
            Genotype = genotype;
            QDiff = qDiff;
            QScore = score;
        }


        /// <summary>
        /// Creates an instance of GenotypeResult
        /// </summary>
        public GenotypeResult(List<string> ambiguousGenotypes, string genotype, double qDiff, double score)
            : this(genotype, qDiff, score)
        {
            // Chained to the three-argument constructor; only this overload and the setter assign
            // ambiguous genotypes, otherwise the list stays null, which the quality step reads as
            // "not ambiguous".
            AmbiguousGenotypes = ambiguousGenotypes;
        }
        #endregion

        #region public overrides

        /// <summary>
        /// Compares this instance to a given object.
        /// </summary>
        /// <param name="obj">The object to compare to.</param>
        public override bool Equals(object obj)
        {
            // Equality and hashing stay reference-based here; only the typed overload compares
            // genotype strings.
            return base.Equals(obj);
        }

        /// <summary>
        /// Returns the hash code of this instance.
        /// </summary>
        /// <returns>The hash code of this instance.</returns>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion

        #region public methods

        /// <summary>
        /// Compares this instance to a GenotypeResult object.
        /// </summary>
        /// <param name="obj">The GenotypeResult object to compare to.</param>
        public bool Equals(GenotypeResult obj)
        {
            // Two results with the same genotype string count as equal even if their scores or
            // ambiguous genotypes differ.
            return (obj != null &&
                obj.Genotype == this.Genotype);
        }

        /// <summary>
        /// Splits the genotype by '/' into its alleles and returns the alleles in a list.
        /// </summary>
        /// <returns>List of alleles.</returns>
        public List<string> GetAlleles()
        {
            List<string> alleles = new List<string>();

            // Throws if Genotype is null. An empty genotype gives one empty allele, and a string
            // without '/' gives the whole string as a single allele.
            string[] result = this.Genotype.Split('/');

            foreach (string gtResult in result)
            {
                alleles.Add(gtResult);
            }

            return alleles;
        }
        #endregion

        #region public properties

        /// <summary>
        /// Gets or sets the genotype of the calculation.
        /// </summary>
        public string Genotype
        {
            get { return this.genotype; }
            set { this.genotype = value; }
        }

        /// <summary>
        /// Gets or sets the ambiguous genotype of the calculation.
        /// </summary>
        public List<string> AmbiguousGenotypes
        {
            get { return this.ambiguousGenotypes; }
            set { this.ambiguousGenotypes = value; }
        }

        /// <summary>
        /// Gets or sets the qDiff of the calculation
        /// </summary>
        public double QDiff
        {
            get { return this.qDiff; }
            set
            {
                this.qDiff = value;
            }
        }

        /// <summary>
        /// Gets or sets the qScore of the calculation
        /// </summary>
        public double QScore
        {
            get { return this.qScore; }
            set { this.qScore = value; }
        }
        #endregion
    }
}
