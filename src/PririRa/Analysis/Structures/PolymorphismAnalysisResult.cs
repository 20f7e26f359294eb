/*
 * Holds an analysis quality and a scale factor for one polymorphism result. A new result gets a
 * fresh AnalysisQuality and a NaN scale factor. Only this class and its subclasses can change the
 * scale factor. Equality compares the Quality values with == and ignores ScaleFactor.
 */
using System;

namespace PririRa.Analysis.Structures
{
    /// <summary>
    /// Contains results/quality.
    /// </summary>
    [Serializable]
    public class PolymorphismAnalysisResult : IAnalysisResult
    {
        #region Member Variables

        AnalysisQuality m_quality = null;
        double m_scaleFactor = 0;
        #endregion Member Variables

        #region Public Methods

        public PolymorphismAnalysisResult()
        {
            // Init member variables...
            this.Quality = new AnalysisQuality();
            // NaN makes any arithmetic with an unassigned factor yield NaN instead of 0.
            ScaleFactor = Double.NaN;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            PolymorphismAnalysisResult result = obj as PolymorphismAnalysisResult;

            if (result != null)
            {
                // Two results holding the same Quality compare equal even when their scale factors
                // differ. A null argument, or an object of another type, gives false.
                if (result.Quality == this.Quality)
                {
                    return true;
                }
            }

            return false;
        }

        #endregion Public Methods

        #region IAnalysisResult Members

        /// <summary>
        /// Used for quality analysis.
        /// </summary>
        public AnalysisQuality Quality
        {
            get
            {
                return m_quality;
            }
            set
            {
                m_quality = value;
            }
        }

        /// <summary>
        /// Used for percentage measures.
        /// </summary>
        public double ScaleFactor
        {
            get
            {
                return m_scaleFactor;
            }
            protected set
            {
                m_scaleFactor = value;
            }
        }
        
        #endregion
    }
}
