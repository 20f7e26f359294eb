using System;
using PririRa.Analysis.Structures;

namespace PririRa.Analysis.AnalysisSteps.GTAnalysis
{
    /// <summary>
    /// Represents the result of a polymorphism analysis.
    /// </summary>
    [Serializable]
    public class GTAnalysisResult : PolymorphismAnalysisResult, IGTAnalysisResult
    {
        #region private fields

        /// <summary>
        /// Holds the genotype result <see cref="GenotypeResult"/> attribute.
        /// </summary>
        private GenotypeResult genotypeResult;
        #endregion

        #region ctors

        /// <summary>
        /// Initializes an new instance of the <see cref="GTAnalysisResult"/> class.
        /// </summary>
        public GTAnalysisResult()
        {
            // ScaleFactor defaults to NaN, meaning not calculated. The one-argument constructor
            // leaves it at the base default instead.
            GenotypeResult = new GenotypeResult();
            base.ScaleFactor = Double.NaN;
        }

        /// <summary>
        /// Initializes an new instance of the <see cref="GTAnalysisResult"/> class.
        /// </summary>
        /// <param name="genotypeResult">Result of the genotyping analysis.</param>
        public GTAnalysisResult(GenotypeResult genotypeResult)
        {
            // The passed instance is stored as is and may be null, which the quality step does not
            // guard against.
            this.GenotypeResult = genotypeResult;
        }

        /// <summary>
        /// Initializes an new instance of the <see cref="GTAnalysisResult"/> class.
        /// </summary>
        /// <param name="genotypeResult">Result of the genotyping analysis.</param>
        /// <param name="scaleFactor">Scale factor.</param>
        public GTAnalysisResult(GenotypeResult genotypeResult, double scaleFactor)
        {
            this.GenotypeResult = genotypeResult;
            base.ScaleFactor = scaleFactor;
        }
        #endregion
        #region public overrides

        /// <summary>
        /// Returns the hash code of this instance.
        /// </summary>
        /// <returns>The hash code of this instance.</returns>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Compares this instance to a given object
        /// </summary>
        /// <param name="obj">The object to compare to</param>
        public override bool Equals(object obj)
        {
            GTAnalysisResult otherInstance = obj as GTAnalysisResult;
            // Compares the genotypes of the GenotypeResults, while GetHashCode stays on the base,
            // so equal instances can hash differently.
            return (otherInstance != null) &&
                (otherInstance.GenotypeResult == this.GenotypeResult ||
                (this.GenotypeResult != null && this.GenotypeResult.Equals(otherInstance.GenotypeResult)));
        }
        #endregion

        #region public static properties

        /// <summary>
        /// Returns an empty instance of <see cref="GTAnalysisResult"/>
        /// </summary>
        public static GTAnalysisResult Empty
        {
            // Each read returns a new instance, so Empty results are never the same object; they
            // compare equal through their genotypes.
            get { return new GTAnalysisResult(); }
        }
        #endregion

        #region public properties

        public GenotypeResult GenotypeResult
        {
            get { return this.genotypeResult; }
            set { this.genotypeResult = value; }
        }

        #endregion

        #region IGTAnalysisResult Members
        /// <summary>
        /// Explicit implementation exposes the base scale factor read-only through the interface.
        /// </summary>
        double IGTAnalysisResult.ScaleFactor
        {
            get { return base.ScaleFactor; }
        }
        #endregion
    }
}
